/*
 * Encodes a message as Code 128 bars. It either takes a starting subset (0, 1 or 2) or, with 3,
 * chooses one automatically, and may rewrite a working copy of the text in m_inputString with
 * marker characters for shifts and subset switches. DrawBarcode, GetBarcodeLength and
 * GetCheckDigit all walk that copy the same way: a start pattern, one pattern per symbol value
 * (two digits per value in subset 2), the mod-103 check value, then the stop pattern. They read
 * and change the shared fields m_inputString and m_nCurrentSubset, so GetCheckDigit must run
 * before the start pattern is chosen. Verify filters or rejects input for the active mode, and
 * RetrieveBarString builds the human-readable text.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Subsets 0, 1 and 2 select start values 103, 104 and 105; only subsets 0 and 1 have rows in
	/// the lookup table, while subset 2 is read as digit pairs.
	/// </summary>
	public class CCode128 : CBarcode
	{
		/// <summary>
		/// Subset indices. ModeA and ModeB also index the rows of g_nASCIItoCode128SubsetAB; ModeC
		/// has no row and is encoded from the digits themselves.
		/// </summary>
		private const int ModeA = 0;
		private const int ModeB = 1;
		private const int ModeC = 2;

		/// <summary>
		/// Active subset during a walk: 0..2, or 3 after Init asks for automatic choice until
		/// detection replaces it. DrawBarcode and GetBarcodeLength overwrite it whenever they meet
		/// a switch value.
		/// </summary>
		private int m_nCurrentSubset;
		/// <summary>
		/// When 1, DrawBarcode and GetBarcodeLength run DetectSubsetAndOptimize on a fresh copy of
		/// the input before walking it.
		/// </summary>
		private int m_optimize;
		/// <summary>
		/// When 1, GetCheckDigit runs DetectSubsetAndOptimize on every call; the two-argument Init
		/// sets it for automatic mode.
		/// </summary>
		private int m_externalAuto;
		/// <summary>
		/// 1 when the caller fixed the subset; while it is 0, GetCheckDigit re-detects during
		/// RetrieveBarString.
		/// </summary>
		private int m_fix;
		/// <summary>
		/// Raised only around the RetrieveCheckDigit call inside RetrieveBarString.
		/// </summary>
		private int m_retrieveBarStringNeedOptimize;
		/// <summary>
		/// 1 when the caller asked for subset 3; Verify then applies the automatic-mode character
		/// rules instead of the rules of m_nCurrentSubset.
		/// </summary>
		private int originallyAuto;
		/// <summary>
		/// Rows 0 and 1 map a character code 0..206 to its symbol value in that subset, or -1 if
		/// the subset cannot encode it. Codes 195..206 map to values 95..106 in both rows, so
		/// inserted marker characters become control values.
		/// </summary>
		private static int[][] g_nASCIItoCode128SubsetAB;

		//
        // Constructors
        //
        public
        CCode128()
        {
            // Tracks whether all assignments finished; if one throws, the finally block releases
            // base resources before the exception leaves the constructor.
            bool constructed = false;
            try
            {
                // Starts in subset 0 with no automatic detection, and the Init overloads change
                // these flags. m_defaultString is what Verify returns for empty or fully filtered
                // input.
                m_nCurrentSubset = 0;
                this.m_defaultString = "00000000";
                m_BarcodeType = 2;
                this.m_optimize = 0;
                m_retrieveBarStringNeedOptimize = 0;
                m_externalAuto = 0;
                originallyAuto = 0;
                constructed = true;
            }

            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

		//
		// Methods
		//
		
		private void
		Code128()
		{
		}
		
		/// <summary>
		/// Draws the start, data, check and stop patterns left to right through DrawBarPattern,
		/// which advances m_StartX after each module.
		/// </summary>
		public override void
		DrawBarcode()
		{
			// Works on a fresh copy of m_originalString, so markers inserted by an earlier
			// detection or substitution do not pile up across calls.
			m_inputString = m_originalString;
			if (this.m_optimize == 1)
			{
				this.DetectSubsetAndOptimize ();
			}
			
			// Computed before the start pattern because, in the automatic mode set by the
			// two-argument Init, GetCheckDigit is what runs detection and replaces subset 3 with
			// 0, 1 or 2. The header choice below depends on that result.
			int nCheckDigit	= this.GetCheckDigit ();
			int nTemp		= this.m_nCurrentSubset;
			
			// These headers equal RetrievePattern(103), (104) and (105), the start values for
			// subsets 0, 1 and 2.
			if (nTemp == 0)
			{
				string strHeader = "bbsbssssbss";
				this.DrawBarPattern (strHeader);
			}
			else if (nTemp == 1)
			{
				string strHeader = "bbsbssbssss";
				this.DrawBarPattern (strHeader);
			}
			else if (nTemp == 2)
			{
				string strHeader = "bbsbssbbbss";
				this.DrawBarPattern (strHeader);
			}
			
			int index = 0;
			
			// index advances by one for most symbols and by two for a digit pair in subset 2; a
			// shift also consumes the character after it.
			while (index < this.m_inputString.Length)
			{
				int nTemp2 = this.m_inputString[index];
				
				// Marker codes 208..211 are replaced in m_inputString by the character of a
				// control value suited to the current subset, so the lookups below see the
				// substituted character.
				if (nTemp2 == 208 || nTemp2 == 209 || nTemp2 == 210 || nTemp2 == 211)
				{
					this.ComplementAndSubstitute (ref nTemp2, index, this.m_nCurrentSubset);
				}
				
				nTemp = this.m_nCurrentSubset;
				// In subset 2 the character is tested in this order: a switch to subset 0 (value
				// 101 in row 1, character 201), a switch to subset 1 (value 100 in row 0,
				// character 200), then value 102 (character 202). Anything else is read as a
				// two-digit number; for example "42" draws pattern 42 and moves index by 2.
				if (nTemp == 2)
				{
					nTemp = (byte)this.m_inputString[index];
					if (g_nASCIItoCode128SubsetAB[ModeB][nTemp] == 101)
					{
						this.DrawBarPattern (this.RetrievePattern (101));
						++index;
						this.m_nCurrentSubset = ModeA;
					}
					else
					{
						nTemp = (byte)this.m_inputString[index];
						if (g_nASCIItoCode128SubsetAB[ModeA][nTemp] == 100)
						{
							this.DrawBarPattern (this.RetrievePattern (100));
							++index;
							this.m_nCurrentSubset = ModeB;
						}
						else
						{
							nTemp = (byte)this.m_inputString[index];
							if (g_nASCIItoCode128SubsetAB[ModeA][nTemp] == 102)
							{
								this.DrawBarPattern (this.RetrievePattern (102));
								++index;
							}
							else
							{
								// This needs two digits left from index. CheckForSubsetC and
								// AutoOptimization only put even-length digit runs into subset 2.
								nTemp = System.Convert.ToInt32(this.m_inputString.Substring (index, 2));
								this.DrawBarPattern (this.RetrievePattern (nTemp));
								index += 2;
							}
						}
					}
				}
				else
				{		
					// In subsets 0 and 1 the character is looked up in its row. The value found
					// chooses the pattern and is then tested for switch and shift values.
					nTemp = g_nASCIItoCode128SubsetAB[this.m_nCurrentSubset][nTemp2];
					this.DrawBarPattern (this.RetrievePattern (nTemp));
					
					++index;
					nTemp2 = this.m_nCurrentSubset;
					// From subset 0, value 100 moves to subset 1 and 99 to subset 2. From subset
					// 1, value 101 moves to subset 0 and 99 to subset 2. continue skips the shift
					// test.
					if (nTemp2 == ModeA)
					{
						if (nTemp == 100)
						{
							this.m_nCurrentSubset = ModeB;
							continue;
						}
						if (nTemp == 99)
						{
							this.m_nCurrentSubset = ModeC;
							continue;
						}
					}
					else if (nTemp2 == ModeB)
					{
						if (nTemp == 101)
						{
							this.m_nCurrentSubset = ModeA;
							continue;
						}
						else if (nTemp == 99)
						{
							this.m_nCurrentSubset = ModeC;
							continue;
						}
					}
					// Value 98 shifts the next character only. That character is looked up in the
					// other row (row 1 from subset 0, row 0 from subset 1), drawn and consumed
					// without changing m_nCurrentSubset. UpdateInput inserts this value as
					// character 198.
					if (nTemp == 98)
					{
						int nCheckChar;
						if (this.m_nCurrentSubset == 0)
						{
							nTemp2 = (byte)this.m_inputString[index];
							nCheckChar = g_nASCIItoCode128SubsetAB[1][nTemp2];
						}
						else
						{
							nTemp2 = (byte)this.m_inputString[index];
							nCheckChar = g_nASCIItoCode128SubsetAB[0][nTemp2];
						}
						this.DrawBarPattern (this.RetrievePattern (nCheckChar));
						++index;
					}
				}
			}
			// The check value pattern comes next, then the 13-module stop pattern, which equals
			// RetrievePattern(106).
			this.DrawBarPattern (this.RetrievePattern (nCheckDigit));
			string strElem = "bbsssbbbsbsbb";
			this.DrawBarPattern (strElem);
			// m_nCurrentSubset is not reset here and holds the subset reached at the end of the
			// walk; a later call starts from there unless detection sets it again.
			this.m_inputString = m_originalString;
		}
		
		/// <summary>
		/// Sets the message through the one-argument Init, then records the starting subset.
		/// Passing 3 selects automatic mode: m_externalAuto makes GetCheckDigit detect the subset
		/// on each call, and m_fix 0 allows re-detection from RetrieveBarString.
		/// </summary>
		public void
		Init(string csInputMessage, int nStartingSubset)
		{
			Init (csInputMessage);
			if (nStartingSubset == 3)
			{
				this.m_nCurrentSubset = 3;
				this.m_externalAuto = 1;
				this.m_fix = 0;
				this.originallyAuto = 1;
			}
			else
			{
				this.m_nCurrentSubset = nStartingSubset;
				this.m_externalAuto = 0;
				this.m_fix = 1;
				this.originallyAuto = 0;
			}
		}
		
		/// <summary>
		/// Full setup with geometry. Subset 3 turns on m_optimize, so DrawBarcode and
		/// GetBarcodeLength detect and rewrite before each walk; any other value fixes the subset.
		/// m_externalAuto is cleared so GetCheckDigit does not detect a second time.
		/// </summary>
		public void
		Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, int nStartingSubset, GraphicsStructure gs)
		{
			// Set before DetectSubset, which reads m_inputString.
			m_inputString = csInputMessage;
			this.m_externalAuto = 0;
			if (nStartingSubset == 3)
			{
				this.DetectSubset ();
				this.m_nCurrentSubset = 3;
				this.m_optimize = 1;
				this.m_fix = 0;
				this.originallyAuto = 1;
			}
			else
			{
				this.m_nCurrentSubset = nStartingSubset;
				this.m_optimize = 0;
				this.m_fix = 1;
				this.originallyAuto = 0;
			}
			// The ratio passed to the base is fixed at 1; widths in this class come from
			// m_MinimalBarWidth for every pattern character.
			base.Init (drawBarCheckDigit, csInputMessage, dNarrowBar, dFinalHeight, nStartX, nStartY, 1, gs);
		}
		
		/// <summary>
		/// With strict 1 it throws CBarcodeException for empty input (2), input that is too long
		/// (1) or a character the mode cannot carry (4). Otherwise it keeps only acceptable
		/// characters, trims to the length limit and falls back to m_defaultString when nothing is
		/// left.
		/// </summary>
		public override string
		Verify(string input, int strict)
		{
			int size = input.Length;
			int nTemp;
			int n;
			
			if (strict == 1)
			{
				if (size <= 0)
				{
					throw (new CBarcodeException(2));
				}
				// Automatic mode accepts codes 0..127 plus the marker codes 208..211, up to 255
				// characters.
				if (originallyAuto == 1)
				{
					if (size > 255)
					{
						throw (new CBarcodeException(1));
					}
					for (n = 0; n < input.Length; ++n)
					{
						nTemp = input[n];
						if (nTemp > 127 && (byte)input[n] != 208 && (byte)input[n] != 209 && (byte)input[n] != 210 && (byte)input[n] != 211)
						{
							throw (new CBarcodeException(4));		
						}
					}
				}
				else
				{
					// With a fixed subset 0 or 1 each character needs a table entry. Subset 2
					// needs an even count of ASCII digits, up to 256.
					nTemp = this.m_nCurrentSubset;
					if (nTemp == ModeA  ||  nTemp == ModeB)
					{
						if (size > 255)
						{
							throw (new CBarcodeException(1));
						}
						for (n = 0; n < input.Length; ++n)
						{
							if (this.InPattern (input, this.m_nCurrentSubset, (byte)input[n]) == -1)
							{
								throw (new CBarcodeException(4));
							}
						}

					}
					else if (nTemp == ModeC)
					{
						if (size % 2 != 0)
						{
							throw (new CBarcodeException(4));
						}
						if (size > 256)
						{
							throw (new CBarcodeException(1));
						}
						for (n = 0; n < input.Length; ++n)
						{
							if ((byte)input[n] > 57 || (byte)input[n] < 48)
							{
								throw (new CBarcodeException(4));
							}
						}
					}

				}
				return this.m_defaultString;
			}
			else
			{
				if (size <= 0)
				{
					return this.m_defaultString;
				}
				
				// Built one character at a time by inserting at the end, which keeps the input
				// order.
				String acceptStr = "";
				if (originallyAuto == 1)
				{
					for (n = 0; n < input.Length; ++n)
					{
						nTemp = input[n];
						if (nTemp <= 127	||	(byte)input[n] == 208 ||	(byte)input[n] == 209 ||	(byte)input[n] == 210 || (byte)input[n] == 211)
						{
							acceptStr = acceptStr.Insert (acceptStr.Length, input.Substring(n, 1));
						}
					}
				}
				else
				{
					nTemp = this.m_nCurrentSubset;
					if (nTemp == ModeA  ||  nTemp == ModeB)
					{
						for (n = 0; n < input.Length; ++n)
						{
							if (this.InPattern (input, this.m_nCurrentSubset, (byte)input[n]) != -1)
							{
								acceptStr = acceptStr.Insert (acceptStr.Length, input.Substring(n, 1));
							}
						}
					}
					else if (nTemp == ModeC)
					{
						for (n = 0; n < input.Length; ++n)
						{
							if ((byte)input[n] <= 57  &&  (byte)input[n] >= 48)
							{
								acceptStr = acceptStr.Insert (acceptStr.Length, input.Substring (n, 1));
							}
						}
						// An odd digit count gets a leading zero so the digits pair up; for
						// example "12a3" keeps "123" and becomes "0123".
						if (acceptStr.Length % 2 != 0)
						{
							acceptStr = acceptStr.Insert (0, "0");
						}
						// 256 is even, so trimming after padding keeps the pairs whole.
						if (acceptStr.Length > 256)
						{
							acceptStr = acceptStr.Remove (256, acceptStr.Length - 256);
						}
						// Input with no digits falls back to m_defaultString.
						if (acceptStr.Length == 0)
						{
							acceptStr = this.m_defaultString;
						}
						return acceptStr;
					}
				}
				// Automatic-mode and subset 0/1 results share the 255-character limit.
				if (acceptStr.Length > 255)
				{
					acceptStr = acceptStr.Remove (255, acceptStr.Length - 255);
				}
				if (acceptStr.Length == 0)
				{
					acceptStr = this.m_defaultString;
				}
				return acceptStr;
			}			
		}
		
		/// <summary>
		/// Returns 1 if code charPos can be encoded in subset, else -1. For subset 2 only '0'..'9'
		/// pass, because the sbyte cast turns codes above 127 negative. For subsets 0 and 1 the
		/// uint cast makes negative codes fail the 206 bound before the table is indexed. Any other
		/// subset, including 3, gives -1.
		/// </summary>
		public int
		InPattern(string input, int subset, int charPos)
		{
			if (subset == ModeC)
			{	
				if ((sbyte)charPos <= 57 && (sbyte)charPos >= 48)
				{
					return 1;
				}
				return -1;
			}

			if (subset == ModeA || subset == ModeB)
			{
				if ((uint)charPos <= 206 && g_nASCIItoCode128SubsetAB[subset][charPos] != -1)
				{
					return 1;
				}
				return -1;
			}
			return -1;
		}
		
		/// <summary>
		/// Returns the symbol width in pixels by repeating the DrawBarcode walk, adding
		/// m_MinimalBarWidth per pattern character instead of drawing. Example, width 2 and "AB" in
		/// subset 1: start 11, two data symbols 22, check 11 and stop 13 make 57 modules, or 114
		/// pixels. It changes m_nCurrentSubset the same way DrawBarcode does.
		/// </summary>
		public override int
		GetBarcodeLength()
		{
			m_inputString	= m_originalString;
			int nTotalBarCodePixelLength = 0;
			if (this.m_optimize == 1)
			{
				this.DetectSubsetAndOptimize ();
			}
			int checkDigit = this.GetCheckDigit();
			int nTemp = this.m_nCurrentSubset;
			int nTemp2 = 0;
			// This inline loop gives the same result as GetBarPatternLength: 11 characters times
			// m_MinimalBarWidth.
			if (nTemp == 0)
			{
				string strHeader = "bbsbssssbss";
				int nWidth = 0;
				int nCount = 0;
				while (nCount < strHeader.Length)
				{
					nWidth = this.m_MinimalBarWidth + nWidth;
					++nCount;
				}
				nTotalBarCodePixelLength = nWidth;
			}
			else if (nTemp == 1)
			{
				string csPattern = "bbsbssbssss";
				nTotalBarCodePixelLength = this.GetBarPatternLength (csPattern);
			}
			else if (nTemp == 2)
			{
				string barPattern = "bbsbssbbbss";
				nTotalBarCodePixelLength = this.GetBarPatternLength (barPattern);
			}
			nTemp2 = 0;
			while (nTemp2 < this.m_inputString.Length)
			{
				int nChar = this.m_inputString[nTemp2];
				if (nChar == 208 || nChar == 209 || nChar == 210 || nChar == 211)
				{
					this.ComplementAndSubstitute (ref nChar, nTemp2, this.m_nCurrentSubset);
				}
				nTemp = this.m_nCurrentSubset;
				// Makes the same subset 2 decisions as DrawBarcode: a switch to 0 or 1, value 102,
				// or a digit pair counted as one 11-module symbol.
				if (nTemp == ModeC)
				{
					nTemp = (byte)this.m_inputString[nTemp2];
					if (g_nASCIItoCode128SubsetAB[ModeB][nTemp] == 101)
					{
						string shiftPattern = this.RetrievePattern (101);
						int nWidth = 0;
						int nCount = 0;
						while (nCount < shiftPattern.Length)
						{
							nWidth = this.m_MinimalBarWidth + nWidth;
							++nCount;
						}
						nTotalBarCodePixelLength = nWidth + nTotalBarCodePixelLength;
						this.m_nCurrentSubset = ModeA;
						++nTemp2;
					}
					else
					{
						nTemp = (byte)this.m_inputString[nTemp2];
						if (g_nASCIItoCode128SubsetAB[ModeA][nTemp] == 100)
						{
							string switchPattern = this.RetrievePattern (100);
							int nWidth = 0;
							int nCount = 0;
							while (nCount < switchPattern.Length)
							{
								nWidth = this.m_MinimalBarWidth + nWidth;
								++nCount;
							}
							nTotalBarCodePixelLength = nWidth + nTotalBarCodePixelLength;
							this.m_nCurrentSubset = ModeB;
							++nTemp2;
						}
						else
						{
							nTemp = (byte)this.m_inputString[nTemp2];
							if (g_nASCIItoCode128SubsetAB[ModeA][nTemp] == 102)
							{
								nTotalBarCodePixelLength = this.GetBarPatternLength (this.RetrievePattern (102)) + nTotalBarCodePixelLength;
								++nTemp2;
							}
							else
							{
								nTemp = System.Convert.ToInt32(this.m_inputString.Substring(nTemp2, 2));
								nTotalBarCodePixelLength = this.GetBarPatternLength (this.RetrievePattern (nTemp)) + nTotalBarCodePixelLength;
								nTemp2 = nTemp2 + 2;
							}
						}
					}
				}
				else
				{
					// nChar may already have been changed by ComplementAndSubstitute to a control
					// character code.
					int nCode = g_nASCIItoCode128SubsetAB[nTemp][nChar];
					string pattern = this.RetrievePattern (nCode);
					int nWidth = 0;
					int nCount = 0;
					while (nCount < pattern.Length)
					{
						nWidth = this.m_MinimalBarWidth + nWidth;
						++nCount;
					}
					nTotalBarCodePixelLength = nWidth + nTotalBarCodePixelLength;
					++nTemp2;
					nTemp = this.m_nCurrentSubset;
					if (nTemp == ModeA)
					{
						if (nCode == 100)
						{
							this.m_nCurrentSubset = ModeB;
							continue;
						}
						if (nCode == 99)
						{
							this.m_nCurrentSubset = ModeC;
							continue;
						}
					}
					else if (nTemp == ModeB)
					{
						if (nCode == 101)
						{
							this.m_nCurrentSubset = ModeA;
							continue;
						}
						else if (nCode == 99)
						{
							this.m_nCurrentSubset = ModeC;
							continue;
						}
					}
					// A shift adds the width of the next character's pattern from the other row
					// and consumes that character. nTemp still holds the subset, because the
					// switch cases continued above.
					if (nCode == 98)
					{
						int nCheckChar;
						int nShiftWidth;
						int nShiftCount;
						if (nTemp == 0)
						{
							nChar = (byte)this.m_inputString[nTemp2];
							nCheckChar = g_nASCIItoCode128SubsetAB[1][nChar];
						}
						else
						{
							nChar = (byte)this.m_inputString[nTemp2];
							nCheckChar = g_nASCIItoCode128SubsetAB[0][nChar];
						}
						string pattern2 = this.RetrievePattern (nCheckChar);	
						nShiftWidth = 0;
						nShiftCount = 0;
						while (nShiftCount < pattern2.Length)
						{
							nShiftWidth = this.m_MinimalBarWidth + nShiftWidth;
							++nShiftCount;
						}
						nTotalBarCodePixelLength = nShiftWidth + nTotalBarCodePixelLength;
						++nTemp2;
					}
				}
			}
			// Check and stop widths are added last, matching the drawing order.
			string checkPattern = this.RetrievePattern (checkDigit);
			int nCheckWidth = 0;
			int nCheckCount = 0;
			while (nCheckCount < checkPattern.Length)
			{
				nCheckWidth = this.m_MinimalBarWidth + nCheckWidth;
				++nCheckCount;
			}
			nTotalBarCodePixelLength = nCheckWidth + nTotalBarCodePixelLength;
			string barPattern2 = "bbsssbbbsbsbb";
			nTotalBarCodePixelLength = this.GetBarPatternLength (barPattern2) + nTotalBarCodePixelLength;
			this.m_inputString = m_originalString;
			return nTotalBarCodePixelLength;
		}

		/// <summary>
		/// Computes the mod-103 check value: the start value (103, 104 or 105 by subset) plus each
		/// symbol value times its 1-based position. Example in subset 1 for "AB": 104 + 33*1 + 34*2
		/// = 205, and 205 mod 103 = 102. In subset 2, "1234" gives 105 + 12*1 + 34*2 = 185,
		/// remainder 82.
		/// </summary>
		protected internal override int
		GetCheckDigit()
		{
			
			// Detection rewrites m_inputString and sets m_nCurrentSubset, so it runs before the
			// subset is read below. It happens in external automatic mode, or during
			// RetrieveBarString when the subset was not fixed.
			if (this.m_externalAuto == 1 || (this.m_retrieveBarStringNeedOptimize == 1 && this.m_fix == 0))
			{
				this.DetectSubsetAndOptimize ();
			}
			
			int checkDigit = 0;
			// nTemp follows subset switches locally, so this walk leaves m_nCurrentSubset at the
			// starting subset, unlike DrawBarcode and GetBarcodeLength.
			int nTemp = 0;
			
			if (this.m_nCurrentSubset == ModeA)
			{
				checkDigit = 103;
				nTemp = ModeA;
			}
			else if (this.m_nCurrentSubset == ModeB)
			{
				checkDigit = 104;
				nTemp = ModeB;
			}
			else if (this.m_nCurrentSubset == ModeC)
			{
				checkDigit = 105;
				nTemp = ModeC;
			}
			
			int index = 0;
			int weight = 1;
			
			while (index < this.m_inputString.Length)
			{
				int nTemp2 = this.m_inputString[index];
				
				// Substitution writes into m_inputString, and the subset 2 branch rereads the
				// character from there.
				if (nTemp2 == 208 || nTemp2 == 209 || nTemp2 == 210 || nTemp2 == 211)
				{
					this.ComplementAndSubstitute (ref nTemp2, index, nTemp);
				}
				// In subset 2 the three control tests from DrawBarcode come first; a digit pair
				// then adds its numeric value, so "07" adds 7 times the weight.
				if (nTemp == 2)
				{
					nTemp2 = (byte)this.m_inputString[index];
					if (g_nASCIItoCode128SubsetAB[ModeB][nTemp2] == 101)
					{
						checkDigit += 101 * weight;
						++index;
						++weight;
						nTemp = ModeA;
					}
					else
					{
						nTemp2 = (byte)this.m_inputString[index];
						if (g_nASCIItoCode128SubsetAB[ModeA][nTemp2] == 100)
						{
							checkDigit += 100 * weight;
							++index;
							++weight;
							nTemp = ModeB;
						}
						else
						{
							nTemp2 = (byte)this.m_inputString[index];
							if (g_nASCIItoCode128SubsetAB[ModeA][nTemp2] == 102)
							{
								checkDigit += 102 * weight;
								++index;
								++weight;
							}
							else
							{
								checkDigit += System.Convert.ToInt32(this.m_inputString.Substring(index, 2)) * weight;
								index += 2;
								++weight;
							}
						}
					}
				}
				else
				{		
					int nCode = g_nASCIItoCode128SubsetAB[nTemp][nTemp2];
					checkDigit += nCode * weight;
					++index;
					++weight;
					
					if (nTemp == ModeA)
					{
						if (nCode == 100)
						{
							nTemp = ModeB;
							continue;
						}
						if (nCode == 99)
						{
							nTemp = ModeC;
							continue;
						}
					}
					else if (nTemp == ModeB)
					{
						if (nCode == 101)
						{
							nTemp = ModeA;
							continue;
						}
						else if (nCode == 99)
						{
							nTemp = ModeC;
							continue;
						}
					}
					// Shift: the next character's value from the other row is weighted at the next
					// position, and that character is consumed.
					if (nCode == 98)
					{
						int pos;
						if (nTemp == 0)
						{
							nTemp2 = (byte)this.m_inputString[index];
							pos = g_nASCIItoCode128SubsetAB[1][nTemp2];
						}
						else
						{
							nTemp2 = (byte)this.m_inputString[index];
							pos = g_nASCIItoCode128SubsetAB[0][nTemp2];
						}
						checkDigit = pos * weight + checkDigit;
						++index;
						++weight;
					}
				}
			}
			// Integer division makes this checkDigit % 103.
			return checkDigit - checkDigit / 103 * 103;
		}
		
		/// <summary>
		/// Builds the text shown with the barcode. Each character that CSpecialCharacter(1) names
		/// is replaced by its name wrapped as "[[name]]". The indicators then decide whether
		/// start/stop text and check digit text surround it, and FilterString processes the result.
		/// </summary>
		public override string
		RetrieveBarString(int startStopind, int checkDigitind)
		{
			CSpecialCharacter specialChars = null;
			string originalString = m_originalString;
			m_displayString	= originalString;
			
			// Reset so RetrieveCheckDigit below sees the unmodified input.
			m_inputString = originalString;
            
            try
            {
                specialChars = new CSpecialCharacter(1);
                int index = 0;
                // Each replacement removes the character, inserts two "[" at index, skips them,
                // inserts the name and skips it, then inserts two "]", which the two increments
                // move past. With the name "ab" at index 3, "[[ab]]" fills positions 3..8 and
                // scanning resumes at 9.
                while (index < m_displayString.Length)
                {
                    string temp = specialChars.GetCharacters((byte)m_displayString[index]);
                    if (!temp.Equals(""))
                    {
                        this.m_displayString = m_displayString.Remove(index, 1);
                        this.m_displayString = m_displayString.Insert(index, "[");
                        this.m_displayString = m_displayString.Insert(index, "[");
                        index = index + 2;
                        this.m_displayString = m_displayString.Insert(index, temp);
                        index = temp.Length + index;
                        this.m_displayString = m_displayString.Insert(index, "]");
                        this.m_displayString = m_displayString.Insert(index, "]");
                        ++index;
                    }
                    ++index;
                }
                string startDisplayStr = RetrieveStartStop(0);
                // Set only for this call so that, when the subset was not fixed, GetCheckDigit
                // re-detects if it is reached from RetrieveCheckDigit; it is cleared before the
                // stop text.
                this.m_retrieveBarStringNeedOptimize = 1;
                string checkDigitStr = this.RetrieveCheckDigit();
                this.m_retrieveBarStringNeedOptimize = 0;
                string stopDisplayStr = RetrieveStartStop(1);
                this.m_inputString = m_originalString;
                // 1 includes and 0 omits the start/stop or check text; any other indicator value
                // falls through to the full form.
                if (startStopind == 1)
                {
                    if (checkDigitind == 1)
                    {
                        return this.FilterString(startDisplayStr + m_displayString + checkDigitStr + stopDisplayStr);
                    }
                    else if (checkDigitind == 0)
                    {
                        return this.FilterString(startDisplayStr + m_displayString + stopDisplayStr);
                    }
                }
                else if (startStopind == 0)
                {
                    if (checkDigitind == 1)
                    {
                        return this.FilterString(m_displayString + checkDigitStr);
                    }
                    else if (checkDigitind == 0)
                    {
                        return this.FilterString(m_displayString);
                    }
                }
                return this.FilterString(startDisplayStr + m_displayString + checkDigitStr + stopDisplayStr);
            }            
            finally
            {
                // Disposed on every exit path, including the early returns.
                if (specialChars != null)
                    ((IDisposable)specialChars).Dispose();
            }
        }
		
		/// <summary>
		/// Replaces marker code 208..211 at nCharacterPosition with the character of a control
		/// value for the subset, and returns that code through nTemp2. 208 becomes 202 (value 102)
		/// in subsets 0, 1 and 2. In subsets 0 and 1, 209 becomes 197 (value 97) and 210 becomes
		/// 196 (value 96). 211 becomes 201 (value 101) in subset 0 and 200 (value 100) in subset 1.
		/// Other combinations leave both unchanged.
		/// </summary>
		private void
		ComplementAndSubstitute(ref int nTemp2, int nCharacterPosition, int nCurrentSubset)
		{
			int nTemp = nTemp2;
			if (nTemp == 208)
			{
				if (nCurrentSubset == 0)
				{
					nTemp2 = 202;

					// Rebuilds the string as prefix + replacement + suffix; difLen - 1 is the
					// length after the replaced character, so the total length stays the same.
					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'Ê' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				else if (nCurrentSubset == 1)
				{
					nTemp2 = 202;

					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'Ê' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				else if (nCurrentSubset == 2)
				{
					nTemp2 = 202;

					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'Ê' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				return;
			}
			else if (nTemp == 209)
			{
				if (nCurrentSubset == 0)
				{
					nTemp2 = 197;

					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'Å' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				else if (nCurrentSubset == 1)
				{
					nTemp2 = 197;

					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'Å' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				return;
			}
			else if (nTemp == 210)
			{
				if (nCurrentSubset == 0)
				{
					nTemp2 = 196;

					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'Ä' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				else if (nCurrentSubset == 1)
				{
					nTemp2 = 196;

					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'Ä' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				return;
			}
			else if (nTemp == 211)
			{
				if (nCurrentSubset == 0)
				{
					nTemp2 = 201;

					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'É' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				else if (nCurrentSubset == 1)
				{
					nTemp2 = 200;

					string temp = this.m_inputString.Substring(0, nCharacterPosition);
					int difLen = this.m_inputString.Length - temp.Length;
					this.m_inputString = this.m_inputString.Substring(0, nCharacterPosition) + 'È' + this.m_inputString.Substring(nCharacterPosition + 1, difLen - 1);
				}
				return;
			}
			else
			{
				return;
			}
		}
		
		/// <summary>
		/// Width in pixels is one m_MinimalBarWidth per pattern character, so an 11-character
		/// pattern at width 3 gives 33.
		/// </summary>
		private int
		GetBarPatternLength(string csPattern)
		{
			int nTotalBarCodePixelLength = 0;
			int index = 0;
			while (index < csPattern.Length)
			{
				nTotalBarCodePixelLength = m_MinimalBarWidth + nTotalBarCodePixelLength;
				++index;
			}
			
			return nTotalBarCodePixelLength;
		}
		
		/// <summary>
		/// Draws one rectangle per pattern character, foreground for 'b' and background otherwise,
		/// m_MinimalBarWidth wide. m_StartX moves right by that width each time, so consecutive
		/// calls abut.
		/// </summary>
		private void
		DrawBarPattern(string csPattern)
		{
			int index = 0;
			while (index < csPattern.Length)
			{
				GraphicsStructure gs;
				Brush brush;
				if ((sbyte)csPattern[index] == 98)
				{
					gs = this.m_gs;
					brush = gs.foregroundBrush;
				}
				else
				{
					gs = this.m_gs;
					brush = gs.backgroundBrush;
				}
				
				int	StdBarHeight = this.m_BarHeight;
				int	StdBarHeightForExtend	= this.m_BarHeight;
				int	StdBarHeightExtendDiff	= 0;
				int	nExtend = this.m_extend;
				
				// With m_extend set, bars grow by m_extendCharHeightPercent percent of
				// m_extendFullHeight. Example: height 50 plus 20 percent of 100 gives 70, a
				// difference of 20.
				if (nExtend != 0)
				{
					StdBarHeightForExtend	= this.m_extendCharHeightPercent * this.m_extendFullHeight / 100 + StdBarHeight;
					StdBarHeightExtendDiff	= StdBarHeightForExtend -StdBarHeight;
				}
				if (gs != null)
				{
					// With verticalPlacement 0 the rectangle starts the difference higher, so the
					// extension grows upward and the bottom stays at m_StartY + m_BarHeight.
					// Otherwise it grows downward from m_StartY.
					if (nExtend != 0 && gs.verticalPlacement == 0)
					{
						if (brush != null)
						{
							gs.gx.FillRectangle(brush, (float) this.m_StartX, (float) (this.m_StartY - StdBarHeightExtendDiff), (float) this.m_MinimalBarWidth, (float) StdBarHeightForExtend);
						}
					}
					else if (brush != null)
					{
						gs.gx.FillRectangle(brush, (float) this.m_StartX, (float) this.m_StartY, (float) this.m_MinimalBarWidth, (float) StdBarHeightForExtend);
					}
				}
				this.m_StartX = this.m_MinimalBarWidth + this.m_StartX;
				++index;
			}
		}
		
		/// <summary>
		/// Maps symbol value 0..105 to an 11-character bar/space pattern and 106 to the
		/// 13-character stop pattern. Values 103, 104 and 105 equal the start patterns drawn by
		/// DrawBarcode, and other values return null.
		/// </summary>
		private string
		RetrievePattern(int c)
		{
			string pattern = null;
			
			switch (c)
			{
				case 0:
					pattern = "bbsbbssbbss";
					break;
				case 1:
					pattern = "bbssbbsbbss";
					break;
				case 2:
					pattern = "bbssbbssbbs";
					break;
				case 3:
					pattern = "bssbssbbsss";
					break;
				case 4:
					pattern = "bssbsssbbss";
					break;
				case 5:
					pattern = "bsssbssbbss";
					break;
				case 6:
					pattern = "bssbbssbsss";
					break;
				case 7:
					pattern = "bssbbsssbss";
					break;
				case 8:
					pattern = "bsssbbssbss";
					break;
				case 9:
					pattern = "bbssbssbsss";
					break;
				case 10:
					pattern = "bbssbsssbss";
					break;
				case 11:
					pattern = "bbsssbssbss";
					break;
				case 12:
					pattern = "bsbbssbbbss";
					break;
				case 13:
					pattern = "bssbbsbbbss";
					break;
				case 14:
					pattern = "bssbbssbbbs";
					break;
				case 15:
					pattern = "bsbbbssbbss";
					break;
				case 16:
					pattern = "bssbbbsbbss";
					break;
				case 17:
					pattern = "bssbbbssbbs";
					break;
				case 18:
					pattern = "bbssbbbssbs";
					break;
				case 19:
					pattern = "bbssbsbbbss";
					break;
				case 20:
					pattern = "bbssbssbbbs";
					break;
				case 21:
					pattern = "bbsbbbssbss";
					break;
				case 22:
					pattern = "bbssbbbsbss";
					break;
				case 23:
					pattern = "bbbsbbsbbbs";
					break;
				case 24:
					pattern = "bbbsbssbbss";
					break;
				case 25:
					pattern = "bbbssbsbbss";
					break;
				case 26:
					pattern = "bbbssbssbbs";
					break;
				case 27:
					pattern = "bbbsbbssbss";
					break;
				case 28:
					pattern = "bbbssbbsbss";
					break;
				case 29:
					pattern = "bbbssbbssbs";
					break;
				case 30:
					pattern = "bbsbbsbbsss";
					break;
				case 31:
					pattern = "bbsbbsssbbs";
					break;
				case 32:
					pattern = "bbsssbbsbbs";
					break;
				case 33:
					pattern = "bsbsssbbsss";
					break;
				case 34:
					pattern = "bsssbsbbsss";
					break;
				case 35:
					pattern = "bsssbsssbbs";
					break;
				case 36:
					pattern = "bsbbsssbsss";
					break;
				case 37:
					pattern = "bsssbbsbsss";
					break;
				case 38:
					pattern = "bsssbbsssbs";
					break;
				case 39:
					pattern = "bbsbsssbsss";
					break;
				case 40:
					pattern = "bbsssbsbsss";
					break;
				case 41:
					pattern = "bbsssbsssbs";
					break;
				case 42:
					pattern = "bsbbsbbbsss";
					break;
				case 43:
					pattern = "bsbbsssbbbs";
					break;
				case 44:
					pattern = "bsssbbsbbbs";
					break;
				case 45:
					pattern = "bsbbbsbbsss";
					break;
				case 46:
					pattern = "bsbbbsssbbs";
					break;
				case 47:
					pattern = "bsssbbbsbbs";
					break;
				case 48:
					pattern = "bbbsbbbsbbs";
					break;
				case 49:
					pattern = "bbsbsssbbbs";
					break;
				case 50:
					pattern = "bbsssbsbbbs";
					break;
				case 51:
					pattern = "bbsbbbsbsss";
					break;
				case 52:
					pattern = "bbsbbbsssbs";
					break;
				case 53:
					pattern = "bbsbbbsbbbs";
					break;
				case 54:
					pattern = "bbbsbsbbsss";
					break;
				case 55:
					pattern = "bbbsbsssbbs";
					break;
				case 56:
					pattern = "bbbsssbsbbs";
					break;
				case 57:
					pattern = "bbbsbbsbsss";
					break;
				case 58:
					pattern = "bbbsbbsssbs";
					break;
				case 59:
					pattern = "bbbsssbbsbs";
					break;
				case 60:
					pattern = "bbbsbbbbsbs";
					break;
				case 61:
					pattern = "bbssbssssbs";
					break;
				case 62:
					pattern = "bbbbsssbsbs";
					break;
				case 63:
					pattern = "bsbssbbssss";
					break;
				case 64:
					pattern = "bsbssssbbss";
					break;
				case 65:
					pattern = "bssbsbbssss";
					break;
				case 66:
					pattern = "bssbssssbbs";
					break;
				case 67:
					pattern = "bssssbsbbss";
					break;
				case 68:
					pattern = "bssssbssbbs";
					break;
				case 69:
					pattern = "bsbbssbssss";
					break;
				case 70:
					pattern = "bsbbssssbss";
					break;
				case 71:
					pattern = "bssbbsbssss";
					break;
				case 72:
					pattern = "bssbbssssbs";
					break;
				case 73:
					pattern = "bssssbbsbss";
					break;
				case 74:
					pattern = "bssssbbssbs";
					break;
				case 75:
					pattern = "bbssssbssbs";
					break;
				case 76:
					pattern = "bbssbsbssss";
					break;
				case 77:
					pattern = "bbbbsbbbsbs";
					break;
				case 78:
					pattern = "bbssssbsbss";
					break;
				case 79:
					pattern = "bsssbbbbsbs";
					break;
				case 80:
					pattern = "bsbssbbbbss";
					break;
				case 81:
					pattern = "bssbsbbbbss";
					break;
				case 82:
					pattern = "bssbssbbbbs";
					break;
				case 83:
					pattern = "bsbbbbssbss";
					break;
				case 84:
					pattern = "bssbbbbsbss";
					break;
				case 85:
					pattern = "bssbbbbssbs";
					break;
				case 86:
					pattern = "bbbbsbssbss";
					break;
				case 87:
					pattern = "bbbbssbsbss";
					break;
				case 88:
					pattern = "bbbbssbssbs";
					break;
				case 89:
					pattern = "bbsbbsbbbbs";
					break;
				case 90:
					pattern = "bbsbbbbsbbs";
					break;
				case 91:
					pattern = "bbbbsbbsbbs";
					break;
				case 92:
					pattern = "bsbsbbbbsss";
					break;
				case 93:
					pattern = "bsbsssbbbbs";
					break;
				case 94:
					pattern = "bsssbsbbbbs";
					break;
				case 95:
					pattern = "bsbbbbsbsss";
					break;
				case 96:
					pattern = "bsbbbbsssbs";
					break;
				case 97:
					pattern = "bbbbsbsbsss";
					break;
				case 98:
					pattern = "bbbbsbsssbs";
					break;
				case 99:
					pattern = "bsbbbsbbbbs";
					break;
				case 100:
					pattern = "bsbbbbsbbbs";
					break;
				case 101:
					pattern = "bbbsbsbbbbs";
					break;
				case 102:
					pattern = "bbbbsbsbbbs";
					break;
				case 103:
					pattern = "bbsbssssbss";
					break;
				case 104:
					pattern = "bbsbssbssss";
					break;
				case 105:
					pattern = "bbsbssbbbss";
					break;
				case 106:
					pattern = "bbsssbbbsbsbb";
					break;
				default:
					break;
			}
			
			return pattern;
		}
		
		/// <summary>
		/// Scans for digit runs. A run longer than 2 with even length gets character 199 (value 99,
		/// switch to subset 2) before it. After it goes character 201 (value 101) in subset 0, or
		/// 200 (value 100) otherwise, so the walks return to the starting subset. Example in subset
		/// 1: "a1234b" becomes "aÇ1234Èb". Odd runs and runs of 1 or 2 stay in the current subset.
		/// </summary>
		private void
		AutoOptimization()
		{
			int index;
			for (index = 0; index < m_inputString.Length; ++index)
			{
				int temp2 = index;
				int numberCount	= 0;
				if (index < m_inputString.Length)
				{
					do
					{
						// The sbyte cast makes codes above 127 negative, so only '0'..'9' count as
						// digits.
						if ((sbyte) this.m_inputString[temp2] <= '9'  && (sbyte) this.m_inputString[temp2] >= '0')
						{	
							++numberCount;
							++temp2;
						}
						else
						{
							break;
						}
					}while (temp2 < m_inputString.Length);
					
					
					if (numberCount > 0)
					{
						if (numberCount == 1 || numberCount == 2)
						{
							index = temp2;
						}
						else if (numberCount > 2)
						{
							if (numberCount % 2 == 0)				
							{				
								if (m_nCurrentSubset == 0)
								{
									m_inputString = this.m_inputString.Insert (index, System.Convert.ToString ('Ç'));
									// temp2 + 1 is the end of the run after the first insertion
									// shifted it by one.
									m_inputString = this.m_inputString.Insert (temp2 + 1, System.Convert.ToString ('É'));
								}
								else
								{
									m_inputString = this.m_inputString.Insert (index, System.Convert.ToString ('Ç'));
									m_inputString = this.m_inputString.Insert (temp2 + 1, System.Convert.ToString ('È'));
								}
							}
							// The loop increment then skips the character at temp2, which is
							// either the closing marker or the non-digit that ended the run.
							index = temp2;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Estimates the extra symbols needed to stay in subset. A lone character the row cannot
		/// encode costs 1 (a shift); a run of two or more costs 2 (switch out and back). Marker
		/// codes 208..211 end a run and are never counted. Example for subset 0 with "AbcD": "bc"
		/// forms one run, total 2.
		/// </summary>
		private int
		CountForSubset (int subset)
		{
			int totalLength	= 0;
			int index = 0;
			
			while (index < m_inputString.Length)
			{
				int temp2 = index;
				int numberCount = 0;
				
				// The marker test comes first, so codes 208..211 never index the table.
				while ((byte) this.m_inputString[temp2] != 208 && (byte) this.m_inputString[temp2] != 209 && (byte) this.m_inputString[temp2] != 210 && (byte) this.m_inputString[temp2] != 211)
				{
					int nTemp = (byte) m_inputString[temp2];
					if (g_nASCIItoCode128SubsetAB [subset][nTemp] != -1)
					{
						break;
					}
					++numberCount;
					++temp2;
					if (temp2 >= m_inputString.Length)
					{
						break;
					}
				}
				
				if (numberCount == 0)
				{
					++index;
				}
				else if (numberCount < 2)
				{
					index = temp2;
					++totalLength;
				}
				else
				{
					totalLength	= totalLength + 2;
					index = temp2;
				}
			}
			return totalLength;
		}
		
		/// <summary>
		/// Inserts the markers that CountForSubset priced. A lone unencodable character gets
		/// character 198 (value 98, shift) before it. A longer run is wrapped by a switch pair: 200
		/// then 201 in subset 0, or 201 then 200 in subset 1. Example in subset 0: "AbcD" becomes
		/// "AÈbcÉD".
		/// </summary>
		private void
		UpdateInput (int subset)
		{
			int index = 0;
			
			while (index < m_inputString.Length)
			{
				int temp2 = index;
				int numberCount = 0;
				
				while ((byte) this.m_inputString[temp2] != 208 && (byte) this.m_inputString[temp2] != 209 && (byte) this.m_inputString[temp2] != 210 && (byte) this.m_inputString[temp2] != 211)
				{
					int nTemp = (byte) m_inputString[temp2];
					if (g_nASCIItoCode128SubsetAB [subset][nTemp] != -1)
					{
						break;
					}
					++numberCount;
					++temp2;
					if (temp2 >= m_inputString.Length)
					{
						break;
					}
				}
				
				if (numberCount == 0)
				{
					++index;
				}
				else if (numberCount < 2)
				{
					if (subset == 0)
					{
						m_inputString = this.m_inputString.Insert (index, System.Convert.ToString ('Æ'));
					}
					else
					{
						m_inputString = this.m_inputString.Insert (index, System.Convert.ToString ('Æ'));
					}
					// The inserted shift pushed the character to temp2, so scanning resumes just
					// after it.
					index = temp2 + 1;
				}
				else
				{
					if (subset == 0)
					{
						m_inputString	= this.m_inputString.Insert (index, System.Convert.ToString ('È'));
						m_inputString	= this.m_inputString.Insert (temp2 + 1, System.Convert.ToString ('É'));
					}
					else
					{
						m_inputString	= this.m_inputString.Insert (index, System.Convert.ToString ('É'));
						m_inputString	= this.m_inputString.Insert (temp2 + 1, System.Convert.ToString ('È'));
					}
					// Skips past the run and both inserted switch characters.
					index = temp2 + 2;
				}
			}
		}
		
		/// <summary>
		/// Returns 1 when the text holds only ASCII digits and code 208, with every digit run
		/// between 208s of even length; empty text also returns 1. Example: "12", 208, "3456" gives
		/// 1, while "123" gives 0.
		/// </summary>
		private int
		CheckForSubsetC ()
		{
			int numberCount = 0;
			for (int index = 0; index < m_inputString.Length; ++index)
			{
				if ((sbyte) this.m_inputString[index] <= '9'  && (sbyte) this.m_inputString[index] >= '0')
				{
					++numberCount;
				}
				else if ((byte) this.m_inputString[index] == 208)
				{
					if (numberCount % 2 != 0)
					{
						return 0;
					}
					numberCount = 0;
				}
				else
				{
					return 0;
				}
			}
			return (numberCount % 2 == 0) ? 1 : 0;
		}
		
		/// <summary>
		/// Subset 2 needs no rewriting. Otherwise the row needing fewer extra symbols is chosen,
		/// with ties going to subset 1. UpdateInput then inserts shifts and switches for that row,
		/// and AutoOptimization wraps even digit runs in the already marked text.
		/// </summary>
		private void
		DetectSubsetAndOptimize ()
		{
			if (this.CheckForSubsetC () == 1)
			{
				this.m_nCurrentSubset = ModeC;
				return;
			}
			int countA = this.CountForSubset (ModeA);
			int countB = this.CountForSubset (ModeB);
			// CountForSubset counts what a row cannot encode, so the larger count loses: countB >
			// countA picks subset 0.
			if (countB > countA)
			{
				this.m_nCurrentSubset = ModeA;
			}
			else
			{
				this.m_nCurrentSubset = ModeB;
			}
			this.UpdateInput (this.m_nCurrentSubset);
			this.AutoOptimization ();
		}
		
		/// <summary>
		/// Makes the same choice as DetectSubsetAndOptimize without changing m_inputString.
		/// </summary>
		private void
		DetectSubset ()
		{
			if (this.CheckForSubsetC () == 1)
			{
				this.m_nCurrentSubset = ModeC;
				return;
			}
			int countA = this.CountForSubset (ModeA);
			int countB = this.CountForSubset (ModeB);
			if (countB > countA)
			{
				this.m_nCurrentSubset = ModeA;
			}
			else
			{
				this.m_nCurrentSubset = ModeB;
			}
		}
		
		private void
		DumpMessage ()
		{
		}
		
		/// <summary>
		/// Forwards the same disposing flag to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		/// <summary>
		/// Fills the two 207-entry rows once. Row 0 maps codes 0..31 to 64..95 and 32..95 to 0..63.
		/// Row 1 maps 32..127 to 0..95. Both rows map 195..206 to 95..106 for marker characters,
		/// and every other code is -1. Example: 'A' (65) is 33 in both rows, and control code 1 is
		/// 65 in row 0.
		/// </summary>
		static
		CCode128()
		{
			g_nASCIItoCode128SubsetAB = new int[2][];
			g_nASCIItoCode128SubsetAB [ModeA] = new int[207];
			g_nASCIItoCode128SubsetAB [ModeA][0] = 64;
			g_nASCIItoCode128SubsetAB [ModeA][1] = 65;
			g_nASCIItoCode128SubsetAB [ModeA][2] = 66;
			g_nASCIItoCode128SubsetAB [ModeA][3] = 67;
			g_nASCIItoCode128SubsetAB [ModeA][4] = 68;
			g_nASCIItoCode128SubsetAB [ModeA][5] = 69;
			g_nASCIItoCode128SubsetAB [ModeA][6] = 70;
			g_nASCIItoCode128SubsetAB [ModeA][7] = 71;
			g_nASCIItoCode128SubsetAB [ModeA][8] = 72;
			g_nASCIItoCode128SubsetAB [ModeA][9] = 73;
			g_nASCIItoCode128SubsetAB [ModeA][10] = 74;
			g_nASCIItoCode128SubsetAB [ModeA][11] = 75;
			g_nASCIItoCode128SubsetAB [ModeA][12] = 76;
			g_nASCIItoCode128SubsetAB [ModeA][13] = 77;
			g_nASCIItoCode128SubsetAB [ModeA][14] = 78;
			g_nASCIItoCode128SubsetAB [ModeA][15] = 79;
			g_nASCIItoCode128SubsetAB [ModeA][16] = 80;
			g_nASCIItoCode128SubsetAB [ModeA][17] = 81;
			g_nASCIItoCode128SubsetAB [ModeA][18] = 82;
			g_nASCIItoCode128SubsetAB [ModeA][19] = 83;
			g_nASCIItoCode128SubsetAB [ModeA][20] = 84;
			g_nASCIItoCode128SubsetAB [ModeA][21] = 85;
			g_nASCIItoCode128SubsetAB [ModeA][22] = 86;
			g_nASCIItoCode128SubsetAB [ModeA][23] = 87;
			g_nASCIItoCode128SubsetAB [ModeA][24] = 88;
			g_nASCIItoCode128SubsetAB [ModeA][25] = 89;
			g_nASCIItoCode128SubsetAB [ModeA][26] = 90;
			g_nASCIItoCode128SubsetAB [ModeA][27] = 91;
			g_nASCIItoCode128SubsetAB [ModeA][28] = 92;
			g_nASCIItoCode128SubsetAB [ModeA][29] = 93;
			g_nASCIItoCode128SubsetAB [ModeA][30] = 94;
			g_nASCIItoCode128SubsetAB [ModeA][31] = 95;
			g_nASCIItoCode128SubsetAB [ModeA][32] = 0;
			g_nASCIItoCode128SubsetAB [ModeA][33] = 1;
			g_nASCIItoCode128SubsetAB [ModeA][34] = 2;
			g_nASCIItoCode128SubsetAB [ModeA][35] = 3;
			g_nASCIItoCode128SubsetAB [ModeA][36] = 4;
			g_nASCIItoCode128SubsetAB [ModeA][37] = 5;
			g_nASCIItoCode128SubsetAB [ModeA][38] = 6;
			g_nASCIItoCode128SubsetAB [ModeA][39] = 7;
			g_nASCIItoCode128SubsetAB [ModeA][40] = 8;
			g_nASCIItoCode128SubsetAB [ModeA][41] = 9;
			g_nASCIItoCode128SubsetAB [ModeA][42] = 10;
			g_nASCIItoCode128SubsetAB [ModeA][43] = 11;
			g_nASCIItoCode128SubsetAB [ModeA][44] = 12;
			g_nASCIItoCode128SubsetAB [ModeA][45] = 13;
			g_nASCIItoCode128SubsetAB [ModeA][46] = 14;
			g_nASCIItoCode128SubsetAB [ModeA][47] = 15;
			g_nASCIItoCode128SubsetAB [ModeA][48] = 16;
			g_nASCIItoCode128SubsetAB [ModeA][49] = 17;
			g_nASCIItoCode128SubsetAB [ModeA][50] = 18;
			g_nASCIItoCode128SubsetAB [ModeA][51] = 19;
			g_nASCIItoCode128SubsetAB [ModeA][52] = 20;
			g_nASCIItoCode128SubsetAB [ModeA][53] = 21;
			g_nASCIItoCode128SubsetAB [ModeA][54] = 22;
			g_nASCIItoCode128SubsetAB [ModeA][55] = 23;
			g_nASCIItoCode128SubsetAB [ModeA][56] = 24;
			g_nASCIItoCode128SubsetAB [ModeA][57] = 25;
			g_nASCIItoCode128SubsetAB [ModeA][58] = 26;
			g_nASCIItoCode128SubsetAB [ModeA][59] = 27;
			g_nASCIItoCode128SubsetAB [ModeA][60] = 28;
			g_nASCIItoCode128SubsetAB [ModeA][61] = 29;
			g_nASCIItoCode128SubsetAB [ModeA][62] = 30;
			g_nASCIItoCode128SubsetAB [ModeA][63] = 31;
			g_nASCIItoCode128SubsetAB [ModeA][64] = 32;
			g_nASCIItoCode128SubsetAB [ModeA][65] = 33;
			g_nASCIItoCode128SubsetAB [ModeA][66] = 34;
			g_nASCIItoCode128SubsetAB [ModeA][67] = 35;
			g_nASCIItoCode128SubsetAB [ModeA][68] = 36;
			g_nASCIItoCode128SubsetAB [ModeA][69] = 37;
			g_nASCIItoCode128SubsetAB [ModeA][70] = 38;
			g_nASCIItoCode128SubsetAB [ModeA][71] = 39;
			g_nASCIItoCode128SubsetAB [ModeA][72] = 40;
			g_nASCIItoCode128SubsetAB [ModeA][73] = 41;
			g_nASCIItoCode128SubsetAB [ModeA][74] = 42;
			g_nASCIItoCode128SubsetAB [ModeA][75] = 43;
			g_nASCIItoCode128SubsetAB [ModeA][76] = 44;
			g_nASCIItoCode128SubsetAB [ModeA][77] = 45;
			g_nASCIItoCode128SubsetAB [ModeA][78] = 46;
			g_nASCIItoCode128SubsetAB [ModeA][79] = 47;
			g_nASCIItoCode128SubsetAB [ModeA][80] = 48;
			g_nASCIItoCode128SubsetAB [ModeA][81] = 49;
			g_nASCIItoCode128SubsetAB [ModeA][82] = 50;
			g_nASCIItoCode128SubsetAB [ModeA][83] = 51;
			g_nASCIItoCode128SubsetAB [ModeA][84] = 52;
			g_nASCIItoCode128SubsetAB [ModeA][85] = 53;
			g_nASCIItoCode128SubsetAB [ModeA][86] = 54;
			g_nASCIItoCode128SubsetAB [ModeA][87] = 55;
			g_nASCIItoCode128SubsetAB [ModeA][88] = 56;
			g_nASCIItoCode128SubsetAB [ModeA][89] = 57;
			g_nASCIItoCode128SubsetAB [ModeA][90] = 58;
			g_nASCIItoCode128SubsetAB [ModeA][91] = 59;
			g_nASCIItoCode128SubsetAB [ModeA][92] = 60;
			g_nASCIItoCode128SubsetAB [ModeA][93] = 61;
			g_nASCIItoCode128SubsetAB [ModeA][94] = 62;
			g_nASCIItoCode128SubsetAB [ModeA][95] = 63;
			g_nASCIItoCode128SubsetAB [ModeA][96] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][97] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][98] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][99] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][100] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][101] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][102] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][103] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][104] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][105] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][106] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][107] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][108] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][109] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][110] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][111] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][112] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][113] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][114] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][115] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][116] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][117] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][118] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][119] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][120] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][121] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][122] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][123] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][124] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][125] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][126] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][127] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][128] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][129] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][130] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][131] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][132] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][133] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][134] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][135] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][136] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][137] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][138] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][139] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][140] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][141] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][142] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][143] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][144] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][145] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][146] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][147] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][148] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][149] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][150] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][151] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][152] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][153] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][154] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][155] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][156] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][157] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][158] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][159] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][160] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][161] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][162] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][163] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][164] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][165] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][166] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][167] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][168] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][169] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][170] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][171] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][172] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][173] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][174] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][175] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][176] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][177] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][178] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][179] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][180] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][181] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][182] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][183] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][184] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][185] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][186] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][187] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][188] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][189] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][190] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][191] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][192] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][193] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][194] = -1;
			g_nASCIItoCode128SubsetAB [ModeA][195] = 95;
			g_nASCIItoCode128SubsetAB [ModeA][196] = 96;
			g_nASCIItoCode128SubsetAB [ModeA][197] = 97;
			g_nASCIItoCode128SubsetAB [ModeA][198] = 98;
			g_nASCIItoCode128SubsetAB [ModeA][199] = 99;
			g_nASCIItoCode128SubsetAB [ModeA][200] = 100;
			g_nASCIItoCode128SubsetAB [ModeA][201] = 101;
			g_nASCIItoCode128SubsetAB [ModeA][202] = 102;
			g_nASCIItoCode128SubsetAB [ModeA][203] = 103;
			g_nASCIItoCode128SubsetAB [ModeA][204] = 104;
			g_nASCIItoCode128SubsetAB [ModeA][205] = 105;
			g_nASCIItoCode128SubsetAB [ModeA][206] = 106;
			// Row 1 has no entries for codes below 32, so control characters need a shift or a
			// switch to subset 0.
			g_nASCIItoCode128SubsetAB [ModeB] = new int[207];
			g_nASCIItoCode128SubsetAB [ModeB][0] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][1] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][2] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][3] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][4] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][5] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][6] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][7] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][8] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][9] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][10] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][11] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][12] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][13] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][14] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][15] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][16] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][17] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][18] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][19] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][20] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][21] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][22] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][23] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][24] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][25] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][26] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][27] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][28] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][29] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][30] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][31] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][32] = 0;
			g_nASCIItoCode128SubsetAB [ModeB][33] = 1;
			g_nASCIItoCode128SubsetAB [ModeB][34] = 2;
			g_nASCIItoCode128SubsetAB [ModeB][35] = 3;
			g_nASCIItoCode128SubsetAB [ModeB][36] = 4;
			g_nASCIItoCode128SubsetAB [ModeB][37] = 5;
			g_nASCIItoCode128SubsetAB [ModeB][38] = 6;
			g_nASCIItoCode128SubsetAB [ModeB][39] = 7;
			g_nASCIItoCode128SubsetAB [ModeB][40] = 8;
			g_nASCIItoCode128SubsetAB [ModeB][41] = 9;
			g_nASCIItoCode128SubsetAB [ModeB][42] = 10;
			g_nASCIItoCode128SubsetAB [ModeB][43] = 11;
			g_nASCIItoCode128SubsetAB [ModeB][44] = 12;
			g_nASCIItoCode128SubsetAB [ModeB][45] = 13;
			g_nASCIItoCode128SubsetAB [ModeB][46] = 14;
			g_nASCIItoCode128SubsetAB [ModeB][47] = 15;
			g_nASCIItoCode128SubsetAB [ModeB][48] = 16;
			g_nASCIItoCode128SubsetAB [ModeB][49] = 17;
			g_nASCIItoCode128SubsetAB [ModeB][50] = 18;
			g_nASCIItoCode128SubsetAB [ModeB][51] = 19;
			g_nASCIItoCode128SubsetAB [ModeB][52] = 20;
			g_nASCIItoCode128SubsetAB [ModeB][53] = 21;
			g_nASCIItoCode128SubsetAB [ModeB][54] = 22;
			g_nASCIItoCode128SubsetAB [ModeB][55] = 23;
			g_nASCIItoCode128SubsetAB [ModeB][56] = 24;
			g_nASCIItoCode128SubsetAB [ModeB][57] = 25;
			g_nASCIItoCode128SubsetAB [ModeB][58] = 26;
			g_nASCIItoCode128SubsetAB [ModeB][59] = 27;
			g_nASCIItoCode128SubsetAB [ModeB][60] = 28;
			g_nASCIItoCode128SubsetAB [ModeB][61] = 29;
			g_nASCIItoCode128SubsetAB [ModeB][62] = 30;
			g_nASCIItoCode128SubsetAB [ModeB][63] = 31;
			g_nASCIItoCode128SubsetAB [ModeB][64] = 32;
			g_nASCIItoCode128SubsetAB [ModeB][65] = 33;
			g_nASCIItoCode128SubsetAB [ModeB][66] = 34;
			g_nASCIItoCode128SubsetAB [ModeB][67] = 35;
			g_nASCIItoCode128SubsetAB [ModeB][68] = 36;
			g_nASCIItoCode128SubsetAB [ModeB][69] = 37;
			g_nASCIItoCode128SubsetAB [ModeB][70] = 38;
			g_nASCIItoCode128SubsetAB [ModeB][71] = 39;
			g_nASCIItoCode128SubsetAB [ModeB][72] = 40;
			g_nASCIItoCode128SubsetAB [ModeB][73] = 41;
			g_nASCIItoCode128SubsetAB [ModeB][74] = 42;
			g_nASCIItoCode128SubsetAB [ModeB][75] = 43;
			g_nASCIItoCode128SubsetAB [ModeB][76] = 44;
			g_nASCIItoCode128SubsetAB [ModeB][77] = 45;
			g_nASCIItoCode128SubsetAB [ModeB][78] = 46;
			g_nASCIItoCode128SubsetAB [ModeB][79] = 47;
			g_nASCIItoCode128SubsetAB [ModeB][80] = 48;
			g_nASCIItoCode128SubsetAB [ModeB][81] = 49;
			g_nASCIItoCode128SubsetAB [ModeB][82] = 50;
			g_nASCIItoCode128SubsetAB [ModeB][83] = 51;
			g_nASCIItoCode128SubsetAB [ModeB][84] = 52;
			g_nASCIItoCode128SubsetAB [ModeB][85] = 53;
			g_nASCIItoCode128SubsetAB [ModeB][86] = 54;
			g_nASCIItoCode128SubsetAB [ModeB][87] = 55;
			g_nASCIItoCode128SubsetAB [ModeB][88] = 56;
			g_nASCIItoCode128SubsetAB [ModeB][89] = 57;
			g_nASCIItoCode128SubsetAB [ModeB][90] = 58;
			g_nASCIItoCode128SubsetAB [ModeB][91] = 59;
			g_nASCIItoCode128SubsetAB [ModeB][92] = 60;
			g_nASCIItoCode128SubsetAB [ModeB][93] = 61;
			g_nASCIItoCode128SubsetAB [ModeB][94] = 62;
			g_nASCIItoCode128SubsetAB [ModeB][95] = 63;
			g_nASCIItoCode128SubsetAB [ModeB][96] = 64;
			g_nASCIItoCode128SubsetAB [ModeB][97] = 65;
			g_nASCIItoCode128SubsetAB [ModeB][98] = 66;
			g_nASCIItoCode128SubsetAB [ModeB][99] = 67;
			g_nASCIItoCode128SubsetAB [ModeB][100] = 68;
			g_nASCIItoCode128SubsetAB [ModeB][101] = 69;
			g_nASCIItoCode128SubsetAB [ModeB][102] = 70;
			g_nASCIItoCode128SubsetAB [ModeB][103] = 71;
			g_nASCIItoCode128SubsetAB [ModeB][104] = 72;
			g_nASCIItoCode128SubsetAB [ModeB][105] = 73;
			g_nASCIItoCode128SubsetAB [ModeB][106] = 74;
			g_nASCIItoCode128SubsetAB [ModeB][107] = 75;
			g_nASCIItoCode128SubsetAB [ModeB][108] = 76;
			g_nASCIItoCode128SubsetAB [ModeB][109] = 77;
			g_nASCIItoCode128SubsetAB [ModeB][110] = 78;
			g_nASCIItoCode128SubsetAB [ModeB][111] = 79;
			g_nASCIItoCode128SubsetAB [ModeB][112] = 80;
			g_nASCIItoCode128SubsetAB [ModeB][113] = 81;
			g_nASCIItoCode128SubsetAB [ModeB][114] = 82;
			g_nASCIItoCode128SubsetAB [ModeB][115] = 83;
			g_nASCIItoCode128SubsetAB [ModeB][116] = 84;
			g_nASCIItoCode128SubsetAB [ModeB][117] = 85;
			g_nASCIItoCode128SubsetAB [ModeB][118] = 86;
			g_nASCIItoCode128SubsetAB [ModeB][119] = 87;
			g_nASCIItoCode128SubsetAB [ModeB][120] = 88;
			g_nASCIItoCode128SubsetAB [ModeB][121] = 89;
			g_nASCIItoCode128SubsetAB [ModeB][122] = 90;
			g_nASCIItoCode128SubsetAB [ModeB][123] = 91;
			g_nASCIItoCode128SubsetAB [ModeB][124] = 92;
			g_nASCIItoCode128SubsetAB [ModeB][125] = 93;
			g_nASCIItoCode128SubsetAB [ModeB][126] = 94;
			g_nASCIItoCode128SubsetAB [ModeB][127] = 95;
			g_nASCIItoCode128SubsetAB [ModeB][128] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][129] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][130] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][131] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][132] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][133] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][134] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][135] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][136] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][137] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][138] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][139] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][140] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][141] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][142] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][143] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][144] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][145] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][146] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][147] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][148] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][149] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][150] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][151] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][152] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][153] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][154] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][155] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][156] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][157] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][158] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][159] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][160] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][161] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][162] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][163] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][164] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][165] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][166] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][167] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][168] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][169] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][170] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][171] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][172] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][173] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][174] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][175] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][176] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][177] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][178] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][179] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][180] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][181] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][182] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][183] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][184] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][185] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][186] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][187] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][188] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][189] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][190] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][191] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][192] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][193] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][194] = -1;
			g_nASCIItoCode128SubsetAB [ModeB][195] = 95;
			g_nASCIItoCode128SubsetAB [ModeB][196] = 96;
			g_nASCIItoCode128SubsetAB [ModeB][197] = 97;
			g_nASCIItoCode128SubsetAB [ModeB][198] = 98;
			g_nASCIItoCode128SubsetAB [ModeB][199] = 99;
			g_nASCIItoCode128SubsetAB [ModeB][200] = 100;
			g_nASCIItoCode128SubsetAB [ModeB][201] = 101;
			g_nASCIItoCode128SubsetAB [ModeB][202] = 102;
			g_nASCIItoCode128SubsetAB [ModeB][203] = 103;
			g_nASCIItoCode128SubsetAB [ModeB][204] = 104;
			g_nASCIItoCode128SubsetAB [ModeB][205] = 105;
			g_nASCIItoCode128SubsetAB [ModeB][206] = 106;
		}
	}
}
