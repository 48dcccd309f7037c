/*
 * Checks, repairs and draws a barcode whose text starts and ends with one of A, B, C or D and
 * carries digits and - $ : / . + in between. Verify either rejects bad input with
 * CBarcodeException codes in strict mode or rebuilds it. When rebuilding, it keeps the valid data
 * characters, pads them to at least two and supplies "A" where a start or stop is missing.
 * RetrieveBarString splits the start and stop off into startChar and stopChar, which
 * RetrieveStartStop returns later. DrawBarcode and GetBarcodeLength both turn each character of
 * m_inputString into an eight-element narrow/wide pattern: the first paints bars and spaces while
 * moving m_StartX right, the second adds up the same widths.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ZentaRix.SmartCodeDeveloper
{
    public class CRationalCodabar : CBarcode
    {
        // ReSharper disable once InconsistentNaming
        private sbyte startChar;
        // ReSharper disable once InconsistentNaming
        private sbyte stopChar;
        /// <summary>
        /// Result Verify falls back to: returned for empty non-strict input, for a lone character
        /// that is neither start/stop nor data, and on strict success. The constructor sets it to
        /// "A00000000D".
        /// </summary>
        private string m_cs = "";

        /// <summary>
        /// Draws the characters of m_inputString in order; each DrawBarPattern call moves m_StartX,
        /// so characters sit edge to edge with no extra gap. Empty input draws nothing.
        /// </summary>
        public override void DrawBarcode()
        {
            int num2 = 0;
            if (0 < m_inputString.Length)
            {
                while (true)
                {
                    // RetrievePattern gives null for characters outside its twenty, and
                    // DrawBarPattern reads Length on the result, so m_inputString must hold only
                    // characters Verify accepts.
                    DrawBarPattern(RetrievePattern((sbyte)m_inputString[num2]));
                    num2++;
                    if (num2 < m_inputString.Length)
                        continue;
                    break;
                }
            }
        }
        
        /// <summary>
        /// If setting the fields throws, flag is still false and the finally block disposes the
        /// base before the exception leaves.
        /// </summary>
        public CRationalCodabar(): base ()
		{
			bool flag = false;
			try
			{
				m_cs = "A00000000D";
				m_BarcodeType = (int) BarcodeTypes.Rational_Codabar;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// With strict == 1 the input is only checked, and errors are thrown. Any other value
		/// repairs the input and returns the rebuilt text, at most 255 characters long.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			int length = input.Length;
			if (strict == 1)
			{
				// Exception codes: 2 for empty input, 1 for more than 255 characters, 4 for a bad
				// start, stop or middle character.
				if (length <= 0)
				{
					var ex = new CBarcodeException(2);
					throw ex;
				}
				else if (length > 255)
				{
					var ex2 = new CBarcodeException(1);
					throw ex2;
				}
				else
				{
					// First and last characters must be A–D, and lowercase fails because strict
					// mode does not upper-case. A one-character input checks the same character
					// twice: "B" passes and the middle loop is skipped.
					if (!((sbyte)input[0] != 65 && (sbyte)input[0] != 66 && (sbyte)input[0] != 67 && (sbyte)input[0] != 68))
					{
						int num = length - 1;
						if (!((sbyte)input[num] != 65 && (sbyte)input[num] != 66 && (sbyte)input[num] != 67 && (sbyte)input[num] != 68))
						{
							int num2 = 1;
							if (1 < input.Length - 1)
							{
								while (true)
								{
									// Middle characters must be digits or one of - $ : / . +. For
									// example, "A12.5B" passes, while "A1X2B" throws code 4 at the
									// X.
									if ((sbyte)input[num2] > 57 || (sbyte)input[num2] < 48)
									{
										if ((sbyte)input[num2] != 45)
										{
											if ((sbyte)input[num2] != 36)
											{
												if ((sbyte)input[num2] != 58)
												{
													if ((sbyte)input[num2] != 47)
													{
														if ((sbyte)input[num2] != 46)
														{
															if ((sbyte)input[num2] != 43)
															{
																var ex3 = new CBarcodeException(4);
																throw ex3;
															}
														}
													}
												}
											}
										}
									}
									num2++;
									if (num2 >= input.Length - 1)
									{
										break;
									}
								}
							}
							// Strict success returns m_cs, not the input string.
							return m_cs;
						}
					}
					var ex4 = new CBarcodeException(4);
					throw ex4;
				}
			}
			else if (length <= 0)
			{
				return m_cs;
			}
			else
			{
				// Upper-casing lets lowercase a–d count as start/stop characters. Characters that
				// are neither data nor start/stop are dropped silently.
				input = input.ToUpper();
				string text = "";
				if (length > 1)
				{
					bool firstIsStartStop = IsStartStopChar((sbyte)input[0]);
					bool lastIsStartStop = IsStartStopChar((sbyte)input[input.Length - 1]);
					// Each branch keeps an existing start/stop and supplies "A" for a missing one.
					// For example, "12B" gives "A12B", "A5" gives "A05A", "xyz" gives "A00A", and
					// "ABCD" gives "A00D" because the inner B and C are not data.
					if (firstIsStartStop && lastIsStartStop)
					{
						text = text.Insert(0, input.Substring(0, 1));
						text = AppendDataChars(text, input, 1, input.Length - 1);
						text = text.Insert(text.Length, input.Substring(input.Length - 1, 1));
					}
					else if (firstIsStartStop)
					{
						text = text.Insert(0, input.Substring(0, 1));
						text = AppendDataChars(text, input, 1, input.Length);
						text = text.Insert(text.Length, "A");
					}
					else if (lastIsStartStop)
					{
						text = text.Insert(0, "A");
						text = AppendDataChars(text, input, 0, input.Length - 1);
						text = text.Insert(text.Length, input.Substring(input.Length - 1, 1));
					}
					else
					{
						text = text.Insert(0, "A");
						text = AppendDataChars(text, input, 0, input.Length);
						text = text.Insert(text.Length, "A");
					}
				}
				else if (length == 1)
				{
					// A lone start/stop is doubled around "00" ("B" gives "B00B"). A lone data
					// character becomes "A0", the character and "A" ("7" gives "A07A"). Anything
					// else yields m_cs.
					if (!IsStartStopChar((sbyte)input[0]))
					{
						if (!IsDataChar((sbyte)input[0]))
						{
							text = m_cs;
						}
						else
						{
							text = text.Insert(0, "A");
							text = text.Insert(text.Length, "0");
							text = text.Insert(text.Length, input.Substring(0, 1));
							text = text.Insert(text.Length, "A");
						}
					}
					else
					{
						text = text.Insert(0, input.Substring(0, 1));
						text = text.Insert(text.Length, "0");
						text = text.Insert(text.Length, "0");
						text = text.Insert(text.Length, input.Substring(0, 1));
					}
				}
				// Caps the result at 255 characters by cutting off the tail.
				if (text.Length > 255)
				{
					text = text.Remove((int)255, (int)(text.Length - 255));
				}
				return text;
			}
		}

		private static bool IsStartStopChar(sbyte c)
		{
			return c == 65 || c == 66 || c == 67 || c == 68;
		}

		/// <summary>
		/// Accepts digits and - $ : / . +, the same set strict Verify allows between start and
		/// stop.
		/// </summary>
		private static bool IsDataChar(sbyte c)
		{
			return (c <= 57 && c >= 48) || c == 45 || c == 36 || c == 58 || c == 47 || c == 46 || c == 43;
		}

		/// <summary>
		/// Appends the data characters of input[start, end) to text and skips the rest. Callers
		/// pass text holding only the start character, so inserting "0" at index 1 puts the pad
		/// right after it. One data character "5" becomes "A05", and none becomes "A00".
		/// </summary>
		private static string AppendDataChars(string text, string input, int start, int end)
		{
			int count = 0;
			for (int index = start; index < end; index++)
			{
				if (IsDataChar((sbyte)input[index]))
				{
					text = text.Insert(text.Length, input.Substring(index, 1));
					count++;
				}
			}
			if (count == 0)
			{
				text = text.Insert(text.Length, "0");
				text = text.Insert(text.Length, "0");
			}
			else if (count == 1)
			{
				text = text.Insert(1, "0");
			}
			return text;
		}

        /// <summary>
        /// Returns 1 for exactly the twenty characters RetrievePattern has a pattern for, and -1
        /// otherwise.
        /// </summary>
        public int InPattern(sbyte c)
		{
			int result;
			if (c == 48)
			{
				result = 1;
			}
			else if (c == 49)
			{
				result = 1;
			}
			else if (c == 50)
			{
				result = 1;
			}
			else if (c == 51)
			{
				result = 1;
			}
			else if (c == 52)
			{
				result = 1;
			}
			else if (c == 53)
			{
				result = 1;
			}
			else if (c == 54)
			{
				result = 1;
			}
			else if (c == 55)
			{
				result = 1;
			}
			else if (c == 56)
			{
				result = 1;
			}
			else if (c == 57)
			{
				result = 1;
			}
			else if (c == 45)
			{
				result = 1;
			}
			else if (c == 36)
			{
				result = 1;
			}
			else if (c == 58)
			{
				result = 1;
			}
			else if (c == 47)
			{
				result = 1;
			}
			else if (c == 46)
			{
				result = 1;
			}
			else if (c == 43)
			{
				result = 1;
			}
			else if (c == 65)
			{
				result = 1;
			}
			else if (c == 66)
			{
				result = 1;
			}
			else if (c == 67)
			{
				result = 1;
			}
			else if (c == 68)
			{
				result = 1;
			}
			else
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Before the base builds the bar string, m_display String is replaced by m_originalString
		/// without its start and stop characters, and those two are stored in startChar and
		/// stopChar.
		/// </summary>
		public override string RetrieveBarString(int startStopind, int checkDigitind)
		{
			string oriString = m_originalString;
			m_displayString = oriString;
			m_displayString = updateInput(oriString);
			return base.RetrieveBarString(startStopind, checkDigitind);
		}

		/// <summary>
		/// Adds up the same element widths DrawBarcode paints, so it equals the distance
		/// DrawBarcode moves m_StartX; keep the two in step.
		/// </summary>
		public override int GetBarcodeLength()
		{
			int result = 0;
			if (0 < m_inputString.Length)
			{
				var length = m_inputString.Length;
                for (int index = 0; index < length; index++)
                {
                    result = GetBarPatternLength(RetrievePattern((sbyte)m_inputString[index])) + result;
                }
            }
			return result;
		}

		/// <summary>
		/// Indicator 0 gives startChar, and any other value gives stopChar. Both are set only by
		/// updateInput, so they are 0 until RetrieveBarString has run.
		/// </summary>
		protected override string RetrieveStartStop(int indicator)
		{
			return indicator == 0 ? System.Convert.ToString((char)startChar) : System.Convert.ToString((char)stopChar);
		}

		/// <summary>
		/// 'n' counts as m_MinimalBarWidth and any other character as m_ThickBarWidth. For example,
		/// "nnnnnwwn" with widths 1 and 3 gives 6·1 + 2·3 = 12.
		/// </summary>
		private int GetBarPatternLength(string csPattern)
		{
			int result = 0;
			for (int index = 0; index < csPattern.Length; index++)
			{
				int result2;
				if ((sbyte)csPattern[index] == 110)
				{
					result2 = m_MinimalBarWidth;
				}
				else
				{
					result2 = m_ThickBarWidth;
				}
				result = result2 + result;
			}
			return result;
		}

		/// <summary>
		/// Each pattern is eight n/w characters that DrawBarPattern reads as alternating bar and
		/// space elements.
		/// </summary>
		private string RetrievePattern(sbyte c)
		{
			string result;
			if (c == 48)
			{
				result = "nnnnnwwn";
			}
			else if (c == 49)
			{
				result = "nnnnwwnn";
			}
			else if (c == 50)
			{
				result = "nnnwnnwn";
			}
			else if (c == 51)
			{
				result = "wwnnnnnn";
			}
			else if (c == 52)
			{
				result = "nnwnnwnn";
			}
			else if (c == 53)
			{
				result = "wnnnnwnn";
			}
			else if (c == 54)
			{
				result = "nwnnnnwn";
			}
			else if (c == 55)
			{
				result = "nwnnwnnn";
			}
			else if (c == 56)
			{
				result = "nwwnnnnn";
			}
			else if (c == 57)
			{
				result = "wnnwnnnn";
			}
			else if (c == 45)
			{
				result = "nnnwwnnn";
			}
			else if (c == 36)
			{
				result = "nnwwnnnn";
			}
			else if (c == 58)
			{
				result = "wnnnwnwn";
			}
			else if (c == 47)
			{
				result = "wnwnnnwn";
			}
			else if (c == 46)
			{
				result = "wnwnwnnn";
			}
			else if (c == 43)
			{
				result = "nnwnwnwn";
			}
			else if (c == 65)
			{
				result = "nnwwnwnn";
			}
			else if (c == 66)
			{
				result = "nwnwnnwn";
			}
			else if (c == 67)
			{
				result = "nnnwnwwn";
			}
			else if (c == 68)
			{
				result = "nnnwwwnn";
			}
			else
			{
				result = null;
			}
			return result;
		}

        /// <summary>
        /// Paints one pattern left to right. Even positions use the foreground brush and odd ones
        /// the background brush, and each rectangle is as wide as its narrow or wide element.
        /// </summary>
        private void DrawBarPattern(string csPattern)
        {
            int num = 0;
            if (0 < csPattern.Length)
            {
                while (true)
                {
                    // ReSharper disable once JoinDeclarationAndInitializer
                    int w;
                    if ((sbyte)csPattern[num] == 110)
                    {
                        w = m_MinimalBarWidth;
                    }
                    else
                    {
                        w = m_ThickBarWidth;
                    }
                    GraphicsStructure graphicsStructure;
                    System.Drawing.Brush brush;
                    if (num % 2 == 0)
                    {
                        graphicsStructure = m_gs;
                        brush = graphicsStructure.foregroundBrush;
                    }
                    else
                    {
                        graphicsStructure = m_gs;
                        brush = graphicsStructure.backgroundBrush;
                    }
                    int num2 = m_BarHeight;
                    int h = num2;
                    int num3 = 0;
                    int extend = m_extend;
                    if (extend != 0)
                    {
                        // With m_extend set, the bar grows by m_extendCharHeightPercent of
                        // m_extendFullHeight; for example, 20% of 50 adds 10, and num3 holds that
                        // extra 10.
                        h = m_extendCharHeightPercent * m_extendFullHeight / 100 + num2;
                        num3 = h - num2;
                    }
                    if (graphicsStructure != null)
                    {
                        // When verticalPlacement is 0, the extra height goes above m_StartY
                        // because the top moves up by num3. Otherwise the taller bar hangs down
                        // from m_StartY.
                        if (extend != 0 && graphicsStructure.verticalPlacement == 0)
                        {
                            if (brush != null)
                            {
                                graphicsStructure.gx.FillRectangle(brush, m_StartX, m_StartY - num3, w, h);
                            }
                        }
                        else if (brush != null)
                        {
                            graphicsStructure.gx.FillRectangle(brush, m_StartX, m_StartY, w, h);
                        }
                    }
                    // m_StartX is the shared cursor, and moving it here is what places the next
                    // element and the next character.
                    m_StartX += w;
                    num++;
                    if (num >= csPattern.Length)
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the first and last characters as startChar and stopChar whatever they are. It
        /// returns the text between them only when both are A–D, and "" otherwise. For example,
        /// "A123B" gives "123", while "123" gives "" with startChar '1'.
        /// </summary>
        private string updateInput(string modifyString)
        {
            var length = modifyString.Length;
            startChar = (sbyte)modifyString[0];
            int num = length - 1;
            stopChar = (sbyte)modifyString[num];
            
            switch ((sbyte)modifyString[0])
			{
			case 65:
			case 66:
			case 67:
			case 68:
				switch ((sbyte)modifyString[num])
				{
				case 65:
				case 66:
				case 67:
				case 68:
					modifyString = modifyString.Remove(num, 1);
					modifyString = modifyString.Remove(0, 1);
					return modifyString;
				}
				break;
			}
			return "";
		}

		/// <summary>
		/// Holds no resources of its own; both branches pass the flag on to the base.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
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

		
    }
}
