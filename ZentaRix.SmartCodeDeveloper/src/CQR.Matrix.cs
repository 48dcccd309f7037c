/*
 * Builds and draws a QR-style matrix symbol. Init picks a symbol size from capacity tables,
 * automatically when version is 0, and pads the encoded message. It then computes error-correction
 * codewords per block and stores all data codewords followed by all correction codewords in
 * m_codewords. DrawBarcode rebuilds the grid in xarray in a fixed order: function patterns, then
 * codewords placed bit by bit along a zigzag, then a mask applied through the map copy, then
 * version and format cells, and finally one filled square per cell. Cells hold small codes: 8 and
 * 9 for light and dark function cells, 6 and 7 for light and dark data bits, and 0 and 1 for
 * unwritten cells and their masked form. Init must run before DrawBarcode, and LengthExceeded
 * reports whether Init gave up.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace ZentaRix.SmartCodeDeveloper
{
    /// <summary>
    /// Summary description for QR.
    /// </summary>
    public partial class CQR : CBarcode
    {

		private void av()
		{
		}

		public override string RetrieveBarString(int startStopind, int checkDigitind)
		{
			return "";
		}

		/// <summary>
		/// Width is the table's module count for the chosen size and ECL, so 21 modules at a
		/// minimal bar width of 3 give 63. Returns 0 once Init has flagged the message as too long.
		/// </summary>
		public override int GetBarcodeLength() 
		{
			if( m_lengthExceeded == 1 )
				return 0;

			return ( m_SymbolAttributesArray[m_index][m_eclIndex].Width * m_MinimalBarWidth );
		}

		/// <summary>
		/// strict selects one of three behaviours. 100 only truncates to 7089 characters. 1
		/// validates and throws CBarcodeException(4) on the first bad character, otherwise
		/// returning the input unchanged. Any other value drops the characters that strict mode
		/// would reject and then truncates.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			int index1;
			int index2;
			int num1;
			int num2;
			int num3;

			if (strict == 100)
			{
				if ((7089 < input.Length))
				{
					return input.Remove(7089, (input.Length - 7089));
				}
				else
				{
					return input;
				}
			}
			else
			{
				if ((strict == 1))
				{
					// When GotKanji reports 1, input is read as two-character units whose first
					// character has a low byte of 128 to 159 or 224 to 255; the second character
					// of a unit is not examined.
					if ((GotKanji(input) == 1))
					{
						index1 = 0;
						while ((index1 < input.Length))
						{
							num1 = input[index1] & 255;
							// For a low byte in 0 to 255, ((num1 - 224) & -32) is zero only for
							// 224 to 255, since any other value leaves a bit set above the low
							// five.
							if ((((num1 >= 128) && (num1 <= 159)) || (((num1 - 224) & -32) == 0)))
							{
								// A lead character in the last position has no partner, so it is
								// rejected.
								if (((index1 + 1) >= input.Length))
									throw new CBarcodeException(4);
								index1 = (index1 + 2);
								continue;
							}
							else
							{
								throw new CBarcodeException(4);
							}
						}
						return input;
					}
					else
					{
						index2 = 0;
						while ((index2 < input.Length))
						{
							num2 = input[index2] & 255;
							// Characters up to 255 always pass; a wider character passes only when
							// its low byte is 160 to 223, the only range where ((num2 - 160) &
							// -64) is zero.
							if (((input[index2] > 255) && (((num2 - 160) & -64) != 0)))
							{
								throw new CBarcodeException(4);
							}
							index2 = (index2 + 1);
						}
						return input;
					}
				}
				else
				{
					num3 = input.Length;
					if ((num3 <= 0))
					{
						return input;
					}
					else
					{
						String str = "";
						// Lenient form of the check above: characters that would make strict mode
						// throw are dropped instead. local1 stays one ahead of num1, so a lead
						// character at the very end is dropped rather than paired with nothing.
						// Example: lead, trail, 'A' keeps only the first two characters.
						if ((GotKanji(input) == 1))
						{
							num1 = 0;
							int local1 = 1;
							while ((num1 < input.Length))
							{
								num2 = input[num1] & 255;
								if ((((num2 >= 128) && (num2 <= 159)) || (((num2 - 224) & -32) == 0)))
								{
									if ((local1 < input.Length))
									{
										// Appending both characters here and stepping once, plus
										// the step after the if, moves past the whole unit.
										str = str.Insert(str.Length, input.Substring(num1, 1));
										num1 = (num1 + 1);
										local1 = (local1 + 1);
										str = str.Insert(str.Length, input.Substring(num1, 1));
									}
								}
								num1 = (num1 + 1);
								local1 = (local1 + 1);
							}
						}
						else
						{
							index1 = 0;
							while ((index1 < input.Length))
							{
								num3 = input[index1] & 255;
								// Characters up to 255 fall through to the append; wider ones are
								// kept only when their low byte is 160 to 223.
								if ((input[index1] <= 255))
								{
									_ = input[index1];
								}
								else if ((((num3 - 160) & -64) != 0))
								{
									index1 = (index1 + 1);
									continue;
								}
								str = str.Insert(str.Length, input.Substring(index1, 1));
								index1 = (index1 + 1);
							}
						}

						// Same 7089-character cap as strict mode 100.
						if ((7089 < str.Length))
						{
							return str.Remove(7089, (str.Length - 7089));
						}
						else
						{
							return str;
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets per-message state, resolves version, ECL and mask, then sizes the grid and builds
		/// m_codewords. A version of 1 to 40 selects table row version - 1, 0 requests automatic
		/// sizing (m_index -1), and any other value falls back to row 0.
		/// </summary>
		public void Init(int drawBarCheckDigit, 
										 String csInputMessage,
										 double dNarrowBar,
										 double dFinalHeight,
										 int nStartX,
										 int nStartY,
										 double dRatio,
										 GraphicsStructure gs,
										 int version,
										 sbyte ecl,
										 int mask)
		{
			m_codewords = "";
			m_lengthExceeded = 0;

			QREncodingMode = gs.QREncodingConversion;

			if (version >= 1 && version <= 40)
			{
				m_index = (version - 1);
			}
			else if ((version == 0))
			{
				m_index = -1;
			}
			else
			{
				m_index = 0;
			}

			// The four accepted ecl values map to column indices 0 to 3 of the symbol tables; any
			// other value is treated like index 0.
			if ((ecl == 76))
			{
				m_eclIndex = 0;
			}
			else if ((ecl == 77))
			{
				m_eclIndex = 1;
			}
			else if ((ecl == 81))
			{
				m_eclIndex = 2;
			}
			else if ((ecl == 72))
			{
				m_eclIndex = 3;
			}
			else
			{
				m_eclIndex = 0;
			}

			// Per DrawBarcode, masks 0 to 7 choose a fixed pattern, 8 lets DrawBarcode pick the
			// lowest-penalty one, and 9 skips masking, version and format cells.
			m_mask = mask;

			//The following is some logic to figure out what the minimum QR symbol version 
			//for the given input message.
			//
			//After determing the minimum QR symbol, we look at the QR symbol border defenition
			//versions. There are three groups, 1-9, 10-26 and 27-40. If not at the min 
			//for the symbol, and input string exceeds limits for a group, that group
			//version is used.

			int OriginalIndex = m_index;

			// MinimumSymbolEncoding is called with m_index as currently set. Init calls it again
			// below with m_index forced to 9 or 26 before rescanning, so m_index must hold the
			// intended value before each call.
			String csMessage = MinimumSymbolEncoding(csInputMessage);
			int origMinSizeIndex = m_index;

			// Automatic sizing scans table rows 0 to 39 at the chosen ECL for the first whose data
			// capacity, TotalCodewords minus RSCodewords, holds the encoded length. The loop stops
			// as soon as m_index is set. For example, if rows 0 and 1 held 19 and 34 data
			// codewords, a 25-codeword message would pick row 1.
			if (origMinSizeIndex == -1)
			{
				int len = csMessage.Length;
				int count = 0;

				while (m_index == -1)
				{
					QRSymbolAttributes attrib = m_SymbolAttributesArray[count][m_eclIndex];
					if (len <= (attrib.TotalCodewords - attrib.RSCodewords))
						m_index = count;

					count = count + 1;
					if (count >= 40)
						break;
				}

				origMinSizeIndex = m_index;

				// No row fits, so Init returns before allocating the grid, and LengthExceeded then
				// reports 1.
				if (origMinSizeIndex == -1)
				{
					m_lengthExceeded = 1;
					return;
				}
			}

			// This applies only to automatic sizing. A first pick in rows 9 to 25 causes
			// re-encoding with m_index 9 and a fresh scan. A pick in rows 26 to 39, either first
			// or after that rescan, causes re-encoding with m_index 26 and another scan. For
			// example, a first pick of row 12 re-encodes at 9, and if the rescan lands on row 27
			// the second block runs too.
			if (OriginalIndex == -1)
			{
				//Version 09-Symbol has max number of rows and columns for a Version 09 Symbol
				if (origMinSizeIndex > 8 && origMinSizeIndex < 26)
				{
					m_index = 9;
					csMessage = MinimumSymbolEncoding(csInputMessage);
					// Reset to -1 so the scan loop below runs.
					m_index = -1;
					int len = csMessage.Length;
					int count = 0;

					while (m_index == -1)
					{
						QRSymbolAttributes attrib = m_SymbolAttributesArray[count][m_eclIndex];
						if (len <= (attrib.TotalCodewords - attrib.RSCodewords))
							m_index = count;

						count = count + 1;
						if (count >= 40)
							break;
					}

					origMinSizeIndex = m_index;

					if (origMinSizeIndex == -1)
					{
						m_lengthExceeded = 1;
						return;
					}
				}

				//Version 26-Symbol has max number of rows and columns for a Version 26 Symbol
				if (origMinSizeIndex > 25 && origMinSizeIndex < 40)
				{
					m_index = 26;
					csMessage = MinimumSymbolEncoding(csInputMessage);
					m_index = -1;

					int len = csMessage.Length;
					int count = 0;

					while (m_index == -1)
					{
						QRSymbolAttributes attrib = m_SymbolAttributesArray[count][m_eclIndex];
						if (len <= (attrib.TotalCodewords - attrib.RSCodewords))
							m_index = count;

						count = count + 1;
						if (count >= 40)
							break;
					}

			 		origMinSizeIndex = m_index;

					if (origMinSizeIndex == -1)
					{
						m_lengthExceeded = 1;
						return;
					}
				}
			}

			// Grid dimensions come from the final row. xarray and map are both nrow * ncol cells,
			// indexed as column + nrow * row throughout this class.
			QRSymbolAttributes attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
			ncol = attributes.Width;
			int numcol = ncol;
			nrow = attributes.Height;
			int numrow = nrow;
			xarray = new int[numrow * numcol]; //make big enough
			map = new int[nrow * ncol]; //make big enough
			arrayinit = 1;

			// DrawBarcode calls SetupMatrix again, which clears xarray and redraws it before
			// codewords are placed.
			SetupMatrix(); //draws all markers

			//get reed-solomon codeword num = totalcodewords - rscodewords
			
			String rs_codeword = ""; //null string
			attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
			// rs_len is the free data capacity. A negative value means the encoded message does
			// not fit an explicitly chosen version, and Init stops after the grid is allocated but
			// before m_codewords is filled.
			int rs_len = attributes.TotalCodewords - attributes.RSCodewords - csMessage.Length;
			if (rs_len < 0)
			{
				m_lengthExceeded = 1;
				return;
			}
			// Free capacity is filled with the alternating values 236 and 17, starting with 236;
			// three free codewords append 236, 17, 236.
			int count2 = 236;

			if (0 < rs_len)
			{
				uint tempuint = (uint) rs_len;
				do
				{
					csMessage = csMessage.Insert(csMessage.Length, System.Convert.ToString((char) count2));
					if ((count2 == 236))
					{
						count2 = 17;
					}
					else if ((count2 == 17))
					{
						count2 = 236;
					}
					tempuint = tempuint - 1u;
				} while (0u < tempuint);
			}

			dumpWords(csMessage);

			// The padded data are split into blocks: group 0 always, and group 1 only when
			// MultiPartBlock equals 84. Each block takes RSDataCodewordsPerBlock[group]
			// characters, and generateErrorCodeWords returns RSTotalCodewordsPerBlock minus
			// RSDataCodewordsPerBlock correction codewords for it, appended to rs_codeword in
			// block order. The outer loop repeats until position reaches the end of the data.
			int position = 0;

			while (position < csMessage.Length)
			{
				int count3 = 0;
				while (true)
				{
					if (((count3 == 0) ||
						 ((count3 == 1) && 
						 (84 == m_SymbolAttributesArray[m_index][m_eclIndex].MultiPartBlock))))  
					{
						int count4 = 0;

						while (count4 < m_SymbolAttributesArray[m_index][m_eclIndex].NumRSBlocks[count3])
						{
							int length1 = m_SymbolAttributesArray[m_index][m_eclIndex].RSDataCodewordsPerBlock[count3];
							// Substring throws if the tables ask for more characters than remain.
							string estr = csMessage.Substring(position, length1);
							attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
							int totalerr = attributes.RSTotalCodewordsPerBlock[count3] - attributes.RSDataCodewordsPerBlock[count3];
							string ecodewords = generateErrorCodeWords(estr, totalerr);
							int count6 = 0;

							if (0 < ecodewords.Length)
							{
								do
								{
									rs_codeword = rs_codeword.Insert(rs_codeword.Length, ecodewords.Substring(count6, 1));
									count6 = count6 + 1;
								} while (count6 < ecodewords.Length);
							}

							position = estr.Length + position;
							count4 = count4 + 1;
						} //end while
					}
					
					count3 = count3 + 1;
					
					if (count3 >= 2)
						break;
				} //end while
			} //end while

			// m_codewords ends up as all data codewords in block order followed by all correction
			// codewords in block order. SetupMatrixArray interleaves them by index when placing.
			position = 0;
			if (0 < csMessage.Length)
			{
				do
				{
					m_codewords = m_codewords.Insert(m_codewords.Length, csMessage.Substring(position, 1));
					position = position + 1;
				} while (position < csMessage.Length);
			}

			position = 0;
			if (0 < rs_codeword.Length)
			{
				do
				{
					m_codewords = m_codewords.Insert(m_codewords.Length, rs_codeword.Substring(position, 1));
					position = position + 1;
				} while (position < rs_codeword.Length);
			}

			// The base overload receives 1 in place of dRatio. m_BarHeight below uses
			// m_MinimalBarWidth as it stands after this call.
			Init(drawBarCheckDigit,
					 csInputMessage,
					 dNarrowBar,
					 dFinalHeight,
					 nStartX,
					 nStartY,
					 1,
					 gs);
					 
					 
			// Height in modules times the minimal bar width; DrawBarPattern divides this by nrow
			// to get the cell size.
			m_BarHeight = (m_SymbolAttributesArray[m_index][m_eclIndex].Height * m_MinimalBarWidth);
		}

		/// <summary>
		/// Init returns early with this flag set when the message does not fit, so callers check it
		/// before calling DrawBarcode.
		/// </summary>
		public int LengthExceeded()
		{
			return ((m_lengthExceeded == 1)? 1:0);
		}

		/// <summary>
		/// The order of steps matters. SetupMatrix clears and redraws function patterns,
		/// SetupMatrixArray places codewords, and SetupMap masks them into map. Only then are
		/// version and format cells written over the masked copy, because SetupFormat encodes
		/// m_mask. With mask 9 the unmasked grid is drawn, and the reserved version and format
		/// cells stay light.
		/// </summary>
		public override void DrawBarcode()
		{	
			SetupMatrix();
			SetupMatrixArray();

			int mask = m_mask;

			if (mask != 9)
			{
				if (mask == 8)
				{
					// Replacing m_mask here makes SetupFormat encode the chosen mask rather than
					// 8.
					m_mask = GetLowestPenalty();
				}

				SetupMap(m_mask);
				// The masked map becomes the grid, while map itself keeps the masked copy.
				xarray = (int[]) map.Clone();

				SetupVersion();
				SetupFormat();
			}

			DrawBarPattern(m_StartX,m_StartY);
		}

		private int GetBarPatternLength(String csPattern)
		{
			return 0;
		}

		/// <summary>
		/// Writes the eight bits of c, most significant first, as 7 (set) or 6 (clear), walking the
		/// grid through x, y, cy and left, which persist between calls. Cells that are off the grid
		/// or already hold 6 to 9 are skipped. A cell just written counts as occupied, so the next
		/// pass through the loop advances from it. Movement visits the right column and then the
		/// left column of a two-column pair (left is the pair's left column), then steps one row in
		/// direction cy. At the top or bottom edge it reverses cy and moves the pair two columns
		/// left.
		/// </summary>
		private void SetupCodeWord(sbyte c, 
						 ref int x,             
						 ref int y,
						 ref int cy,
						 ref int left)
		{
			int index = 128;
			int count = 7;

			while (true)
			{
				// y is tested before the cell is read, so an out-of-range row is never indexed.
				if (((y < 0) || (y > (nrow - 1))) ||
				    (xarray[x + nrow * y] >= 6 && xarray[x + nrow * y] <= 9))
				{
					// Column 6 is skipped by shifting both x and left one column, so after it the
					// pairs are 5-4, 3-2 and 1-0.
					if (x == 6)
					{
						int tempvar = left + -1;
						x = x + -1;
						left = tempvar;
					}

					if (y < 0)
					{
						int tempvar2 = left + -2;
						cy = 1;
						y = 0;
						left = tempvar2;
					}

					if (y > (nrow - 1))
					{
						int tempvar3 = left + -2;
						cy = -1;
						y = (nrow - 1);
						left = tempvar3;
					}

					// Example on a 21-row grid starting at x 20, left 19, y 20, cy -1: after
					// (20,20) is written, x drops to 19; after (19,20) is written, x equals left,
					// so y becomes 19 and x returns to 20.
					if (x > left)
					{
						x = x - 1;
						continue;
					}

					y = y + cy;
					x = x + 1;
				}
				else
				{
					if ((c & index) > 0)
					{
						xarray[x + (nrow * y)] = 7;
					}
					else
					{
						xarray[x + (nrow * y)] = 6;
					}

					index = index >> 1;
					count = count - 1;

					if (count < 0)
						break;
				}
			}
		}

		private void PrintArray()
		{
		}

		private void PrintMap()
		{
		}

		/// <summary>
		/// Clears xarray, then draws the finders at top-left, top-right and bottom-left, the
		/// alignment patterns, separators and timing lines. It also reserves format and version
		/// cells with 8 so SetupCodeWord and SetupMap leave them alone. Alignment runs before
		/// timing so its center check sees only finders and earlier alignment patterns.
		/// </summary>
		private void SetupMatrix()
		{
			ClearArray();
			InitPositionDetection(0,0);
			InitPositionDetection(ncol - 7,0);
			InitPositionDetection(0,nrow - 7);
			InitAlignment();
			InitSeparators();
			InitTimerPatterns();
			InitFormat();
			InitVersion();
		}

		/// <summary>
		/// Placement starts at the bottom-right corner moving up, with the pair's left column at
		/// ncol - 2. A single block (MultiPartBlock 70 with one block in group 0) is placed in
		/// stored order; otherwise codewords are taken round-robin across blocks.
		/// </summary>
		private void SetupMatrixArray()
		{
			//map message into matrix
			//first get total size of interleaved codewords
			
			int tlen = m_codewords.Length;
			int x = ncol - 1;
			int cx = x - 1;
			int y = nrow - 1;
			int cy = -1;
			int count = 0;
			
			QRSymbolAttributes attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
			
			if (attributes.MultiPartBlock == 70 && 
				attributes.NumRSBlocks[0] == 1)
			{
				int count2 = 0;

				if ((0 < tlen))
				{
					do
					{
						SetupCodeWord((sbyte) m_codewords[count2], ref x, ref y, ref cy, ref cx);
						count2 = count2 + 1;
					} while (count2 < tlen);
				}
			}
			else
			{
				//we dont have the if/else or anything included.
				//just assume multiple codeword blocks.
				//phase one is where every block has the same with number of codewords.
				int count2 = 0;
				// Phase one takes data offset count2 from every block in turn. The index
				// adjustment treats each group-1 block as one codeword longer than d =
				// RSDataCodewordsPerBlock[0], so block number count starts at count * d + (count -
				// NumRSBlocks[0]). Example with two group-0 blocks of 15: block 3 at offset 0 maps
				// to 45 - 2 + 3 = 46.
				int num4 = attributes.RSDataCodewordsPerBlock[0];
				int num2;
				int num3;
				int num5;
				int z;
				int z2;
				int num9 = 0;

				if (0 < num4)
				{
					do
					{
						num2 = attributes.NumRSBlocks[1];
						num3 = num2 + attributes.NumRSBlocks[0];
						num5 = num4;
						count = 0;
						
						if (0 < num3)
						{
							z = count2;
							do
							{
								z2 = z;
								int num6 = m_SymbolAttributesArray[m_index][m_eclIndex].NumRSBlocks[0];
								int num7 = count;

								if (num7 > num6)
								{
									int num8 = z - num6;
									z2 = num8 + count;
								}
								
								SetupCodeWord((sbyte) m_codewords[z2], ref x, ref y, ref cy, ref cx);

								num9 = z2;
								count = count + 1;
								z = num5 + z;
							} while (count < num3);
						}

						count2 = count2 + 1;
						attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
						num4 = attributes.RSDataCodewordsPerBlock[0];
					} while (count2 < num4);
				}
				//phase two is where we do the second part if there is one
				int num10 = 0;
				// Phase two places the extra final data codeword of each group-1 block k, found at
				// d * (k + NumRSBlocks[0] + 1) + k. With d 15 and two group-0 blocks, k 0 gives
				// 45.
				attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
				num2 = attributes.NumRSBlocks[1];
				if (0 < num2)
				{
					int ind1, ind2;
					do
					{
						ind1 = attributes.RSDataCodewordsPerBlock[0] * (num10 + attributes.NumRSBlocks[0] + 1);
						ind2 = ind1 + num10;
						SetupCodeWord((sbyte) m_codewords[ind2], ref x, ref y, ref cy, ref cx);
						num9 = ind2;
						num10 = num10 + 1;
						attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
						num2 = attributes.NumRSBlocks[1];
					} while (num10 < num2);
				}
				// num9 is the last data index placed, so num9 + 1 is the index of the first
				// correction codeword.
				num9 = num9 + 1;
				attributes = m_SymbolAttributesArray[m_index][m_eclIndex];
				// Correction codewords are interleaved the same way, using group 0's per-block
				// count for every block. Offset num12 of block b sits at num9 + num12 + b * num11.
				int num11 = (attributes.RSTotalCodewordsPerBlock[0] - attributes.RSDataCodewordsPerBlock[0]);
				int num12 = 0;
				if (0 < num11)
				{
					do
					{
						num2 = m_SymbolAttributesArray[m_index][m_eclIndex].NumRSBlocks[1];
						num3 = num2 + m_SymbolAttributesArray[m_index][m_eclIndex].NumRSBlocks[0];
						if (0 < num3)
						{
							int num14 = num12 + num9;
							uint num13 = (uint) num3;
							do
							{
								SetupCodeWord((sbyte) m_codewords[num14], ref x, ref y, ref cy, ref cx);
								num14 = num11 + num14;
								num13 = num13 - 1u;
							} while (0u < num13);
						}
						num12 = num12 + 1;
					} while (num12 < num11);
				}
			}
		}

		/// <summary>
		/// Zeroes all nrow * ncol cells, the starting state every Init* method draws onto.
		/// </summary>
		private void ClearArray()
		{
			int num = 0;
			if (0 < nrow)
			{
				int numcol = ncol;
				do
				{
					int num2 = 0;
					if (0 < numcol)
					{
						do
						{
							xarray[(nrow * num) + num2] = 0;
							num2 = num2 + 1;
							numcol = ncol;
						} while (num2 < numcol);
					}
					num = num + 1;
				} while (num < nrow);
			}
		}

		/// <summary>
		/// Draws a finder with its top-left corner at column x, row y: a dark 7x7 square, a light
		/// 5x5 square inside it and a dark 3x3 core, each overwriting the previous.
		/// </summary>
		private void InitPositionDetection(int x,int y)
		{
			int count1 = 0;
			do
			{
				int count2 = 0;
				do
				{
					xarray[(nrow * (y + count1)) + count2 + x] = 9;
					count2 = count2 + 1;
				} while (count2 < 7);
				count1 = count1 + 1;
			} while (count1 < 7);
			int num2 = 0 + y + 1;
			
			uint num3 = 5u;
			int num4;

			do
			{
				num4 = 0;
				do
				{
					xarray[x + (nrow * num2) + num4 + 1] = 8;
					num4 = num4 + 1;
				} while (num4 < 5);
				num2 = num2 + 1;
				num3 = num3 - 1u;
			} while (0u < num3);

			int num5 = 0 + y + 2;

			uint num7 = 3u;
			do
			{
				int num8 = 0;
				do
				{
					xarray[x + (nrow * num5) + num8 + 2] = 9;
					num8 = num8 + 1;
				} while (num8 < 3);
				num5 = num5 + 1;
				num7 = num7 - 1u;
			} while (0u < num7);
		}

		/// <summary>
		/// AlignmentPatterns[m_index][1] is the number of center coordinates, which are stored from
		/// entry 2 on. Every pairing of two coordinates, one as column and one as row, is a
		/// candidate center. When entry 1 is 0, nothing is drawn.
		/// </summary>
		private void InitAlignment()
		{
			int num = 2;

			int num2 = AlignmentPatterns[m_index][1] + 2;
			
			if ((num < num2))
			{
				do
				{
					int num3 = 2;

					int num4 = AlignmentPatterns[m_index][1] + 2;
					
					if ((num3 < num4))
					{
						do
						{
							int num5 = AlignmentPatterns[m_index][num] - 2;
							int num6 = AlignmentPatterns[m_index][num3] - 2;
							// A center cell that is already dark overlaps a finder or an earlier
							// pattern, so that candidate is skipped.
							if ((xarray[num5 + (nrow * (num6 + 2)) + 2] != 9))
							{
								int num7 = 0;
								int num8;
								int num9;
								do
								{
									num8 = 0;
									num9 = num6 + num7;
									do
									{
										// The pattern is a dark 5x5 square and a light 3x3 square,
										// with the dark center written last.
										xarray[(nrow * num9) + num8 + num5] = 9;
										num8 = num8 + 1;
									} while (num8 < 5);
									num7 = num7 + 1;
								} while (num7 < 5);
								num8 = num6 + 1;
								
								uint num10 = 3u;
								do
								{
									int num11 = 0;
									do
									{
										xarray[num5 + (nrow * num8 + num11) + 1] = 8;
										num11 = num11 + 1;
									} while (num11 < 3);
									num8 = num8 + 1;
									num10 = num10 - 1u;
								} while (0u < num10);
								xarray[num5 + (nrow * (num6 + 2)) + 2] = 9;
							}
							num3 = num3 + 1;
						} while (num3 < AlignmentPatterns[m_index][1] + 2);
					}
					num = num + 1;
				} while (num < AlignmentPatterns[m_index][1] + 2);
			}
		}

		/// <summary>
		/// Marks the light border beside each finder: row 7 and column 7 near the top-left, row 7
		/// and column ncol - 8 near the top-right, and row nrow - 8 and column 7 near the
		/// bottom-left.
		/// </summary>
		private void InitSeparators()
		{
			int count = 0;
			do
			{
				xarray[(nrow * 7) + count] = 8;
				count = count + 1;
			} while (count < 8);

			int num3 = ncol - 8;

			int num4 = 0;
			
			do
			{
				xarray[(nrow * 7) + num4 + num3] = 8;
				num4 = num4 + 1;
			} while (num4 < 8);

			int num6 = nrow - 8;

			int num7 = 0;
			
			do
			{
				xarray[(nrow * num6) + num7] = 8;
				num7 = num7 + 1;
			} while (num7 < 8);

			int count2 = 0;
			
			do
			{
				xarray[(nrow * count2) + 7] = 8;
				count2 = count2 + 1;
			} while (count2 < 8);

			int num10 = nrow - 8;

			int num11 = 0;
			
			do
			{
				xarray[(nrow * (num11 + num10)) + 7] = 8;
				num11 = num11 + 1;
			} while (num11 < 8);

			int num14 = ncol - 8;

			int count3 = 0;
			
			do
			{
				xarray[(nrow * count3) + num14] = 8;
				count3 = count3 + 1;
			} while (count3 < 8);
		}

		/// <summary>
		/// Alternates dark and light along row 6 and column 6 from position 8 to size - 9, starting
		/// dark at 8. Only empty cells are written, but the colour toggles at every position, so a
		/// cell's colour depends only on its position; positions 8, 9 and 10 are dark, light, dark.
		/// </summary>
		private void InitTimerPatterns()
		{
			// init checkerboard pattern
			int color = 9;

			int num = 8;
			
			int num2;
			int num3;
			
			if ((num < ncol - 8))
			{
				do
				{
					num2 = (num + (nrow * 6));
					num3 = xarray[num2];
					if ((num3 == 0))
					{
						xarray[num2] = color;
					}
					if ((color == 9))
					{
						color = 8;
					}
					else if ((color == 8))
					{
						color = 9;
					}
					num = num + 1;
				} while (num < ncol - 8);
			}

			int color2 = 9;

			int num5 = 8;

			int num6 = nrow;

			if ((num5 < (num6 - 8)))
			{
				do
				{
					int num7 = ((num6 * num5) + 6);
					
					num3 = xarray[num7];
					
					if ((num3 == 0))
					{
						xarray[num7] = color2;
					}
					if ((color2 == 9))
					{
						color2 = 8;
					}
					else if ((color2 == 8))
					{
						color2 = 9;
					}
					num5 = num5 + 1;
					num6 = nrow;
				} while (num5 < num6 - 8);
			}
		}

		/// <summary>
		/// Reserves the format cells as light (8): column 8 rows 0-5, 7 and 8; column 8 from row
		/// nrow - 8 to the bottom; row 8 columns 0-5 and 7; and row 8 from column ncol - 8 to the
		/// edge. Row 6 and column 6 are left out because timing cells sit there.
		/// </summary>
		private void InitFormat()
		{
			int count = 0;
			do
			{
				xarray[(nrow * count) + 8] = 8;
				count = count + 1;
			} while (count < 6);

			int count2 = 7;

			do
			{
				xarray[(nrow * count2) + 8] = 8;
				count2 = count2 + 1;
			} while (count2 < 9);

			int num4 = nrow;
			
			xarray[((num4 - 8) * num4) + 8] = 8;

			int num5 = nrow - 7;

			int num7 = 0;
			
			do
			{
				xarray[(nrow * (num7 + num5)) + 8] = 8;
				num7 = num7 + 1;
			} while (num7 < 7);

			int count4 = 0;
			
			do
			{
				xarray[(nrow * 8) + count4] = 8;
				count4 = count4 + 1;
			} while (count4 < 6);

			xarray[(nrow * 8) + 7] = 8;

			int num9 = ncol - 8;

			int num11 = 0;
			
			do
			{
				xarray[(nrow * 8) + num11 + num9] = 8;
				num11 = num11 + 1;
			} while (num11 < 8);
		}

		/// <summary>
		/// For m_index 6 and above, reserves two 3x6 regions: rows nrow - 11 to nrow - 9 in columns
		/// 0-5, and rows 0-5 in columns ncol - 11 to ncol - 9.
		/// </summary>
		private void InitVersion()
		{
			int index = m_index;
			
			if ((6 <= index))
			{
				int num2 = nrow - 11;
				int count = 0;
				
				int num4;
				do
				{
					num4 = 0;
					do
					{
						xarray[(nrow * (num4 + num2)) + count] = 8;
						num4 = num4 + 1;
					} while (num4 < 3);
					count = count + 1;
				} while (count < 6);

				int num6 = ncol - 11;
				int num8 = 0;
				
				do
				{
					int num9 = 0;
					do
					{
						xarray[(nrow * num8) + num9 + num6] = 8;
						num9 = num9 + 1;
					} while (num9 < 3);
					num8 = num8 + 1;
				} while (num8 < 6);
			}
		}

		/// <summary>
		/// Picks FormatPatterns[mask | group &lt;&lt; 3], where ECL indices 0, 1, 2 and 3 map to
		/// groups 1, 0, 3 and 2. For example, m_eclIndex 2 with mask 5 gives 3 &lt;&lt; 3 | 5 = 29,
		/// and m_mask must fit in the low three bits. The pattern string is reversed, so csStr[i]
		/// is its i-th character from the end, and at least 15 characters are read.
		/// </summary>
		private void SetupFormat()
		{
			//now lets build the format string

			int index = 0;
			int count = m_eclIndex;

			if (count == 0)
			{
				index = 1;
			}
			
			if (count == 1)
			{
				index = 0;
			}

			if (count == 2)
			{
				index = 3;
			}

			if (count == 3)
			{
				index = 2;
			}
			
			index = m_mask | (index << 3);
			string csFormat = FormatPatterns[index];

			//reverse string
			string csStr = "";

			int count2 = csFormat.Length - 1;
			if ((0 <= count2))
			{
				do
				{
					csStr = csStr.Insert(csStr.Length, csFormat.Substring(count2, 1));
					count2 = count2 - 1;
				} while (0 <= count2);
			}

			//put format string into data array
			int count3 = 0;
			// csStr[0] to csStr[5] go down column 8 in rows 0-5, and csStr[6] and csStr[7] go to
			// rows 7 and 8.
			if ((count3 < 6))
			{
				do
				{
					if (csStr[count3] == '1')
						xarray[(nrow * count3) + 8] = 9;
					else
						xarray[(nrow * count3) + 8] = 8;
					count3 = count3 + 1;
				} while (count3 < 6);
			}

			int count5 = 7;
			if (count5 < 9)
			{
				do
				{
					if (csStr[count5 - 1] == '1')
						xarray[(nrow * count5) + 8] = 9;
					else
						xarray[(nrow * count5) + 8] = 8;
					count5 = count5 + 1;
				} while (count5 < 9);
			}

			int num7 = nrow;
			// This cell is always dark, whatever the pattern.
			xarray[((num7 - 8) * num7) + 8] = 9;
			
			int num8 = nrow - 7;
			int num9 = num8;
			// num10 + num9 starts at 8, so rows nrow - 7 to nrow - 1 of column 8 get csStr[8] to
			// csStr[14].
			int num10 = 8 - num8;

			uint num11 = 7u;
			do
			{
				if (csStr[num10 + num9] == '1')
					xarray[(nrow * num9) + 8] = 9;
				else
					xarray[(nrow * num9) + 8] = 8;
				num9 = num9 + 1;
				num11 = num11 - 1u;
			} while (0u < num11);

			int count7 = 0;
			// Row 8 columns 0-5 get csStr[14] down to csStr[9], and column 7 then gets csStr[8].
			int num12 = 14;
			
			if ((8 < num12))
			{
				do
				{
					if (csStr[num12] == '1')
						xarray[(nrow * 8) + count7] = 9;
					else
						xarray[(nrow * 8) + count7] = 8;
					count7 = count7 + 1;
					num12 = num12 - 1;
				} while (8 < num12);
			}

			if (csStr[8] == '1')
				xarray[(nrow * 8) + 7] = 9;
			else
				xarray[(nrow * 8) + 7] = 8;

			// Row 8 columns ncol - 8 to ncol - 1 get csStr[7] down to csStr[0].
			int num13 = ncol - 8;
			
			int count8 = 0;
			int num15 = 7;
			if (-1 < num15)
			{
				do
				{
					if (csStr[num15] == '1')
						xarray[(nrow * 8) + count8 + num13] = 9;
					else
						xarray[(nrow * 8) + count8 + num13] = 8;
					
					count8 = count8 + 1;
					
					num15 = num15 - 1;
				} while (-1 < num15);
			}
		}

		/// <summary>
		/// For m_index 6 and above, writes the low 18 bits of VersionPatterns[m_index - 6], lowest
		/// bit first, into both regions reserved by InitVersion. The bottom-left region fills each
		/// column 0-5 down rows nrow - 11 to nrow - 9: column 0 gets bits 0, 1 and 2, and column 1
		/// starts at bit 3. The top-right region fills each row 0-5 across columns ncol - 11 to
		/// ncol - 9 in the same bit order.
		/// </summary>
		private void SetupVersion()
		{
			//make version info two 3x6 regions
			int index = m_index;

			if (6 <= index)
			{
				//version information
				int num2 = index - 6;
				
				int num3 = VersionPatterns[num2];
				int num4 = 1;

				int num5 = nrow - 11;
				
				int count2 = 0;
				int num7;
				
				if (count2 < 6)
				{
					do
					{
						num7 = num5;
						uint num9 = 3u;
						do
						{
							if ((num4 & num3) != 0)
								xarray[(nrow * num7) + count2] = 9;
							else
								xarray[(nrow * num7) + count2] = 8;
							num4 = num4 * 2;
							num7 = num7 + 1;
							num9 = num9 - 1u;
						} while (0u < num9);
						count2 = count2 + 1;
					} while (count2 < 6);
				}

				int num11 = ncol - 11;
				int num12 = 1;

				int count3 = 0;
				
				if ((count3 < 6))
				{
					do
					{
						int count4 = 0;
						
						if (count4 < 3)
						{
							do
							{
								if ((num12 & num3) != 0)
									xarray[(nrow * count3) + count4 + num11] = 9;
								else
									xarray[(nrow * count3) + count4 + num11] = 8;
							
								num12 = num12 * 2;
								count4 = count4 + 1;
							} while (count4 < 3);
						}
						
						count3 = count3 + 1;
					} while (count3 < 6);
				}
			}
		}

		/// <summary>
		/// Copies xarray into map, then inverts cells holding 0, 1, 6 or 7 wherever the selected
		/// mask formula gives zero; function cells (8 and 9) are never changed. In the loop, count2
		/// is the row and num6 the column. num7 accumulates row * column, growing by count2 per
		/// column and starting at 0 on each row.
		/// </summary>
		private void SetupMap(int mask)
		{
			int count = 0;

			int num2;
			int num3;
			int num4;
			if (0 < nrow)
			{
				num2 = ncol;
				do
				{
					num3 = 0;
					if (0 < num2)
					{
						do
						{
							num4 = num3 + (nrow * count);
							map[num4] = xarray[num4];
							num3 = num3 + 1;
							num2 = ncol;
						} while (num3 < num2);
					}
					count = count + 1;
				} while (count < nrow);
			}

			int num5 = 0;
			int count2 = 0;
			if ((0 < nrow))
			{
				int num6;
				int num7;

				do
				{
					num6 = 0;
					if (0 < ncol)
					{
						num7 = 0;
						do
						{
							// For masks 0 to 7, num5 is set from the formula. Mask 5 at row 2,
							// column 3 gives 6 % 3 + 6 % 2 = 0, so that cell is inverted; mask 0
							// at row 1, column 2 gives 1, so that cell is left alone.
							if (mask == 0)
							{
								num5 = (num6 + count2) % 2;
							}
							else
							{
								if (mask == 1)
								{
									num5 = count2 % 2;
								}
								else
								{
									if (mask == 2)
									{
										// Equals num6 % 3 for non-negative columns.
										num5 = num6 - num6 / 3 * 3;
									}
									else
									{
										if (mask == 3)
										{
											num5 = (num6 + count2) % 3;
										}
										else
										{
											if (mask == 4)
											{
												num5 = (num6 / 3 + count2 / 2) % 2;
											}
											else
											{
												if (mask == 5)
												{
													num5 = num7 % 3 + num7 % 2;
												}
												else
												{
													if (mask == 6)
													{
														num5 = (num7 % 3 + num7 % 2) % 2;
													}
													else
													{
														if ((mask == 7))
														{
															num5 = ((num6 + count2) % 2 + num7 % 3) % 2;
														}
													}
												}
											}
										}
									}
								}
							}

							//need to flip if true
							num5 = ((0 == num5) ? 1 : 0);

							// After the inversion above, a num5 of 1 means the formula gave zero
							// and the cell must flip.
							int num8 = num6 + (nrow * count2);
							int num9 = xarray[num8];
							if (((num9 == 7) || (num9 == 6)) || (num9 == 1) || ((num9 == 0)))
							{
								if (0 == num5)
								{
								}
								else
								{
									int[] array = map;
									int num11 = array[num8];

									// Data bits swap between 7 and 6, and unwritten cells swap
									// between 0 and 1.
									if (num11 == 7)
									{
										array[num8] = 6;
									}
									else if ((num11 == 6))
									{
										array[num8] = 7;
									}
									num8 = num6 + (nrow * count2);
									array = map;
									num11 = array[num8];
									if (num11 == 1)
									{
										array[num8] = 0;
									}
									else if ((num11 == 0))
									{
										array[num8] = 1;
									}
								}
							}

							num6 = num6 + 1;
							num7 = count2 + num7;
						} while (num6 < ncol);
					}
					count2 = count2 + 1;
				} while (count2 < nrow);

			}
		}

		/// <summary>
		/// The cell size is m_BarHeight / nrow with integer division, so 84 / 21 gives 4 pixels.
		/// Cells are drawn row by row from (drX, drY): m_gs.backgroundBrush for codes 0, 6 and 8,
		/// and foregroundBrush otherwise. A null brush leaves its square unpainted, and nothing is
		/// drawn when m_gs is null.
		/// </summary>
		private void DrawBarPattern(int drX, int drY)
		{
				int drSize = m_BarHeight / nrow;

				using (SolidBrush whiteBrush = new SolidBrush(System.Drawing.Color.White))
				{
					using (SolidBrush blackBrush = new SolidBrush(System.Drawing.Color.Black))
					{
						if (m_gs != null)
						{
							int num = 0;
							if (0 < nrow)
							{
								int drY2 = drY;
								do
								{
									int num2 = 0;
									if (0 < ncol)
									{
										int drX2 = drX;
										do
										{
											int num3 = xarray[(nrow * num) + num2];
											Brush brush;
											if ((((num3 == 0) || (num3 == 8)) || (num3 == 6)))
											{
												brush = m_gs.backgroundBrush;
											}
											else
											{
												brush = m_gs.foregroundBrush;
											}

											if (brush != null)
											{
												m_gs.gx.FillRectangle(brush, drX2, drY2, drSize, drSize);
											}
											
											num2 = num2 + 1;
											drX2 = drSize + drX2;
										} while (num2 < ncol);
									}
									num = num + 1;
									drY2 = drSize + drY2;
								} while (num < nrow);
							}
						}
					}
				}
		}

		private void DrawBarPattern(String csPattern)
		{
		}

		/// <summary>
		/// Returns 1 when both codes fall in the same class, where light means 0, 6 or 8 and dark
		/// means anything else, matching how DrawBarPattern paints them.
		/// </summary>
		private int SameColor(int color1, int color2)
		{
			long flag1;
			long flag2;

			if (0 == color1 || 6 == color1 || 8 == color1)
			{
				flag1 = 0;
			}
			else
			{
				flag1 = 1;
			}

			if (0 == color2 || 6 == color2 || 8 == color2)
			{
				flag2 = 0;
			}
			else
			{
				flag2 = 1;
			}

			return ((flag1 == flag2) ? 1 : 0);
		}

		/// <summary>
		/// Returns 1 when the map row reads dark, light, dark, dark, dark, light, dark from col to
		/// col + 6, with a light cell or the edge on each side, and 0 otherwise. It reads map,
		/// which SetupMap fills with the masked grid. The col - 1 and col + 7 edge tests come first
		/// in their clauses, so the neighbour reads never leave the row.
		/// </summary>
		private int HorizontalPD(int row, int col)
		{
			int flag;

			if ((!(col >= ncol - 6)) &&
				(map[col + nrow * row] == 9 ||
				map[col + nrow * row] == 7 ||
				map[col + nrow * row] == 1) &&
				(map[col + nrow * row + 1] == 8 ||
				map[col + nrow * row + 1] == 6 ||
				0 == map[col + nrow * row + 1]) &&
				(map[col + nrow * row + 2] == 9 ||
				map[col + nrow * row + 2] == 7 ||
				map[col + nrow * row + 2] == 1) &&
				(map[col + nrow * row + 3] == 9 ||
				map[col + nrow * row + 3] == 7 ||
				map[col + nrow * row + 3] == 1) &&
				(map[col + nrow * row + 4] == 9 ||
				map[col + nrow * row + 4] == 7 ||
				map[col + nrow * row + 4] == 1) &&
				(map[col + nrow * row + 5] == 8 ||
				map[col + nrow * row + 5] == 6 ||
				map[col + nrow * row + 5] == 0) &&
				(map[col + nrow * row + 6] == 9 ||
				map[col + nrow * row + 6] == 7 ||
				map[col + nrow * row + 6] == 1) &&
				(col - 1 < 0 ||
				map[col + nrow * row - 1] == 8 ||
				map[col + nrow * row - 1] == 6 ||
				map[col + nrow * row - 1] == 0) &&
				(col + 7 >= ncol ||
				map[col + nrow * row + 7] == 8 ||
				map[col + nrow * row + 7] == 6 ||
				map[col + nrow * row + 7] == 0))
			{
				flag = 1;
			}
			else
			{
				flag = 0;
			}
			return flag;
		}

		/// <summary>
		/// Same test down column col from row to row + 6, stepping nrow cells per row, with the row
		/// - 1 and row + 7 tests guarding the top and bottom edges.
		/// </summary>
		private int VerticalPD(int row, int col)
		{
			int flag;

			if ((!(row >= nrow - 6)) &&
				(map[nrow * row + col] == 9 ||
				map[nrow * row + col] == 7 ||
				map[nrow * row + col] == 1) &&
				(map[(row + 1) * nrow + col] == 8 ||
				map[(row + 1) * nrow + col] == 6 ||
				map[(row + 1) * nrow + col] == 0) &&
				(map[(row + 2) * nrow + col] == 9 ||
				map[(row + 2) * nrow + col] == 7 ||
				map[(row + 2) * nrow + col] == 1) &&
				(map[(row + 3) * nrow + col] == 9 ||
				map[(row + 3) * nrow + col] == 7 ||
				map[(row + 3) * nrow + col] == 1) &&
				(map[(row + 4) * nrow + col] == 9 ||
				map[(row + 4) * nrow + col] == 7 ||
				map[(row + 4) * nrow + col] == 1) &&
				(map[(row + 5) * nrow + col] == 8 ||
				map[(row + 5) * nrow + col] == 6 ||
				map[(row + 5) * nrow + col] == 0) &&
				(map[(row + 6) * nrow + col] == 9 ||
				map[(row + 6) * nrow + col] == 7 ||
				map[(row + 6) * nrow + col] == 1) &&
				(row - 1 < 0 ||
				map[(row - 1) * nrow + col] == 8 ||
				map[(row - 1) * nrow + col] == 6 ||
				map[(row - 1) * nrow + col] == 0) &&
				((row + 7 >= nrow) ||
				map[(row + 7) * nrow + col] == 8 ||
				map[(row + 7) * nrow + col] == 6 ||
				map[(row + 7) * nrow + col] == 0))
			{
				flag = 1;
			}
			else
			{
				flag = 0;
			}

			return flag;
		}
	}
}
