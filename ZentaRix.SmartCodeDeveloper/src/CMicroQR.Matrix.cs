/*
 * Builds and draws a QR or Micro QR symbol as a grid of modules, where version indices 40 to 43
 * are the Micro symbols with a single finder pattern. Init resolves the version index (choosing
 * one when version is 0) and the error-correction level, pads the data codewords, appends
 * Reed-Solomon words for each block, and allocates xarray and map. DrawBarcode then rebuilds the
 * function patterns, places the codeword bits in a zigzag, applies a fixed or lowest-penalty mask,
 * writes the format and version bits, and paints each cell. xarray is the shared grid, stored row
 * by row with nrow as the stride; its cell codes are 0 for empty, 6 and 7 for light and dark data,
 * and 8 and 9 for light and dark function modules. Check LengthExceeded before drawing, because a
 * failed automatic choice leaves m_index at -1 and allocates no arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace ZentaRix.SmartCodeDeveloper
{
	public partial class CMicroQR : CBarcode
	{
		private void ReleaseArrays()
		{
			// The arrays are cleared only after Init has allocated them, which it marks by setting
			// arrayinit to 1.
			if (arrayinit == 1)
			{
				xarray = null;
				map = null;
			}
		}

		public override void DrawBarcode()
		{
			// The grid is rebuilt from scratch on every draw, because a previous draw replaced
			// xarray with the masked clone of map.
			SetupMatrix();
			SetupMatrixArray();
			int mask = m_mask;
			// A mask value of 9 draws the unmasked placement as it is, with no format or version
			// bits written; 8 asks for the mask with the lowest penalty, and any other value is
			// used directly.
			if (mask != 9)
			{
				if (mask == 8)
				{
					m_mask = MicroQRGetLowestPenalty();
				}
				SetupMap(m_mask);
				// xarray is now a copy of the masked map, so the format and version modules below are
				// written into the array that gets drawn.
				xarray = (int[]) map.Clone();
				if (m_index < 40)
				{
					SetupVersion();
				}
				SetupFormat();
			}
			DrawBarPattern(m_StartX, m_StartY);
			return;
		}

		public override string Verify(string input, int strict)
		{
			int length = input.Length;
			// Strict mode only validates the input, throwing CBarcodeException(4) on the first bad
			// character, and then returns m_defaultString rather than the input.
			if (strict == 1)
			{
				if (GotKanji(input) == 1)
				{
					// In Kanji input, characters are checked in pairs: each pair's first character
					// must have a low byte of 0x80–0x9F or 0xE0 and above, and it must have a
					// partner. For example, a 3-character string fails on the pair test at pos 2.
					for (int pos = 0; pos < input.Length; pos += 2)
					{
						int lowByte = input[pos] & 0xFF;
						if ((lowByte < 0x80 || lowByte > 0x9F) && lowByte < 0xE0)
						{
							throw new CBarcodeException(4);
						}
						if (pos + 1 >= input.Length)
						{
							throw new CBarcodeException(4);
						}
					}
				}
				else
				{
					for (int pos = 0; pos < input.Length; pos++)
					{
						int lowByte = input[pos] & 0xFF;
						// A character above 0xFF is accepted only when its low byte lies in
						// 0xA0–0xDF.
						if (input[pos] > 0xFF && (lowByte < 0xA0 || lowByte > 0xDF))
						{
							throw new CBarcodeException(4);
						}
					}
				}
				return m_defaultString;
			}
			if (length <= 0)
			{
				return m_defaultString;
			}
			string result = "";
			if (GotKanji(input) == 1)
			{
				// Lenient Kanji filtering keeps a valid lead character together with the character
				// after it and steps past both, while an invalid character is dropped on its own,
				// one position at a time.
				for (int pos = 0; pos < input.Length; pos++)
				{
					int lowByte = input[pos] & 0xFF;
					if (((lowByte >= 0x80 && lowByte <= 0x9F) || lowByte >= 0xE0) && pos + 1 < input.Length)
					{
						result = result.Insert(result.Length, input.Substring(pos, 1));
						pos++;
						result = result.Insert(result.Length, input.Substring(pos, 1));
					}
				}
			}
			else
			{
				for (int pos = 0; pos < input.Length; pos++)
				{
					int lowByte = input[pos] & 0xFF;
					if (input[pos] > 0xFF && (lowByte < 0xA0 || lowByte > 0xDF))
					{
						continue;
					}
					result = result.Insert(result.Length, input.Substring(pos, 1));
				}
			}
			// Output is capped at 35 characters. For example, 40 kept characters lose the last 5
			// through Remove(35, 5).
			if (result.Length > 35)
			{
				result = result.Remove(35, result.Length - 35);
			}
			return result;
		}

		public override string RetrieveBarString(int startStopind, int checkDigitind)
		{
			return "";
		}

		public void Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, GraphicsStructure gs, int version, sbyte ecl, int mask)
		{
			m_codewords = "";
			m_lengthExceeded = 0;
			QREncodingMode = gs.QREncodingConversion;
			// Versions 1–44 map to indices 0–43, version 0 requests automatic selection (-1), and
			// any other value falls back to index 0.
			if (version >= 1 && version <= 44)
			{
				m_index = version - 1;
			}
			else if (version == 0)
			{
				m_index = -1;
			}
			else
			{
				m_index = 0;
			}
			// Levels L, M, Q and H map to 0–3, and unknown letters fall back to L.
			if (ecl == 'L')
			{
				m_eclIndex = 0;
			}
			else if (ecl == 'M')
			{
				m_eclIndex = 1;
			}
			else if (ecl == 'Q')
			{
				m_eclIndex = 2;
			}
			else if (ecl == 'H')
			{
				m_eclIndex = 3;
			}
			else
			{
				m_eclIndex = 0;
			}
			m_mask = mask;
			string dataWords = "";
			// m1str to m4str, whose lengths are compared with each candidate's data capacity
			// below, are expected to be filled by this call.
			MultiMinimumSymbolEncoding(csInputMessage);
			if (m_index == -1)
			{
				// Candidates are tried from the smallest symbol upward, and the loop stops at the
				// first one accepted. Capacity is TotalCodewords minus RSCodewords for the
				// requested level.
				for (int candidate = 40; candidate < 44 && m_index == -1; candidate++)
				{
					int encodedLength = 0;
					if (candidate == 40)
					{
						encodedLength = m1str.Length;
					}
					else if (candidate == 41)
					{
						encodedLength = m2str.Length;
					}
					else if (candidate == 42)
					{
						encodedLength = m3str.Length;
					}
					else if (candidate == 43)
					{
						encodedLength = m4str.Length;
					}
					int eclLevel = m_eclIndex;
					CMicroQR.MicroQRSymbolAttributes candidateAttributes = m_SymbolAttributesArray[candidate][eclLevel];
					int capacity = candidateAttributes.TotalCodewords - candidateAttributes.RSCodewords;
					if (encodedLength > capacity)
					{
						continue;
					}
					if (candidate == 40)
					{
						// Index 40 is accepted only for all-numeric input with
						// m_allowNoErrorCorrection set. A completely full symbol additionally
						// needs level index 0 and m1exceedlast4bits clear.
						if (m_all_numeric == 1 && m_allowNoErrorCorrection == 1)
						{
							if (encodedLength == capacity)
							{
								if (m1exceedlast4bits == 0 && eclLevel == 0)
								{
									m_index = 40;
								}
							}
							else
							{
								m_index = 40;
							}
						}
					}
					else if (candidate == 41)
					{
						// Index 41 needs all-alphanumeric input at level L or M; index 42 takes L
						// or M, and when full it also needs m3exceedlast4bits clear. Index 43
						// accepts any level once the data fits.
						if (m_all_alphanumeric == 1 && (eclLevel == 0 || eclLevel == 1))
						{
							m_index = 41;
						}
					}
					else if (candidate == 42)
					{
						if (eclLevel == 0 || eclLevel == 1)
						{
							if (encodedLength == capacity)
							{
								if (m3exceedlast4bits == 0)
								{
									m_index = 42;
								}
							}
							else
							{
								m_index = 42;
							}
						}
					}
					else
					{
						m_index = candidate;
					}
				}
				// When no candidate fits, Init returns before any arrays are allocated, so m_index
				// stays at -1.
				if (m_index == -1)
				{
					m_lengthExceeded = 1;
					return;
				}
			}
			if (m_index == 40)
			{
				dataWords = m1str;
			}
			else if (m_index == 41)
			{
				dataWords = m2str;
			}
			else if (m_index == 42)
			{
				dataWords = m3str;
			}
			else if (m_index == 43)
			{
				dataWords = m4str;
			}
			// xarray and map must be allocated before SetupMatrix, which writes into xarray. Each
			// row of the attribute table holds one version's settings for each level.
			CMicroQR.MicroQRSymbolAttributes symbol = m_SymbolAttributesArray[m_index][m_eclIndex];
			ncol = symbol.Width;
			nrow = symbol.Height;
			xarray = new int[ncol * nrow];
			map = new int[nrow * ncol];
			arrayinit = 1;
			SetupMatrix();
			string errorWords = "";
			// padCount is the number of data codeword slots left unused. A negative value means
			// the data overflows the version chosen, so Init stops with m_lengthExceeded set.
			int padCount = symbol.TotalCodewords - symbol.RSCodewords - dataWords.Length;
			if (padCount < 0)
			{
				m_lengthExceeded = 1;
				return;
			}
			// Free data slots are filled with the alternating QR pad codewords 236 and 17.
			int padByte = 236;
			if (m_index == 41 || m_index == 43)
			{
				for (int count = 0; count < padCount; count++)
				{
					dataWords = dataWords.Insert(dataWords.Length, System.Convert.ToString((char)padByte));
					padByte = padByte == 236 ? 17 : 236;
				}
			}
			else if (m_index == 40 || m_index == 42)
			{
				// For indices 40 and 42 the final slot is the short codeword and gets 0 instead.
				// For example, padCount 3 appends 236, 17 and 0.
				for (int count = 0; count < padCount - 1; count++)
				{
					dataWords = dataWords.Insert(dataWords.Length, System.Convert.ToString((char)padByte));
					padByte = padByte == 236 ? 17 : 236;
				}
				if (padCount > 0)
				{
					// The 4-bit last data codeword of M1 and M3 is padded with 0000.
					int lastPad = 0;
					dataWords = dataWords.Insert(dataWords.Length, System.Convert.ToString((char)lastPad));
				}
			}
			int position = 0;
			if (dataWords.Length > 0)
			{
				do
				{
					// Group 0 blocks are always encoded; group 1 blocks are encoded only when
					// MultiPartBlock is 84. Each block takes the next RSDataCodewordsPerBlock data
					// words, and its error words are appended to errorWords in block order.
					for (int blockType = 0; blockType < 2; blockType++)
					{
						CMicroQR.MicroQRSymbolAttributes attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
						if (blockType == 0 || (blockType == 1 && attributes.MultiPartBlock == 84))
						{
							for (int block = 0; block < attributes.NumRSBlocks[blockType]; block++)
							{
								string dataBlock = dataWords.Substring(position, attributes.RSDataCodewordsPerBlock[blockType]);
								int errorCount = attributes.RSTotalCodewordsPerBlock[blockType] - attributes.RSDataCodewordsPerBlock[blockType];
								string blockErrorWords = generateErrorCodeWords(dataBlock, errorCount);
								errorWords = errorWords.Insert(errorWords.Length, blockErrorWords);
								position += dataBlock.Length;
							}
						}
					}
				} while (position < dataWords.Length);
			}
			// m_codewords holds all data words followed by all error words, one codeword per char.
			// SetupMatrixArray relies on this order when it interleaves them.
			m_codewords = m_codewords.Insert(m_codewords.Length, dataWords);
			m_codewords = m_codewords.Insert(m_codewords.Length, errorWords);
			Init(drawBarCheckDigit, csInputMessage, dNarrowBar, dFinalHeight, nStartX, nStartY, 1.0, gs);
			// The height uses m_MinimalBarWidth as it stands after the base Init call, and
			// DrawBarPattern divides this value by nrow to get the module size.
			m_BarHeight = m_SymbolAttributesArray[m_index][m_eclIndex].Height * m_MinimalBarWidth;
		}

		public int LengthExceeded()
		{
			return m_lengthExceeded == 1 ? 1 : 0;
		}

		public override int GetBarcodeLength()
		{
			if (m_lengthExceeded == 1)
			{
				return 0;
			}
			// Zero is returned on overflow, so the lookup never uses an unresolved index.
			return m_SymbolAttributesArray[m_index][m_eclIndex].Width * m_MinimalBarWidth;
		}

		/// <summary>
		/// Writes one codeword's bits, most significant first, into free cells along the two-column
		/// zigzag. x and y are the current column and row, cy is the vertical direction (-1 up, +1
		/// down), and left is the left column of the current pair; all four are carried by ref
		/// between calls.
		/// </summary>
		private void SetupCodeWord(sbyte c, ref int x, ref int y, ref int cy, ref int left)
		{
			int bitMask = 128;
			int lastBit = 7;
			// The short codewords in these symbols carry only 4 bits, so only bits 7 down to 4 are
			// placed. This must match the half-byte last data codeword written in Init.
			if (m_index == 40)
			{
				if (m_codewordcurrentcounter == 2)
				{
					lastBit = 3;
				}
			}
			else if (m_index == 42)
			{
				int eclLevel = m_eclIndex;
				if (eclLevel == 0 && m_codewordcurrentcounter == 10)
				{
					lastBit = 3;
				}
				if (eclLevel == 1 && m_codewordcurrentcounter == 8)
				{
					lastBit = 3;
				}
			}
			// remaining counts down the bits still to write: 8 bits when lastBit is 7, or 4 bits
			// when it is 3.
			int remaining = lastBit;
			while (remaining >= 0)
			{
				if (y >= 0)
				{
					if (y <= nrow - 1)
					{
						int cell = x + nrow * y;
						int value = xarray[cell];
						// Function modules (8, 9) and cells already holding data (6, 7) are
						// skipped. After a bit is written, the next pass finds its own cell
						// occupied and moves on, so the loop does not advance the position itself.
						if (value != 9 && value != 8 && value != 7 && value != 6)
						{
							if ((c & bitMask) != 0)
							{
								xarray[cell] = 7;
							}
							else
							{
								xarray[cell] = 6;
							}
							bitMask >>= 1;
							remaining--;
							continue;
						}
					}
				}
				else
				{
					// Stepping past the top edge moves to the column pair two to the left and
					// turns downward. The bottom edge is handled the same way, turning upward.
					left -= 2;
					cy = 1;
					y = 0;
				}
				if (y > nrow - 1)
				{
					left -= 2;
					cy = -1;
					y = nrow - 1;
				}
				// Within a pair the right column is visited before the left; after the left
				// column, the walk steps one row in direction cy and returns to the right column.
				if (x > left)
				{
					x--;
					continue;
				}
				y += cy;
				x++;
			}
		}

		private void SetupMatrixArray()
		{
			int codewordCount = m_codewords.Length;
			// Placement starts at the bottom-right cell and moves upward.
			int column = ncol - 1;
			int left = column - 1;
			int row = nrow - 1;
			int direction = -1;
			int lastIndex = 0;
			CMicroQR.MicroQRSymbolAttributes attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
			// A single block with MultiPartBlock 70 is placed in plain order.
			// m_codewordcurrentcounter tells SetupCodeWord which codeword index may be a short
			// 4-bit one.
			if (attributes.MultiPartBlock == 70 && attributes.NumRSBlocks[0] == 1)
			{
				for (int index = 0; index < codewordCount; index++)
				{
					m_codewordcurrentcounter = index;
					SetupCodeWord((sbyte)m_codewords[index], ref column, ref row, ref direction, ref left);
				}
			}
			else
			{
				// Otherwise, data words are interleaved: word k of every block is placed, then
				// word k+1, and so on. blockStart steps by dataPerBlock between blocks.
				for (int wordInBlock = 0; wordInBlock < m_SymbolAttributesArray[m_index][m_eclIndex].RSDataCodewordsPerBlock[0]; wordInBlock++)
				{
					attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
					int blockCount = attributes.NumRSBlocks[1] + attributes.NumRSBlocks[0];
					int dataPerBlock = attributes.RSDataCodewordsPerBlock[0];
					int blockStart = wordInBlock;
					for (int block = 0; block < blockCount; block++)
					{
						int index = blockStart;
						int firstBlocks = m_SymbolAttributesArray[m_index][m_eclIndex].NumRSBlocks[0];
						// Blocks after the first group-1 block start one word later for each
						// longer block before them. With 2 blocks of 3 words and 2 blocks of 4
						// words, the blocks start at 0, 3, 6 and 10.
						if (block > firstBlocks)
						{
							index = blockStart - firstBlocks + block;
						}
						SetupCodeWord((sbyte)m_codewords[index], ref column, ref row, ref direction, ref left);
						lastIndex = index;
						blockStart += dataPerBlock;
					}
				}
				for (int block = 0; block < m_SymbolAttributesArray[m_index][m_eclIndex].NumRSBlocks[1]; block++)
				{
					attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
					// Each longer block has one extra last word, which is placed after the shared
					// columns. In the same example these are indices 9 and 13.
					int index = (block + attributes.NumRSBlocks[0] + 1) * attributes.RSDataCodewordsPerBlock[0] + block;
					SetupCodeWord((sbyte)m_codewords[index], ref column, ref row, ref direction, ref left);
					lastIndex = index;
				}
				// lastIndex now points just past the last data word, which is the first error
				// word.
				lastIndex += 1;
				attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
				int errorPerBlock = attributes.RSTotalCodewordsPerBlock[0] - attributes.RSDataCodewordsPerBlock[0];
				for (int errorWord = 0; errorWord < errorPerBlock; errorWord++)
				{
					int[] blocks = m_SymbolAttributesArray[m_index][m_eclIndex].NumRSBlocks;
					int blockCount = blocks[1] + blocks[0];
					// Error words are interleaved in the same way, stepping errorPerBlock from
					// block to block, because every block carries the same number of error words.
					int index = errorWord + lastIndex;
					for (int block = 0; block < blockCount; block++)
					{
						SetupCodeWord((sbyte)m_codewords[index], ref column, ref row, ref direction, ref left);
						index += errorPerBlock;
					}
				}
			}
		}

		private int GetBarPatternLength(string csPattern)
		{
			return 0;
		}

		private void DrawBarPattern(int drX, int drY)
		{
			// Integer division gives whole-pixel modules. With m_BarHeight equal to Height times
			// m_MinimalBarWidth, each module is m_MinimalBarWidth pixels.
			int moduleSize = m_BarHeight / nrow;
			using (SolidBrush whiteBrush = new SolidBrush(Color.White))
			using (SolidBrush blackBrush = new SolidBrush(Color.Black))
			{
				if (m_gs == null)
				{
					return;
				}
				int top = drY;
				for (int row = 0; row < nrow; row++)
				{
					int posX = drX;
					for (int col = 0; col < ncol; col++)
					{
						int value = xarray[nrow * row + col];
						// Light codes 0, 6 and 8 use the background brush, and every other code is
						// painted with the foreground brush.
						Brush brush = (value != 6 && value != 8 && value != 0) ? m_gs.foregroundBrush : m_gs.backgroundBrush;
						if (brush != null)
						{
							m_gs.gx.FillRectangle(brush, posX, top, moduleSize, moduleSize);
						}
						posX += moduleSize;
					}
					top += moduleSize;
				}
			}
		}

		private void DrawBarPattern(string csPattern)
		{
		}

		private int SameColor(int color1, int color2)
		{
			// Cells are compared by shade only, so data and function modules of the same darkness
			// count as the same color.
			int dark1 = (color1 == 6 || color1 == 8 || color1 == 0) ? 0 : 1;
			int dark2 = (color2 == 6 || color2 == 8 || color2 == 0) ? 0 : 1;
			return dark1 == dark2 ? 1 : 0;
		}

		private void SetupMatrix()
		{
			// The order matters: the finders and separators must be written before the timing
			// patterns, which fill only cells still at 0. The format and version areas are
			// reserved as 8 so that codeword placement skips them.
			ClearArray();
			InitPositionDetection(0, 0);
			if (m_index < 40)
			{
				InitPositionDetection(ncol - 7, 0);
				InitPositionDetection(0, nrow - 7);
				InitAlignment();
			}
			InitSeparators();
			InitTimerPatterns();
			InitFormat();
			if (m_index < 40)
			{
				InitVersion();
			}
		}

		private void ClearArray()
		{
			for (int row = 0; row < nrow; row++)
			{
				for (int col = 0; col < ncol; col++)
				{
					xarray[nrow * row + col] = 0;
				}
			}
		}

		private void InitPositionDetection(int x, int y)
		{
			// Draws three nested squares with the top-left corner at (x, y): a 7x7 dark square, a
			// 5x5 light square, and a 3x3 dark centre.
			for (int row = 0; row < 7; row++)
			{
				for (int col = 0; col < 7; col++)
				{
					xarray[nrow * (y + row) + col + x] = 9;
				}
			}
			for (int row = 1; row < 6; row++)
			{
				for (int col = 0; col < 5; col++)
				{
					xarray[x + (nrow * (y + row) + col) + 1] = 8;
				}
			}
			for (int row = 2; row < 5; row++)
			{
				for (int col = 0; col < 3; col++)
				{
					xarray[x + (nrow * (y + row) + col) + 2] = 9;
				}
			}
		}

		private void InitAlignment()
		{
			// Entry [1] of MicroAlignmentPatterns is the number of centre coordinates, which are
			// stored from entry [2] onward. Every pair of coordinates gives one alignment centre,
			// and the pattern's corner is 2 cells up and to the left of it.
			for (int first = 2; first < MicroAlignmentPatterns[m_index][1] + 2; first++)
			{
				for (int second = 2; second < MicroAlignmentPatterns[m_index][1] + 2; second++)
				{
					int left = MicroAlignmentPatterns[m_index][first] - 2;
					int top = MicroAlignmentPatterns[m_index][second] - 2;
					// A pattern is skipped when its centre cell is already 9.
					if (xarray[left + nrow * (top + 2) + 2] != 9)
					{
						for (int row = 0; row < 5; row++)
						{
							for (int col = 0; col < 5; col++)
							{
								xarray[nrow * (top + row) + col + left] = 9;
							}
						}
						for (int row = 1; row < 4; row++)
						{
							for (int col = 0; col < 3; col++)
							{
								xarray[left + (nrow * (top + row) + col) + 1] = 8;
							}
						}
						xarray[left + nrow * (top + 2) + 2] = 9;
					}
				}
			}
		}

		private void InitSeparators()
		{
			// Row 7 and column 7, eight cells each, form the light border of the top-left finder.
			// Only symbols below index 40 get matching borders around their other two finders.
			for (int col = 0; col < 8; col++)
			{
				xarray[nrow * 7 + col] = 8;
			}
			if (m_index < 40)
			{
				int rightStart = ncol - 8;
				for (int col = 0; col < 8; col++)
				{
					xarray[nrow * 7 + col + rightStart] = 8;
				}
				int bottomRow = nrow - 8;
				for (int col = 0; col < 8; col++)
				{
					xarray[nrow * bottomRow + col] = 8;
				}
			}
			for (int row = 0; row < 8; row++)
			{
				xarray[nrow * row + 7] = 8;
			}
			if (m_index < 40)
			{
				int bottomStart = nrow - 8;
				for (int row = 0; row < 8; row++)
				{
					xarray[nrow * (row + bottomStart) + 7] = 8;
				}
				int rightColumn = ncol - 8;
				for (int row = 0; row < 8; row++)
				{
					xarray[nrow * row + rightColumn] = 8;
				}
			}
		}

		private void InitTimerPatterns()
		{
			int timingRow = 6;
			int margin;
			// In Micro symbols the timing patterns run along row 0 and column 0 to the symbol
			// edge. In QR symbols they run along row 6 and column 6 and stop 8 cells short of the
			// edge.
			if (m_index >= 40 && m_index <= 43)
			{
				timingRow = 0;
				margin = 0;
			}
			else
			{
				margin = 8;
			}
			int color = 9;
			for (int col = 8; col < ncol - margin; col++)
			{
				int cell = col + nrow * timingRow;
				if (xarray[cell] == 0)
				{
					xarray[cell] = color;
				}
				// The color toggles even when a cell is left untouched, so position 8 and every
				// even position after it are dark, whatever was already in place.
				color = color == 9 ? 8 : 9;
			}
			int timingColumn = 6;
			int bottomMargin;
			if (m_index >= 40 && m_index <= 43)
			{
				timingColumn = 0;
				bottomMargin = 0;
			}
			else
			{
				bottomMargin = 8;
			}
			color = 9;
			for (int row = 8; row < nrow - bottomMargin; row++)
			{
				int cell = timingColumn + nrow * row;
				if (xarray[cell] == 0)
				{
					xarray[cell] = color;
				}
				color = color == 9 ? 8 : 9;
			}
		}

		private void InitFormat()
		{
			// This reserves the 15 QR format cells around the top-left finder, the column 8 strip
			// at the bottom-left and the row 8 strip at the top-right, plus the cell at row
			// nrow-8, column 8.
			if (m_index < 40)
			{
				for (int row = 0; row < 6; row++)
				{
					xarray[nrow * row + 8] = 8;
				}
				for (int row = 7; row < 9; row++)
				{
					xarray[nrow * row + 8] = 8;
				}
				xarray[(nrow - 8) * nrow + 8] = 8;
				int bottomStart = nrow - 7;
				for (int row = 0; row < 7; row++)
				{
					xarray[nrow * (row + bottomStart) + 8] = 8;
				}
				for (int col = 0; col < 6; col++)
				{
					xarray[nrow * 8 + col] = 8;
				}
				xarray[nrow * 8 + 7] = 8;
				int rightStart = ncol - 8;
				for (int col = 0; col < 8; col++)
				{
					xarray[nrow * 8 + col + rightStart] = 8;
				}
			}
			else if (m_index <= 43)
			{
				// Micro symbols reserve 15 format cells: columns 1–8 of row 8 and rows 1–7 of
				// column 8.
				for (int col = 0; col < 8; col++)
				{
					xarray[nrow * 8 + col + 1] = 8;
				}
				for (int row = 1; row <= 7; row++)
				{
					xarray[nrow * row + 8] = 8;
				}
			}
		}

		private void InitVersion()
		{
			// From index 6 upward, two 6x3 version blocks are reserved: one at the bottom-left
			// (rows nrow-11 to nrow-9) and one at the top-right (columns ncol-11 to ncol-9).
			if (m_index >= 6)
			{
				int top = nrow - 11;
				for (int col = 0; col < 6; col++)
				{
					for (int row = 0; row < 3; row++)
					{
						xarray[nrow * (row + top) + col] = 8;
					}
				}
				int left = ncol - 11;
				for (int row = 0; row < 6; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						xarray[nrow * row + col + left] = 8;
					}
				}
			}
		}

		private void PrintArray()
		{
		}

		private void MicroPrintArray()
		{
		}

		private void PrintMap()
		{
		}

		private void SetupFormat()
		{
			if (m_index >= 40 && m_index <= 43)
			{
				int symbolNumber = 0;
				if (m_index == 40)
				{
					symbolNumber = 0;
				}
				else if (m_index == 41)
				{
					if (m_eclIndex == 0)
					{
						symbolNumber = 1;
					}
					else if (m_eclIndex == 1)
					{
						symbolNumber = 2;
					}
				}
				else if (m_index == 42)
				{
					if (m_eclIndex == 0)
					{
						symbolNumber = 3;
					}
					else if (m_eclIndex == 1)
					{
						symbolNumber = 4;
					}
				}
				else if (m_index == 43)
				{
					if (m_eclIndex == 0)
					{
						symbolNumber = 5;
					}
					else if (m_eclIndex == 1)
					{
						symbolNumber = 6;
					}
					else if (m_eclIndex >= 2)
					{
						// H has no M4 row of its own; the table gives it the Q layout.
						symbolNumber = 7;
					}
				}
				// Shift binds tighter than OR, so the mask takes the low 2 bits. For example, M3
				// at level M with mask 2 gives 2 | 4<<2 = 18.
				int formatIndex = m_mask | symbolNumber << 2;
				string pattern = NewMicroFormatPatterns[formatIndex];
				for (int col = 0; col < 8; col++)
				{
					if (pattern[col] == '1')
					{
						// The first 8 pattern characters go along row 8 from column 1, and
						// characters read from the end of the pattern go down column 8 from row 1.
						xarray[nrow * 8 + col + 1] = 9;
					}
					else
					{
						xarray[nrow * 8 + col + 1] = 8;
					}
				}
				string reversed = "";
				for (int pos = pattern.Length - 1; pos >= 0; pos--)
				{
					reversed = reversed.Insert(reversed.Length, pattern.Substring(pos, 1));
				}
				for (int pos = 0; pos < 7; pos++)
				{
					int row = pos + 1;
					if (reversed[pos] == '1')
					{
						xarray[nrow * row + 8] = 9;
					}
					else
					{
						xarray[nrow * row + 8] = 8;
					}
				}
			}
			else if (m_index < 40)
			{
				// The error-correction levels L, M, Q and H are written as 1, 0, 3 and 2. With 3
				// bits for the mask, level Q with mask 5 selects entry 5 | 3<<3 = 29.
				int eclBits = 0;
				int eclLevel = m_eclIndex;
				if (eclLevel == 0)
				{
					eclBits = 1;
				}
				if (eclLevel == 1)
				{
					eclBits = 0;
				}
				if (eclLevel == 2)
				{
					eclBits = 3;
				}
				if (eclLevel == 3)
				{
					eclBits = 2;
				}
				int formatIndex = m_mask | eclBits << 3;
				string pattern = MicroFormatPatterns[formatIndex];
				string reversed = "";
				for (int pos = pattern.Length - 1; pos >= 0; pos--)
				{
					reversed = reversed.Insert(reversed.Length, pattern.Substring(pos, 1));
				}
				// The reversed pattern must have at least 15 characters. Column 8 skips row 6,
				// where the timing pattern runs, and the cell at row nrow-8 is always set dark.
				for (int row = 0; row < 6; row++)
				{
					if (reversed[row] == '1')
					{
						xarray[nrow * row + 8] = 9;
					}
					else
					{
						xarray[nrow * row + 8] = 8;
					}
				}
				for (int row = 7; row < 9; row++)
				{
					if (reversed[row - 1] == '1')
					{
						xarray[nrow * row + 8] = 9;
					}
					else
					{
						xarray[nrow * row + 8] = 8;
					}
				}
				xarray[(nrow - 8) * nrow + 8] = 9;
				int bottomStart = nrow - 7;
				for (int step = 0; step < 7; step++)
				{
					int row = bottomStart + step;
					if (reversed[8 + step] == '1')
					{
						xarray[nrow * row + 8] = 9;
					}
					else
					{
						xarray[nrow * row + 8] = 8;
					}
				}
				// Row 8 receives characters 14 down to 9 in columns 0–5, character 8 in column 7,
				// and characters 7 down to 0 in its last eight columns.
				for (int col = 0; col < 6; col++)
				{
					if (reversed[14 - col] == '1')
					{
						xarray[nrow * 8 + col] = 9;
					}
					else
					{
						xarray[nrow * 8 + col] = 8;
					}
				}
				if (reversed[8] == '1')
				{
					xarray[nrow * 8 + 7] = 9;
				}
				else
				{
					xarray[nrow * 8 + 7] = 8;
				}
				int rightStart = ncol - 8;
				for (int col = 0; col < 8; col++)
				{
					if (reversed[7 - col] == '1')
					{
						xarray[nrow * 8 + col + rightStart] = 9;
					}
					else
					{
						xarray[nrow * 8 + col + rightStart] = 8;
					}
				}
			}
		}

		private void SetupVersion()
		{
			if (m_index >= 6)
			{
				// The first table entry belongs to index 6. Bits are read least significant first:
				// the bottom-left block is filled column by column, three rows each, and the
				// top-right block row by row, three columns each, so both copies carry the same 18
				// bits.
				int versionBits = MicroVersionPatterns[m_index - 6];
				int bit = 1;
				int top = nrow - 11;
				for (int col = 0; col < 6; col++)
				{
					for (int row = top; row < top + 3; row++)
					{
						if ((bit & versionBits) != 0)
						{
							xarray[nrow * row + col] = 9;
						}
						else
						{
							xarray[nrow * row + col] = 8;
						}
						bit *= 2;
					}
				}
				int left = ncol - 11;
				bit = 1;
				for (int row = 0; row < 6; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						if ((bit & versionBits) != 0)
						{
							xarray[nrow * row + col + left] = 9;
						}
						else
						{
							xarray[nrow * row + col + left] = 8;
						}
						bit *= 2;
					}
				}
			}
		}
	}
}
