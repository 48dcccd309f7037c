/*
 * Encodes a message as a Data Matrix ECC 200 symbol and paints it with the brushes in the
 * inherited m_gs graphics structure. Init runs the pipeline. MinimumSymbolEncoding turns
 * characters into data codewords and picks the smallest fitting row of the 30-entry size table
 * built in the constructor. getInterleave and generateErrorCodeWords then split the data into
 * blocks and compute each block's check codewords with calcRS and the static field tables,
 * UnInterleave merges data and checks into placement order, and ecc200 maps every codeword bit
 * into xarray through utah, the corner routines and module. DrawBarcode then walks the symbol's
 * data regions and calls DrawBarPattern, which draws each region's border and its slice of xarray.
 * The fields m_index, nrow, ncol, xarray and base.m_inputString carry state from Init to drawing,
 * so Init must run first; when m_lengthExceeded is set during encoding, drawing does nothing and
 * GetBarcodeLength returns 0.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ZentaRix.SmartCodeDeveloper
{
/// <summary>
/// Derives from CBarcode, whose protected members used here (m_StartX, m_StartY, m_MinimalBarWidth,
/// m_BarHeight, m_inputString, m_gs) hold the drawing position, the module size, the codeword
/// string that module() reads bits from, and the brushes.
/// </summary>
public class CDataMatrix : CBarcode
    {
        /// <summary>
        /// Result table for mult. mult indexes it with the sum of two gflog entries reduced below
        /// N. The static constructor fills 255 entries, so valid indexes are 0..254.
        /// </summary>
        private static short[] gfi;

		/// <summary>
		/// Lookup table with 256 entries, indexed by a field value 1..255. mult adds two of these
		/// entries and looks the sum up in gfi. Entry 0 is never reached from mult, because a zero
		/// operand returns 0 before any lookup.
		/// </summary>
		private static short[] gflog;

		/// <summary>
		/// Coefficient array for blocks with 5 check codewords. setpolynomial selects it and calcRS
		/// reads p[0..4]. Each pN array below has exactly N entries, matching the RSErrorCodewords
		/// value that selects it.
		/// </summary>
		private static int[] p5;

		private static int[] p7;

		private static int[] p10;

		private static int[] p11;

		private static int[] p12;

		private static int[] p14;

		private static int[] p18;

		private static int[] p20;

		private static int[] p24;

		private static int[] p28;

		private static int[] p36;

		private static int[] p42;

		private static int[] p48;

		private static int[] p56;

		private static int[] p62;

		/// <summary>
		/// Used for 68 check codewords, and also the default that setpolynomial keeps for any count
		/// it does not list.
		/// </summary>
		private static int[] p68;

		/// <summary>
		/// Becomes 1 once the running codeword count passes the shape's limit, in
		/// incrementLenCodewords or the inline copies in encodeX12 and encodeEDF. Init then stops
		/// before building the matrix, DrawBarcode draws nothing and GetBarcodeLength returns 0.
		/// </summary>
		private int m_lengthExceeded;

		/// <summary>
		/// Set to 1 by Init only when the encoded message fits the chosen shape.
		/// </summary>
		private int m_initCalled;

		/// <summary>
		/// Chooses an optional leading codeword in MinimumSymbolEncoding. Values 1 to 4 each add
		/// one fixed character ahead of the message; any other value adds none.
		/// </summary>
		private int m_prefix;

		/// <summary>
		/// 0 limits size selection to the square rows 0–23 with a 1558-codeword limit. 1 limits it
		/// to the rectangular rows 24–29 with a 49-codeword limit. DrawBarcode also lays out
		/// regions differently when it is 1.
		/// </summary>
		private int m_squareRect;

		/// <summary>
		/// Rows of the mapping matrix: MappingRow of the chosen size, which is all region data rows
		/// joined without their borders. module, ecc200 and DrawBarPattern address xarray as ncol *
		/// row + col.
		/// </summary>
		private int nrow;

		private int ncol;

		/// <summary>
		/// One entry per mapping module. It is 0 until ecc200 places a bit, 8 for a set bit, 9 for
		/// a clear bit, and 1 for the two fixed corner modules. DrawBarPattern paints 0 and 9 with
		/// the background brush and anything else with the foreground brush.
		/// </summary>
		private int[] xarray;

		/// <summary>
		/// Parallel to xarray and sized the same. It records chr * 10 + bit for each placed module
		/// (for example 35 for bit 5 of codeword 3) and 1 for the fixed corner modules, as a trace
		/// of which codeword bit landed where.
		/// </summary>
		private int[] basearray;

		/// <summary>
		/// Size table built in the constructor: indexes 0–23 are square sizes in rising capacity,
		/// 24–29 are rectangular ones. The selection helpers scan it in order, and the ascending
		/// DataCodewords within each group is what makes the first match the smallest usable
		/// symbol.
		/// </summary>
		private SymbolAttributes[] m_SymbolAttributesArray;

		/// <summary>
		/// Row of m_SymbolAttributesArray picked by SetupGreaterEqualMatrix or SetupGreaterMatrix.
		/// Every later step (block split, check codewords, matrix size, drawing, width) reads its
		/// sizes through this index.
		/// </summary>
		private int m_index;

		private int K;

		/// <summary>
		/// Wrap bound for mult when adding two gflog entries. The constructor sets it to 255 to
		/// match gfi's length.
		/// </summary>
		private int N;

		/// <summary>
		/// Coefficient array that setpolynomial selects for the block being processed; calcRS reads
		/// p[0..j-1] through it.
		/// </summary>
		private int[] p;

		/// <summary>
		/// Builds the per-instance size table. For square rows, SymbolRow = sqrt(DataRegionNumber)
		/// × (DataRow + 2) and MappingRow = sqrt(DataRegionNumber) × DataRow. For example, 32×32
		/// has 4 regions of 14×14 data, each with a one-module border on every side: 2 × 16 = 32
		/// and 2 × 14 = 28. Rectangular rows place 1 or 2 regions side by side, so only the column
		/// values multiply.
		/// </summary>
		public CDataMatrix()
		{
			this.m_initCalled = 0;
			base.m_BarcodeType = 27;
			base.m_ValidCharString = "000000";
			this.N = 255;
			this.m_lengthExceeded = 0;
			// Thirty rows: 24 square sizes from 10×10 to 144×144, then six rectangular sizes. Each
			// row keeps DataCodewords = RSDataCodewords × InterleavedBlocks and ErrorCodewords =
			// RSErrorCodewords × InterleavedBlocks, except 144×144. The total codewords times 8
			// never exceeds MappingRow × MappingCol, e.g. 10×10 gives (3 + 5) × 8 = 64 = 8 × 8.
			this.m_SymbolAttributesArray = new SymbolAttributes[30];
			this.m_SymbolAttributesArray[0] = new SymbolAttributes();
			this.m_SymbolAttributesArray[0].SymbolRow = 10;
			this.m_SymbolAttributesArray[0].SymbolCol = 10;
			this.m_SymbolAttributesArray[0].DataRow = 8;
			this.m_SymbolAttributesArray[0].DataCol = 8;
			this.m_SymbolAttributesArray[0].MappingRow = 8;
			this.m_SymbolAttributesArray[0].MappingCol = 8;
			this.m_SymbolAttributesArray[0].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[0].DataCodewords = 3;
			this.m_SymbolAttributesArray[0].ErrorCodewords = 5;
			this.m_SymbolAttributesArray[0].RSDataCodewords = 3;
			this.m_SymbolAttributesArray[0].RSErrorCodewords = 5;
			this.m_SymbolAttributesArray[0].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[0].SymbolShape = 0;
			this.m_SymbolAttributesArray[1] = new SymbolAttributes();
			this.m_SymbolAttributesArray[1].SymbolRow = 12;
			this.m_SymbolAttributesArray[1].SymbolCol = 12;
			this.m_SymbolAttributesArray[1].DataRow = 10;
			this.m_SymbolAttributesArray[1].DataCol = 10;
			this.m_SymbolAttributesArray[1].MappingRow = 10;
			this.m_SymbolAttributesArray[1].MappingCol = 10;
			this.m_SymbolAttributesArray[1].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[1].DataCodewords = 5;
			this.m_SymbolAttributesArray[1].ErrorCodewords = 7;
			this.m_SymbolAttributesArray[1].RSDataCodewords = 5;
			this.m_SymbolAttributesArray[1].RSErrorCodewords = 7;
			this.m_SymbolAttributesArray[1].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[1].SymbolShape = 0;
			this.m_SymbolAttributesArray[2] = new SymbolAttributes();
			this.m_SymbolAttributesArray[2].SymbolRow = 14;
			this.m_SymbolAttributesArray[2].SymbolCol = 14;
			this.m_SymbolAttributesArray[2].DataRow = 12;
			this.m_SymbolAttributesArray[2].DataCol = 12;
			this.m_SymbolAttributesArray[2].MappingRow = 12;
			this.m_SymbolAttributesArray[2].MappingCol = 12;
			this.m_SymbolAttributesArray[2].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[2].DataCodewords = 8;
			this.m_SymbolAttributesArray[2].ErrorCodewords = 10;
			this.m_SymbolAttributesArray[2].RSDataCodewords = 8;
			this.m_SymbolAttributesArray[2].RSErrorCodewords = 10;
			this.m_SymbolAttributesArray[2].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[2].SymbolShape = 0;
			this.m_SymbolAttributesArray[3] = new SymbolAttributes();
			this.m_SymbolAttributesArray[3].SymbolRow = 16;
			this.m_SymbolAttributesArray[3].SymbolCol = 16;
			this.m_SymbolAttributesArray[3].DataRow = 14;
			this.m_SymbolAttributesArray[3].DataCol = 14;
			this.m_SymbolAttributesArray[3].MappingRow = 14;
			this.m_SymbolAttributesArray[3].MappingCol = 14;
			this.m_SymbolAttributesArray[3].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[3].DataCodewords = 12;
			this.m_SymbolAttributesArray[3].ErrorCodewords = 12;
			this.m_SymbolAttributesArray[3].RSDataCodewords = 12;
			this.m_SymbolAttributesArray[3].RSErrorCodewords = 12;
			this.m_SymbolAttributesArray[3].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[3].SymbolShape = 0;
			this.m_SymbolAttributesArray[4] = new SymbolAttributes();
			this.m_SymbolAttributesArray[4].SymbolRow = 18;
			this.m_SymbolAttributesArray[4].SymbolCol = 18;
			this.m_SymbolAttributesArray[4].DataRow = 16;
			this.m_SymbolAttributesArray[4].DataCol = 16;
			this.m_SymbolAttributesArray[4].MappingRow = 16;
			this.m_SymbolAttributesArray[4].MappingCol = 16;
			this.m_SymbolAttributesArray[4].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[4].DataCodewords = 18;
			this.m_SymbolAttributesArray[4].ErrorCodewords = 14;
			this.m_SymbolAttributesArray[4].RSDataCodewords = 18;
			this.m_SymbolAttributesArray[4].RSErrorCodewords = 14;
			this.m_SymbolAttributesArray[4].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[4].SymbolShape = 0;
			this.m_SymbolAttributesArray[5] = new SymbolAttributes();
			this.m_SymbolAttributesArray[5].SymbolRow = 20;
			this.m_SymbolAttributesArray[5].SymbolCol = 20;
			this.m_SymbolAttributesArray[5].DataRow = 18;
			this.m_SymbolAttributesArray[5].DataCol = 18;
			this.m_SymbolAttributesArray[5].MappingRow = 18;
			this.m_SymbolAttributesArray[5].MappingCol = 18;
			this.m_SymbolAttributesArray[5].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[5].DataCodewords = 22;
			this.m_SymbolAttributesArray[5].ErrorCodewords = 18;
			this.m_SymbolAttributesArray[5].RSDataCodewords = 22;
			this.m_SymbolAttributesArray[5].RSErrorCodewords = 18;
			this.m_SymbolAttributesArray[5].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[5].SymbolShape = 0;
			this.m_SymbolAttributesArray[6] = new SymbolAttributes();
			this.m_SymbolAttributesArray[6].SymbolRow = 22;
			this.m_SymbolAttributesArray[6].SymbolCol = 22;
			this.m_SymbolAttributesArray[6].DataRow = 20;
			this.m_SymbolAttributesArray[6].DataCol = 20;
			this.m_SymbolAttributesArray[6].MappingRow = 20;
			this.m_SymbolAttributesArray[6].MappingCol = 20;
			this.m_SymbolAttributesArray[6].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[6].DataCodewords = 30;
			this.m_SymbolAttributesArray[6].ErrorCodewords = 20;
			this.m_SymbolAttributesArray[6].RSDataCodewords = 30;
			this.m_SymbolAttributesArray[6].RSErrorCodewords = 20;
			this.m_SymbolAttributesArray[6].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[6].SymbolShape = 0;
			this.m_SymbolAttributesArray[7] = new SymbolAttributes();
			this.m_SymbolAttributesArray[7].SymbolRow = 24;
			this.m_SymbolAttributesArray[7].SymbolCol = 24;
			this.m_SymbolAttributesArray[7].DataRow = 22;
			this.m_SymbolAttributesArray[7].DataCol = 22;
			this.m_SymbolAttributesArray[7].MappingRow = 22;
			this.m_SymbolAttributesArray[7].MappingCol = 22;
			this.m_SymbolAttributesArray[7].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[7].DataCodewords = 36;
			this.m_SymbolAttributesArray[7].ErrorCodewords = 24;
			this.m_SymbolAttributesArray[7].RSDataCodewords = 36;
			this.m_SymbolAttributesArray[7].RSErrorCodewords = 24;
			this.m_SymbolAttributesArray[7].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[7].SymbolShape = 0;
			this.m_SymbolAttributesArray[8] = new SymbolAttributes();
			this.m_SymbolAttributesArray[8].SymbolRow = 26;
			this.m_SymbolAttributesArray[8].SymbolCol = 26;
			this.m_SymbolAttributesArray[8].DataRow = 24;
			this.m_SymbolAttributesArray[8].DataCol = 24;
			this.m_SymbolAttributesArray[8].MappingRow = 24;
			this.m_SymbolAttributesArray[8].MappingCol = 24;
			this.m_SymbolAttributesArray[8].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[8].DataCodewords = 44;
			this.m_SymbolAttributesArray[8].ErrorCodewords = 28;
			this.m_SymbolAttributesArray[8].RSDataCodewords = 44;
			this.m_SymbolAttributesArray[8].RSErrorCodewords = 28;
			this.m_SymbolAttributesArray[8].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[8].SymbolShape = 0;
			// First size with four data regions. The 28×28 mapping matrix is drawn as 2×2 regions
			// of 14×14, each inside its own border.
			this.m_SymbolAttributesArray[9] = new SymbolAttributes();
			this.m_SymbolAttributesArray[9].SymbolRow = 32;
			this.m_SymbolAttributesArray[9].SymbolCol = 32;
			this.m_SymbolAttributesArray[9].DataRow = 14;
			this.m_SymbolAttributesArray[9].DataCol = 14;
			this.m_SymbolAttributesArray[9].MappingRow = 28;
			this.m_SymbolAttributesArray[9].MappingCol = 28;
			this.m_SymbolAttributesArray[9].DataRegionNumber = 4;
			this.m_SymbolAttributesArray[9].DataCodewords = 62;
			this.m_SymbolAttributesArray[9].ErrorCodewords = 36;
			this.m_SymbolAttributesArray[9].RSDataCodewords = 62;
			this.m_SymbolAttributesArray[9].RSErrorCodewords = 36;
			this.m_SymbolAttributesArray[9].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[9].SymbolShape = 0;
			this.m_SymbolAttributesArray[10] = new SymbolAttributes();
			this.m_SymbolAttributesArray[10].SymbolRow = 36;
			this.m_SymbolAttributesArray[10].SymbolCol = 36;
			this.m_SymbolAttributesArray[10].DataRow = 16;
			this.m_SymbolAttributesArray[10].DataCol = 16;
			this.m_SymbolAttributesArray[10].MappingRow = 32;
			this.m_SymbolAttributesArray[10].MappingCol = 32;
			this.m_SymbolAttributesArray[10].DataRegionNumber = 4;
			this.m_SymbolAttributesArray[10].DataCodewords = 86;
			this.m_SymbolAttributesArray[10].ErrorCodewords = 42;
			this.m_SymbolAttributesArray[10].RSDataCodewords = 86;
			this.m_SymbolAttributesArray[10].RSErrorCodewords = 42;
			this.m_SymbolAttributesArray[10].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[10].SymbolShape = 0;
			this.m_SymbolAttributesArray[11] = new SymbolAttributes();
			this.m_SymbolAttributesArray[11].SymbolRow = 40;
			this.m_SymbolAttributesArray[11].SymbolCol = 40;
			this.m_SymbolAttributesArray[11].DataRow = 18;
			this.m_SymbolAttributesArray[11].DataCol = 18;
			this.m_SymbolAttributesArray[11].MappingRow = 36;
			this.m_SymbolAttributesArray[11].MappingCol = 36;
			this.m_SymbolAttributesArray[11].DataRegionNumber = 4;
			this.m_SymbolAttributesArray[11].DataCodewords = 114;
			this.m_SymbolAttributesArray[11].ErrorCodewords = 48;
			this.m_SymbolAttributesArray[11].RSDataCodewords = 114;
			this.m_SymbolAttributesArray[11].RSErrorCodewords = 48;
			this.m_SymbolAttributesArray[11].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[11].SymbolShape = 0;
			this.m_SymbolAttributesArray[12] = new SymbolAttributes();
			this.m_SymbolAttributesArray[12].SymbolRow = 44;
			this.m_SymbolAttributesArray[12].SymbolCol = 44;
			this.m_SymbolAttributesArray[12].DataRow = 20;
			this.m_SymbolAttributesArray[12].DataCol = 20;
			this.m_SymbolAttributesArray[12].MappingRow = 40;
			this.m_SymbolAttributesArray[12].MappingCol = 40;
			this.m_SymbolAttributesArray[12].DataRegionNumber = 4;
			this.m_SymbolAttributesArray[12].DataCodewords = 144;
			this.m_SymbolAttributesArray[12].ErrorCodewords = 56;
			this.m_SymbolAttributesArray[12].RSDataCodewords = 144;
			this.m_SymbolAttributesArray[12].RSErrorCodewords = 56;
			this.m_SymbolAttributesArray[12].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[12].SymbolShape = 0;
			this.m_SymbolAttributesArray[13] = new SymbolAttributes();
			this.m_SymbolAttributesArray[13].SymbolRow = 48;
			this.m_SymbolAttributesArray[13].SymbolCol = 48;
			this.m_SymbolAttributesArray[13].DataRow = 22;
			this.m_SymbolAttributesArray[13].DataCol = 22;
			this.m_SymbolAttributesArray[13].MappingRow = 44;
			this.m_SymbolAttributesArray[13].MappingCol = 44;
			this.m_SymbolAttributesArray[13].DataRegionNumber = 4;
			this.m_SymbolAttributesArray[13].DataCodewords = 174;
			this.m_SymbolAttributesArray[13].ErrorCodewords = 68;
			this.m_SymbolAttributesArray[13].RSDataCodewords = 174;
			this.m_SymbolAttributesArray[13].RSErrorCodewords = 68;
			this.m_SymbolAttributesArray[13].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[13].SymbolShape = 0;
			// First size split into two blocks. getInterleave gives each block every second data
			// codeword (102 each), and each block gets its own 42 check codewords, 204 + 84 in
			// total.
			this.m_SymbolAttributesArray[14] = new SymbolAttributes();
			this.m_SymbolAttributesArray[14].SymbolRow = 52;
			this.m_SymbolAttributesArray[14].SymbolCol = 52;
			this.m_SymbolAttributesArray[14].DataRow = 24;
			this.m_SymbolAttributesArray[14].DataCol = 24;
			this.m_SymbolAttributesArray[14].MappingRow = 48;
			this.m_SymbolAttributesArray[14].MappingCol = 48;
			this.m_SymbolAttributesArray[14].DataRegionNumber = 4;
			this.m_SymbolAttributesArray[14].DataCodewords = 204;
			this.m_SymbolAttributesArray[14].ErrorCodewords = 84;
			this.m_SymbolAttributesArray[14].RSDataCodewords = 102;
			this.m_SymbolAttributesArray[14].RSErrorCodewords = 42;
			this.m_SymbolAttributesArray[14].InterleavedBlocks = 2;
			this.m_SymbolAttributesArray[14].SymbolShape = 0;
			this.m_SymbolAttributesArray[15] = new SymbolAttributes();
			this.m_SymbolAttributesArray[15].SymbolRow = 64;
			this.m_SymbolAttributesArray[15].SymbolCol = 64;
			this.m_SymbolAttributesArray[15].DataRow = 14;
			this.m_SymbolAttributesArray[15].DataCol = 14;
			this.m_SymbolAttributesArray[15].MappingRow = 56;
			this.m_SymbolAttributesArray[15].MappingCol = 56;
			this.m_SymbolAttributesArray[15].DataRegionNumber = 16;
			this.m_SymbolAttributesArray[15].DataCodewords = 280;
			this.m_SymbolAttributesArray[15].ErrorCodewords = 112;
			this.m_SymbolAttributesArray[15].RSDataCodewords = 140;
			this.m_SymbolAttributesArray[15].RSErrorCodewords = 56;
			this.m_SymbolAttributesArray[15].InterleavedBlocks = 2;
			this.m_SymbolAttributesArray[15].SymbolShape = 0;
			this.m_SymbolAttributesArray[16] = new SymbolAttributes();
			this.m_SymbolAttributesArray[16].SymbolRow = 72;
			this.m_SymbolAttributesArray[16].SymbolCol = 72;
			this.m_SymbolAttributesArray[16].DataRow = 16;
			this.m_SymbolAttributesArray[16].DataCol = 16;
			this.m_SymbolAttributesArray[16].MappingRow = 64;
			this.m_SymbolAttributesArray[16].MappingCol = 64;
			this.m_SymbolAttributesArray[16].DataRegionNumber = 16;
			this.m_SymbolAttributesArray[16].DataCodewords = 368;
			this.m_SymbolAttributesArray[16].ErrorCodewords = 144;
			this.m_SymbolAttributesArray[16].RSDataCodewords = 92;
			this.m_SymbolAttributesArray[16].RSErrorCodewords = 36;
			this.m_SymbolAttributesArray[16].InterleavedBlocks = 4;
			this.m_SymbolAttributesArray[16].SymbolShape = 0;
			this.m_SymbolAttributesArray[17] = new SymbolAttributes();
			this.m_SymbolAttributesArray[17].SymbolRow = 80;
			this.m_SymbolAttributesArray[17].SymbolCol = 80;
			this.m_SymbolAttributesArray[17].DataRow = 18;
			this.m_SymbolAttributesArray[17].DataCol = 18;
			this.m_SymbolAttributesArray[17].MappingRow = 72;
			this.m_SymbolAttributesArray[17].MappingCol = 72;
			this.m_SymbolAttributesArray[17].DataRegionNumber = 16;
			this.m_SymbolAttributesArray[17].DataCodewords = 456;
			this.m_SymbolAttributesArray[17].ErrorCodewords = 192;
			this.m_SymbolAttributesArray[17].RSDataCodewords = 114;
			this.m_SymbolAttributesArray[17].RSErrorCodewords = 48;
			this.m_SymbolAttributesArray[17].InterleavedBlocks = 4;
			this.m_SymbolAttributesArray[17].SymbolShape = 0;
			this.m_SymbolAttributesArray[18] = new SymbolAttributes();
			this.m_SymbolAttributesArray[18].SymbolRow = 88;
			this.m_SymbolAttributesArray[18].SymbolCol = 88;
			this.m_SymbolAttributesArray[18].DataRow = 20;
			this.m_SymbolAttributesArray[18].DataCol = 20;
			this.m_SymbolAttributesArray[18].MappingRow = 80;
			this.m_SymbolAttributesArray[18].MappingCol = 80;
			this.m_SymbolAttributesArray[18].DataRegionNumber = 16;
			this.m_SymbolAttributesArray[18].DataCodewords = 576;
			this.m_SymbolAttributesArray[18].ErrorCodewords = 224;
			this.m_SymbolAttributesArray[18].RSDataCodewords = 144;
			this.m_SymbolAttributesArray[18].RSErrorCodewords = 56;
			this.m_SymbolAttributesArray[18].InterleavedBlocks = 4;
			this.m_SymbolAttributesArray[18].SymbolShape = 0;
			this.m_SymbolAttributesArray[19] = new SymbolAttributes();
			this.m_SymbolAttributesArray[19].SymbolRow = 96;
			this.m_SymbolAttributesArray[19].SymbolCol = 96;
			this.m_SymbolAttributesArray[19].DataRow = 22;
			this.m_SymbolAttributesArray[19].DataCol = 22;
			this.m_SymbolAttributesArray[19].MappingRow = 88;
			this.m_SymbolAttributesArray[19].MappingCol = 88;
			this.m_SymbolAttributesArray[19].DataRegionNumber = 16;
			this.m_SymbolAttributesArray[19].DataCodewords = 696;
			this.m_SymbolAttributesArray[19].ErrorCodewords = 272;
			this.m_SymbolAttributesArray[19].RSDataCodewords = 174;
			this.m_SymbolAttributesArray[19].RSErrorCodewords = 68;
			this.m_SymbolAttributesArray[19].InterleavedBlocks = 4;
			this.m_SymbolAttributesArray[19].SymbolShape = 0;
			this.m_SymbolAttributesArray[20] = new SymbolAttributes();
			this.m_SymbolAttributesArray[20].SymbolRow = 104;
			this.m_SymbolAttributesArray[20].SymbolCol = 104;
			this.m_SymbolAttributesArray[20].DataRow = 24;
			this.m_SymbolAttributesArray[20].DataCol = 24;
			this.m_SymbolAttributesArray[20].MappingRow = 96;
			this.m_SymbolAttributesArray[20].MappingCol = 96;
			this.m_SymbolAttributesArray[20].DataRegionNumber = 16;
			this.m_SymbolAttributesArray[20].DataCodewords = 816;
			this.m_SymbolAttributesArray[20].ErrorCodewords = 336;
			this.m_SymbolAttributesArray[20].RSDataCodewords = 136;
			this.m_SymbolAttributesArray[20].RSErrorCodewords = 56;
			this.m_SymbolAttributesArray[20].InterleavedBlocks = 6;
			this.m_SymbolAttributesArray[20].SymbolShape = 0;
			this.m_SymbolAttributesArray[21] = new SymbolAttributes();
			this.m_SymbolAttributesArray[21].SymbolRow = 120;
			this.m_SymbolAttributesArray[21].SymbolCol = 120;
			this.m_SymbolAttributesArray[21].DataRow = 18;
			this.m_SymbolAttributesArray[21].DataCol = 18;
			this.m_SymbolAttributesArray[21].MappingRow = 108;
			this.m_SymbolAttributesArray[21].MappingCol = 108;
			this.m_SymbolAttributesArray[21].DataRegionNumber = 36;
			this.m_SymbolAttributesArray[21].DataCodewords = 1050;
			this.m_SymbolAttributesArray[21].ErrorCodewords = 408;
			this.m_SymbolAttributesArray[21].RSDataCodewords = 175;
			this.m_SymbolAttributesArray[21].RSErrorCodewords = 68;
			this.m_SymbolAttributesArray[21].InterleavedBlocks = 6;
			this.m_SymbolAttributesArray[21].SymbolShape = 0;
			this.m_SymbolAttributesArray[22] = new SymbolAttributes();
			this.m_SymbolAttributesArray[22].SymbolRow = 132;
			this.m_SymbolAttributesArray[22].SymbolCol = 132;
			this.m_SymbolAttributesArray[22].DataRow = 20;
			this.m_SymbolAttributesArray[22].DataCol = 20;
			this.m_SymbolAttributesArray[22].MappingRow = 120;
			this.m_SymbolAttributesArray[22].MappingCol = 120;
			this.m_SymbolAttributesArray[22].DataRegionNumber = 36;
			this.m_SymbolAttributesArray[22].DataCodewords = 1304;
			this.m_SymbolAttributesArray[22].ErrorCodewords = 496;
			this.m_SymbolAttributesArray[22].RSDataCodewords = 163;
			this.m_SymbolAttributesArray[22].RSErrorCodewords = 62;
			this.m_SymbolAttributesArray[22].InterleavedBlocks = 8;
			this.m_SymbolAttributesArray[22].SymbolShape = 0;
			// Largest square size. 10 × 156 = 1560 is more than DataCodewords 1558, so
			// getInterleave gives blocks 8 and 9 only 155 codewords, and Init passes trim 1 for
			// them so generateErrorCodeWords treats their data length as 155.
			this.m_SymbolAttributesArray[23] = new SymbolAttributes();
			this.m_SymbolAttributesArray[23].SymbolRow = 144;
			this.m_SymbolAttributesArray[23].SymbolCol = 144;
			this.m_SymbolAttributesArray[23].DataRow = 22;
			this.m_SymbolAttributesArray[23].DataCol = 22;
			this.m_SymbolAttributesArray[23].MappingRow = 132;
			this.m_SymbolAttributesArray[23].MappingCol = 132;
			this.m_SymbolAttributesArray[23].DataRegionNumber = 36;
			this.m_SymbolAttributesArray[23].DataCodewords = 1558;
			this.m_SymbolAttributesArray[23].ErrorCodewords = 620;
			this.m_SymbolAttributesArray[23].RSDataCodewords = 156;
			this.m_SymbolAttributesArray[23].RSErrorCodewords = 62;
			this.m_SymbolAttributesArray[23].InterleavedBlocks = 10;
			this.m_SymbolAttributesArray[23].SymbolShape = 0;
			// Rectangular rows start here. With m_squareRect == 1, selection scans only indexes
			// 24–29.
			this.m_SymbolAttributesArray[24] = new SymbolAttributes();
			this.m_SymbolAttributesArray[24].SymbolRow = 8;
			this.m_SymbolAttributesArray[24].SymbolCol = 18;
			this.m_SymbolAttributesArray[24].DataRow = 6;
			this.m_SymbolAttributesArray[24].DataCol = 16;
			this.m_SymbolAttributesArray[24].MappingRow = 6;
			this.m_SymbolAttributesArray[24].MappingCol = 16;
			this.m_SymbolAttributesArray[24].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[24].DataCodewords = 5;
			this.m_SymbolAttributesArray[24].ErrorCodewords = 7;
			this.m_SymbolAttributesArray[24].RSDataCodewords = 5;
			this.m_SymbolAttributesArray[24].RSErrorCodewords = 7;
			this.m_SymbolAttributesArray[24].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[24].SymbolShape = 1;
			// Two regions side by side: 2 × (14 + 2) = 32 modules wide, while the mapping matrix
			// joins their data columns into 28.
			this.m_SymbolAttributesArray[25] = new SymbolAttributes();
			this.m_SymbolAttributesArray[25].SymbolRow = 8;
			this.m_SymbolAttributesArray[25].SymbolCol = 32;
			this.m_SymbolAttributesArray[25].DataRow = 6;
			this.m_SymbolAttributesArray[25].DataCol = 14;
			this.m_SymbolAttributesArray[25].MappingRow = 6;
			this.m_SymbolAttributesArray[25].MappingCol = 28;
			this.m_SymbolAttributesArray[25].DataRegionNumber = 2;
			this.m_SymbolAttributesArray[25].DataCodewords = 10;
			this.m_SymbolAttributesArray[25].ErrorCodewords = 11;
			this.m_SymbolAttributesArray[25].RSDataCodewords = 10;
			this.m_SymbolAttributesArray[25].RSErrorCodewords = 11;
			this.m_SymbolAttributesArray[25].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[25].SymbolShape = 1;
			this.m_SymbolAttributesArray[26] = new SymbolAttributes();
			this.m_SymbolAttributesArray[26].SymbolRow = 12;
			this.m_SymbolAttributesArray[26].SymbolCol = 26;
			this.m_SymbolAttributesArray[26].DataRow = 10;
			this.m_SymbolAttributesArray[26].DataCol = 24;
			this.m_SymbolAttributesArray[26].MappingRow = 10;
			this.m_SymbolAttributesArray[26].MappingCol = 24;
			this.m_SymbolAttributesArray[26].DataRegionNumber = 1;
			this.m_SymbolAttributesArray[26].DataCodewords = 16;
			this.m_SymbolAttributesArray[26].ErrorCodewords = 14;
			this.m_SymbolAttributesArray[26].RSDataCodewords = 16;
			this.m_SymbolAttributesArray[26].RSErrorCodewords = 14;
			this.m_SymbolAttributesArray[26].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[26].SymbolShape = 1;
			this.m_SymbolAttributesArray[27] = new SymbolAttributes();
			this.m_SymbolAttributesArray[27].SymbolRow = 12;
			this.m_SymbolAttributesArray[27].SymbolCol = 36;
			this.m_SymbolAttributesArray[27].DataRow = 10;
			this.m_SymbolAttributesArray[27].DataCol = 16;
			this.m_SymbolAttributesArray[27].MappingRow = 10;
			this.m_SymbolAttributesArray[27].MappingCol = 32;
			this.m_SymbolAttributesArray[27].DataRegionNumber = 2;
			this.m_SymbolAttributesArray[27].DataCodewords = 22;
			this.m_SymbolAttributesArray[27].ErrorCodewords = 18;
			this.m_SymbolAttributesArray[27].RSDataCodewords = 22;
			this.m_SymbolAttributesArray[27].RSErrorCodewords = 18;
			this.m_SymbolAttributesArray[27].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[27].SymbolShape = 1;
			this.m_SymbolAttributesArray[28] = new SymbolAttributes();
			this.m_SymbolAttributesArray[28].SymbolRow = 16;
			this.m_SymbolAttributesArray[28].SymbolCol = 36;
			this.m_SymbolAttributesArray[28].DataRow = 14;
			this.m_SymbolAttributesArray[28].DataCol = 16;
			this.m_SymbolAttributesArray[28].MappingRow = 14;
			this.m_SymbolAttributesArray[28].MappingCol = 32;
			this.m_SymbolAttributesArray[28].DataRegionNumber = 2;
			this.m_SymbolAttributesArray[28].DataCodewords = 32;
			this.m_SymbolAttributesArray[28].ErrorCodewords = 24;
			this.m_SymbolAttributesArray[28].RSDataCodewords = 32;
			this.m_SymbolAttributesArray[28].RSErrorCodewords = 24;
			this.m_SymbolAttributesArray[28].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[28].SymbolShape = 1;
			this.m_SymbolAttributesArray[29] = new SymbolAttributes();
			this.m_SymbolAttributesArray[29].SymbolRow = 16;
			this.m_SymbolAttributesArray[29].SymbolCol = 48;
			this.m_SymbolAttributesArray[29].DataRow = 14;
			this.m_SymbolAttributesArray[29].DataCol = 22;
			this.m_SymbolAttributesArray[29].MappingRow = 14;
			this.m_SymbolAttributesArray[29].MappingCol = 44;
			this.m_SymbolAttributesArray[29].DataRegionNumber = 2;
			this.m_SymbolAttributesArray[29].DataCodewords = 49;
			this.m_SymbolAttributesArray[29].ErrorCodewords = 28;
			this.m_SymbolAttributesArray[29].RSDataCodewords = 49;
			this.m_SymbolAttributesArray[29].RSErrorCodewords = 28;
			this.m_SymbolAttributesArray[29].InterleavedBlocks = 1;
			this.m_SymbolAttributesArray[29].SymbolShape = 1;
		}

		/// <summary>
		/// Draws every data region of the chosen size, moving m_StartX (and, for square sizes,
		/// m_StartY) by one region plus its 2-module border between calls. It does nothing when the
		/// message did not fit. nStartX keeps the left edge so that each new row of square regions
		/// starts there.
		/// </summary>
		public override void DrawBarcode()
		{
			int nStartX = base.m_StartX;
			if (this.m_lengthExceeded != 1)
			{
				// For square sizes this becomes the number of regions per side: 1, 4, 16 and 36
				// regions give 1, 2, 4 and 6. Both nested loops divide DataRegionNumber by it, so
				// a 16-region size draws 4 rows of 4.
				int interleavedBlocks = 1;
				if (this.m_squareRect == 1)
				{
					if (this.m_SymbolAttributesArray[this.m_index].DataRegionNumber != 1)
					{
						interleavedBlocks = 2;
					}
					else
					{
						interleavedBlocks = 1;
					}
				}
				else
				{
					int dataRegionNumber = this.m_SymbolAttributesArray[this.m_index].DataRegionNumber;
					if (dataRegionNumber == 1)
					{
						interleavedBlocks = 1;
					}
					else if (dataRegionNumber == 4)
					{
						interleavedBlocks = 2;
					}
					else if (dataRegionNumber == 16)
					{
						interleavedBlocks = 4;
					}
					else if (dataRegionNumber == 36)
					{
						interleavedBlocks = 6;
					}
				}
				// Height of one module in pixels: the full bar height split over SymbolRow rows.
				// Init sets m_BarHeight = SymbolRow × m_MinimalBarWidth, so this equals the module
				// width; e.g. 10 rows at width 3 gives 30 / 10 = 3.
				int symbolRow = base.m_BarHeight / this.m_SymbolAttributesArray[this.m_index].SymbolRow;
				if (this.m_squareRect == 1)
				{
					int num3 = 0;
					int dataRegionNumber1 = this.m_SymbolAttributesArray[this.m_index].DataRegionNumber;
					// Rectangular sizes have one row of 1 or 2 regions. Each is passed as region
					// column num3 of row 0 and followed by a shift right of DataCol + 2 modules,
					// e.g. 16 modules for 8×32.
					if (0 < dataRegionNumber1)
					{
						do
						{
							this.DrawBarPattern(0, num3);
							base.m_StartX = (this.m_SymbolAttributesArray[this.m_index].DataCol + 2) * base.m_MinimalBarWidth + base.m_StartX;
							num3++;
							dataRegionNumber1 = this.m_SymbolAttributesArray[this.m_index].DataRegionNumber;
						}
						while (num3 < dataRegionNumber1);
					}
					base.m_StartY = base.m_StartY - (this.m_SymbolAttributesArray[this.m_index].DataRow + 2) * symbolRow;
				}
				else
				{
					int num4 = 0;
					int dataRegionNumber2 = this.m_SymbolAttributesArray[this.m_index].DataRegionNumber;
					// The outer loop walks rows of regions (num4) and the inner loop walks columns
					// (num5). DrawBarPattern uses the pair to choose which DataRow × DataCol slice
					// of xarray to paint.
					if (0 < dataRegionNumber2 / interleavedBlocks)
					{
						do
						{
							// Each row of regions starts again from the saved left edge.
							base.m_StartX = nStartX;
							int num5 = 0;
							int dataRegionNumber3 = this.m_SymbolAttributesArray[this.m_index].DataRegionNumber;
							if (0 < dataRegionNumber3 / interleavedBlocks)
							{
								do
								{
									this.DrawBarPattern(num4, num5);
									base.m_StartX = (this.m_SymbolAttributesArray[this.m_index].DataCol + 2) * base.m_MinimalBarWidth + base.m_StartX;
									num5++;
									dataRegionNumber3 = this.m_SymbolAttributesArray[this.m_index].DataRegionNumber;
								}
								while (num5 < dataRegionNumber3 / interleavedBlocks);
							}
							// Moves down one region: DataRow + 2 module heights, e.g. 16 × 3 = 48
							// pixels for 32×32 at module size 3.
							base.m_StartY = (this.m_SymbolAttributesArray[this.m_index].DataRow + 2) * symbolRow + base.m_StartY;
							num4++;
							dataRegionNumber2 = this.m_SymbolAttributesArray[this.m_index].DataRegionNumber;
						}
						while (num4 < dataRegionNumber2 / interleavedBlocks);
					}
				}
			}
		}

		/// <summary>
		/// Symbol width in pixels: SymbolCol modules of m_MinimalBarWidth, e.g. 32 × 3 = 96.
		/// Returns 0 after an overflow, matching DrawBarcode drawing nothing. It relies on m_index
		/// from the last Init.
		/// </summary>
		public override int GetBarcodeLength()
		{
			int length;
			if (this.m_lengthExceeded == 1)
			{
				length = 0;
			}
			else
			{
				length = this.m_SymbolAttributesArray[this.m_index].SymbolCol * base.m_MinimalBarWidth;
			}
			return length;
		}

		public int GetBarPatternLength(string csPattern)
		{
			int num;
            num = 0;
			return num;
		}

		/// <summary>
		/// Paints region (drX, drY) at the current m_StartX and m_StartY. It draws the border first
		/// (solid left column and bottom row, alternating top row and right column), then the
		/// region's DataRow × DataCol slice of xarray, one module inside the border. m_StartX and
		/// m_StartY are restored on exit so the caller alone decides where the next region goes.
		/// </summary>
		public void DrawBarPattern(int drX, int drY)
		{
            using (Brush whiteBrush = new SolidBrush(Color.White))
            {
                using (Brush blackBrush = new SolidBrush(Color.Black))
                {
                    int num11 = base.m_StartX;
                    int num12 = base.m_StartX;
                    int num13 = base.m_StartY;
                    int num14 = base.m_StartY;
                    int num15 = base.m_StartX;
                    int num16 = base.m_StartY;
                    int num = base.m_MinimalBarWidth;
                    int m_BarHeight = base.m_BarHeight;
                    SymbolAttributes symbolAttribute = this.m_SymbolAttributesArray[this.m_index];
                    // Module height, derived the same way as in DrawBarcode.
                    int symbolRow = m_BarHeight / symbolAttribute.SymbolRow;
                    int num2 = 0;
                    GraphicsStructure gs; Brush foregroundBrush;
                    int num4;
                    GraphicsStructure graphicsStructure; Brush backgroundBrush;
                    GraphicsStructure graphicsStructure1; Brush brush;
                    int num5;
                    GraphicsStructure graphicsStructure2; Brush foregroundBrush1;
                    GraphicsStructure graphicsStructure3; Brush brush1;
                    int num9;
                    GraphicsStructure graphicsStructure4; Brush foregroundBrush2;
                    int num10;
                    GraphicsStructure graphicsStructure5; Brush brush2;
                    // Border rows 0 to DataRow + 1. The left column is always foreground. The
                    // right column, DataCol + 1 modules to the right, is background on even rows
                    // and foreground on odd rows, so it starts light at the top.
                    if (0 < symbolAttribute.DataRow + 2)
                    {
                        do
                        {
                            gs = this.m_gs;
                            foregroundBrush = gs.foregroundBrush;
                            if (gs != null && foregroundBrush != null)
                            {
                                gs.gx.FillRectangle(foregroundBrush, base.m_StartX, base.m_StartY, num, symbolRow);
                            }
                            num4 = (this.m_SymbolAttributesArray[this.m_index].DataCol + 1) * num + base.m_StartX;
                            if (num2 % 2 == 0)
                            {
                                graphicsStructure = this.m_gs;
                                backgroundBrush = graphicsStructure.backgroundBrush;
                            }
                            else
                            {
                                graphicsStructure1 = this.m_gs;
                                graphicsStructure = graphicsStructure1;
                                backgroundBrush = graphicsStructure1.foregroundBrush;
                            }
                            brush = backgroundBrush;
                            if (graphicsStructure != null && brush != null)
                            {
                                graphicsStructure.gx.FillRectangle(brush, num4, base.m_StartY, num, symbolRow);
                            }
                            base.m_StartY = base.m_StartY + symbolRow;
                            num2++;
                        }
                        while (num2 < symbolAttribute.DataRow + 2);
                    }
                    // Back to the region's top edge for the horizontal borders.
                    base.m_StartY = num16;
                    num5 = 0;
                    // Border columns 0 to DataCol + 1. The top row alternates starting with
                    // foreground at column 0, and the bottom row (DataRow + 1 module heights down)
                    // is always foreground. The corners agree with the first loop: DataCol is even
                    // in every table row, so column DataCol + 1 is odd and stays background at the
                    // top right, while the bottom right is foreground in both passes.
                    if (0 < this.m_SymbolAttributesArray[this.m_index].DataCol + 2)
                    {
                        do
                        {
                            graphicsStructure2 = this.m_gs;
                            if (graphicsStructure2 != null)
                            {
                                if (num5 % 2 == 0)
                                {
                                    foregroundBrush1 = graphicsStructure2.foregroundBrush;
                                }
                                else
                                {
                                    foregroundBrush1 = graphicsStructure2.backgroundBrush;
                                }
                                brush1 = foregroundBrush1;
                                if (brush1 != null)
                                {
                                    graphicsStructure2.gx.FillRectangle(brush1, base.m_StartX, base.m_StartY, num, symbolRow);
                                }
                            }
                            num9 = (this.m_SymbolAttributesArray[this.m_index].DataRow + 1) * symbolRow + num16;
                            graphicsStructure4 = this.m_gs;
                            if (graphicsStructure4 != null)
                            {
                                foregroundBrush2 = graphicsStructure4.foregroundBrush;
                                num10 = num9;
                                if (foregroundBrush2 != null)
                                {
                                    graphicsStructure5 = this.m_gs;
                                    graphicsStructure5.gx.FillRectangle(foregroundBrush2, base.m_StartX, num10, num, symbolRow);
                                }
                            }
                            base.m_StartX = base.m_StartX + num;
                            num5++;
                        }
                        while (num5 < this.m_SymbolAttributesArray[this.m_index].DataCol + 2);
                    }
                    // The interior starts one module right of and one module below the region's
                    // corner, inside the border.
                    num15 = num + num15;
                    base.m_StartX = num15;
                    base.m_StartY = num16 + symbolRow;
                    SymbolAttributes symbolRow1 = this.m_SymbolAttributesArray[this.m_index];
                    int dataRow = symbolRow1.DataRow;
                    int dataCol = symbolRow1.DataCol;
                    // This region covers mapping rows DataRow × drX up to (drX + 1) × DataRow and
                    // columns DataCol × drY up to (drY + 1) × DataCol; e.g. region (1, 0) of 32×32
                    // reads rows 14–27 and columns 0–13.
                    int rowStart = dataRow * drX;
                    int colStart = dataCol * drY;
                    int num3 = (drX + 1) * dataRow;
                    int num6 = (drY + 1) * dataCol;
                    int num7 = rowStart;
                    if (rowStart < num3)
                    {
                        do
                        {
                            num9 = colStart;
                            if (colStart < num6)
                            {
                                do
                                {
                                    int num8 = this.xarray[this.ncol * num7 + num9];
                                    // Values 0 (never placed) and 9 (clear bit) draw light; 8 (set
                                    // bit) and 1 (fixed corner) draw dark.
                                    switch (num8)
                                    {
                                        case 0:
                                        case 9:
                                        {
                                            graphicsStructure3 = this.m_gs;
                                            brush2 = graphicsStructure3.backgroundBrush;
                                            break;
                                        }
                                        default:
                                        {
                                            graphicsStructure3 = this.m_gs;
                                            brush2 = graphicsStructure3.foregroundBrush;
                                            break;
                                        }
                                    }
                                    if (graphicsStructure3 != null && brush2 != null)
                                    {
                                        graphicsStructure3.gx.FillRectangle(brush2, base.m_StartX, base.m_StartY, num, symbolRow);
                                    }
                                    base.m_StartX = base.m_StartX + num;
                                    num9++;
                                }
                                while (num9 < num6);
                            }
                            // Each module row restarts at the interior's left edge, num15.
                            base.m_StartX = num15;
                            base.m_StartY = base.m_StartY + symbolRow;
                            num7++;
                        }
                        while (num7 < num3);
                    }
                    // Restores the entry position; DrawBarcode does its own advancing between
                    // regions.
                    base.m_StartX = num11;
                    base.m_StartY = num13;
                }
			}
		}

		public void DrawBarPattern(string csPattern)
		{
		}

		/// <summary>
		/// Checks the input against the 1..255 character range. With strict == 1, the first
		/// character outside U+0001..U+00FF throws CBarcodeException(4); otherwise
		/// m_ValidCharString is returned, not the input. Without strict, such characters are
		/// dropped and the rest is returned, and an empty input returns m_ValidCharString. input
		/// must not be null, because Length is read before anything else.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			int num;
			string output;
			num = input.Length;
			int num2;
			int num3;
			// Strict mode checks only; it never returns a filtered copy of the input.
			if (strict == 1)
			{
				num2 = 0;
				int num1 = input.Length;

				if (0 < num1)
				{
					do
					{
                        char ch = input[num2];
						if ((ch <= '\u00FF') && (ch >= '\u0001'))
						{
							num2 = num2 + 1;
							continue;
						}

						throw new CBarcodeException(4);

					}
					while (num2 < input.Length);

				}
				output = this.m_ValidCharString;
				return output;
			}

			// An empty input in non-strict mode skips filtering and returns the same value as
			// strict mode.
			if (num <= 0)
			{
				output = this.m_ValidCharString;
				return output;
			}
			
			string empty = "";
			num3 = 0;
			int num4 = input.Length;
			if (0 < num4)
			{
				do
				{
					// Keeps the same 1..255 range that strict mode enforces; MinimumSymbolEncoding
					// later handles codes up to 127 in one codeword and 128–255 in two.
					if ((input[num3] <= '\u00FF') & (input[num3] >= '\u0001'))
					{
						empty = empty.Insert(empty.Length, input.Substring(num3, 1));
					}
					num3 = num3 + 1;
					num4 = input.Length;
				}
				while (num3 < num4);

			}
			// Keeps at most 3116 characters. That is twice 1558, the square capacity, and since
			// even a digit pair needs one codeword, longer filtered input could not fit in any
			// square size.
			if (empty.Length > 3116)
			{
				empty = empty.Remove(3116, empty.Length - 3116);
			}
			output = empty;
			return output;
		}

		public override string RetrieveBarString(int startStopind, int checkDigitind)
		{
			return "";
		}

		/// <summary>
		/// Runs the whole encode: data codewords and size choice, check codewords per block, merge
		/// into placement order, then bit placement into xarray. squareRect and prefix are stored
		/// before MinimumSymbolEncoding because they steer the capacity limit, the size search and
		/// the leading codeword. dRatio is not forwarded; base.Init always receives 1.
		/// </summary>
		public void Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, GraphicsStructure gs, int squareRect, int prefix)
		{
			this.m_squareRect = squareRect;
			this.m_prefix = prefix;
			// Cleared here so that an earlier overflowing message does not block a new one.
			this.m_lengthExceeded = 0;
			string input = this.MinimumSymbolEncoding(csInputMessage);
			this.dumpWords(input);
			// On overflow, m_index stays clamped to the shape's largest size and the method
			// returns without block processing, matrix building or base.Init. Callers can check
			// LengthExceeded.
			if (this.m_lengthExceeded != 1)
			{
				this.m_initCalled = 1;
				string input1 = "";
				int num1 = 0;
				// One pass per interleaved block. Single-block sizes get the whole data string
				// back from getInterleave.
				int interleavedBlocks = this.m_SymbolAttributesArray[this.m_index].InterleavedBlocks;
				if (0 < interleavedBlocks)
				{
					string interleave;
					int num2;
					SymbolAttributes symbolAttribute;
					int num3;
					string str2;

					do
					{
						interleave = this.getInterleave(input, num1, this.m_index);
						num2 = this.m_index;
						symbolAttribute = this.m_SymbolAttributesArray[num2];
						// Blocks 8 and 9 of 144×144 hold 155 data codewords instead of 156, so
						// trim 1 makes generateErrorCodeWords use 155 as the data length.
						if (!(symbolAttribute.SymbolRow == 144 && symbolAttribute.SymbolCol == 144 && num1 > 7))
						{
							num3 = 0;
						}
						else
						{
							num3 = 1;
						}
						str2 = this.generateErrorCodeWords(interleave, num2, num3);
						// Check codewords are appended block by block: all of block 0's, then all
						// of block 1's, and so on. UnInterleave expects exactly this layout.
						input1 = input1 + str2;
						num1++;
						interleavedBlocks = this.m_SymbolAttributesArray[this.m_index].InterleavedBlocks;
					}
					while (num1 < interleavedBlocks);

				}
				this.dumpWords(input1);
				// Data and check codewords in the order ecc200 places them; character n of this
				// string is codeword chr n + 1 in module.
				string str3 = this.UnInterleave(input, input1, this.m_index);
				this.dumpWords(str3);
				int num4 = this.m_index;
				this.nrow = this.m_SymbolAttributesArray[num4].MappingRow;
				this.ncol = this.m_SymbolAttributesArray[num4].MappingCol;
				// module reads bits from base.m_inputString, so it must hold the merged codewords
				// before ecc200 runs.
				base.m_inputString = str3;
				int num5 = this.nrow;
				
				// Placement needs an even mapping size of at least 6 in both directions. Every row
				// of the size table meets this, so on this path the arrays are always allocated
				// and filled.
				if (num5 >= 6 && (num5 & 1) == 0)
				{
					int num6 = this.ncol;
					
					if (num6 >= 6 && (num6 & 1) == 0)
					{
						int num7 = num6 * num5;
						this.xarray = new int[num7];
						this.basearray = new int[num7];
						this.ecc200();
					}
				}
				// base.Init receives the original message. The codeword string is written again
				// right after it so that module data and drawing keep using the codewords.
				base.Init(drawBarCheckDigit, csInputMessage, dNarrowBar, dFinalHeight, nStartX, nStartY, 1, gs);
				base.m_inputString = str3;
				// Bar height is SymbolRow modules of the bar width, which makes DrawBarPattern's
				// module height equal to the width; dFinalHeight only reaches base.Init.
				base.m_BarHeight = this.m_SymbolAttributesArray[this.m_index].SymbolRow * base.m_MinimalBarWidth;
			}
		}

		/// <summary>
		/// Reports the overflow flag left by the last Init: 1 when the message needed more
		/// codewords than the shape's largest size holds, otherwise 0.
		/// </summary>
		public int LengthExceeded()
		{
			int num;
			if (this.m_lengthExceeded == 1)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num;
		}

		/// <summary>
		/// Sets one mapping module to bit number bit (1 = most significant) of codeword chr
		/// (1-based). Negative coordinates come from utah near the edges and wrap to the opposite
		/// side, with the extra shift applied below.
		/// </summary>
		private void module(int row, int col, int chr, int bit)
		{
			// A row above the top wraps to the bottom and moves the column by 4 - ((nrow + 4) %
			// 8). For example, with nrow 8, row -1 becomes 7 and the column shift is 4 - 4 = 0;
			// with nrow 10 the shift is 4 - 6 = -2.
			if (row < 0)
			{
				int num = this.nrow;
				row = num + row;
				col = 4 - (num + 4) % 8 + col;
			}
			// A column left of the edge wraps to the right side and moves the row by 4 - ((ncol +
			// 4) % 8), the same rule with the axes swapped.
			if (col < 0)
			{
				int num1 = this.ncol;
				col = num1 + col;
				row = 4 - (num1 + 4) % 8 + row;
			}
			// Shift binds tighter than &, so the mask is 0x80 >> (bit - 1): bit 1 tests 0x80 and
			// bit 8 tests 0x01. chr - 1 turns the 1-based codeword number into a string index, so
			// the string must be at least chr characters long.
			int num2 = base.m_inputString[chr - 1] & '\u0080' >> (bit - 1 & 31);
			if (num2 != 0)
			{
				// Uses 8 and 9 rather than 1 and 0 so that ecc200 can tell any placed module apart
				// from the 0 it uses for empty.
				this.xarray[this.ncol * row + col] = 8;
			}
			else
			{
				this.xarray[this.ncol * row + col] = 9;
			}
			this.basearray[this.ncol * row + col] = chr * 10 + bit;
		}

		/// <summary>
		/// Places the eight bits of codeword chr in an L-shape whose lower-right module is (row,
		/// col). Bits 1–2 go two rows up, bits 3–5 one row up, and bits 6–8 on the row itself, most
		/// significant first. Parts that fall outside the matrix are wrapped by module.
		/// </summary>
		private void utah(int row, int col, int chr)
		{
			this.module(row - 2, col - 2, chr, 1);
			this.module(row - 2, col - 1, chr, 2);
			this.module(row - 1, col - 2, chr, 3);
			this.module(row - 1, col - 1, chr, 4);
			this.module(row - 1, col, chr, 5);
			this.module(row, col - 2, chr, 6);
			this.module(row, col - 1, chr, 7);
			this.module(row, col, chr, 8);
		}

		/// <summary>
		/// Corner shape used by ecc200 when the anchor reaches row nrow in column 0: three bits
		/// along the bottom-left row and five at the top-right (two on the top row, three down the
		/// last column).
		/// </summary>
		private void corner1(int chr)
		{
			this.module(this.nrow - 1, 0, chr, 1);
			this.module(this.nrow - 1, 1, chr, 2);
			this.module(this.nrow - 1, 2, chr, 3);
			this.module(0, this.ncol - 2, chr, 4);
			this.module(0, this.ncol - 1, chr, 5);
			this.module(1, this.ncol - 1, chr, 6);
			this.module(2, this.ncol - 1, chr, 7);
			this.module(3, this.ncol - 1, chr, 8);
		}

		/// <summary>
		/// Corner shape for anchor row nrow - 2 when ncol is not a multiple of 4: three bits up the
		/// left column's bottom end, four along the right end of the top row, and one just below
		/// it.
		/// </summary>
		private void corner2(int chr)
		{
			this.module(this.nrow - 3, 0, chr, 1);
			this.module(this.nrow - 2, 0, chr, 2);
			this.module(this.nrow - 1, 0, chr, 3);
			this.module(0, this.ncol - 4, chr, 4);
			this.module(0, this.ncol - 3, chr, 5);
			this.module(0, this.ncol - 2, chr, 6);
			this.module(0, this.ncol - 1, chr, 7);
			this.module(1, this.ncol - 1, chr, 8);
		}

		/// <summary>
		/// Corner shape for anchor row nrow - 2 when ncol % 8 == 4: the same three bottom-left bits
		/// as corner2, then two on the top row and three more down the last column.
		/// </summary>
		private void corner3(int chr)
		{
			this.module(this.nrow - 3, 0, chr, 1);
			this.module(this.nrow - 2, 0, chr, 2);
			this.module(this.nrow - 1, 0, chr, 3);
			this.module(0, this.ncol - 2, chr, 4);
			this.module(0, this.ncol - 1, chr, 5);
			this.module(1, this.ncol - 1, chr, 6);
			this.module(2, this.ncol - 1, chr, 7);
			this.module(3, this.ncol - 1, chr, 8);
		}

		/// <summary>
		/// Corner shape for anchor row nrow + 4, column 2, when ncol % 8 == 0: one bit at the
		/// bottom-left, one at the bottom-right, and two rows of three at the top-right.
		/// </summary>
		private void corner4(int chr)
		{
			this.module(this.nrow - 1, 0, chr, 1);
			this.module(this.nrow - 1, this.ncol - 1, chr, 2);
			this.module(0, this.ncol - 3, chr, 3);
			this.module(0, this.ncol - 2, chr, 4);
			this.module(0, this.ncol - 1, chr, 5);
			this.module(1, this.ncol - 3, chr, 6);
			this.module(1, this.ncol - 2, chr, 7);
			this.module(1, this.ncol - 1, chr, 8);
		}

		/// <summary>
		/// Fills xarray with every codeword's bits in the ECC 200 diagonal order. It starts at (4,
		/// 0) and alternately sweeps up-right and down-left, two rows and two columns per step,
		/// placing a utah shape wherever the anchor is inside the matrix and still 0. The codeword
		/// number num2 rises by one per placed shape, so the string from UnInterleave must hold at
		/// least as many codewords as the sweep places.
		/// </summary>
		private void ecc200()
		{
			// Clears both arrays; the placement tests below rely on 0 meaning empty.
			int num = 0;
			if (0 < this.nrow)
			{
				int columns = this.ncol;

				do
				{
					int num1 = 0;
					if (0 < columns)
					{
						do
						{
							this.xarray[columns * num + num1] = 0;
							this.basearray[this.ncol * num + num1] = 0;
							num1++;
							columns = this.ncol;
						}
						while (num1 < columns);

					}
					num++;
				}
				while (num < this.nrow);

			}
			// num2 is the 1-based codeword number; (num3, num4) is the current anchor row and
			// column.
			int num2 = 1;
			int num3 = 4;
			int num4 = 0;

			do
			{
				// Corner shapes are checked at the start of each sweep pair. corner2 needs ncol %
				// 4 != 0 and corner3 needs ncol % 8 == 4, which implies ncol % 4 == 0, so those
				// two never fire at the same anchor.
				if (num3 == this.nrow && num4 == 0)
				{
					this.corner1(num2);
					num2++;
				}
				if (num3 == this.nrow - 2 && num4 == 0 && this.ncol % 4 != 0)
				{
					this.corner2(num2);
					num2++;
				}
				if (num3 == this.nrow - 2 && num4 == 0 && this.ncol % 8 == 4)
				{
					this.corner3(num2);
					num2++;
				}
				if (num3 == this.nrow + 4 && num4 == 2 && this.ncol % 8 == 0)
				{
					this.corner4(num2);
					num2++;
				}

				// Up-right sweep. Anchors outside the matrix or already filled are skipped, which
				// keeps a shape from overwriting modules already claimed by a corner shape or a
				// wrapped bit.
				do
				{
					if (num3 < this.nrow && num4 >= 0 && this.xarray[this.ncol * num3 + num4] == 0)
					{
						this.utah(num3, num4, num2);
						num2++;
					}
					num3 = num3 - 2;
					num4 = num4 + 2;
				}
				while (num3 >= 0 && num4 < this.ncol);
				
				// Step to the start of the down-left sweep.
				num3 = num3 + 1;
				num4 = num4 + 3;

				// The down-left sweep mirrors the first one, with rows rising and columns falling.
				do
				{
					if (num3 >= 0)
					{
						int num5 = this.ncol;
						if (num4 < num5 && this.xarray[num5 * num3 + num4] == 0)
						{
							this.utah(num3, num4, num2);
							num2++;
						}
					}
					num3 = num3 + 2;
					num4 = num4 - 2;
				}
				while (num3 < this.nrow && num4 >= 0);
				
				// Step to the next up-right start. The loop ends once the anchor has passed both
				// the last row and the last column.
				num3 = num3 + 3;
				num4 = num4 + 1;
			}
			while (num3 < this.nrow || num4 < this.ncol);
			int[] numArray1 = this.xarray;
			// If the sweep left the bottom-right module empty, that module and the one diagonally
			// up and left of it (row nrow - 2, column ncol - 2, i.e. index (nrow - 1) × ncol - 2)
			// are fixed dark. Module counts that are not a multiple of 8 leave modules over; e.g.
			// a 10×10 mapping has 100 modules, but 12 codewords fill 96.
			if (numArray1[this.ncol * this.nrow - 1] == 0)
			{
				numArray1[(this.nrow - 1) * this.ncol - 2] = 1;
				this.xarray[this.ncol * this.nrow - 1] = 1;
				this.basearray[(this.nrow - 1) * this.ncol - 2] = 1;
				this.basearray[this.ncol * this.nrow - 1] = 1;
			}
		}

		/// <summary>
		/// Writes each character's numeric code followed by ':' to Debug output, then a separator
		/// line; it traces the codeword string after each stage. The #define DEBUG at the top keeps
		/// these Debug calls compiled into this file even in builds without that symbol, since
		/// Debug methods are conditional on it.
		/// </summary>
		private void dumpWords(string input)
		{
			int num = 0;
			int length = input.Length;
			if (0 < length)
			{
				do
				{
					char ch = input[num];
					Debug.Write((int) ch + ":");
					num++;
					length = input.Length;
				}
				while (num < length);
			}
			Debug.WriteLine("\n----------------\n");
		}

		/// <summary>
		/// Returns one block's data codewords. For multi-block sizes these are every k-th codeword
		/// starting at index block, where k is the number of blocks. Single-block sizes return
		/// dataInput unchanged, and a block number past the size's count returns an empty string.
		/// dataInput must already be padded to DataCodewords, because each loop runs to a fixed
		/// last index.
		/// </summary>
		private string getInterleave(string dataInput, int block, int index)
		{
			string str;
			str = "";
			SymbolAttributes symbolAttribute = this.m_SymbolAttributesArray[index];
			int symbolRow = symbolAttribute.SymbolRow;
			if (symbolRow == 52 && symbolAttribute.SymbolCol == 52)
			{
				// Two blocks with stride 2: indexes 0, 2, ..., 202 give 102 codewords, the
				// RSDataCodewords of this size.
				if (block == 0)
				{
					int num1 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num1, 1));
						num1 = num1 + 2;
					}
					while (num1 <= 202);

				}
				else if (block == 1)
				{
					int num2 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num2, 1));
						num2 = num2 + 2;
					}
					while (num2 <= 203);

				}
			}
			else if (symbolRow == 64 && symbolAttribute.SymbolCol == 64)
			{
				// Two blocks with stride 2: 0 to 278 gives 140 codewords per block.
				if (block == 0)
				{
					int num3 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num3, 1));
						num3 = num3 + 2;
					}
					while (num3 <= 278);

				}
				else if (block == 1)
				{
					int num4 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num4, 1));
						num4 = num4 + 2;
					}
					while (num4 <= 279);

				}
			}
			else if (symbolRow == 72 && symbolAttribute.SymbolCol == 72)
			{
				// Four blocks with stride 4: 0, 4, ..., 364 give 92 codewords per block; the later
				// sizes up to 96×96 follow the same stride.
				if (block == 0)
				{
					int num5 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num5, 1));
						num5 = num5 + 4;
					}
					while (num5 <= 364);

				}
				else if (block == 1)
				{
					int num6 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num6, 1));
						num6 = num6 + 4;
					}
					while (num6 <= 365);

				}
				else if (block == 2)
				{
					int num7 = 2;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num7, 1));
						num7 = num7 + 4;
					}
					while (num7 <= 366);

				}
				else if (block == 3)
				{
					int num8 = 3;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num8, 1));
						num8 = num8 + 4;
					}
					while (num8 <= 367);

				}
			}
			else if (symbolRow == 80 && symbolAttribute.SymbolCol == 80)
			{
				if (block == 0)
				{
					int num9 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num9, 1));
						num9 = num9 + 4;
					}
					while (num9 <= 452);

				}
				else if (block == 1)
				{
					int num10 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num10, 1));
						num10 = num10 + 4;
					}
					while (num10 <= 453);

				}
				else if (block == 2)
				{
					int num11 = 2;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num11, 1));
						num11 = num11 + 4;
					}
					while (num11 <= 454);

				}
				else if (block == 3)
				{
					int num12 = 3;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num12, 1));
						num12 = num12 + 4;
					}
					while (num12 <= 455);

				}
			}
			else if (symbolRow == 88 && symbolAttribute.SymbolCol == 88)
			{
				if (block == 0)
				{
					int num13 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num13, 1));
						num13 = num13 + 4;
					}
					while (num13 <= 572);

				}
				else if (block == 1)
				{
					int num14 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num14, 1));
						num14 = num14 + 4;
					}
					while (num14 <= 573);

				}
				else if (block == 2)
				{
					int num15 = 2;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num15, 1));
						num15 = num15 + 4;
					}
					while (num15 <= 574);
				}
				else if (block == 3)
				{
					int num16 = 3;
					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num16, 1));
						num16 = num16 + 4;
					}
					while (num16 <= 575);
				}
			}
			else if (symbolRow == 96 && symbolAttribute.SymbolCol == 96)
			{
				if (block == 0)
				{
					int num17 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num17, 1));
						num17 = num17 + 4;
					}
					while (num17 <= 692);

				}
				else if (block == 1)
				{
					int num18 = 1;
					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num18, 1));
						num18 = num18 + 4;
					}
					while (num18 <= 693);
				}
				else if (block == 2)
				{
					int num19 = 2;
					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num19, 1));
						num19 = num19 + 4;
					}
					while (num19 <= 694);
				}
				else if (block == 3)
				{
					int num20 = 3;
					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num20, 1));
						num20 = num20 + 4;
					}
					while (num20 <= 695);
				}
			}
			else if (symbolRow == 104 && symbolAttribute.SymbolCol == 104)
			{
				// Six blocks with stride 6: 0, 6, ..., 810 give 136 codewords per block.
				if (block == 0)
				{
					int num21 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num21, 1));
						num21 = num21 + 6;
					}
					while (num21 <= 810);

				}
				else if (block == 1)
				{
					int num22 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num22, 1));
						num22 = num22 + 6;
					}
					while (num22 <= 811);

				}
				else if (block == 2)
				{
					int num23 = 2;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num23, 1));
						num23 = num23 + 6;
					}
					while (num23 <= 812);

				}
				else if (block == 3)
				{
					int num24 = 3;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num24, 1));
						num24 = num24 + 6;
					}
					while (num24 <= 813);
				}
				else if (block == 4)
				{
					int num25 = 4;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num25, 1));
						num25 = num25 + 6;
					}
					while (num25 <= 814);
				}
				else if (block == 5)
				{
					int num26 = 5;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num26, 1));
						num26 = num26 + 6;
					}
					while (num26 <= 815);

				}
			}
			else if (symbolRow == 120 && symbolAttribute.SymbolCol == 120)
			{
				// Six blocks with stride 6: 0 to 1044 gives 175 codewords per block.
				if (block == 0)
				{
					int num27 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num27, 1));
						num27 = num27 + 6;
					}
					while (num27 <= 1044);

				}
				else if (block == 1)
				{
					int num28 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num28, 1));
						num28 = num28 + 6;
					}
					while (num28 <= 1045);

				}
				else if (block == 2)
				{
					int num29 = 2;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num29, 1));
						num29 = num29 + 6;
					}
					while (num29 <= 1046);

				}
				else if (block == 3)
				{
					int num30 = 3;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num30, 1));
						num30 = num30 + 6;
					}
					while (num30 <= 1047);
				}
				else if (block == 4)
				{
					int num31 = 4;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num31, 1));
						num31 = num31 + 6;
					}
					while (num31 <= 1048);

				}
				else if (block == 5)
				{
					int num32 = 5;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num32, 1));
						num32 = num32 + 6;
					}
					while (num32 <= 1049);
				}
			}
			else if (symbolRow == 132 && symbolAttribute.SymbolCol == 132)
			{
				// Eight blocks with stride 8: 0 to 1296 gives 163 codewords per block.
				if (block == 0)
				{
					int num33 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num33, 1));
						num33 = num33 + 8;
					}
					while (num33 <= 1296);
				}
				else if (block == 1)
				{
					int num34 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num34, 1));
						num34 = num34 + 8;
					}
					while (num34 <= 1297);
				}
				else if (block == 2)
				{
					int num35 = 2;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num35, 1));
						num35 = num35 + 8;
					}
					while (num35 <= 1298);
				}
				else if (block == 3)
				{
					int num36 = 3;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num36, 1));
						num36 = num36 + 8;
					}
					while (num36 <= 1299);
				}
				else if (block == 4)
				{
					int num37 = 4;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num37, 1));
						num37 = num37 + 8;
					}
					while (num37 <= 1300);
				}
				else if (block == 5)
				{
					int num38 = 5;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num38, 1));
						num38 = num38 + 8;
					}
					while (num38 <= 1301);
				}
				else if (block == 6)
				{
					int num39 = 6;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num39, 1));
						num39 = num39 + 8;
					}
					while (num39 <= 1302);
				}
				else if (block == 7)
				{
					int num40 = 7;
					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num40, 1));
						num40 = num40 + 8;
					}
					while (num40 <= 1303);
				}
			}
			else if (symbolRow == 144 && symbolAttribute.SymbolCol == 144)
			{
				// Ten blocks with stride 10. Blocks 0–7 end at 1550–1557 and take 156 codewords
				// each. Blocks 8 and 9 end at 1548 and 1549 and take 155, because 1558 and 1559
				// would be past the 1558 data codewords.
				if (block == 0)
				{
					int num41 = 0;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num41, 1));
						num41 = num41 + 10;
					}
					while (num41 <= 1550);

				}
				else if (block == 1)
				{
					int num42 = 1;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num42, 1));
						num42 = num42 + 10;
					}
					while (num42 <= 1551);
				}
				else if (block == 2)
				{
					int num43 = 2;
					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num43, 1));
						num43 = num43 + 10;
					}
					while (num43 <= 1552);
				}
				else if (block == 3)
				{
					int num44 = 3;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num44, 1));
						num44 = num44 + 10;
					}
					while (num44 <= 1553);

				}
				else if (block == 4)
				{
					int num45 = 4;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num45, 1));
						num45 = num45 + 10;
					}
					while (num45 <= 1554);

				}
				else if (block == 5)
				{
					int num46 = 5;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num46, 1));
						num46 = num46 + 10;
					}
					while (num46 <= 1555);
				}
				else if (block == 6)
				{
					int num47 = 6;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num47, 1));
						num47 = num47 + 10;
					}
					while (num47 <= 1556);

				}
				else if (block == 7)
				{
					int num48 = 7;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num48, 1));
						num48 = num48 + 10;
					}
					while (num48 <= 1557);
				}
				else if (block == 8)
				{
					int num49 = 8;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num49, 1));
						num49 = num49 + 10;
					}
					while (num49 <= 1548);

				}
				else if (block == 9)
				{
					int num50 = 9;

					do
					{
						str = str.Insert(str.Length, dataInput.Substring(num50, 1));
						num50 = num50 + 10;
					}
					while (num50 <= 1549);
				}
			}
			else
			{
				// Single-block sizes hand the whole data string to one check computation.
				str = dataInput;
			}
			return str;
		}

		/// <summary>
		/// Computes one block's check codewords and returns them as a string of RSErrorCodewords
		/// characters. The data is copied into a 255-slot work array, and calcRS writes the checks
		/// right after the data length, which is RSDataCodewords, or 155 with trim 1. Input longer
		/// than RSDataCodewords returns an empty string instead.
		/// </summary>
		private string generateErrorCodeWords(string input, int index, int trim)
		{
			string output;
			output = "";
			// 255 slots cover the largest data-plus-check count in the table, 175 + 68 = 243, plus
			// the one slot calcRS reads past the register.
			int[] num = new int[255];
			int length = input.Length;
			int rSDataCodewords = this.m_SymbolAttributesArray[index].RSDataCodewords;
			if (length <= rSDataCodewords)
			{
				int num1;
				if (trim == 1)
				{
					// trim 1 is passed only for 144×144 blocks 8 and 9, which really hold 155
					// codewords.
					num1 = 155;
				}
				else
				{
					// The data length comes from the table, not from input.Length; slots past the
					// input stay 0.
					num1 = rSDataCodewords;
				}
				int num2 = 0;
				int length1 = input.Length;
				if (0 < length1)
				{
					do
					{
						num[num2] = input[num2];
						num2 = num2 + 1;
						length1 = input.Length;
					}
					while (num2 < length1);
				}
				this.calcRS(num, num1, this.m_SymbolAttributesArray[index].RSErrorCodewords);
				// e.g. for 10×10 the data sits in slots 0–2 and the checks are read from slots
				// 3–7.
				int num3 = this.m_SymbolAttributesArray[index].RSErrorCodewords + num1;
				int num4 = num1;
				if (num1 < num3)
				{
					do
					{
						char num5 = (char) num[num4];
						output = output.Insert(output.Length, Convert.ToString(num5));
						num4++;
					}
					while (num4 < num3);
				}
			}
			else
			{
				output = "";
			}
			return output;
		}

		/// <summary>
		/// Divides the data in ai[0..i-1] by the block's coefficient array, using a j-slot shift
		/// register held in ai[i..i+j-1], and leaves the j check codewords there. Each step
		/// combines the next data value with the register head ai[i] to get a feedback value, then
		/// shifts the register one slot toward the head while adding feedback × p[m] from mult.
		/// </summary>
		private void calcRS(int[] ai, int i, int j)
		{
			this.setpolynomial(j);
			int num = i;
			int num1 = j + i;
			if (i < num1)
			{
				do
				{
					// Clears the register slots so that the division starts from zero.
					ai[num] = 0;
					num++;
				}
				while (num < num1);
			}
			int num2 = 0;
			if (0 < i)
			{
				int num3 = j - 1;
				int num4 = j + i - 1;
				do
				{
					// Feedback is the next data codeword XOR the register's leading slot; addition
					// in this field is XOR, as gfadd shows.
					short num5 = (short) ((short) ai[num2] ^ (short) ai[i]);
					int num6 = 0;
					if (0 < j)
					{
						do
						{
							// Slot m takes the next slot's old value plus feedback × p[m]. On the
							// last pass (m = j - 1) it reads ai[i + j], a slot just past the
							// register that nothing writes, and the next statement then sets that
							// last slot to the product alone.
							ai[i + num6] = (short) this.mult(num5, this.p[num6]) ^ (short) ai[i + num6 + 1];
							num6++;
						}
						while (num6 < j);

					}
					// The last register slot has no successor, so it holds only feedback × p[j -
					// 1].
					ai[num4] = this.mult(num5, this.p[num3]);
					num2++;
				}
				while (num2 < i);

			}
		}

		/// <summary>
		/// Chooses p by the check-codeword count. p68 is set first and kept when the count is 68 or
		/// not listed. The table's RSErrorCodewords values are 5, 7, 10, 11, 12, 14, 18, 20, 24,
		/// 28, 36, 42, 48, 56, 62 and 68, and each has its own array.
		/// </summary>
		private void setpolynomial(int i)
		{
			this.p = CDataMatrix.p68;
			if (i == 5)
			{
				this.p = CDataMatrix.p5;
			}
			else if (i == 7)
			{
				this.p = CDataMatrix.p7;
			}
			else if (i == 10)
			{
				this.p = CDataMatrix.p10;
			}
			else if (i == 11)
			{
				this.p = CDataMatrix.p11;
			}
			else if (i == 12)
			{
				this.p = CDataMatrix.p12;
			}
			else if (i == 14)
			{
				this.p = CDataMatrix.p14;
			}
			else if (i == 18)
			{
				this.p = CDataMatrix.p18;
			}
			else if (i == 20)
			{
				this.p = CDataMatrix.p20;
			}
			else if (i == 24)
			{
				this.p = CDataMatrix.p24;
			}
			else if (i == 28)
			{
				this.p = CDataMatrix.p28;
			}
			else if (i == 36)
			{
				this.p = CDataMatrix.p36;
			}
			else if (i == 42)
			{
				this.p = CDataMatrix.p42;
			}
			else if (i == 48)
			{
				this.p = CDataMatrix.p48;
			}
			else if (i == 56)
			{
				this.p = CDataMatrix.p56;
			}
			else if (i == 62)
			{
				this.p = CDataMatrix.p62;
			}
		}

		/// <summary>
		/// Adding two field values is bitwise XOR; e.g. 5 + 3 gives 6.
		/// </summary>
		private int gfadd(int i, int j)
		{
			return i ^ j;
		}

		/// <summary>
		/// Reduces a non-negative value modulo 255 without division. It subtracts 255, then folds
		/// the high part into the low byte (256a + b leaves the same remainder as a + b) until the
		/// value is below 255. For example, 300 gives 45; 100 first becomes -155, whose low byte
		/// 101 plus the arithmetic shift -1 gives 100; 510 gives 255 and then 0.
		/// </summary>
		private int mod(int i)
		{
			i = i - 255;
			i = (i & 255) + (i >> 8);
			if (i >= 255)
			{
				do
				{
					i = i - 255;
					i = (i & 255) + (i >> 8);
				}
				while (i >= 255);
			}
			return i;
		}

		/// <summary>
		/// Field product using the two tables: 0 if either operand is 0, otherwise gfi[(gflog[i] +
		/// gflog[j]) mod N]. Operands must lie in 0..255 to index gflog.
		/// </summary>
		private int mult(int i, int j)
		{
			int num;
			if (i != 0 && j != 0)
			{
				int num1 = CDataMatrix.gflog[i];
				int num2 = CDataMatrix.gflog[j] + num1;
				int n = this.N;
				// Each gflog entry is below 255, so the sum is at most 508 and one subtraction of
				// N is enough to bring it into gfi's 0..254 range.
				if (num2 >= n)
				{
					num2 = num2 - n;
				}
				num = CDataMatrix.gfi[num2];
				return num;
			}
			num = 0;
			return num;
		}

		/// <summary>
		/// Turns the message into data codewords: digit pairs share one codeword and other
		/// characters take one or two. Each appended codeword is counted through
		/// incrementLenCodewords. It then picks the smallest fitting size and pads to its
		/// DataCodewords. The count drives both the size choice and the overflow flag, so it must
		/// include every codeword added, prefix and padding too.
		/// </summary>
		private string MinimumSymbolEncoding(string input)
		{
			string empty;
			int num = 0;
			int num1 = 0;
			empty = "";
			int mPrefix = this.m_prefix;
			// Optional leading codeword chosen by m_prefix: 'è', 'ì', 'í' or 'ê' (codes 232, 236,
			// 237, 234). It counts toward capacity like data.
			if (mPrefix == 1)
			{
				empty = empty.Insert(empty.Length, Convert.ToString('è'));
				this.incrementLenCodewords(ref num1, 1);
			}
			else if (mPrefix == 2)
			{
				empty = empty.Insert(empty.Length, Convert.ToString('ì'));
				this.incrementLenCodewords(ref num1, 1);
			}
			else if (mPrefix == 3)
			{
				empty = empty.Insert(empty.Length, Convert.ToString('í'));
				this.incrementLenCodewords(ref num1, 1);
			}
			else if (mPrefix == 4)
			{
				empty = empty.Insert(empty.Length, Convert.ToString('ê'));
				this.incrementLenCodewords(ref num1, 1);
			}
			// Walks the message once; num advances one per character, plus one extra for a digit
			// pair.
			int num3 = input.Length;
			if (0 < num3)
			{
				do
				{
					char ch1 = input[num];
					// The pair test looks one character ahead, so a digit followed by a non-digit
					// or by the end falls through to the single-character branch. For example,
					// "12A" gives 12 + 130 = 142, then 'A' + 1 = 66.
					if (ch1 >= '0' && ch1 <= '9' && num + 1 < input.Length && input[num + 1] >= '0' && input[num + 1] <= '9')
					{
						// Two digits share one codeword.
						empty = empty.Insert(empty.Length, this.EncodeAsciiNumber(input.Substring(num, 2)));
						this.incrementLenCodewords(ref num1, 1);
						// Skips the second digit of the pair; the loop's own increment moves past
						// the first.
						num++;
					}
					else if (ch1 <= '\u007F')
					{
						// Characters up to 127 take their code plus 1, so code 1 becomes 2 and 127
						// becomes 128.
						char chr = (char) (ch1 + 1);
						empty = empty.Insert(empty.Length, Convert.ToString(chr));
						this.incrementLenCodewords(ref num1, 1);
					}
					else
					{
						// Characters 128–255 take two codewords: the fixed 'ë' character (235),
						// then the code minus 127, so 128 gives 1 and 255 gives 128.
						int num4 = ch1 - 127;
						empty = empty.Insert(empty.Length, Convert.ToString('ë'));
						empty = empty.Insert(empty.Length, Convert.ToString((char) num4));
						this.incrementLenCodewords(ref num1, 2);
					}
					num++;
					num3 = input.Length;

				}
				while (num < num3);

			}
			this.dumpWords(empty);
			// m_index is set from the final count. On overflow it is clamped to the shape's last
			// size, and the remaining count below comes out negative, so no padding is added.
			this.SetupGreaterEqualMatrix(num1);
			int symbolCharactersLeft = this.GetSymbolCharactersLeft(num1);
			// Positive only when the chosen size has room left after the data.
			if (symbolCharactersLeft > 0)
			{
				this.incrementLenCodewords(ref num1, symbolCharactersLeft);
				int length1 = empty.Length;
				// Each pad starts as 129; all but the first are then replaced by values that
				// depend on their position.
				empty = this.pad(symbolCharactersLeft, empty);
				if (symbolCharactersLeft > 1)
				{
					// num5 is the 0-based index of the second pad, and (num5 + 1) × 149 uses its
					// 1-based position. Each such pad becomes ((149 × position) mod 253) + 130,
					// minus 254 if above 254. For example, one data codeword in a 3-codeword
					// symbol gives pads 129 and (447 mod 253) + 130 = 324, which becomes 70.
					int num5 = length1 + 1;
					int length2 = empty.Length - num5;
					if (0 < length2)
					{
						int num6 = num5;
						int num7 = (num5 + 1) * 149;
						uint num8 = (uint) length2;
						do
						{
							int num9 = num7 % 253 + 130;
							int num10;

							if (num9 <= 254)
							{
								num10 = num9;
							}
							else
							{
								num10 = num9 - 254;
							}
							string str1 = empty.Substring(0, num6);
							int num11 = empty.Length - str1.Length;
							// Rebuilds the string with the character at num6 replaced by the new
							// pad value; num7 steps by 149 per position.
							empty = string.Concat(str1, Convert.ToString((char)num10), empty.Substring(num6 + 1, num11 - 1));
							num7 = num7 + 149;
							num6 = num6 + 1;
							num8 = num8 - 1;

						}
						while (num8 > 0);

					}
				}
			}
			return empty;
		}

		/// <summary>
		/// Adds to the running codeword count and flags overflow. The limit is more than 1558
		/// codewords for square symbols or more than 49 for rectangular ones, which are the
		/// DataCodewords of the largest entry in each group. The flag is cleared in the
		/// constructor and at the start of each Init call.
		/// </summary>
		private void incrementLenCodewords(ref int lencodewords, int incrementValue)
		{
			lencodewords = lencodewords + incrementValue;
			int num = lencodewords;

			if (this.m_squareRect == 0)
			{
				if (num > 1558)
				{
					this.m_lengthExceeded = 1;
				}
			}
			else if (num > 49)
			{
				this.m_lengthExceeded = 1;
			}
		}

		/// <summary>
		/// Appends length copies of character 129; a length of 0 or less leaves input unchanged.
		/// </summary>
		private string pad(int length, string input)
		{
			if (0 < length)
			{
				uint num = (uint) (long) length;

				do
				{
					input = input.Insert(input.Length, Convert.ToString('\u0081'));
					num = num - 1;
				}
				while (num > 0);

			}
			return input;
		}

		/// <summary>
		/// Appends addString one character at a time, which gives the same result as concatenation;
		/// an empty addString returns inputString unchanged.
		/// </summary>
		private string InsertString(string inputString, string addString)
		{
			int num = 0;
			int length = addString.Length;
			if (0 < length)
			{
				do
				{
					inputString = inputString.Insert(inputString.Length, addString.Substring(num, 1));
					num++;
					length = addString.Length;
				}
				while (num < length);

			}
			return inputString;
		}

		/// <summary>
		/// Returns codeword + 1 + ((position × 149) mod 255), adding 256 only if that sum is
		/// negative; e.g. codeword 10 at position 1 gives 160. * and % share precedence and group
		/// left to right, so the product is reduced, not 149 alone.
		/// </summary>
		private int StateRandomize255(int codeword, int position)
		{
			int num;
			int num2 = codeword + 1 + position * 149 % 255;
			if (num2 >= 0)
			{
				num = num2;
			}
			else
			{
				num = num2 + 256;
			}
			return num;
		}

		/// <summary>
		/// Returns codeword + 1 + ((position × 149) mod 253), minus 254 if above 254. This is the
		/// rule MinimumSymbolEncoding applies inline to pads; e.g. codeword 129 at position 3 gives
		/// 324, which becomes 70.
		/// </summary>
		private int StateRandomize253(int codeword, int position)
		{
			int num;
			int num2 = codeword + 1 + position * 149 % 253;
			if (num2 <= 254)
			{
				num = num2;
			}
			else
			{
				num = num2 - 254;
			}

			return num;
		}

		/// <summary>
		/// Turns a two-digit string into one codeword worth 130 plus its value: "00" gives 130 and
		/// "99" gives 229. int.Parse throws for non-digit text, so callers pass only digit pairs.
		/// </summary>
		private string EncodeAsciiNumber(string input)
		{
			string str;
			string empty = "";
			char chr = (char) (int.Parse(input) + 130);
			str = empty.Insert(empty.Length, Convert.ToString(chr));
			return str;
		}

		// calculates minimum encoding mode to use
		private int GetMinimumEncodingMode(int counter, string input, int currentMode, ref int numCharactersScanned)
		{
			// Look-ahead costs in codewords for six modes, scanned from counter: num for mode 0
			// (ASCII), num1 for C40, num2 for Text, num3 for X12, num4 for EDF, and num5 for mode
			// 5. When currentMode is 0, ASCII starts at 0, the others at 1 and num5 at 1.25.
			string str;
			double num = 0;
			double num1 = 1;
			double num2 = 1;
			double num3 = 1;
			double num4 = 1;
            double num5 = 1.25;
			int num6 = counter;
			// In any other mode, that mode's count starts at 0, ASCII at 1, and the rest at 2
			// (2.25 for num5), so staying put is cheapest at the start.
			if (currentMode != 0)
			{
				num = 1;
				num1 = 2.0;
				num2 = 2.0;
				num3 = 2.0;
				num4 = 2.0;
				num5 = 2.25;
				if (currentMode == 1)
				{
					num1 = 0;
				}
				else if (currentMode == 2)
				{
					num2 = 0;
				}
				else if (currentMode == 3)
				{
					num3 = 0;
				}
				else if (currentMode == 4)
				{
					num4 = 0;
				}
				else if (currentMode == 5)
				{
					num5 = 0;
				}
			}
			int length = input.Length;
			if (counter < length)
			{
				int num7 = 0;
				do
				{
					int c = input[num6];
					// A digit costs half a codeword in ASCII because two share one. Any other
					// character first rounds a pending half up, then adds 1, or 2 above 127.
					if ((uint) (c - 48) <= 9u)
					{
						num = num + 0.5;
					}
					else if (c > 127)
					{
						num = Math.Ceiling(num) + 2;
					}
					else
					{
						num = Math.Ceiling(num) + 1;
					}

					// Three values pack into two codewords, so a character in the basic set costs
					// 2/3; characters outside it cost 4/3 for a shift pair, or 8/3 above 127.
					if (this.GetC40BasicSet(c) != -1)
					{
						num1 = num1 + 0.6666666666666666;
					}
					else if (c > 127)
					{
						num1 = num1 + 2.6666666666666665;
					}
					else
					{
						num1 = num1 + 1.3333333333333333;
					}

					// Same costs for the Text sets, which hold lowercase letters in the basic set.
					if (this.GetTextBasicSet(c) != -1)
					{
						num2 = num2 + 0.6666666666666666;
					}
					else if (c > 127)
					{
						num2 = num2 + 2.6666666666666665;
					}
					else
					{
						num2 = num2 + 1.3333333333333333;
					}

					// X12 has no shift sets, so characters outside its set cost 10/3, or 13/3
					// above 127.
					if (this.GetX12Value(c) != -1)
					{
						num3 = num3 + 0.6666666666666666;
					}
					else if (c > 127)
					{
						num3 = num3 + 4.333333333333333;
					}
					else
					{
						num3 = num3 + 3.3333333333333335;
					}

					// Six-bit values let four characters fill three codewords, so each costs 3/4.
					str = this.GetEDFBinary(c);
					if (str.Equals("") != true)
					{
						num4 = num4 + 0.75;
					}
					else
					{
						if (c > 127)
						{
							num4 = num4 + 4.25;
						}
						else
						{
							num4 = num4 + 3.25;
						}
					}

					// Mode 5 costs 1 per character, and 4 for character codes 232, 233 and 234.
					if (c != 232 && c != 233 && c != 234)
					{
						num5 = num5 + 1;
					}
					else
					{
						num5 = num5 + 4;
					}
					// Tells the caller how many characters were looked at, counting from 1.
					numCharactersScanned = num7 + 1;
					// After at least four characters, returns early when one mode clearly leads:
					// ASCII needs num + 1 to be no worse than every other count, and the others
					// must beat every rival by more than 1. For example, "1234" from mode 0 gives
					// num = 2, and 3 beats C40, Text and X12 at 1 + 4 × 2/3 ≈ 3.67, EDF at 4 and
					// mode 5 at 5.25, so the result is 0.
					if (num7 >= 3)
					{
						double num8 = num + 1;
						if (num8 <= num1 && num8 <= num2 && num8 <= num3 && num8 <= num4 && num8 <= num5)
						{
							return 0;
						}
						double num9 = num5 + 1;
						if (num9 <= num)
						{
							return 5;
						}
						if (num9 < num1 && num9 < num2 && num9 < num3 && num9 < num4)
						{
							return 5;
						}
						double num10 = num4 + 1;
						if (num10 < num1 && num10 < num2 && num10 < num3 && num10 < num && num10 < num5)
						{
							return 4;
						}
						double num11 = num2 + 1;
						if (num11 < num1 && num11 < num && num11 < num3 && num11 < num4 && num11 < num5)
						{
							return 2;
						}
						double num12 = num3 + 1;
						if (num12 < num1 && num12 < num2 && num12 < num && num12 < num4 && num12 < num5)
						{
							return 3;
						}
						double num13 = num1 + 1;
						if (num13 < num && num13 < num2 && num13 < num4 && num13 < num5)
						{
							return 1;
						}
					}
					num6 = num6 + 1;
					num7 = num7 + 1;
					length = input.Length;
				}
				while (num6 < length);
			}

			// At the end of input with no early decision, every count is rounded up and compared.
			// ASCII wins ties, then modes 5, 4, 2 and 3 need a strict minimum, and any case still
			// unsettled returns 1.
			num = Math.Ceiling(num);
			num1 = Math.Ceiling(num1);
			num2 = Math.Ceiling(num2);
			num3 = Math.Ceiling(num3);
			num4 = Math.Ceiling(num4);
			num5 = Math.Ceiling(num5);
			if (num <= num1 && num <= num2 && num <= num3 && num <= num4 && num <= num5)
			{
				return 0;
			}
			else if (num5 < num1 && num5 < num2 && num5 < num3 && num5 < num4 && num5 < num)
			{
				return 5;
			}
			else if (num4 < num1 && num4 < num2 && num4 < num3 && num4 < num && num4 < num5)
			{
				return 4;
			}
			else if (num2 < num1 && num2 < num && num2 < num3 && num2 < num4 && num2 < num5)
			{
				return 2;
			}
			else if (num3 < num1 && num3 < num2 && num3 < num && num3 < num4 && num3 < num5)
			{
				return 3;
			}
			else
			{
                return 1;
			}
		}

		/// <summary>
		/// Basic-set value or -1: space gives 3, '0'–'9' give 4–13, 'A'–'Z' give 14–39; e.g. 'A'
		/// (65) gives 14. The (uint)(x - 48) &lt;= 9 form checks 48..57 in one compare, because
		/// values below 48 wrap to large unsigned numbers.
		/// </summary>
		private int GetC40BasicSet(int asciiValue)
		{
			if (asciiValue != 32)
			{
				if ((uint)(asciiValue - 48u) <= 9u)
				{
					return asciiValue - 44;
				}

				if ((uint)(asciiValue - 65u) <= 25u)
				{
					return asciiValue - 51;
				}
				return -1;
			}

			return 3;
		}

		/// <summary>
		/// Control codes 0–31 map to themselves; everything else gives -1.
		/// </summary>
		private int GetC40Shift1Set(int asciiValue)
		{
			if ((uint)asciiValue <= 31u)
			{
				return asciiValue;
			}
			return -1;
		}

		/// <summary>
		/// Punctuation: '!'–'/' (33–47) map to 0–14, ':'–'@' (58–64) to 15–21, and '['–'_' (91–95)
		/// to 22–26.
		/// </summary>
		private int GetC40Shift2Set(int asciiValue)
		{
			int num;

			if ((uint)(asciiValue - 33u) <= 14u)
			{
				num = asciiValue - 33;
			}
			else if ((uint)(asciiValue - 58u) <= 6u)
			{
				num = asciiValue - 43;
			}
			else if ((uint)(asciiValue - 91u) <= 4u)
			{
				num = asciiValue - 69;
			}
			else
			{
				num = -1;
			}
			return num;
		}

		/// <summary>
		/// Codes 96–127 map to 0–31; everything else gives -1.
		/// </summary>
		private int GetC40Shift3Set(int asciiValue)
		{
			int num;
			if ((uint)(asciiValue - 96u) <= 31u)
			{
				num = asciiValue - 96;
			}
			else
			{
				num = -1;
			}
			return num;
		}

		/// <summary>
		/// Value within whichever C40 set holds the character, without saying which set; -1 for
		/// codes above 127.
		/// </summary>
		private int GetC40Value(int asciiValue)
		{
			int num;
			if (asciiValue == 32)
			{
				num = 3;
			}
			else if ((uint)(asciiValue - 48u) <= 9u)
			{
				num = this.GetC40BasicSet(asciiValue);
			}
			else if ((uint)(asciiValue - 65u) <= 25u)
			{
				num = this.GetC40BasicSet(asciiValue);
			}
			else if ((uint)asciiValue <= 31u)
			{
				num = asciiValue;
			}
			else if ((uint)(asciiValue - 33u) <= 14u)
			{
				num = this.GetC40Shift2Set(asciiValue);
			}
			else if ((uint)(asciiValue - 58u) <= 6u)
			{
				num = this.GetC40Shift2Set(asciiValue);
			}
			else if ((uint)(asciiValue - 91u) <= 4u)
			{
				num = this.GetC40Shift2Set(asciiValue);
			}
			else if ((uint)(asciiValue - 96u) <= 31u)
			{
				num = asciiValue - 96;
			}
			else
			{
				num = -1;
			}
			return num;
		}

		/// <summary>
		/// Like GetC40BasicSet but with lowercase: space gives 3, digits 4–13, 'a'–'z' 14–39 ('a'
		/// (97) gives 14). It writes every queried code to Debug output, and GetMinimumEncodingMode
		/// calls it once per scanned character.
		/// </summary>
		private int GetTextBasicSet(int asciiValue)
		{
			Debug.WriteLine("asciivalue:" + asciiValue);
			if (asciiValue != 32)
			{
				if ((uint)(asciiValue - 48u) <= 9u)
				{
					return asciiValue - 44;
				}

				if ((uint)(asciiValue - 97u) <= 25u)
				{
					return asciiValue - 83;
				}
				return -1;
			}
			return 3;
		}

		/// <summary>
		/// Control codes 0–31 map to themselves, as in C40.
		/// </summary>
		private int GetTextShift1Set(int asciiValue)
		{
			if ((uint)asciiValue <= 31u)
			{
				return asciiValue;
			}
			return -1;
		}

		private int GetTextShift2Set(int asciiValue)
		{
			int num;
			if ((uint)(asciiValue - 33u) <= 14u)
			{
				num = asciiValue - 33;
			}
			else if ((uint)(asciiValue - 58u) <= 6u)
			{
				num = asciiValue - 43;
			}
			else if ((uint)(asciiValue - 91u) <= 4u)
			{
				num = asciiValue - 69;
			}
			else
			{
				num = -1;
			}
			return num;
		}

		/// <summary>
		/// '`' (96) gives 0, 'A'–'Z' give 1–26, and '{' through 127 give 27–31; uppercase letters
		/// are reached through this set in Text.
		/// </summary>
		private int GetTextShift3Set(int asciiValue)
		{
			int num;
			if (asciiValue != 96)
			{
				if ((uint)(asciiValue - 65u) <= 25u)
				{
					return asciiValue - 64;
				}
				if ((uint)(asciiValue - 123u) <= 4u)
				{
					return asciiValue - 96;
				}
				num = -1;
			}
			else
			{
				num = 0;
			}
			return num;
		}

		/// <summary>
		/// Same lookup order as GetC40Value but with the Text sets; space goes through
		/// GetTextBasicSet and returns 3.
		/// </summary>
		private int GetTextValue(int asciiValue)
		{
			int num;
			if (asciiValue != 32)
			{
				if ((uint)(asciiValue - 48u) <= 9u)
				{
					num = this.GetTextBasicSet(asciiValue);
				}
				else if ((uint)(asciiValue - 97u) <= 25u)
				{
					num = this.GetTextBasicSet(asciiValue);
				}
				else if ((uint)asciiValue <= 31u)
				{
					num = asciiValue;
				}

				else if ((uint)(asciiValue - 33u) <= 14u)
				{
					num = this.GetTextShift2Set(asciiValue);
				}
				else if ((uint)(asciiValue - 58u) <= 6u)
				{
					num = this.GetTextShift2Set(asciiValue);
				}
				else if ((uint)(asciiValue - 91u) <= 4u)
				{
					num = this.GetTextShift2Set(asciiValue);
				}
				else if (asciiValue == 96)
				{
					num = this.GetTextShift3Set(96);
				}
				else if ((uint)(asciiValue - 65u) <= 25u)
				{
					num = this.GetTextShift3Set(asciiValue);
				}
				else if ((uint)(asciiValue - 123u) <= 4u)
				{
					num = this.GetTextShift3Set(asciiValue);
				}
				else
				{
					num = -1;
				}
			}
			else
			{
				num = this.GetTextBasicSet(32);
			}
			return num;
		}

		/// <summary>
		/// X12 values: CR (13) gives 0, '*' 1, '&gt;' 2, space 3, digits 4–13, 'A'–'Z' 14–39,
		/// anything else -1.
		/// </summary>
		private int GetX12Value(int asciiValue)
		{
			if (asciiValue != 13)
			{
				if (asciiValue != 42)
				{
					if (asciiValue == 62)
					{
						return 2;
					}
					if (asciiValue == 32)
					{
						return 3;
					}
					if ((uint)(asciiValue - 48u) <= 9u)
					{
						return asciiValue - 44;
					}
					if ((uint)(asciiValue - 65u) <= 25u)
					{
						return asciiValue - 51;
					}
					return -1;
				}
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// Returns 1 when GetEDFBinary has a code for the character and -1 otherwise; num flips
		/// sign only for a non-empty result.
		/// </summary>
		private int GetEDFValue(int asciiValue)
		{
			bool flag = true;
			int num = -1;
			if (GetEDFBinary(asciiValue).Equals("") != flag)
			{
				num = -num;
			}
			return num;
		}

		/// <summary>
		/// Six-bit code as a '0'/'1' string for codes 32–94, equal to the code's low six bits:
		/// space (32) gives "100000", '@' (64) gives "000000", and '^' (94) gives "011110". The
		/// uint cast turns codes below 32 into large values, so they, like codes above 94, reach
		/// the default empty string.
		/// </summary>
		private string GetEDFBinary(int asciiValue)
		{
			string str;
			switch ((uint) (asciiValue - 32))
				{
					case 0u:
					{
						str = "100000";
						break;
					}
					case 1u:
					{
						str = "100001";
						break;
					}
					case 2u:
					{
						str = "100010";
						break;
					}
					case 3u:
					{
						str = "100011";
						break;
					}
					case 4u:
					{
						str = "100100";
						break;
					}
					case 5u:
					{
						str = "100101";
						break;
					}
					case 6u:
					{
						str = "100110";
						break;
					}
					case 7u:
					{
						str = "100111";
						break;
					}
					case 8u:
					{
						str = "101000";
						break;
					}
					case 9u:
					{
						str = "101001";
						break;
					}
					case 10u:
					{
						str = "101010";
						break;
					}
					case 11u:
					{
						str = "101011";
						break;
					}
					case 12u:
					{
						str = "101100";
						break;
					}
					case 13u:
					{
						str = "101101";
						break;
					}
					case 14u:
					{
						str = "101110";
						break;
					}
					case 15u:
					{
						str = "101111";
						break;
					}
					case 16u:
					{
						str = "110000";
						break;
					}
					case 17u:
					{
						str = "110001";
						break;
					}
					case 18u:
					{
						str = "110010";
						break;
					}
					case 19u:
					{
						str = "110011";
						break;
					}
					case 20u:
					{
						str = "110100";
						break;
					}
					case 21u:
					{
						str = "110101";
						break;
					}
					case 22u:
					{
						str = "110110";
						break;
					}
					case 23u:
					{
						str = "110111";
						break;
					}
					case 24u:
					{
						str = "111000";
						break;
					}
					case 25u:
					{
						str = "111001";
						break;
					}
					case 26u:
					{
						str = "111010";
						break;
					}
					case 27u:
					{
						str = "111011";
						break;
					}
					case 28u:
					{
						str = "111100";
						break;
					}
					case 29u:
					{
						str = "111101";
						break;
					}
					case 30u:
					{
						str = "111110";
						break;
					}
					case 31u:
					{
						str = "111111";
						break;
					}
					case 32u:
					{
						str = "000000";
						break;
					}
					case 33u:
					{
						str = "000001";
						break;
					}
					case 34u:
					{
						str = "000010";
						break;
					}
					case 35u:
					{
						str = "000011";
						break;
					}
					case 36u:
					{
						str = "000100";
						break;
					}
					case 37u:
					{
						str = "000101";
						break;
					}
					case 38u:
					{
						str = "000110";
						break;
					}
					case 39u:
					{
						str = "000111";
						break;
					}
					case 40u:
					{
						str = "001000";
						break;
					}
					case 41u:
					{
						str = "001001";
						break;
					}
					case 42u:
					{
						str = "001010";
						break;
					}
					case 43u:
					{
						str = "001011";
						break;
					}
					case 44u:
					{
						str = "001100";
						break;
					}
					case 45u:
					{
						str = "001101";
						break;
					}
					case 46u:
					{
						str = "001110";
						break;
					}
					case 47u:
					{
						str = "001111";
						break;
					}
					case 48u:
					{
						str = "010000";
						break;
					}
					case 49u:
					{
						str = "010001";
						break;
					}
					case 50u:
					{
						str = "010010";
						break;
					}
					case 51u:
					{
						str = "010011";
						break;
					}
					case 52u:
					{
						str = "010100";
						break;
					}
					case 53u:
					{
						str = "010101";
						break;
					}
					case 54u:
					{
						str = "010110";
						break;
					}
					case 55u:
					{
						str = "010111";
						break;
					}
					case 56u:
					{
						str = "011000";
						break;
					}
					case 57u:
					{
						str = "011001";
						break;
					}
					case 58u:
					{
						str = "011010";
						break;
					}
					case 59u:
					{
						str = "011011";
						break;
					}
					case 60u:
					{
						str = "011100";
						break;
					}
					case 61u:
					{
						str = "011101";
						break;
					}
					case 62u:
					{
						str = "011110";
						break;
					}
				default:
					{
						str = "";
						break;
					}
			}
			return str;
		}

		/// <summary>
		/// Stores in m_index the first row of the shape's group whose DataCodewords is at least
		/// inputLength. For example, a square shape with 6 codewords skips 3 and 5 and picks index
		/// 2 (14×14, capacity 8). A count beyond the group's largest capacity clamps to 23 or 29;
		/// incrementLenCodewords flags that case separately.
		/// </summary>
		private void SetupGreaterEqualMatrix(int inputLength)
		{
			int num;

			if (this.m_squareRect == 1)
			{
				num = 24;
				SymbolAttributes[] mSymbolAttributesArray = this.m_SymbolAttributesArray;
				do
				{
					if (mSymbolAttributesArray[num].DataCodewords >= inputLength)
					{
						break;
					}
					num = num + 1;
				}
				while (num < 30);
				if (num < 30)
				{
					this.m_index = num;
				}
				else
				{

					this.m_index = 29;
				}
			}
			else
			{
				int num1 = 0;
				SymbolAttributes[] symbolAttributesArray = this.m_SymbolAttributesArray;
				
				do
				{
					if (symbolAttributesArray[num1].DataCodewords >= inputLength)
					{
						break;
					}
					num1 = num1 + 1;
				}
				while (num1 < 24);
				if (num1 < 24)
				{
					this.m_index = num1;
				}
				else
				{
					this.m_index = 23;
				}
				
			}
		}

		/// <summary>
		/// Same search, but the square group needs DataCodewords strictly greater than inputLength,
		/// so an exact fit moves up one size (5 codewords give index 2 rather than 1). The
		/// rectangular group still accepts an exact fit. The encoders call it before deciding how
		/// to end a run, then re-pick with SetupGreaterEqualMatrix.
		/// </summary>
		private void SetupGreaterMatrix(int inputLength)
		{
			int num;
			if (this.m_squareRect == 1)
			{
				
				for (num = 24; num < 30; num = num + 1)
				{
					if (this.m_SymbolAttributesArray[num].DataCodewords >= inputLength)
						break;
				}

				if (num < 30)
				{
					this.m_index = num;
				}
				else
				{
					this.m_index = 29;
				}
			}
			else
			{
				int num1 = 0;
				
				SymbolAttributes[] symbolAttributesArray = this.m_SymbolAttributesArray;

				do
				{
					if (symbolAttributesArray[num1].DataCodewords > inputLength)
					{
						break;
					}
					num1 = num1 + 1;
				}
				while (num1 < 24);

				if (num1 < 24)
				{
					this.m_index = num1;
				}
				else
				{
					this.m_index = 23;
				}
			}
		}

		/// <summary>
		/// Capacity of the size at m_index minus inputLength; negative after a clamped overflow.
		/// </summary>
		private int GetSymbolCharactersLeft(int inputLength)
		{
			return (this.m_SymbolAttributesArray[this.m_index].DataCodewords - inputLength);
		}

		/// <summary>
		/// Appends the data unchanged, then the check codewords in round-robin order: check k of
		/// block 0, check k of block 1, and so on. The data needs no reordering, because
		/// getInterleave already took each block's codewords with a stride equal to the block
		/// count. errorInput must hold each block's checks one block after another, as Init builds
		/// it.
		/// </summary>
		private string UnInterleave(string dataInput, string errorInput, int index)
		{
			string str;
			str = "";
			SymbolAttributes symbolAttribute = this.m_SymbolAttributesArray[index];
			int symbolRow = symbolAttribute.SymbolRow;
			if (symbolRow == 52 && symbolAttribute.SymbolCol == 52)
			{
				str = this.InsertString(str, dataInput);
				// Two blocks of 42 checks: indexes k and k + 42.
				int num = 0;

				do
				{
					str = str.Insert(str.Length, errorInput.Substring(num, 1));
					str = str.Insert(str.Length, errorInput.Substring(num + 42, 1));
					num++;
				}
				while (num < 42);

			}
			else if (symbolRow == 64 && symbolAttribute.SymbolCol == 64)
			{
				// Two blocks of 56 checks: indexes k and k + 56.
				str = this.InsertString(str, dataInput);
				int num1 = 0;
				
				do
				{
					str = str.Insert(str.Length, errorInput.Substring(num1, 1));
					str = str.Insert(str.Length, errorInput.Substring(num1 + 56, 1));
					num1++;
				}
				while (num1 < 56);
			}
			else if (symbolRow == 72 && symbolAttribute.SymbolCol == 72)
			{
				str = this.InsertString(str, dataInput);
				// num2 starts at 72 so that the four reads are k, k + 36, k + 72 and k + 108, for
				// blocks 0–3 of 36 checks each.
				int num2 = 72;
				
				do
				{
                    str = string.Concat(str, errorInput.Substring(num2 - 72, 1), errorInput.Substring(num2 - 36, 1), errorInput.Substring(num2, 1), errorInput.Substring(num2 + 36, 1));
					num2++;
				}
				while (num2 - 72 < 36);
			}
			else if (symbolRow == 80 && symbolAttribute.SymbolCol == 80)
			{
				str = this.InsertString(str, dataInput);
				// Four blocks of 48 checks: k, k + 48, k + 96 and k + 144.
				int num3 = 96;
				
				do
				{
                    str = string.Concat(str, errorInput.Substring(num3 - 96, 1), errorInput.Substring(num3 - 48, 1), errorInput.Substring(num3, 1), errorInput.Substring(num3 + 48, 1));
					num3++;
				}
				while (num3 - 96 < 48);
			}
			else if (symbolRow == 88 && symbolAttribute.SymbolCol == 88)
			{
				str = this.InsertString(str, dataInput);
				// Four blocks of 56 checks: k + 56b for b = 0..3.
				int num4 = 112;
				
				do
				{
                    str = string.Concat(str, errorInput.Substring(num4 - 112, 1), errorInput.Substring(num4 - 56, 1), errorInput.Substring(num4, 1), errorInput.Substring(num4 + 56, 1));
					num4++;
				}
				while (num4 - 112 < 56);
			}
			else if (symbolRow == 96 && symbolAttribute.SymbolCol == 96)
			{
				str = this.InsertString(str, dataInput);
				// Four blocks of 68 checks: k + 68b for b = 0..3.
				int num5 = 136;
				
				do
				{
                    str = string.Concat(str, errorInput.Substring(num5 - 136, 1), errorInput.Substring(num5 - 68, 1), errorInput.Substring(num5, 1), errorInput.Substring(num5 + 68, 1));
					num5++;
				}
				while (num5 - 136 < 68);
			}
			else if (symbolRow == 104 && symbolAttribute.SymbolCol == 104)
			{
				str = this.InsertString(str, dataInput);
				// Six blocks of 56 checks: k + 56b for b = 0..5.
				int num6 = 112;
				
				do
				{
                    str = string.Concat(str, errorInput.Substring(num6 - 112, 1), errorInput.Substring(num6 - 56, 1), errorInput.Substring(num6, 1), errorInput.Substring(num6 + 56, 1), errorInput.Substring(num6 + 112, 1), errorInput.Substring(num6 + 168, 1));
					num6++;
				}
				while (num6 - 112 < 56);
			}
			else if (symbolRow == 120 && symbolAttribute.SymbolCol == 120)
			{
				str = this.InsertString(str, dataInput);
				// Six blocks of 68 checks: k + 68b for b = 0..5.
				int num7 = 136;
				
				do
				{
                    str = string.Concat(str, errorInput.Substring(num7 - 136, 1), errorInput.Substring(num7 - 68, 1), errorInput.Substring(num7, 1), errorInput.Substring(num7 + 68, 1), errorInput.Substring(num7 + 136, 1), errorInput.Substring(num7 + 204, 1));
					num7++;
				}
				while (num7 - 136 < 68);
			}
			else if (symbolRow == 132 && symbolAttribute.SymbolCol == 132)
			{
				str = this.InsertString(str, dataInput);
				// Eight blocks of 62 checks: k + 62b for b = 0..7.
				int num8 = 124;
				
				do
				{
                    str = string.Concat(str, errorInput.Substring(num8 - 124, 1), errorInput.Substring(num8 - 62, 1), errorInput.Substring(num8, 1), errorInput.Substring(num8 + 62, 1), errorInput.Substring(num8 + 124, 1), errorInput.Substring(num8 + 186, 1), errorInput.Substring(num8 + 248, 1), errorInput.Substring(num8 + 310, 1));
					num8++;
				}
				while (num8 - 124 < 62);
			}
			else if (symbolRow == 144 && symbolAttribute.SymbolCol == 144)
			{
				str = this.InsertString(str, dataInput);
				int num9 = 124;
				
				do
				{
                    // 144x144 has ten blocks of 62 check codewords, at offsets k + 62 × b for b =
                    // 0..9. Check counts are not shortened for blocks 8 and 9, so errorInput is
                    // 620 long. The data ends in block 7, and the check codewords go on round from
                    // block 8, which is where readers look for them.
                    str = string.Concat(str, errorInput.Substring(num9 + 372, 1), errorInput.Substring(num9 + 434, 1), errorInput.Substring(num9 - 124, 1), errorInput.Substring(num9 - 62, 1), errorInput.Substring(num9, 1), errorInput.Substring(num9 + 62, 1), errorInput.Substring(num9 + 124, 1), errorInput.Substring(num9 + 186, 1), errorInput.Substring(num9 + 248, 1), errorInput.Substring(num9 + 310, 1));
					num9++;
				}
				while (num9 - 124 < 62);
			}
			else
			{
				// Single-block sizes: data, then checks, with no interleaving.
				str = this.InsertString(str, dataInput);
				str = this.InsertString(str, errorInput);
			}
			return str;
		}
	
		/// <summary>
		/// Measures the characters from lengthPointer to the end. The unsigned compares select
		/// 1–249 for the first branch and 250–1555 for the second.
		/// </summary>
		private void SetupLength(int lengthPointer, string outputString, ref int lencodewords)
		{
			uint length = (uint)(outputString.Length - lengthPointer);
			if (length - 1 <= 248u)
            {
                string str = outputString.Substring(0, lengthPointer);
                int num5 = outputString.Length - str.Length;
                string str3 = string.Concat(str, (char)length, outputString.Substring(lengthPointer + 1, num5 - 1));
            }
			else if (length - 250 <= 1305u)
			{
				string str3 = outputString.Substring(0, lengthPointer);
				int num1 = outputString.Length - str3.Length;
				// Two-byte form: first byte length / 250 + 249, remainder length - 250 × quotient;
				// e.g. 600 gives 251 and 100. The extra byte is counted toward capacity.
				int num2 = (int) (length / 250);
				outputString = string.Concat(str3, (char) (num2 + 249), outputString.Substring(lengthPointer + 1, num1 - 1));
				outputString.Insert(lengthPointer, Convert.ToString((char) ((int) length - num2 * 250)));
				this.incrementLenCodewords(ref lencodewords, 1);
			}
		}

		/// <summary>
		/// Reads a '0'/'1' string as an unsigned binary number, last character least significant.
		/// Any character other than '1' counts as 0; e.g. "00100000" gives 32, and an empty string
		/// gives 0.
		/// </summary>
		private int GetDecValue(string input)
		{
			int num;
			num = input.Length - 1;
			int num1 = 0;
			int num2 = 1;
			if (num >= 0)
			{
				do
				{
					if (input[num] == '1')
					{
						num1 = num2 + num1;
					}
					num2 = num2 * 2;
					num = num - 1;
				}
				while (num >= 0);
			}
			return num1;
		}

		/// <summary>
		/// Encodes a run of characters with the Text sets. mode 0 packs values into codeword pairs
		/// and returns only complete triples. Modes 1 and 3 finish a run at the end of the data,
		/// with special cases for the symbol's last one or two codewords, and mode 2 switches to
		/// ASCII. Emitted codewords go through incrementLenCodewords; currentOutput is not read.
		/// </summary>
		private string encodeText(string input, int mode, ref int lencodewords, string currentOutput, ref int encodingMode)
		{
			int[] num;
			num = new int[4];
			int num1 = 0;
			string str;
			string str1 = "";
			str = str1;
			int num2 = 0;
			if (mode == 0)
			{
				if (0 < input.Length)
				{
					do
					{
						// A character outside the basic set takes two values: a shift number (0
						// for control codes, 1 and 2 for the other two shift sets), then its
						// value. A character found in no set adds nothing.
						int textValue = this.GetTextBasicSet(input[num2]);
						if (textValue != -1)
						{
							num[num1] = textValue;
							num1 = num1 + 1;
						}
						else
						{
							int controlValue = input[num2];
							if ((uint) controlValue <= 31u)
							{
								num[num1] = 0;
								num1 = num1 + 1;
								num[num1] = controlValue;
								num1 = num1 + 1;
							}
							else
							{
								textValue = this.GetTextShift2Set(input[num2]);
								if (textValue != -1)
								{
									num[num1] = 1;
									num1 = num1 + 1;
									num[num1] = textValue;
									num1 = num1 + 1;
								}
								else
								{
									textValue = this.GetTextShift3Set(input[num2]);
									if (textValue != -1)
									{
										num[num1] = 2;
										num1 = num1 + 1;
										num[num1] = textValue;
										num1 = num1 + 1;
									}
								}
							}
						}
						// Three values make one pair: 1600 × v0 + 40 × v1 + v2 + 1, split into
						// high and low bytes. For example, "abc" (14, 15, 16) gives 23017, which
						// becomes 89 and 233.
						if (num1 == 3)
						{
							int codeword = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
							str = str.Insert(str.Length, Convert.ToString((char) (codeword / 256)));
							str = str.Insert(str.Length, Convert.ToString((char) (codeword % 256)));
							num1 = 0;
							this.incrementLenCodewords(ref lencodewords, 2);
						}
						else if (num1 == 4)
						{
							// A shifted character can push the count to four; the first three are
							// packed and the fourth is carried over as v0.
							int codeword = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
							str = str.Insert(str.Length, Convert.ToString((char) (codeword / 256)));
							str = str.Insert(str.Length, Convert.ToString((char) (codeword % 256)));
							num1 = 1;
							num[0] = num[3];
							this.incrementLenCodewords(ref lencodewords, 2);
						}
						num2 = num2 + 1;
					}
					while (num2 < input.Length);
				}
				return str;
			}
			if (mode != 0)
			{
				switch (mode)
				{
					case 1:

					case 3:
						{
							
							// Exact fits push square sizes up one, so the remaining space checked
							// below leaves room for this run's final codewords.
							this.SetupGreaterMatrix(lencodewords);
							int mLenCodewords = lencodewords;
							int symbolCharactersLeft = this.m_SymbolAttributesArray[this.m_index].DataCodewords - mLenCodewords;

							// Exactly two codewords left: the remaining one to three characters
							// are packed into a single final triple, with missing values left at
							// 0.
							if (symbolCharactersLeft == 2)
							{
								char chr = '\u0000';
								char chr1 = '\u0000';
								char chr2 = '\u0000';

								if (input.Length == 3 && this.GetTextBasicSet(input[0]) != -1 && this.GetTextBasicSet(input[1]) != -1 && this.GetTextBasicSet(input[2]) != -1)
								{
									chr = (char) this.GetTextBasicSet(input[0]);
									chr1 = (char) this.GetTextBasicSet(input[1]);
									chr2 = (char) this.GetTextBasicSet(input[2]);
								}
								else
								{
									if (input.Length == 3)
									{
										if (this.GetTextBasicSet(input[0]) == -1 || this.GetTextBasicSet(input[1]) == -1 || this.GetTextBasicSet(input[2]) == -1)
										{
											// Three characters with any outside the basic set:
											// emits 'þ' followed by the ASCII form, and counts
											// four codewords.
											this.incrementLenCodewords(ref lencodewords, 4);
											this.SetupGreaterMatrix(lencodewords);
											str = str.Insert(str.Length, Convert.ToString('þ'));
											int num5 = 0;
											return str.Insert(str.Length, this.EncodeAscii(input, ref num5));
										}
									}
									// First character basic, second not: the second takes its
									// shift number and value, which fills the triple exactly.
									if (input.Length == 2 && this.GetTextBasicSet(input[0]) != -1 && this.GetTextBasicSet(input[1]) == -1)
									{
										chr = (char) this.GetTextBasicSet(input[0]);
										int num6 = input[1];
										if ((uint) num6 <= 31u && num6 != -1)
										{
											chr1 = '\u0000';
											chr2 = (char) num6;
										}
										else
										{
											int num7 = this.GetTextShift2Set(input[1]);
											if (num7 != -1)
											{
												chr1 = '\u0001';
												chr2 = (char) num7;
											}
											else
											{
												num7 = this.GetTextShift3Set(input[1]);
												if (num7 != -1)
												{
													chr1 = '\u0002';
													chr2 = (char) num7;
												}
											}
										}
									}

									else if (input.Length == 2 && this.GetTextBasicSet(input[0]) == -1 && this.GetTextBasicSet(input[1]) != -1)
									{
										// Second character basic, first not: the first character's
										// shift number and value come first, then the basic value.
										int num8 = input[0];
										if ((uint) num8 <= 31u && num8 != -1)
										{
											chr = '\u0000';
											chr1 = (char) num8;
										}
										else
										{
											int num9 = this.GetTextShift2Set(input[0]);
											if (num9 != -1)
											{
												chr = '\u0001';
												chr1 = (char) num9;
											}
											else
											{
												num9 = this.GetTextShift3Set(input[0]);
												if (num9 != -1)
												{
													chr = '\u0002';
													chr1 = (char) num9;
												}
											}
										}
										chr2 = (char) this.GetTextBasicSet(input[1]);
									}
									else if (input.Length == 2 && this.GetTextBasicSet(input[0]) != -1 && this.GetTextBasicSet(input[1]) != -1)
									{
										// Two basic characters leave the third value at 0.
										chr = (char) this.GetTextBasicSet(input[0]);
										chr1 = (char) this.GetTextBasicSet(input[1]);
										chr2 = '\u0000';
									}
									else if (input.Length == 1)
									{
										// One basic-set character ends with 'þ' and then that
										// character + 1 in ASCII, two codewords in total.
										if (this.GetTextBasicSet(input[0]) != -1)
										{
											char chr3 = (char) (input[0] + 1);
											str = str.Insert(str.Length, Convert.ToString('þ'));
											str = str.Insert(str.Length, Convert.ToString(chr3));
											this.incrementLenCodewords(ref lencodewords, 2);
											return str;
										}
										// One character outside the basic set becomes its shift
										// number and value, followed by a zero.
										int num10 = input[0];
										if ((uint) num10 <= 31u && num10 != -1)
										{
											chr = '\u0000';
											chr1 = (char) num10;
											chr2 = '\u0000';
										}
										else
										{
											int num11 = this.GetTextShift2Set(input[0]);
											if (num11 != -1)
											{
												chr = '\u0001';
												chr1 = (char) num11;
												chr2 = '\u0000';
											}
											else
											{
												num11 = this.GetTextShift3Set(input[0]);
												if (num11 != -1)
												{
													chr = '\u0002';
													chr1 = (char) num11;
													chr2 = '\u0000';
												}
											}
										}
									}
								}
								// Packs the final triple the same way as a full one and counts two
								// codewords.
								int num12 = chr2 + (chr * 40 + chr1) * 40 + 1;
								char chr4 = (char) (num12 / 256);
								str = str.Insert(str.Length, Convert.ToString(chr4));
								str = str.Insert(str.Length, Convert.ToString((char) (num12 % 256)));
								this.incrementLenCodewords(ref lencodewords, 2);
								return str;
							}

							// One codeword left and one character: the character goes out as code
							// + 1, with no 'þ'.
							if (this.GetSymbolCharactersLeft(mLenCodewords) == 1 && input.Length == 1)
							{
								char chr5 = (char) (input[0] + 1);
								str = str.Insert(0, Convert.ToString(chr5));
								this.incrementLenCodewords(ref lencodewords, 1);
								return str;
							}

							// mode 3 packs the whole run as mode 0 does, then appends 'þ' and
							// re-picks the size with the new count.
							if (mode == 3)
							{
								int length = input.Length;
								if (0 < length)
								{
									do
									{
										int num13 = this.GetTextBasicSet(input[num2]);
										if (num13 != -1)
										{
											num[num1] = num13;
											num1 = num1 + 1;
										}
										else
										{
											int num14 = input[num2];
											if ((uint) num14 <= 31u && num14 != -1)
											{
												num[num1] = 0;
												num1 = num1 + 1;
												num[num1] = num14;
												num1 = num1 + 1;
											}

											else
											{
												num13 = this.GetTextShift2Set(input[num2]);
												if (num13 != -1)
												{
													num[num1] = 1;
													num1 = num1 + 1;
													num[num1] = num13;
													num1 = num1 + 1;
												}
												else
												{
													num13 = this.GetTextShift3Set(input[num2]);
													if (num13 != -1)
													{
														num[num1] = 2;
														num1 = num1 + 1;
														num[num1] = num13;
														num1 = num1 + 1;
													}
												}
											}
										}
										if (num1 == 3)
										{
											int num15 = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
											char chr6 = (char) (num15 / 256);
											str = str.Insert(str.Length, Convert.ToString(chr6));
											str = str.Insert(str.Length, Convert.ToString((char) (num15 % 256)));
											num1 = 0;
											this.incrementLenCodewords(ref lencodewords, 2);
										}
										else if (num1 == 4)
										{
											int num16 = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
											char chr7 = (char) (num16 / 256);
											str = str.Insert(str.Length, Convert.ToString(chr7));
											str = str.Insert(str.Length, Convert.ToString((char) (num16 % 256)));
											num1 = 1;
											num[0] = num[3];
											this.incrementLenCodewords(ref lencodewords, 2);
										}
										num2 = num2 + 1;
										length = input.Length;
									}
									while (num2 < length);
								}
								str = str.Insert(str.Length, Convert.ToString('þ'));
								this.incrementLenCodewords(ref lencodewords, 1);
								this.SetupGreaterEqualMatrix(lencodewords);
								return str;
							}
							
                            else
							{
								// mode 1 otherwise: 'þ' first, then the ASCII form of the run,
								// counted as its codewords plus one.
								int num17 = 0;
								str = this.EncodeAscii(input, ref num17);
								str = str.Insert(0, Convert.ToString('þ'));
								num17 = num17 + 1;
								this.incrementLenCodewords(ref lencodewords, num17);
								this.SetupGreaterEqualMatrix(lencodewords);
								return str;
							}
						}
                    // return when mode == 2
					case 2:
						int num18 = 0;
						str = this.EncodeAscii(input, ref num18);
						str = str.Insert(0, Convert.ToString('þ'));
						num18 = num18 + 1;
						this.incrementLenCodewords(ref lencodewords, num18);
						this.SetupGreaterEqualMatrix(lencodewords);
						// mode 2 also sets the caller's encodingMode back to 0.
						encodingMode = 0;
						return str;
				}
			}

			return "";
		}

		/// <summary>
		/// Same layout as encodeText, but with X12 values and no shift sets: characters without an
		/// X12 value are skipped, and there is no case for exactly two codewords left. In mode 3
		/// the count and overflow check after each pair are written inline, with the same 1558/49
		/// limits as incrementLenCodewords.
		/// </summary>
		private string encodeX12(string input, int mode, ref int lencodewords, string currentOutput, ref int encodingMode)
		{
			int[] num;
			num = new int[4];
			int num1 = 0;
			string str;
			string str1 = "";
			str = str1;
			int num2 = 0;
			if (mode == 0)
			{
				if (0 < input.Length)
				{
					do
					{
						int x12Value = this.GetX12Value(input[num2]);
						if (x12Value != -1)
						{
							num[num1] = x12Value;
							num1 = num1 + 1;
						}
						if (num1 == 3)
						{
							// Same triple packing as in encodeText; e.g. "ABC" (14, 15, 16) gives
							// 23017, which becomes 89 and 233.
							int codeword = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
							str = str.Insert(str.Length, Convert.ToString((char) (codeword / 256)));
							str = str.Insert(str.Length, Convert.ToString((char) (codeword % 256)));
							num1 = 0;
							this.incrementLenCodewords(ref lencodewords, 2);
						}
						num2 = num2 + 1;
					}
					while (num2 < input.Length);
				}
				return str;
			}
			if (mode != 0)
			{
				switch (mode)
				{
					case 1:

					case 3:
						{
							this.SetupGreaterMatrix(lencodewords);

							// One codeword left and one character: code + 1 alone.
							if (this.m_SymbolAttributesArray[this.m_index].DataCodewords - lencodewords == 1 && input.Length == 1)
							{
								char num6 = (char)(input[0] + 1);
								str = str.Insert(0, Convert.ToString(num6));
								this.incrementLenCodewords(ref lencodewords, 1);
								return str;
							}

							if (mode == 3)
							{
								int length = input.Length;
								if (0 < length)
								{
									do
									{
										int num8 = this.GetX12Value(input[num2]);
										if (num8 != -1)
										{
											num[num1] = num8;
											num1 = num1 + 1;
										}
										if (num1 == 3)
										{
											int num9 = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
											char num10 = (char)(num9 / 256);
											str = str.Insert(str.Length, Convert.ToString(num10));
											str = str.Insert(str.Length, Convert.ToString((char)(num9 % 256)));
											num1 = 0;
											lencodewords = lencodewords + 2;
											int num11 = lencodewords;
											if (this.m_squareRect == 0)
											{
												if (num11 > 1558)
												{
													this.m_lengthExceeded = 1;
												}
											}
											else if (num11 > 49)
											{
												this.m_lengthExceeded = 1;
											}
										}
										num2 = num2 + 1;
										length = input.Length;
									}
									while (num2 < length);

								}
								// 'þ' ends the X12 run, and the size is re-picked for the new
								// count.
								str = str.Insert(str.Length, Convert.ToString('þ'));
								this.incrementLenCodewords(ref lencodewords, 1);
								this.SetupGreaterEqualMatrix(lencodewords);
								return str;
							}
							else
							{
								int num12 = 0;
								str = this.EncodeAscii(input, ref num12);
								str = str.Insert(0, Convert.ToString('þ'));
								num12 = num12 + 1;
								this.incrementLenCodewords(ref lencodewords, num12);
								this.SetupGreaterEqualMatrix(lencodewords);
								return str;
							}
						}
                    // return if encoding = 2
					case 2:
						int num13 = 0;
						str = this.EncodeAscii(input, ref num13);
						str = str.Insert(0, Convert.ToString('þ'));
						num13 = num13 + 1;
						this.incrementLenCodewords(ref lencodewords, num13);
						this.SetupGreaterEqualMatrix(lencodewords);
						encodingMode = 0;
						return str;
				}
			}
			return "";
		}

		/// <summary>
		/// Packs four characters into three codewords from their six-bit codes (modes 0 and 3), or
		/// ends the run in ASCII (modes 1 and 2). input must hold at least four characters for
		/// modes 0 and 3. mode 0 counts inline, while mode 3 uses incrementLenCodewords and then
		/// re-picks the size.
		/// </summary>
		private string encodeEDF(string input, int mode, ref int lencodewords, string currentOutput, ref int encodingMode)
		{
			string str;
			str = "";
			string str1 = str;
			string str2 = str;
			if (mode == 0)
			{
				string eDFBinary = this.GetEDFBinary(input[0]);
				string binary1 = this.GetEDFBinary(input[1]);
				string binary2 = this.GetEDFBinary(input[2]);
				string binary3 = this.GetEDFBinary(input[3]);
				str2 = str2.Insert(str2.Length, eDFBinary);
				str2 = str2.Insert(str2.Length, binary1);
				str2 = str2.Insert(str2.Length, binary2);
				str2 = str2.Insert(str2.Length, binary3);
				// The 24 bits split into three bytes; e.g. "ABCD" gives 000001 000010 000011
				// 000100, which becomes 4, 32 and 196.
				string str3 = str2.Substring(0, 8);
				string str4 = str2.Substring(8, 8);
				string str5 = str2.Substring(16, 8);
				char chr = (char) this.GetDecValue(str3);
				str1 = str1.Insert(str1.Length, Convert.ToString(chr));
				Debug.WriteLine("out:" + str1);
				char chr1 = (char) this.GetDecValue(str4);
				str1 = str1.Insert(str1.Length, Convert.ToString(chr1));
				char chr2 = (char) this.GetDecValue(str5);
				str1 = str1.Insert(str1.Length, Convert.ToString(chr2));
				lencodewords = lencodewords + 3;
				int num = lencodewords;
				if (this.m_squareRect == 0)
				{
					if (num > 1558)
					{
						this.m_lengthExceeded = 1;
					}
				}
				else if (num > 49)
				{
					this.m_lengthExceeded = 1;
				}
				return str1;
			}
			switch (mode)
			{
			case 1:
				int num1 = 0;
				str1 = this.EncodeAscii(input, ref num1);
				int num2 = lencodewords;
				// The unsigned compare is true unless the size found for the current count has
				// exactly 1 or 2 codewords left. Only in that case, and with at most two ASCII
				// codewords, does the run end without the '|' prefix. FindCodeWordsIndex leaves
				// m_index untouched.
				if ((uint) (this.m_SymbolAttributesArray[this.FindCodeWordsIndex(num2)].DataCodewords - num2 - 1) > 1u || num1 > 2)
				{
					str1 = str1.Insert(0, Convert.ToString('|'));
					num1 = num1 + 1;
				}
				this.incrementLenCodewords(ref lencodewords, num1);
				this.SetupGreaterEqualMatrix(lencodewords);
				return str1;
			case 2:
				int num3 = 0;
				str1 = this.EncodeAscii(input, ref num3);
				// mode 2 always writes '|' first and sets encodingMode to 0.
				str1 = str1.Insert(0, Convert.ToString('|'));
				num3 = num3 + 1;
				this.incrementLenCodewords(ref lencodewords, num3);
				this.SetupGreaterEqualMatrix(lencodewords);
				encodingMode = 0;
				return str1;
			case 3:
				string str6 = this.GetEDFBinary(input[0]);
				string binary4 = this.GetEDFBinary(input[1]);
				string binary5 = this.GetEDFBinary(input[2]);
				string binary6 = this.GetEDFBinary(input[3]);
				str2 = str2.Insert(str2.Length, str6);
				str2 = str2.Insert(str2.Length, binary4);
				str2 = str2.Insert(str2.Length, binary5);
				str2 = str2.Insert(str2.Length, binary6);
				string str7 = str2.Substring(0, 8);
				string str8 = str2.Substring(8, 8);
				string str9 = str2.Substring(16, 8);
				char chr3 = (char) this.GetDecValue(str7);
				str1 = str1.Insert(str1.Length, Convert.ToString(chr3));
				char chr4 = (char) this.GetDecValue(str8);
				str1 = str1.Insert(str1.Length, Convert.ToString(chr4));
				char chr5 = (char) this.GetDecValue(str9);
				str1 = str1.Insert(str1.Length, Convert.ToString(chr5));
				this.incrementLenCodewords(ref lencodewords, 3);
				this.SetupGreaterEqualMatrix(lencodewords);
				return str1;
			}
			return str;
		}

		/// <summary>
		/// C40 counterpart of encodeText: the same packing, end-of-run cases and mode handling, but
		/// with the C40 sets, where uppercase letters are in the basic set and lowercase ones in
		/// shift set 3.
		/// </summary>
		private string encodeC40(string input, int mode, ref int lencodewords, string currentOutput, ref int encodingMode)
		{
			int[] num;
			num = new int[4];
			int num1 = 0;
			string str;
			string str1 = "";
			str = str1;
			int num2 = 0;
			if (mode == 0)
			{
				if (0 < input.Length)
				{
					do
					{
						int c40Value = this.GetC40BasicSet(input[num2]);
						if (c40Value != -1)
						{
							num[num1] = c40Value;
							num1 = num1 + 1;
						}
						else
						{
							int controlValue = input[num2];
							if ((uint) controlValue <= 31u)
							{
								num[num1] = 0;
								num1 = num1 + 1;
								num[num1] = controlValue;
								num1 = num1 + 1;
							}
							else
							{
								c40Value = this.GetC40Shift2Set(input[num2]);
								if (c40Value != -1)
								{
									num[num1] = 1;
									num1 = num1 + 1;
									num[num1] = c40Value;
									num1 = num1 + 1;
								}
								else
								{
									c40Value = this.GetC40Shift3Set(input[num2]);
									if (c40Value != -1)
									{
										num[num1] = 2;
										num1 = num1 + 1;
										num[num1] = c40Value;
										num1 = num1 + 1;
									}
								}
							}
						}
						if (num1 == 3)
						{
							int codeword = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
							str = str.Insert(str.Length, Convert.ToString((char) (codeword / 256)));
							str = str.Insert(str.Length, Convert.ToString((char) (codeword % 256)));
							num1 = 0;
							this.incrementLenCodewords(ref lencodewords, 2);
						}
						else if (num1 == 4)
						{
							int codeword = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
							str = str.Insert(str.Length, Convert.ToString((char) (codeword / 256)));
							str = str.Insert(str.Length, Convert.ToString((char) (codeword % 256)));
							num1 = 1;
							num[0] = num[3];
							this.incrementLenCodewords(ref lencodewords, 2);
						}
						num2 = num2 + 1;
					}
					while (num2 < input.Length);
				}
				return str;
			}
			if (mode != 0)
			{
				switch (mode)
				{
					case 1:

					case 3:
						{
							this.SetupGreaterMatrix(lencodewords);
							int mLenCodewords = lencodewords;
							int symbolCharactersLeft = this.m_SymbolAttributesArray[this.m_index].DataCodewords - mLenCodewords;
							if (symbolCharactersLeft == 2)
							{
								char chr = '\u0000';
								char chr1 = '\u0000';
								char chr2 = '\u0000';
								if (input.Length == 3 && this.GetC40BasicSet(input[0]) != -1 && this.GetC40BasicSet(input[1]) != -1 && this.GetC40BasicSet(input[2]) != -1)
								{
									chr = (char) this.GetC40BasicSet(input[0]);
									chr1 = (char) this.GetC40BasicSet(input[1]);
									chr2 = (char) this.GetC40BasicSet(input[2]);
								}
								else if (input.Length == 2 && this.GetC40BasicSet(input[0]) != -1 && this.GetC40BasicSet(input[1]) == -1)
								{
									chr = (char) this.GetC40BasicSet(input[0]);
									int num4 = input[1];
									if ((uint) num4 <= 31u && num4 != -1)
									{
										chr1 = '\u0000';
										chr2 = (char) num4;
									}
									else
									{
										int num5 = this.GetC40Shift2Set(input[1]);
										if (num5 != -1)
										{
											chr1 = '\u0001';
											chr2 = (char) num5;
										}
										else
										{
											// Shift set 3 written inline: codes 96–127 become
											// 0–31, as in GetC40Shift3Set.
											num5 = input[1];
											if ((uint) (num5 - 96) <= 31u)
											{
												num5 = num5 - 96;
												if (num5 != -1)
												{
													chr1 = '\u0002';
													chr2 = (char) num5;
												}
											}
										}
									}
								}
								else if (input.Length == 2 && this.GetC40BasicSet(input[0]) == -1 && this.GetC40BasicSet(input[1]) != -1)
								{
									int num6 = input[0];
									if ((uint) num6 <= 31u && num6 != -1)
									{
										chr = '\u0000';
										chr1 = (char) num6;
									}
									else
									{
										int num7 = this.GetC40Shift2Set(input[0]);
										if (num7 != -1)
										{
											chr = '\u0001';
											chr1 = (char) num7;
										}
										else
										{
											num7 = this.GetC40Shift3Set(input[0]);
											if (num7 != -1)
											{
												chr = '\u0002';
												chr1 = (char) num7;
											}
										}
									}
									chr2 = (char) this.GetC40BasicSet(input[1]);
								}
								else if (input.Length == 2 && this.GetC40BasicSet(input[0]) != -1 && this.GetC40BasicSet(input[1]) != -1)
								{
									chr = (char) this.GetC40BasicSet(input[0]);
									chr1 = (char) this.GetC40BasicSet(input[1]);
									chr2 = '\u0000';
								}
								else if (input.Length == 1)
								{
									if (this.GetC40BasicSet(input[0]) != -1)
									{
										char chr3 = (char) (input[0] + 1);
										str = str.Insert(str.Length, Convert.ToString('þ'));
										str = str.Insert(str.Length, Convert.ToString(chr3));
										this.incrementLenCodewords(ref lencodewords, 2);
										return str;
									}
									int num10 = input[0];
									if ((uint) num10 <= 31u && num10 != -1)
									{
										chr = '\u0000';
										chr1 = (char) num10;
										chr2 = '\u0000';
									}
									else
									{
										int num11 = this.GetC40Shift2Set(input[0]);
										if (num11 != -1)
										{
											chr = '\u0001';
											chr1 = (char) num11;
											chr2 = '\u0000';
										}
										else
										{
											num11 = this.GetC40Shift3Set(input[0]);
											if (num11 != -1)
											{
												chr = '\u0002';
												chr1 = (char) num11;
												chr2 = '\u0000';
											}
										}
									}
								}
								int num12 = chr2 + (chr * 40 + chr1) * 40 + 1;
								char chr4 = (char) (num12 / 256);
								str = str.Insert(str.Length, Convert.ToString(chr4));
								str = str.Insert(str.Length, Convert.ToString((char) (num12 % 256)));
								this.incrementLenCodewords(ref lencodewords, 2);
								return str;
							}
							if (this.GetSymbolCharactersLeft(mLenCodewords) == 1 && input.Length == 1)
							{
								char chr5 = (char) (input[0] + 1);
								str = str.Insert(0, Convert.ToString(chr5));
								this.incrementLenCodewords(ref lencodewords, 1);
								return str;
							}
							if (mode == 3)
							{
								int length = input.Length;
								if (0 < length)
								{
									do
									{
										int num13 = this.GetC40BasicSet(input[num2]);
										if (num13 != -1)
										{
											num[num1] = num13;
											num1 = num1 + 1;
										}
										else
										{
											num13 = input[num2];
											if ((uint) num13 <= 31u && num13 != -1)
											{
												num[num1] = 0;
												num1 = num1 + 1;
												num[num1] = num13;
												num1 = num1 + 1;
											}
											else
											{
												num13 = this.GetC40Shift2Set(input[num2]);
												if (num13 != -1)
												{
													num[num1] = 1;
													num1 = num1 + 1;
													num[num1] = num13;
													num1 = num1 + 1;
												}
												else
												{
													num13 = this.GetC40Shift3Set(input[num2]);
													if (num13 != -1)
													{
														num[num1] = 2;
														num1 = num1 + 1;
														num[num1] = num13;
														num1 = num1 + 1;
													}
												}
											}
										}
										if (num1 == 3)
										{
											int num14 = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
											char chr6 = (char) (num14 / 256);
											str = str.Insert(str.Length, Convert.ToString(chr6));
											str = str.Insert(str.Length, Convert.ToString((char) (num14 % 256)));
											num1 = 0;
											this.incrementLenCodewords(ref lencodewords, 2);
										}
										else if (num1 == 4)
										{
											int num15 = num[2] + (num[0] * 40 + num[1]) * 40 + 1;
											char chr7 = (char) (num15 / 256);
											str = str.Insert(str.Length, Convert.ToString(chr7));
											str = str.Insert(str.Length, Convert.ToString((char) (num15 % 256)));
											num1 = 1;
											num[0] = num[3];
											this.incrementLenCodewords(ref lencodewords, 2);
										}
										num2 = num2 + 1;
										length = input.Length;
									}
									while (num2 < length);
								}
								str = str.Insert(str.Length, Convert.ToString('þ'));
								this.incrementLenCodewords(ref lencodewords, 1);
								this.SetupGreaterEqualMatrix(lencodewords);
								return str;
							}
							else
							{
								int num16 = 0;
								str = this.EncodeAscii(input, ref num16);
								str = str.Insert(0, Convert.ToString('þ'));
								num16 = num16 + 1;
								this.incrementLenCodewords(ref lencodewords, num16);
								this.SetupGreaterEqualMatrix(lencodewords);
								return str;
							}
						}
					case 2:
						int num17 = 0;
						str = this.EncodeAscii(input, ref num17);
						str = str.Insert(0, Convert.ToString('þ'));
						num17 = num17 + 1;
						this.incrementLenCodewords(ref lencodewords, num17);
						this.SetupGreaterEqualMatrix(lencodewords);
						encodingMode = 0;
						return str;
				}
			}
			return "";
		}

		/// <summary>
		/// ASCII codewords for a run: each digit pair becomes 130 + its value, and every other
		/// character its code + 1. codedLength is increased by the number of codewords written, so
		/// callers start it at 0 and add any prefix themselves. For example, "A12" gives 66 and
		/// 142, and codedLength grows by 2.
		/// </summary>
		private string EncodeAscii(string input, ref int codedLength)
		{
			string str;
			string empty;
			int num = 0;
			empty = "";
			int length = input.Length;
			if (0 < length)
			{
				int num1 = 1;
				do
				{
					// The last character cannot start a pair.
					if (num >= input.Length - 1)
					{
						char num2 = (char) (input[num] + 1);
						empty = empty.Insert(empty.Length, Convert.ToString(num2));
						codedLength = codedLength + 1;
					}
					else
					{
						char chr = input[num];
						if (chr > '9' || chr < '0')
						{
							char chr1 = (char) (input[num] + 1);
							empty = empty.Insert(empty.Length, Convert.ToString(chr1));
							codedLength = codedLength + 1;
						}
						else
						{
							// num1 always points one past num, so this is the character after the
							// current digit.
							char chr2 = input[num1];
							if (chr2 > '9' || chr2 < '0')
							{
                                char chr3 = (char)(input[num] + 1);
								empty = empty.Insert(empty.Length, Convert.ToString(chr3));
								codedLength = codedLength + 1;
							}
							else
							{
								string str1 = "";
								str1 = str1.Insert(str1.Length, input.Substring(num, 1));
								str1 = str1.Insert(str1.Length, input.Substring(num1, 1));
								string str2 = "";
								char chr4 = (char) (int.Parse(str1) + 130);
								string str3 = str2.Insert(str2.Length, Convert.ToString(chr4));
								empty = empty.Insert(empty.Length, str3);
								// Skips the pair's second digit.
								num = num + 1;
								num1 = num1 + 1;
								codedLength = codedLength + 1;
							}
						}
					}
					num = num + 1;
					num1 = num1 + 1;
					length = input.Length;

				}
				while (num < length);
			}
			str = empty;
			return str;
		}

		/// <summary>
		/// One randomized byte for input[0]: ((position × 149) mod 255) + code + 1, plus 256 if
		/// negative; e.g. position 1 and code 10 give 160.
		/// </summary>
		private string encodeB256(string input, int position)
		{
			string str;
			string empty = "";
			int num = position * 149 % 255 + input[0] + 1;
			int num1;

			if (num >= 0)
			{
				num1 = num;
			}
			else
			{
				num1 = num + 256;
			}

			str = empty.Insert(0, Convert.ToString((char)num1));
			return str;
		}

		/// <summary>
		/// Capacity of row findex minus inputLength; unlike GetSymbolCharactersLeft it does not
		/// read m_index.
		/// </summary>
		private int FindSymbolCharactersLeft(int inputLength, int findex)
		{
			return this.m_SymbolAttributesArray[findex].DataCodewords - inputLength;
		}

		/// <summary>
		/// Same search and clamping as SetupGreaterEqualMatrix, but it returns the index instead of
		/// storing it, so encodeEDF can test a size without changing m_index.
		/// </summary>
		private int FindCodeWordsIndex(int inputLength)
		{
			int num;
			int num2;
			SymbolAttributes[] mSymbolAttributesArray;
			if (this.m_squareRect == 1)
			{
				num = 24;
				mSymbolAttributesArray = this.m_SymbolAttributesArray;
				do
				{
					if (mSymbolAttributesArray[num].DataCodewords >= inputLength)
					{
						break;
					}
					num = num + 1;
				}
				while (num < 30);
				if (num < 30)
				{
					num2 = num;
				}
				else
				{
					num2 = 29;
				}
			}
			else
			{
				int num3 = 0;
				mSymbolAttributesArray = this.m_SymbolAttributesArray;
				do
				{
					if (mSymbolAttributesArray[num3].DataCodewords >= inputLength)
					{
						break;
					}
					num3 = num3 + 1;
				}
				while (num3 < 24);
				if (num3 < 24)
				{
					num2 = num3;
				}
				else
				{
					num2 = 23;
				}
			}
			return num2;
		}

		/// <summary>
		/// Forwards to the base class with the same flag; no field of this class needs disposing.
		/// The U1 attribute only sets how the bool is marshaled as one byte across an interop
		/// boundary.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Fills the shared tables once, before the class is first used: gfi (255 entries) and
		/// gflog (256 entries) for mult, and the coefficient arrays p5 through p68 for calcRS, each
		/// as long as the check count it serves. mult depends on gflog undoing gfi; for example
		/// gfi[8] is 45 and gflog[45] is 8.
		/// </summary>
		static CDataMatrix()
		{
			short[] numArray = new short[255];
			numArray[0] = 1;
			numArray[1] = 2;
			numArray[2] = 4;
			numArray[3] = 8;
			numArray[4] = 16;
			numArray[5] = 32;
			numArray[6] = 64;
			numArray[7] = 128;
			numArray[8] = 45;
			numArray[9] = 90;
			numArray[10] = 180;
			numArray[11] = 69;
			numArray[12] = 138;
			numArray[13] = 57;
			numArray[14] = 114;
			numArray[15] = 228;
			numArray[16] = 229;
			numArray[17] = 231;
			numArray[18] = 227;
			numArray[19] = 235;
			numArray[20] = 251;
			numArray[21] = 219;
			numArray[22] = 155;
			numArray[23] = 27;
			numArray[24] = 54;
			numArray[25] = 108;
			numArray[26] = 216;
			numArray[27] = 157;
			numArray[28] = 23;
			numArray[29] = 46;
			numArray[30] = 92;
			numArray[31] = 184;
			numArray[32] = 93;
			numArray[33] = 186;
			numArray[34] = 89;
			numArray[35] = 178;
			numArray[36] = 73;
			numArray[37] = 146;
			numArray[38] = 9;
			numArray[39] = 18;
			numArray[40] = 36;
			numArray[41] = 72;
			numArray[42] = 144;
			numArray[43] = 13;
			numArray[44] = 26;
			numArray[45] = 52;
			numArray[46] = 104;
			numArray[47] = 208;
			numArray[48] = 141;
			numArray[49] = 55;
			numArray[50] = 110;
			numArray[51] = 220;
			numArray[52] = 149;
			numArray[53] = 7;
			numArray[54] = 14;
			numArray[55] = 28;
			numArray[56] = 56;
			numArray[57] = 112;
			numArray[58] = 224;
			numArray[59] = 237;
			numArray[60] = 247;
			numArray[61] = 195;
			numArray[62] = 171;
			numArray[63] = 123;
			numArray[64] = 246;
			numArray[65] = 193;
			numArray[66] = 175;
			numArray[67] = 115;
			numArray[68] = 230;
			numArray[69] = 225;
			numArray[70] = 239;
			numArray[71] = 243;
			numArray[72] = 203;
			numArray[73] = 187;
			numArray[74] = 91;
			numArray[75] = 182;
			numArray[76] = 65;
			numArray[77] = 130;
			numArray[78] = 41;
			numArray[79] = 82;
			numArray[80] = 164;
			numArray[81] = 101;
			numArray[82] = 202;
			numArray[83] = 185;
			numArray[84] = 95;
			numArray[85] = 190;
			numArray[86] = 81;
			numArray[87] = 162;
			numArray[88] = 105;
			numArray[89] = 210;
			numArray[90] = 137;
			numArray[91] = 63;
			numArray[92] = 126;
			numArray[93] = 252;
			numArray[94] = 213;
			numArray[95] = 135;
			numArray[96] = 35;
			numArray[97] = 70;
			numArray[98] = 140;
			numArray[99] = 53;
			numArray[100] = 106;
			numArray[101] = 212;
			numArray[102] = 133;
			numArray[103] = 39;
			numArray[104] = 78;
			numArray[105] = 156;
			numArray[106] = 21;
			numArray[107] = 42;
			numArray[108] = 84;
			numArray[109] = 168;
			numArray[110] = 125;
			numArray[111] = 250;
			numArray[112] = 217;
			numArray[113] = 159;
			numArray[114] = 19;
			numArray[115] = 38;
			numArray[116] = 76;
			numArray[117] = 152;
			numArray[118] = 29;
			numArray[119] = 58;
			numArray[120] = 116;
			numArray[121] = 232;
			numArray[122] = 253;
			numArray[123] = 215;
			numArray[124] = 131;
			numArray[125] = 43;
			numArray[126] = 86;
			numArray[127] = 172;
			numArray[128] = 117;
			numArray[129] = 234;
			numArray[130] = 249;
			numArray[131] = 223;
			numArray[132] = 147;
			numArray[133] = 11;
			numArray[134] = 22;
			numArray[135] = 44;
			numArray[136] = 88;
			numArray[137] = 176;
			numArray[138] = 77;
			numArray[139] = 154;
			numArray[140] = 25;
			numArray[141] = 50;
			numArray[142] = 100;
			numArray[143] = 200;
			numArray[144] = 189;
			numArray[145] = 87;
			numArray[146] = 174;
			numArray[147] = 113;
			numArray[148] = 226;
			numArray[149] = 233;
			numArray[150] = 255;
			numArray[151] = 211;
			numArray[152] = 139;
			numArray[153] = 59;
			numArray[154] = 118;
			numArray[155] = 236;
			numArray[156] = 245;
			numArray[157] = 199;
			numArray[158] = 163;
			numArray[159] = 107;
			numArray[160] = 214;
			numArray[161] = 129;
			numArray[162] = 47;
			numArray[163] = 94;
			numArray[164] = 188;
			numArray[165] = 85;
			numArray[166] = 170;
			numArray[167] = 121;
			numArray[168] = 242;
			numArray[169] = 201;
			numArray[170] = 191;
			numArray[171] = 83;
			numArray[172] = 166;
			numArray[173] = 97;
			numArray[174] = 194;
			numArray[175] = 169;
			numArray[176] = 127;
			numArray[177] = 254;
			numArray[178] = 209;
			numArray[179] = 143;
			numArray[180] = 51;
			numArray[181] = 102;
			numArray[182] = 204;
			numArray[183] = 181;
			numArray[184] = 71;
			numArray[185] = 142;
			numArray[186] = 49;
			numArray[187] = 98;
			numArray[188] = 196;
			numArray[189] = 165;
			numArray[190] = 103;
			numArray[191] = 206;
			numArray[192] = 177;
			numArray[193] = 79;
			numArray[194] = 158;
			numArray[195] = 17;
			numArray[196] = 34;
			numArray[197] = 68;
			numArray[198] = 136;
			numArray[199] = 61;
			numArray[200] = 122;
			numArray[201] = 244;
			numArray[202] = 197;
			numArray[203] = 167;
			numArray[204] = 99;
			numArray[205] = 198;
			numArray[206] = 161;
			numArray[207] = 111;
			numArray[208] = 222;
			numArray[209] = 145;
			numArray[210] = 15;
			numArray[211] = 30;
			numArray[212] = 60;
			numArray[213] = 120;
			numArray[214] = 240;
			numArray[215] = 205;
			numArray[216] = 183;
			numArray[217] = 67;
			numArray[218] = 134;
			numArray[219] = 33;
			numArray[220] = 66;
			numArray[221] = 132;
			numArray[222] = 37;
			numArray[223] = 74;
			numArray[224] = 148;
			numArray[225] = 5;
			numArray[226] = 10;
			numArray[227] = 20;
			numArray[228] = 40;
			numArray[229] = 80;
			numArray[230] = 160;
			numArray[231] = 109;
			numArray[232] = 218;
			numArray[233] = 153;
			numArray[234] = 31;
			numArray[235] = 62;
			numArray[236] = 124;
			numArray[237] = 248;
			numArray[238] = 221;
			numArray[239] = 151;
			numArray[240] = 3;
			numArray[241] = 6;
			numArray[242] = 12;
			numArray[243] = 24;
			numArray[244] = 48;
			numArray[245] = 96;
			numArray[246] = 192;
			numArray[247] = 173;
			numArray[248] = 119;
			numArray[249] = 238;
			numArray[250] = 241;
			numArray[251] = 207;
			numArray[252] = 179;
			numArray[253] = 75;
			numArray[254] = 150;
			CDataMatrix.gfi = numArray;
			short[] numArray1 = new short[256];
			numArray1[0] = 0;
			numArray1[1] = 0;
			numArray1[2] = 1;
			numArray1[3] = 240;
			numArray1[4] = 2;
			numArray1[5] = 225;
			numArray1[6] = 241;
			numArray1[7] = 53;
			numArray1[8] = 3;
			numArray1[9] = 38;
			numArray1[10] = 226;
			numArray1[11] = 133;
			numArray1[12] = 242;
			numArray1[13] = 43;
			numArray1[14] = 54;
			numArray1[15] = 210;
			numArray1[16] = 4;
			numArray1[17] = 195;
			numArray1[18] = 39;
			numArray1[19] = 114;
			numArray1[20] = 227;
			numArray1[21] = 106;
			numArray1[22] = 134;
			numArray1[23] = 28;
			numArray1[24] = 243;
			numArray1[25] = 140;
			numArray1[26] = 44;
			numArray1[27] = 23;
			numArray1[28] = 55;
			numArray1[29] = 118;
			numArray1[30] = 211;
			numArray1[31] = 234;
			numArray1[32] = 5;
			numArray1[33] = 219;
			numArray1[34] = 196;
			numArray1[35] = 96;
			numArray1[36] = 40;
			numArray1[37] = 222;
			numArray1[38] = 115;
			numArray1[39] = 103;
			numArray1[40] = 228;
			numArray1[41] = 78;
			numArray1[42] = 107;
			numArray1[43] = 125;
			numArray1[44] = 135;
			numArray1[45] = 8;
			numArray1[46] = 29;
			numArray1[47] = 162;
			numArray1[48] = 244;
			numArray1[49] = 186;
			numArray1[50] = 141;
			numArray1[51] = 180;
			numArray1[52] = 45;
			numArray1[53] = 99;
			numArray1[54] = 24;
			numArray1[55] = 49;
			numArray1[56] = 56;
			numArray1[57] = 13;
			numArray1[58] = 119;
			numArray1[59] = 153;
			numArray1[60] = 212;
			numArray1[61] = 199;
			numArray1[62] = 235;
			numArray1[63] = 91;
			numArray1[64] = 6;
			numArray1[65] = 76;
			numArray1[66] = 220;
			numArray1[67] = 217;
			numArray1[68] = 197;
			numArray1[69] = 11;
			numArray1[70] = 97;
			numArray1[71] = 184;
			numArray1[72] = 41;
			numArray1[73] = 36;
			numArray1[74] = 223;
			numArray1[75] = 253;
			numArray1[76] = 116;
			numArray1[77] = 138;
			numArray1[78] = 104;
			numArray1[79] = 193;
			numArray1[80] = 229;
			numArray1[81] = 86;
			numArray1[82] = 79;
			numArray1[83] = 171;
			numArray1[84] = 108;
			numArray1[85] = 165;
			numArray1[86] = 126;
			numArray1[87] = 145;
			numArray1[88] = 136;
			numArray1[89] = 34;
			numArray1[90] = 9;
			numArray1[91] = 74;
			numArray1[92] = 30;
			numArray1[93] = 32;
			numArray1[94] = 163;
			numArray1[95] = 84;
			numArray1[96] = 245;
			numArray1[97] = 173;
			numArray1[98] = 187;
			numArray1[99] = 204;
			numArray1[100] = 142;
			numArray1[101] = 81;
			numArray1[102] = 181;
			numArray1[103] = 190;
			numArray1[104] = 46;
			numArray1[105] = 88;
			numArray1[106] = 100;
			numArray1[107] = 159;
			numArray1[108] = 25;
			numArray1[109] = 231;
			numArray1[110] = 50;
			numArray1[111] = 207;
			numArray1[112] = 57;
			numArray1[113] = 147;
			numArray1[114] = 14;
			numArray1[115] = 67;
			numArray1[116] = 120;
			numArray1[117] = 128;
			numArray1[118] = 154;
			numArray1[119] = 248;
			numArray1[120] = 213;
			numArray1[121] = 167;
			numArray1[122] = 200;
			numArray1[123] = 63;
			numArray1[124] = 236;
			numArray1[125] = 110;
			numArray1[126] = 92;
			numArray1[127] = 176;
			numArray1[128] = 7;
			numArray1[129] = 161;
			numArray1[130] = 77;
			numArray1[131] = 124;
			numArray1[132] = 221;
			numArray1[133] = 102;
			numArray1[134] = 218;
			numArray1[135] = 95;
			numArray1[136] = 198;
			numArray1[137] = 90;
			numArray1[138] = 12;
			numArray1[139] = 152;
			numArray1[140] = 98;
			numArray1[141] = 48;
			numArray1[142] = 185;
			numArray1[143] = 179;
			numArray1[144] = 42;
			numArray1[145] = 209;
			numArray1[146] = 37;
			numArray1[147] = 132;
			numArray1[148] = 224;
			numArray1[149] = 52;
			numArray1[150] = 254;
			numArray1[151] = 239;
			numArray1[152] = 117;
			numArray1[153] = 233;
			numArray1[154] = 139;
			numArray1[155] = 22;
			numArray1[156] = 105;
			numArray1[157] = 27;
			numArray1[158] = 194;
			numArray1[159] = 113;
			numArray1[160] = 230;
			numArray1[161] = 206;
			numArray1[162] = 87;
			numArray1[163] = 158;
			numArray1[164] = 80;
			numArray1[165] = 189;
			numArray1[166] = 172;
			numArray1[167] = 203;
			numArray1[168] = 109;
			numArray1[169] = 175;
			numArray1[170] = 166;
			numArray1[171] = 62;
			numArray1[172] = 127;
			numArray1[173] = 247;
			numArray1[174] = 146;
			numArray1[175] = 66;
			numArray1[176] = 137;
			numArray1[177] = 192;
			numArray1[178] = 35;
			numArray1[179] = 252;
			numArray1[180] = 10;
			numArray1[181] = 183;
			numArray1[182] = 75;
			numArray1[183] = 216;
			numArray1[184] = 31;
			numArray1[185] = 83;
			numArray1[186] = 33;
			numArray1[187] = 73;
			numArray1[188] = 164;
			numArray1[189] = 144;
			numArray1[190] = 85;
			numArray1[191] = 170;
			numArray1[192] = 246;
			numArray1[193] = 65;
			numArray1[194] = 174;
			numArray1[195] = 61;
			numArray1[196] = 188;
			numArray1[197] = 202;
			numArray1[198] = 205;
			numArray1[199] = 157;
			numArray1[200] = 143;
			numArray1[201] = 169;
			numArray1[202] = 82;
			numArray1[203] = 72;
			numArray1[204] = 182;
			numArray1[205] = 215;
			numArray1[206] = 191;
			numArray1[207] = 251;
			numArray1[208] = 47;
			numArray1[209] = 178;
			numArray1[210] = 89;
			numArray1[211] = 151;
			numArray1[212] = 101;
			numArray1[213] = 94;
			numArray1[214] = 160;
			numArray1[215] = 123;
			numArray1[216] = 26;
			numArray1[217] = 112;
			numArray1[218] = 232;
			numArray1[219] = 21;
			numArray1[220] = 51;
			numArray1[221] = 238;
			numArray1[222] = 208;
			numArray1[223] = 131;
			numArray1[224] = 58;
			numArray1[225] = 69;
			numArray1[226] = 148;
			numArray1[227] = 18;
			numArray1[228] = 15;
			numArray1[229] = 16;
			numArray1[230] = 68;
			numArray1[231] = 17;
			numArray1[232] = 121;
			numArray1[233] = 149;
			numArray1[234] = 129;
			numArray1[235] = 19;
			numArray1[236] = 155;
			numArray1[237] = 59;
			numArray1[238] = 249;
			numArray1[239] = 70;
			numArray1[240] = 214;
			numArray1[241] = 250;
			numArray1[242] = 168;
			numArray1[243] = 71;
			numArray1[244] = 201;
			numArray1[245] = 156;
			numArray1[246] = 64;
			numArray1[247] = 60;
			numArray1[248] = 237;
			numArray1[249] = 130;
			numArray1[250] = 111;
			numArray1[251] = 20;
			numArray1[252] = 93;
			numArray1[253] = 122;
			numArray1[254] = 177;
			numArray1[255] = 150;
			CDataMatrix.gflog = numArray1;
			int[] numArray2 = new int[5];
			numArray2[0] = 62;
			numArray2[1] = 111;
			numArray2[2] = 15;
			numArray2[3] = 48;
			numArray2[4] = 228;
			CDataMatrix.p5 = numArray2;
			int[] numArray3 = new int[7];
			numArray3[0] = 254;
			numArray3[1] = 92;
			numArray3[2] = 240;
			numArray3[3] = 134;
			numArray3[4] = 144;
			numArray3[5] = 68;
			numArray3[6] = 23;
			CDataMatrix.p7 = numArray3;
			int[] numArray4 = new int[10];
			numArray4[0] = 61;
			numArray4[1] = 110;
			numArray4[2] = 255;
			numArray4[3] = 116;
			numArray4[4] = 248;
			numArray4[5] = 223;
			numArray4[6] = 166;
			numArray4[7] = 185;
			numArray4[8] = 24;
			numArray4[9] = 28;
			CDataMatrix.p10 = numArray4;
			int[] numArray5 = new int[11];
			numArray5[0] = 120;
			numArray5[1] = 97;
			numArray5[2] = 60;
			numArray5[3] = 245;
			numArray5[4] = 39;
			numArray5[5] = 168;
			numArray5[6] = 194;
			numArray5[7] = 12;
			numArray5[8] = 205;
			numArray5[9] = 138;
			numArray5[10] = 175;
			CDataMatrix.p11 = numArray5;
			int[] numArray6 = new int[12];
			numArray6[0] = 242;
			numArray6[1] = 100;
			numArray6[2] = 178;
			numArray6[3] = 97;
			numArray6[4] = 213;
			numArray6[5] = 142;
			numArray6[6] = 42;
			numArray6[7] = 61;
			numArray6[8] = 91;
			numArray6[9] = 158;
			numArray6[10] = 153;
			numArray6[11] = 41;
			CDataMatrix.p12 = numArray6;
			int[] numArray7 = new int[14];
			numArray7[0] = 185;
			numArray7[1] = 83;
			numArray7[2] = 186;
			numArray7[3] = 18;
			numArray7[4] = 45;
			numArray7[5] = 138;
			numArray7[6] = 119;
			numArray7[7] = 157;
			numArray7[8] = 9;
			numArray7[9] = 95;
			numArray7[10] = 252;
			numArray7[11] = 192;
			numArray7[12] = 97;
			numArray7[13] = 156;
			CDataMatrix.p14 = numArray7;
			int[] numArray8 = new int[18];
			numArray8[0] = 188;
			numArray8[1] = 90;
			numArray8[2] = 48;
			numArray8[3] = 225;
			numArray8[4] = 254;
			numArray8[5] = 94;
			numArray8[6] = 129;
			numArray8[7] = 109;
			numArray8[8] = 213;
			numArray8[9] = 241;
			numArray8[10] = 61;
			numArray8[11] = 66;
			numArray8[12] = 75;
			numArray8[13] = 188;
			numArray8[14] = 39;
			numArray8[15] = 100;
			numArray8[16] = 195;
			numArray8[17] = 83;
			CDataMatrix.p18 = numArray8;
			int[] numArray9 = new int[20];
			numArray9[0] = 172;
			numArray9[1] = 186;
			numArray9[2] = 174;
			numArray9[3] = 27;
			numArray9[4] = 82;
			numArray9[5] = 108;
			numArray9[6] = 79;
			numArray9[7] = 253;
			numArray9[8] = 145;
			numArray9[9] = 153;
			numArray9[10] = 160;
			numArray9[11] = 188;
			numArray9[12] = 2;
			numArray9[13] = 168;
			numArray9[14] = 71;
			numArray9[15] = 233;
			numArray9[16] = 9;
			numArray9[17] = 244;
			numArray9[18] = 195;
			numArray9[19] = 15;
			CDataMatrix.p20 = numArray9;
			int[] numArray10 = new int[24];
			numArray10[0] = 193;
			numArray10[1] = 50;
			numArray10[2] = 96;
			numArray10[3] = 184;
			numArray10[4] = 181;
			numArray10[5] = 12;
			numArray10[6] = 124;
			numArray10[7] = 254;
			numArray10[8] = 172;
			numArray10[9] = 5;
			numArray10[10] = 21;
			numArray10[11] = 155;
			numArray10[12] = 223;
			numArray10[13] = 251;
			numArray10[14] = 197;
			numArray10[15] = 155;
			numArray10[16] = 21;
			numArray10[17] = 176;
			numArray10[18] = 39;
			numArray10[19] = 109;
			numArray10[20] = 205;
			numArray10[21] = 88;
			numArray10[22] = 190;
			numArray10[23] = 52;
			CDataMatrix.p24 = numArray10;
			int[] numArray11 = new int[28];
			numArray11[0] = 255;
			numArray11[1] = 93;
			numArray11[2] = 168;
			numArray11[3] = 233;
			numArray11[4] = 151;
			numArray11[5] = 120;
			numArray11[6] = 136;
			numArray11[7] = 141;
			numArray11[8] = 213;
			numArray11[9] = 110;
			numArray11[10] = 138;
			numArray11[11] = 17;
			numArray11[12] = 121;
			numArray11[13] = 249;
			numArray11[14] = 34;
			numArray11[15] = 75;
			numArray11[16] = 53;
			numArray11[17] = 170;
			numArray11[18] = 151;
			numArray11[19] = 37;
			numArray11[20] = 174;
			numArray11[21] = 103;
			numArray11[22] = 96;
			numArray11[23] = 71;
			numArray11[24] = 97;
			numArray11[25] = 43;
			numArray11[26] = 231;
			numArray11[27] = 211;
			CDataMatrix.p28 = numArray11;
			int[] numArray12 = new int[36];
			numArray12[0] = 112;
			numArray12[1] = 81;
			numArray12[2] = 98;
			numArray12[3] = 225;
			numArray12[4] = 25;
			numArray12[5] = 59;
			numArray12[6] = 184;
			numArray12[7] = 175;
			numArray12[8] = 44;
			numArray12[9] = 115;
			numArray12[10] = 119;
			numArray12[11] = 95;
			numArray12[12] = 137;
			numArray12[13] = 101;
			numArray12[14] = 33;
			numArray12[15] = 68;
			numArray12[16] = 4;
			numArray12[17] = 2;
			numArray12[18] = 18;
			numArray12[19] = 229;
			numArray12[20] = 182;
			numArray12[21] = 80;
			numArray12[22] = 251;
			numArray12[23] = 220;
			numArray12[24] = 179;
			numArray12[25] = 84;
			numArray12[26] = 120;
			numArray12[27] = 102;
			numArray12[28] = 181;
			numArray12[29] = 162;
			numArray12[30] = 250;
			numArray12[31] = 130;
			numArray12[32] = 218;
			numArray12[33] = 242;
			numArray12[34] = 127;
			numArray12[35] = 245;
			CDataMatrix.p36 = numArray12;
			int[] numArray13 = new int[42];
			numArray13[0] = 5;
			numArray13[1] = 9;
			numArray13[2] = 5;
			numArray13[3] = 226;
			numArray13[4] = 177;
			numArray13[5] = 150;
			numArray13[6] = 50;
			numArray13[7] = 69;
			numArray13[8] = 202;
			numArray13[9] = 248;
			numArray13[10] = 101;
			numArray13[11] = 54;
			numArray13[12] = 57;
			numArray13[13] = 253;
			numArray13[14] = 1;
			numArray13[15] = 21;
			numArray13[16] = 121;
			numArray13[17] = 57;
			numArray13[18] = 111;
			numArray13[19] = 214;
			numArray13[20] = 105;
			numArray13[21] = 167;
			numArray13[22] = 9;
			numArray13[23] = 100;
			numArray13[24] = 95;
			numArray13[25] = 175;
			numArray13[26] = 8;
			numArray13[27] = 242;
			numArray13[28] = 133;
			numArray13[29] = 245;
			numArray13[30] = 2;
			numArray13[31] = 122;
			numArray13[32] = 105;
			numArray13[33] = 247;
			numArray13[34] = 153;
			numArray13[35] = 22;
			numArray13[36] = 38;
			numArray13[37] = 19;
			numArray13[38] = 31;
			numArray13[39] = 137;
			numArray13[40] = 193;
			numArray13[41] = 77;
			CDataMatrix.p42 = numArray13;
			int[] numArray14 = new int[48];
			numArray14[0] = 19;
			numArray14[1] = 225;
			numArray14[2] = 253;
			numArray14[3] = 92;
			numArray14[4] = 213;
			numArray14[5] = 69;
			numArray14[6] = 175;
			numArray14[7] = 160;
			numArray14[8] = 147;
			numArray14[9] = 187;
			numArray14[10] = 87;
			numArray14[11] = 176;
			numArray14[12] = 44;
			numArray14[13] = 82;
			numArray14[14] = 240;
			numArray14[15] = 186;
			numArray14[16] = 138;
			numArray14[17] = 66;
			numArray14[18] = 100;
			numArray14[19] = 120;
			numArray14[20] = 88;
			numArray14[21] = 131;
			numArray14[22] = 205;
			numArray14[23] = 170;
			numArray14[24] = 90;
			numArray14[25] = 37;
			numArray14[26] = 23;
			numArray14[27] = 118;
			numArray14[28] = 147;
			numArray14[29] = 16;
			numArray14[30] = 106;
			numArray14[31] = 191;
			numArray14[32] = 87;
			numArray14[33] = 237;
			numArray14[34] = 188;
			numArray14[35] = 205;
			numArray14[36] = 231;
			numArray14[37] = 238;
			numArray14[38] = 133;
			numArray14[39] = 238;
			numArray14[40] = 22;
			numArray14[41] = 117;
			numArray14[42] = 32;
			numArray14[43] = 96;
			numArray14[44] = 223;
			numArray14[45] = 172;
			numArray14[46] = 132;
			numArray14[47] = 245;
			CDataMatrix.p48 = numArray14;
			int[] numArray15 = new int[56];
			numArray15[0] = 46;
			numArray15[1] = 143;
			numArray15[2] = 53;
			numArray15[3] = 233;
			numArray15[4] = 107;
			numArray15[5] = 203;
			numArray15[6] = 43;
			numArray15[7] = 155;
			numArray15[8] = 28;
			numArray15[9] = 247;
			numArray15[10] = 67;
			numArray15[11] = 127;
			numArray15[12] = 245;
			numArray15[13] = 137;
			numArray15[14] = 13;
			numArray15[15] = 164;
			numArray15[16] = 207;
			numArray15[17] = 62;
			numArray15[18] = 117;
			numArray15[19] = 201;
			numArray15[20] = 150;
			numArray15[21] = 22;
			numArray15[22] = 238;
			numArray15[23] = 144;
			numArray15[24] = 232;
			numArray15[25] = 29;
			numArray15[26] = 203;
			numArray15[27] = 117;
			numArray15[28] = 234;
			numArray15[29] = 218;
			numArray15[30] = 146;
			numArray15[31] = 228;
			numArray15[32] = 54;
			numArray15[33] = 132;
			numArray15[34] = 200;
			numArray15[35] = 38;
			numArray15[36] = 223;
			numArray15[37] = 36;
			numArray15[38] = 159;
			numArray15[39] = 150;
			numArray15[40] = 235;
			numArray15[41] = 215;
			numArray15[42] = 192;
			numArray15[43] = 230;
			numArray15[44] = 170;
			numArray15[45] = 175;
			numArray15[46] = 29;
			numArray15[47] = 100;
			numArray15[48] = 208;
			numArray15[49] = 220;
			numArray15[50] = 17;
			numArray15[51] = 12;
			numArray15[52] = 238;
			numArray15[53] = 223;
			numArray15[54] = 9;
			numArray15[55] = 175;
			CDataMatrix.p56 = numArray15;
			int[] numArray16 = new int[62];
			numArray16[0] = 204;
			numArray16[1] = 11;
			numArray16[2] = 47;
			numArray16[3] = 86;
			numArray16[4] = 124;
			numArray16[5] = 224;
			numArray16[6] = 166;
			numArray16[7] = 94;
			numArray16[8] = 7;
			numArray16[9] = 232;
			numArray16[10] = 107;
			numArray16[11] = 4;
			numArray16[12] = 170;
			numArray16[13] = 176;
			numArray16[14] = 31;
			numArray16[15] = 163;
			numArray16[16] = 17;
			numArray16[17] = 188;
			numArray16[18] = 130;
			numArray16[19] = 40;
			numArray16[20] = 10;
			numArray16[21] = 87;
			numArray16[22] = 63;
			numArray16[23] = 51;
			numArray16[24] = 218;
			numArray16[25] = 27;
			numArray16[26] = 6;
			numArray16[27] = 147;
			numArray16[28] = 44;
			numArray16[29] = 161;
			numArray16[30] = 71;
			numArray16[31] = 114;
			numArray16[32] = 64;
			numArray16[33] = 175;
			numArray16[34] = 221;
			numArray16[35] = 185;
			numArray16[36] = 106;
			numArray16[37] = 250;
			numArray16[38] = 190;
			numArray16[39] = 197;
			numArray16[40] = 63;
			numArray16[41] = 245;
			numArray16[42] = 230;
			numArray16[43] = 134;
			numArray16[44] = 112;
			numArray16[45] = 185;
			numArray16[46] = 37;
			numArray16[47] = 196;
			numArray16[48] = 108;
			numArray16[49] = 143;
			numArray16[50] = 189;
			numArray16[51] = 201;
			numArray16[52] = 188;
			numArray16[53] = 202;
			numArray16[54] = 118;
			numArray16[55] = 39;
			numArray16[56] = 210;
			numArray16[57] = 144;
			numArray16[58] = 50;
			numArray16[59] = 169;
			numArray16[60] = 93;
			numArray16[61] = 242;
			CDataMatrix.p62 = numArray16;
			int[] numArray17 = new int[68];
			numArray17[0] = 186;
			numArray17[1] = 82;
			numArray17[2] = 103;
			numArray17[3] = 96;
			numArray17[4] = 63;
			numArray17[5] = 132;
			numArray17[6] = 153;
			numArray17[7] = 108;
			numArray17[8] = 54;
			numArray17[9] = 64;
			numArray17[10] = 189;
			numArray17[11] = 211;
			numArray17[12] = 232;
			numArray17[13] = 49;
			numArray17[14] = 25;
			numArray17[15] = 172;
			numArray17[16] = 52;
			numArray17[17] = 59;
			numArray17[18] = 241;
			numArray17[19] = 181;
			numArray17[20] = 239;
			numArray17[21] = 223;
			numArray17[22] = 136;
			numArray17[23] = 231;
			numArray17[24] = 210;
			numArray17[25] = 96;
			numArray17[26] = 232;
			numArray17[27] = 220;
			numArray17[28] = 25;
			numArray17[29] = 179;
			numArray17[30] = 167;
			numArray17[31] = 202;
			numArray17[32] = 185;
			numArray17[33] = 153;
			numArray17[34] = 139;
			numArray17[35] = 66;
			numArray17[36] = 236;
			numArray17[37] = 227;
			numArray17[38] = 160;
			numArray17[39] = 15;
			numArray17[40] = 213;
			numArray17[41] = 93;
			numArray17[42] = 122;
			numArray17[43] = 68;
			numArray17[44] = 177;
			numArray17[45] = 158;
			numArray17[46] = 197;
			numArray17[47] = 234;
			numArray17[48] = 180;
			numArray17[49] = 248;
			numArray17[50] = 136;
			numArray17[51] = 213;
			numArray17[52] = 127;
			numArray17[53] = 73;
			numArray17[54] = 36;
			numArray17[55] = 154;
			numArray17[56] = 244;
			numArray17[57] = 147;
			numArray17[58] = 33;
			numArray17[59] = 89;
			numArray17[60] = 56;
			numArray17[61] = 159;
			numArray17[62] = 149;
			numArray17[63] = 251;
			numArray17[64] = 89;
			numArray17[65] = 173;
			numArray17[66] = 228;
			numArray17[67] = 220;
			CDataMatrix.p68 = numArray17;
		}

		/// <summary>
		/// One row of the size table, holding field values only; CDataMatrix's constructor fills
		/// all 30 rows.
		/// </summary>
		private class SymbolAttributes
		{
			/// <summary>
			/// Full height in modules, border included; DrawBarcode and DrawBarPattern divide
			/// m_BarHeight by it to get the module height.
			/// </summary>
			public int SymbolRow;

			/// <summary>
			/// Full width in modules; GetBarcodeLength multiplies it by the module width.
			/// </summary>
			public int SymbolCol;

			/// <summary>
			/// Data rows inside one region, without the two border rows.
			/// </summary>
			public int DataRow;

			/// <summary>
			/// Data columns inside one region, without the two border columns.
			/// </summary>
			public int DataCol;

			/// <summary>
			/// Rows of the joined mapping matrix; Init copies it to nrow.
			/// </summary>
			public int MappingRow;

			/// <summary>
			/// Columns of the joined mapping matrix; Init copies it to ncol.
			/// </summary>
			public int MappingCol;

			/// <summary>
			/// Total number of regions. DrawBarcode turns 1, 4, 16 or 36 into a square grid, and
			/// lays out 1 or 2 regions side by side for rectangles.
			/// </summary>
			public int DataRegionNumber;

			/// <summary>
			/// Message capacity in codewords; size selection, padding and the overflow limits
			/// compare the running count with it.
			/// </summary>
			public int DataCodewords;

			/// <summary>
			/// Total check codewords over all blocks.
			/// </summary>
			public int ErrorCodewords;

			/// <summary>
			/// Data codewords per block; generateErrorCodeWords uses it as the data length unless
			/// trim is set.
			/// </summary>
			public int RSDataCodewords;

			/// <summary>
			/// Check codewords per block; it selects the coefficient array in setpolynomial.
			/// </summary>
			public int RSErrorCodewords;

			/// <summary>
			/// Number of blocks that Init loops over when computing check codewords.
			/// </summary>
			public int InterleavedBlocks;

			/// <summary>
			/// 0 for square rows and 1 for rectangular rows.
			/// </summary>
			public int SymbolShape;

			public SymbolAttributes()
			{

			}
		}
	}
}
