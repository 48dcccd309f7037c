using System;
namespace ZentaRix.SmartCodeDeveloper
{
	public partial class CQR : CBarcode
	{
		/// <summary>
		/// Module values of the map: even codes are light, odd codes dark.
		/// </summary>
		private enum RSmap
		{
			CODE_0 = 0, CODE_1 = 1, CODE_6 = 6, CODE_7 = 7, CODE_8 = 8, CODE_9 = 9,
		}

		/// <summary>
		/// AlphaNumeric and ANSI are values of gs.QREncodingConversion (the control's Shift_JIS and
		/// UTF_8_With_BOM); Byte is the byte-mode type of CharCount.
		/// </summary>
		private enum QRMODE
		{
			AlphaNumeric = 0, Byte = 2, ANSI = 2,
		}

		private enum ALIGN
		{
			LEFT = 0, RIGHT = 1,
		}

		// Placeholders; CQR.6 fills VersionPatterns with the real values.
		private const int VER7x17 = 0, VER7x27 = 0, VER7x37 = 0;

		// Storage arrays for codewords and polynomials
		private static short[] QRgfi = new short[256];
		/// <summary>
		/// Sized 256 so any byte value can index it directly; QRgfi holds the entries for the other
		/// direction of the same lookup.
		/// </summary>
		private static short[] QRgflog = new short[256];
		/// <summary>
		/// Each QRpN array holds N+1 entries because a polynomial of degree N has N+1 coefficients,
		/// e.g. QRp7 is degree 7 with 8 entries.
		/// </summary>
		private static int[] QRp7 = new int[8];
		private static int[] QRp10 = new int[11];
		private static int[] QRp13 = new int[14];
		private static int[] QRp15 = new int[16];
		private static int[] QRp16 = new int[17];
		private static int[] QRp17 = new int[18];
		private static int[] QRp18 = new int[19];
		private static int[] QRp20 = new int[21];
		private static int[] QRp22 = new int[23];
		private static int[] QRp24 = new int[25];
		private static int[] QRp26 = new int[27];
		private static int[] QRp28 = new int[29];
		private static int[] QRp30 = new int[31];
		private static int[] QRp32 = new int[33];
		private static int[] QRp34 = new int[35];
		private static int[] QRp36 = new int[37];
		private static int[] QRp40 = new int[41];
		private static int[] QRp42 = new int[43];
		private static int[] QRp44 = new int[45];
		private static int[] QRp46 = new int[47];
		private static int[] QRp48 = new int[49];
		private static int[] QRp50 = new int[51];
		private static int[] QRp52 = new int[53];
		private static int[] QRp54 = new int[55];
		private static int[] QRp56 = new int[57];
		private static int[] QRp58 = new int[59];
		private static int[] QRp60 = new int[61];
		private static int[] QRp62 = new int[63];
		private static int[] QRp64 = new int[65];
		private static int[] QRp66 = new int[67];
		private static int[] QRp68 = new int[69];
		// Format pattern lookup table
		private static string[] FormatPatterns = new string[32];
		// Version pattern lookup table - The first 3 entries are for 7x17, 7x27 and 7x37 versions.
		private static int[] VersionPatterns = new int[34] {VER7x17, VER7x27, VER7x37, 0x7C94, 0x85BC, 0x9A99, 0xA4D3, 0xBBF6, 0xC762, 0xD847, 0xE60D, 0xF928, 0x10B78, 0x1145D, 0x12A17, 0x13532, 0x149A6, 0x15683, 0x168C9, 0x177EC, 0x18EC4, 0x191E1, 0x1AFAB, 0x1B08E, 0x1CC1A, 0x1D33F, 0x1ED75, 0x1F250, 0x209D5, 0x216F0, 0x228BA, 0x2379F, 0x24B0B, 0x2542E};
		// Alignment pattern lookup table
		private static int[][] AlignmentPatterns = new int[][]
		{
			new int[]{16, 18, 20, 22, 24, 26, 28, -1, 0, 0, 0, 0}, new int[]{16, 18, 20, 22, 24, 26, 28, -1, 0, 0, 0, 0}, new int[]{18, 20, 22, 24, 26, 28, -1, 0, 0, 0, 0}, new int[]{18, 20, 22, 24, 26, 28, 30, -1, 0, 0, 0, 0}, new int[]{20, 22, 24, 24, 26, 28, 28, 22, -1, 0, 0, 0}, new int[]{20, 22, 24, 24, 26, 28, 28, 24, -1, 0, 0, 0}, new int[]{24, 24, 26, 28, 28, 24, 28, 24, -1, 0, 0, 0}, new int[]{24, 24, 26, 28, 28, 26, 28, 24, -1, 0, 0, 0}, new int[]{26, 26, 28, 28, 30, 28, 28, 24, -1, 0, 0, 0}, new int[]{28, 28, 28, 30, 32, 30, 28, 24, -1, 0, 0, 0}, new int[]{28, 28, 30, 32, 34, 28, 28, 26, -1, 0, 0, 0}, new int[]{28, 28, 30, 36, 38, 28, 28, 28, -1, 0, 0, 0}, new int[]{32, 32, 32, 40, 42, 28, 28, 28, -1, 0, 0, 0}, new int[]{34, 34, 32, 42, 44, 28, 28, 28, -1, 0, 0, 0}, new int[]{36, 36, 32, 44, 46, 28, 28, 30, -1, 0, 0, 0}, new int[]{36, 36, 32, 44, 48, 28, 28, 32, -1, 0, 0, 0}, new int[]{38, 38, 32, 46, 50, 28, 28, 34, -1, 0, 0, 0}, new int[]{38, 38, 32, 46, 52, 28, 28, 36, -1, 0, 0, 0}, new int[]{38, 38, 32, 46, 54, 28, 28, 38, -1, 0, 0, 0}, new int[]{42, 42, 34, 48, 56, 28, 28, 40, -1, 0, 0, 0}, new int[]{44, 44, 34, 48, 58, 28, 28, 42, -1, 0, 0, 0}, new int[]{46, 46, 34, 50, 58, 28, 28, 42, -1, 0, 0, 0}, new int[]{46, 46, 34, 50, 60, 28, 28, 42, -1, 0, 0, 0}, new int[]{48, 48, 36, 52, 62, 28, 28, 42, -1, 0, 0, 0}, new int[]{48, 48, 36, 52, 64, 28, 28, 44, -1, 0, 0, 0}, new int[]{48, 48, 36, 54, 64, 28, 28, 44, -1, 0, 0, 0}, new int[]{52, 50, 36, 54, 66, 28, 28, 46, -1, 0, 0, 0}, new int[]{56, 52, 36, 54, 68, 28, 28, 48, -1, 0, 0, 0}
		};
		// This is the length of the original barcode in the case where the barcode is too long
		// to encode. The value will be 0 if no error has occurred.
		private int m_lengthExceeded;
		// Details of size and dimensions of the QR barcode being produced
		private int nrow; // height of barcode (excl insert code)
		/// <summary>
		/// Used with nrow to address the map, so both must be set before the map is filled.
		/// </summary>
		private int ncol; // width of barcode
		/// <summary>
		/// Checked before the static tables are used so they are filled only once; any nonzero
		/// value means the tables are ready.
		/// </summary>
		private int arrayinit; // 0 if arrays not initialised
		// Information about the grid
		private int[] xarray; // x1 x2 x3 x4 y1 y2 y3 y4, the four reference corners
		/// <summary>
		/// Indexed as a flat grid, so its length must cover ncol times nrow modules for the largest
		/// symbol produced.
		/// </summary>
		private int[] map; // map of the barcode, MAXNCOL x MAXNROW
		/// <summary>
		/// Holds text between CalculateEC and output, so output reads stale codewords if
		/// CalculateEC has not run for the current data.
		/// </summary>
		private string m_codewords; // codewords calculated in CalculateEC and to be used in output
		// Storage variables used in polynomial division
		private int K; // size of array (buff)
		// N >= MAXCODEWORDS
		private int N; // offset for the start of Rx[] so ECC codewords have own array
		/// <summary>
		/// Working buffer for the division; it must be large enough for both the data codewords and
		/// the ECC codewords placed after offset N.
		/// </summary>
		private int[] p; // temporary storage for polynomial division routine
		// Encoding mode
		private int QREncodingMode;
		// These are the encoding markers encoded within the QR Code
		private static int m_NUMERIC = 1, m_ALPHA = 2, m_BYTE = 4, m_KANJI = 8;
		// Holds all Symbol Attributes to avoid constant creation at run-time
		private QRSymbolAttributes[][] m_SymbolAttributesArray = new QRSymbolAttributes[4][] {new QRSymbolAttributes[40], new QRSymbolAttributes[40], new QRSymbolAttributes[40], new QRSymbolAttributes[40]};
		// Pointer to the QRSymbolAttributes which map to the specified error correction level
		// and bar code version.
		private int m_index;
		/// <summary>
		/// First index into m_SymbolAttributesArray, so it must stay in 0..3 to match the four
		/// rows.
		/// </summary>
		private int m_eclIndex;
		/// <summary>
		/// Selects the mask pattern applied to the symbol; it has to agree with the mask bits
		/// written into the format pattern.
		/// </summary>
		private int m_mask;
	} //CQR
}
