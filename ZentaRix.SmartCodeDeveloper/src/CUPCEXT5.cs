using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// EAN/UPC 5 digit extension barcode.
	/// </summary>
	public class CUPCEXT5 : CBarcode
	{
		const int UBound1 = 4;
		private string defaultText = "";
		/// <summary>
		/// Rows are indexed by the check value 0-9 and columns by digit position 0-4; a 1 selects
		/// the second pattern set in RetrievePattern. Each row has exactly two 1s, so the mix of
		/// encodings itself carries the check value.
		/// </summary>
		private static int[][] UPCEXT5_Parity = new int[][]
			{
				new int[] { 1, 1, 0, 0, 0 },
				new int[] { 1, 0, 1, 0, 0 },
				new int[] { 1, 0, 0, 1, 0 },
				new int[] { 1, 0, 0, 0, 1 },
				new int[] { 0, 1, 1, 0, 0 },
				new int[] { 0, 0, 1, 1, 0 },
				new int[] { 0, 0, 0, 1, 1 },
				new int[] { 0, 1, 0, 1, 0 },
				new int[] { 0, 1, 0, 0, 1 },
				new int[] { 0, 0, 1, 0, 1 }
			};

		/// <summary>
		/// Draw the barcode.
		/// </summary>
		public override void DrawBarcode()
		{
			int chkdigit;		// returned version of GetCheckDigit()
			string pattern;		// local variable used to store the pattern returned
			int i;				// loop variable

			chkdigit = GetCheckDigit();		// get the check digit

			// Start guard. DrawBarcode and GetBarcodeLength must walk the same sequence of
			// patterns, or the measured width will not match what is drawn.
			pattern = "bsbb";
			DrawBarPattern(pattern);

			for (i = 0; i <= UBound1; i++)
			{
				int p;				// local variable used to store the parity
				p = UPCEXT5_Parity[chkdigit][i];
				// m_inputString must hold exactly five digits. Any other character yields a null
				// pattern, and DrawBarPattern would then fail on its Length.
				pattern = RetrievePattern((sbyte)m_inputString[i], p);
				DrawBarPattern(pattern);
				// The "sb" separator goes only between digits, never after the last one.
				if (i != UBound1)
					DrawBarPattern("sb");
			}	// for (i = 0; i <= UBound1; i++)

		}	// public override void DrawBarcode()

		/// <summary>
		/// UPC-EXT5 constructor.
		/// </summary>
		public CUPCEXT5() : base()
		{
			m_BarcodeType = 14;		// identify barcode type based on class
			defaultText = "00000";	// initialize variables
		}	// public CUPCEXT5()

		/// <summary>
		/// Validate the input string.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			int i;
			int clength = input.Length;		// get the length of the input string once so you don't have to constantly keep calling it
			string output = "";		// stores the string used to create the smartcode

			if (strict == 1)
			{
				if (clength < 5)
					throw new CBarcodeException(2);		// input too short
				if (clength > 5)
					throw new CBarcodeException(1);		// input too long
				// error checking, only the digits 0-9 are allowed
				for (i=0; i < input.Length; i++)
				{
					if (((sbyte)input[i] < 48) || ((sbyte)input[i] > 57))		// if any number is not 0-9
						throw new CBarcodeException(4);		// restricted to numeric
				}	// for (i=0; i < input.Length; i++)
				// In strict mode, input that passes validation still returns defaultText rather
				// than the input.
				return defaultText;
			}
			else
			{
				// Empty input gives "00000".
				if (clength <= 0)
					return defaultText;		// default value

				// !!! Begin adding front end processing to validate data !!!
				for (i=0; i < input.Length; i++)
				{
					// Only the characters '0'-'9' are kept; all others are dropped. For example,
					// "a12b" becomes "12".
					if (((sbyte)input[i] >= 48) && ((sbyte)input[i] <= 57))
						output = output.Insert(output.Length, input.Substring(i,1));
				}
				if (output.Length < 5)
				{
					// Short results are padded with zeros on the left, so "12" becomes "00012".
					for (i=5-output.Length; i>0; i--)
						output = output.Insert(0, "0");			// pad output with 0's
				}	// if (output.Length < 5)
				// Long results keep their first five digits, so "1234567" becomes "12345".
				if (output.Length > 5)
					output = output.Remove(5, output.Length-5);		// shorten output to 5 characters
				// !!! End adding front end processing to validate data !!!
			}	// if(strict)

			return output;		// return the string created from the input
		}	// public string Verify(string input, int strict)

		/// <summary>
		/// shift bar position by ISBN/ISSN adjustment. This function has
		/// intentionally been left here for use if one desires to move the
		/// position of the UPCE5 on DrawBarcode().
		/// </summary>
		public void SetISBNISSNAdjustment()
		{ 
			if (m_gs.includeText != 0)
			{
				SizeF csize = new SizeF();		// SizeF structure from System.Drawing namespace
				csize = m_gs.gx.MeasureString("A", m_gs.font);		// get the text size
				int charHeight = (int)csize.Height;
				// Each call takes another text height off the bars and can move them down again,
				// so this should run once per layout.
				m_BarHeight -= charHeight;

				// With text below, the bars start lower by the same amount.
				if (m_gs.verticalPlacement == 1)		// text placed below
					m_StartY += charHeight;
			}	// if (m_gs.includeText != 0)

		}	// public void SetISBNISSNAdjustment()

		/// <summary>
		/// get the length of the barcode.
		/// </summary>
		public override int GetBarcodeLength()
		{
			int length;			// the length of the barcode in pixels
			int i;				// loop variable

			int cd;				// local variable for the check digit
			string pattern;		// local variable for the pattern
			int lengthOfBarPattern;	// the length of a pattern

			int p;					// used to store the parity

			cd = GetCheckDigit();
			pattern = "bsbb";
			length = lengthOfBarPattern = GetBarPatternLength(pattern);

			for (i = 0; i <= UBound1; i++)
			{
				p = UPCEXT5_Parity[cd][i];
				pattern = RetrievePattern((sbyte)m_inputString[i], p);
				lengthOfBarPattern = GetBarPatternLength(pattern);
				length += lengthOfBarPattern;

				if (i != UBound1)
				{
					pattern = "sb";
					lengthOfBarPattern = GetBarPatternLength(pattern);
					length += lengthOfBarPattern;
				}	// if (i != UBound1)

			}

			// The total is 4 + 5*7 + 4*2 = 47 modules, each m_MinimalBarWidth wide. With a width
			// of 2 that is 94 pixels.
			return length;
		}	// public int GetBarcodeLength()

		/// <summary>
		/// Get the check digit of a string.
		/// </summary>
		protected internal override int GetCheckDigit()
		{
			int i;				// loop variable
			sbyte c;			// ASCII version of the number
			int n = 0;			// stores the result of the modulo 10 calcuation
			int nret;			// stores the result of the modulo 10 calcuation			

			// weighting of 3,9 is used and starts with a weight of 3 on the far right character
			for (i=m_inputString.Length-1; i >= 0; i--)
			{
				c = (sbyte)(m_inputString[i]);	// get the ASCII version
				// The weight depends on the index counted from the left: positions 0, 2 and 4
				// weigh 3, and positions 1 and 3 weigh 9.
				if ((i & 1) == 0)	// if even, add for the first position
					n += ((c - 48) * 3);				
				else	// if odd, add for the second position
					n += ((c - 48) * 9);
			}	// for (i=m_inputString.Length-1;i>=0;i--)

			// This is n modulo 10, so the result is always 0-9 and safe to use as a row of
			// UPCEXT5_Parity. For "12345": 1*3 + 2*9 + 3*3 + 4*9 + 5*3 = 81, giving 1.
			nret = n - ((n/10)*10);

			return nret;
		}	// protected internal override int GetCheckDigit()

		/// <summary>
		/// For a given pattern, return the length of it in pixels
		/// </summary>
		private int GetBarPatternLength(string csPattern)
		{
			int i;							// general loop variable
			int length = 0;					// the length of the barcode in pixels

			// Every element is one minimal width, so the result is the pattern length times
			// m_MinimalBarWidth.
			for (i = 0; i < csPattern.Length; i ++)
				length += m_MinimalBarWidth;

			return length;

		}	// private int GetBarPatternLength(string csPattern)

		/// <summary>
		/// Given a string of 'b' (bar) and 's' (space) characters
		/// this tool will draw the corresponding pattern
		/// </summary>
		private void DrawBarPattern(string csPattern)
		{
			int i;							// general loop variable
			int barWidth;					// used to store the width of the bar to be drawn
			GraphicsStructure cgs;			// the graphics structure used by the drawing functions
			Brush brush;					// used to draw on Graphics object (used changes between drawing white and black bars)

			int barHeight;					// normal bar height (without newly added ISO extend)
			int actualBarHeight;			// used to store the actual height of the bar

			int vPlacement;				// vertical placement of the text

			for (i = 0; i < csPattern.Length; i ++)
			{
				barWidth = m_MinimalBarWidth;

				// determine whether to draw black or white
				if (csPattern[i] == 'b')
				    brush = m_gs.foregroundBrush;
				else
					brush = m_gs.backgroundBrush;

				barHeight = m_BarHeight;
				actualBarHeight = barHeight;
				int iso = 0;	// 0 in vanilla UPC-A / UPC-E / EAN-10 / EAN-13 / EAN-8
				if (m_extend != 0)
				{
				    // Integer arithmetic: 50 percent of a full height of 20 adds 10 pixels to the
				    // bar.
				    actualBarHeight = ((m_extendCharHeightPercent * m_extendFullHeight) / 100) + barHeight;
					iso = actualBarHeight - barHeight;
				}	// end if(m_extend)

				cgs = m_gs;

				if (cgs != null)
				{
					vPlacement = cgs.verticalPlacement;
					// When text is above, the taller bar is raised by iso so its bottom edge stays
					// level with the normal bars.
					if ((m_extend != 0) && (vPlacement == 0))		// text placed above
					{
						if (brush != null)
							cgs.gx.FillRectangle(brush, m_StartX, m_StartY-iso, barWidth, actualBarHeight);	// RHS draw the half height bar
					}
					else
					{
						if (brush != null)
							cgs.gx.FillRectangle(brush, m_StartX, m_StartY, barWidth, actualBarHeight);	// RHS draw the bar
					}
				}	// if(m_gs != null)

				// Every element moves the drawing position right, even when nothing is painted, so
				// successive calls lay the patterns end to end.
				m_StartX += barWidth;	// increment the start position on the x axis

			}	// for (i = 0; i < csPattern.Length; i ++)

		}	// private void DrawBarPattern(string csPattern)
 
		/// <summary>
		/// Given the character and parity value return a string
		/// of patterns in the form of parity * character,
		/// (0-9)
		/// </summary>
		/// <returns>pattern string</returns>
		private string RetrievePattern(sbyte c, int parity)
		{
			// Stays null for a non-digit character or for a parity other than 0 or 1.
			string pattern = null;

			if (parity == 0)
			{
				switch((char)c)
				{
					case '0':
						pattern = "sssbbsb";
						break;
					case '1':
						pattern = "ssbbssb";
						break;
					case '2':
						pattern = "ssbssbb";
						break;
					case '3':
						pattern = "sbbbbsb";
						break;
					case '4':
						pattern = "sbsssbb";
						break;
					case '5':
						pattern = "sbbsssb";
						break;
					case '6':
						pattern = "sbsbbbb";
						break;
					case '7':
						pattern = "sbbbsbb";
						break;
					case '8':
						pattern = "sbbsbbb";
						break;
					case '9':
						pattern = "sssbsbb";
						break;
				}	// switch
			}	// if (parity == 0)

			if (parity == 1)
			{
				switch((char)c)
				{
					case '0':
						pattern = "sbssbbb";
						break;
					case '1':
						pattern = "sbbssbb";
						break;
					case '2':
						pattern = "ssbbsbb";
						break;
					case '3':
						pattern = "sbssssb";
						break;
					case '4':
						pattern = "ssbbbsb";
						break;
					case '5':
						pattern = "sbbbssb";
						break;
					case '6':
						pattern = "ssssbsb";
						break;
					case '7':
						pattern = "ssbsssb";
						break;
					case '8':
						pattern = "sssbssb";
						break;
					case '9':
						pattern = "ssbsbbb";
						break;
				}	// switch
			}	// if (parity == 1)

			return pattern;

		}	// private string RetrievePattern(sbyte c, int parity)

		/// <summary>
		/// Return the parity value corresponding to checkDigit and index value
		/// </summary>
		private int RetrieveParity(int checkDigit, int idx)
		{
			return UPCEXT5_Parity[checkDigit][idx];
		}	// private int RetrieveParity(int checkDigit, int idx)

	}	// public class CUPCEXT5 : CBarcode
}
