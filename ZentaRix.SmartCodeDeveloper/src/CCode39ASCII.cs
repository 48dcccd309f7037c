/*
 * Turns text into a width-modulated bar pattern with a start/stop symbol at each end. Each
 * character of up to 127 is first expanded into one or two characters from the base set. The
 * length pass (GetBarcodeLength) and the drawing pass (DrawBarcode) both start again from
 * m_originalString, expand it into m_inputString, and walk start symbol, characters, optional
 * check character and stop symbol in the same order. The drawing pass moves m_StartX forward as it
 * draws; the length pass only adds up the same widths. The check value is the mod-43 sum of the
 * expanded characters. The text form wraps characters that CSpecialCharacter returns a replacement
 * for in double brackets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
	public class CCode39ASCII : CBarcode
	{
		/// <summary>
		/// While 1, GetCheckDigit uses m_inputString as it stands, already expanded by the caller,
		/// instead of resetting it from m_originalString and expanding it again. Callers set it to
		/// 1 around the check-digit call and clear it afterwards.
		/// </summary>
		private int updateInputFlag;
	    /// <summary>
	    /// m_defaultString is what Verify returns for strict input that passes and for empty
	    /// lenient input.
	    /// </summary>
	    public CCode39ASCII()
		{
			m_BarcodeType = 16;
			updateInputFlag = 0;
			m_defaultString = "00000000";
		}

		/// <summary>
		/// Adds up the same symbol sequence DrawBarcode draws, so the total matches the width
		/// DrawBarcode advances m_StartX by. With minimal width 1 and thick width 3, empty input
		/// gives 16 + 16 = 32 for the two start/stop symbols.
		/// </summary>
		public override int GetBarcodeLength()
		{
			// Reset first so that repeated calls do not expand text that is already expanded.
			m_inputString = m_originalString;
			UpdateInput();
			int length = GetBarPatternLength(RetrievePattern((sbyte) '*')) + 0;
			int i = 0;
			if (0 < m_inputString.Length)
			{
				do
				{
					length = GetBarPatternLength(RetrievePattern((sbyte) m_inputString[i])) + length;
					i++;
				}
				while (i < m_inputString.Length);
			}
			// The flag makes GetCheckDigit sum the m_inputString just expanded above instead of
			// rebuilding it.
			if (m_drawBarCheckDigit != 0)
			{
				updateInputFlag = 1;
				length = GetBarPatternLength(RetrievePattern(GetIntValue(GetCheckDigit()))) + length;
				updateInputFlag = 0;
			}
			length = GetBarPatternLength(RetrievePattern((sbyte) '*')) + length;
			// Puts back the unexpanded text, leaving m_inputString as the next caller expects to
			// find it.
			m_inputString = m_originalString;
			return length;
		}

		/// <summary>
		/// Each DrawBarPattern call advances m_StartX by the symbol's width, so symbols are drawn
		/// side by side left to right. The caller sets the starting position, and m_StartX ends
		/// just past the stop symbol.
		/// </summary>
		public override void DrawBarcode()
		{
			m_inputString = m_originalString;
			UpdateInput();
			DrawBarPattern(RetrievePattern((sbyte) '*'));
			int i = 0;
			if (0 < m_inputString.Length)
			{
				do
				{
					DrawBarPattern(RetrievePattern((sbyte) m_inputString[i]));
					i++;
				}
				while (i < m_inputString.Length);
			}
			if (m_drawBarCheckDigit != 0)
			{
				updateInputFlag = 1;
				DrawBarPattern(RetrievePattern(GetIntValue(GetCheckDigit())));
				updateInputFlag = 0;
			}
			DrawBarPattern(RetrievePattern((sbyte) '*'));
			m_inputString = m_originalString;
		}

		/// <summary>
		/// The flag is 0 here, so GetCheckDigit expands m_originalString itself. The value 0–42 is
		/// turned back into its character through GetIntValue.
		/// </summary>
		public override string RetrieveCheckDigit()
		{
			return System.Convert.ToString((char) GetIntValue(GetCheckDigit()));
		}

		/// <summary>
		/// In strict mode, empty input, input longer than 255, or any character above 127 throws.
		/// Valid input returns m_defaultString rather than the text. In lenient mode, characters above 127 are
		/// dropped and the result is cut to 255 characters.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			int length = input.Length;
			if (strict == 1)
			{
				if (length <= 0)
				{
					throw new CBarcodeException(2);
				}
				if (length > 255)
				{
					throw new CBarcodeException(1);
				}
				int i = 0;
				if (0 < input.Length)
				{
					do
					{
						// Any character above 127 has no entry in Substitute's table, so it is
						// rejected here.
						if (input[i] > 127)
						{
							throw new CBarcodeException(4);
						}
						i++;
					}
				    while (i < input.Length);
				}
				return m_defaultString;
			}
			if (length <= 0)
			{
				// Empty lenient input also returns m_defaultString.
				return m_defaultString;
			}
			string result = "";
			int j = 0;
			if (0 < input.Length)
			{
				do
				{
					// Keeps only characters in the range Substitute covers.
					if (input[j] <= 127)
					{
						result = result.Insert(result.Length, string.Format("{0}", input[j]));
					}
					j++;
				}
			    while (j < input.Length);
			}
			// The cut is made after filtering, so up to 255 accepted characters are kept however
			// many were dropped.
			if (result.Length > 255)
			{
				result = result.Remove(255, result.Length - 255);
			}
			return result;
		}

		/// <summary>
		/// Builds text for display from m_originalString, not from the expanded text. Example: in
		/// "x?y", if '?' has the replacement "QQ", it becomes "x[[QQ]]y". startStopind and
		/// checkDigitind choose whether "*" and the check character are added. Indicator values
		/// other than 0 and 1 fall through to the full form.
		/// </summary>
		public override string RetrieveBarString(int startStopind, int checkDigitind)
		{
			m_displayString = m_originalString;
			CSpecialCharacter specialCharacter = new CSpecialCharacter(0);
			int i = 0;
			if (0 < m_displayString.Length)
			{
				do
				{
					string characters = specialCharacter.GetCharacters(m_displayString[i]);
					// An empty string means the character is left as it is.
					if (characters != "")
					{
						int length = characters.Length;
						string removed = m_displayString.Remove(i, 1);
						m_displayString = removed;
						string firstOpen = removed.Insert(i, "[");
						m_displayString = firstOpen;
						string secondOpen = firstOpen.Insert(i, "[");
						m_displayString = secondOpen;
						// Skips past the two "[" just inserted. After the replacement is inserted,
						// i moves past it, so the closing brackets land right after the
						// replacement text.
						i += 2;
						m_displayString = secondOpen.Insert(i, characters);
						i = length + i;
						string closed = m_displayString.Insert(i, "]");
						m_displayString = closed;
						closed = closed.Insert(i, "]");
						m_displayString = closed;
						// Together with the loop's own i++, this moves past both "]", so scanning
						// resumes at the next original character and inserted text is never
						// scanned again.
						i++;
					}
					i++;
				}
				while (i < m_displayString.Length);
			}
			// Start and stop are the same symbol: RetrieveStartStop ignores its indicator.
			string start = RetrieveStartStop(0);
			string checkDigit = RetrieveCheckDigit();
			string stop = RetrieveStartStop(1);
			if ((startStopind == 1) && (checkDigitind == 1))
			{
				return FilterString(start + m_displayString + checkDigit + stop);
			}
			if ((startStopind == 1) && (checkDigitind == 0))
			{
				return FilterString(start + m_displayString + stop);
			}
			if ((startStopind == 0) && (checkDigitind == 1))
			{
				return FilterString(m_displayString + checkDigit);
			}
			if ((startStopind == 0) && (checkDigitind == 0))
			{
				return FilterString(m_displayString);
			}
			return FilterString(start + m_displayString + checkDigit + stop);
		}
		protected override string RetrieveStartStop(int indicator)
		{
			return "*";
		}
		/// <summary>
		/// Sums GetCharValue over the expanded text and keeps the remainder after division by 43.
		/// Example: "a" expands to "+A", giving 41 + 10 = 51, so the result is 8, shown as '8'.
		/// "AB" gives 10 + 11 = 21, shown as 'L'.
		/// </summary>
		protected internal override int GetCheckDigit()
		{
			if (updateInputFlag == 0)
			{
				m_inputString = m_originalString;
				UpdateInput();
			}
			int sum = 0;
			int i = 0;
			if (0 < m_inputString.Length)
			{
				do
				{
					// Substitute only produces characters that GetCharValue maps, so the sum is
					// never negative after expansion.
					sum = GetCharValue((sbyte) m_inputString[i]) + sum;
					i++;
				}
				while (i < m_inputString.Length);
			}
			// For a non-negative sum this equals sum % 43, which keeps the result in 0–42, the
			// range GetIntValue covers.
			return sum - 43 * (sum / 43);
		}

		/// <summary>
		/// Each 'n' adds m_MinimalBarWidth, and any other character adds m_ThickBarWidth. The '*'
		/// pattern has seven 'n' and three 'w', which gives 16 when the widths are 1 and 3.
		/// </summary>
		private int GetBarPatternLength(string csPattern)
		{
			int total = 0;
			int i = 0;
			if (0 < csPattern.Length)
			{
				do
				{
					int width;
					if (csPattern[i] == 'n')
					{
						width = m_MinimalBarWidth;
					}
					else
					{
						width = m_ThickBarWidth;
					}
					total = width + total;
					i++;
				}
				while (i < csPattern.Length);
			}
			return total;
		}
		/// <summary>
		/// Element i is a bar when i is even (foreground brush) and a gap when i is odd (background
		/// brush). The tenth element of each pattern is therefore a gap, which separates it from
		/// the next symbol.
		/// </summary>
		private void DrawBarPattern(string csPattern)
		{
			int i = 0;
			if (0 < csPattern.Length)
			{
				do
				{
					int width;
					if (csPattern[i] == 'n')
					{
						width = m_MinimalBarWidth;
					}
					else
					{
						width = m_ThickBarWidth;
					}
					GraphicsStructure graphics;
					Brush brush;
					if (i % 2 == 0)
					{
						graphics = m_gs;
						brush = graphics.foregroundBrush;
					}
					else
					{
						graphics = this.m_gs;
						brush = graphics.backgroundBrush;
					}
					int height = m_BarHeight;
					int fullHeight = height;
					int offset = 0;
					int extend = m_extend;
					if (extend != 0)
					{
						// Lengthens every element by a percentage of m_extendFullHeight. Example:
						// height 50, m_extendFullHeight 20 and 50 percent give fullHeight 60 and
						// offset 10.
						fullHeight = (m_extendCharHeightPercent * m_extendFullHeight) / 100 + height;
						offset = fullHeight - height;
					}
					if (graphics != null)
					{
						// With verticalPlacement 0, the extra height grows upward from m_StartY -
						// offset. Otherwise it is added below m_StartY.
						if ((extend != 0) && (graphics.verticalPlacement == 0))
						{
							if (brush != null)
							{
								graphics.gx.FillRectangle(brush, m_StartX, m_StartY - offset, width, fullHeight);
							}
						}
						else if (brush != null)
						{
							graphics.gx.FillRectangle(brush, m_StartX, m_StartY, width, fullHeight);
						}
					}
					// Advances even when nothing was drawn (no graphics or no brush), so the
					// layout still matches GetBarcodeLength.
					m_StartX = m_StartX + width;
					i++;
				}
				while (i < csPattern.Length);
			}
		}
		/// <summary>
		/// Ten-element width pattern per base-set character; 'n' is narrow and 'w' is wide.
		/// Characters outside the table return null, so callers pass only expanded text, '*' or a
		/// GetIntValue result.
		/// </summary>
		private string RetrievePattern(sbyte c)
		{
			string result = null;
			switch (c)
			{
				case 32:
					result = "nwwnnnwnnn"; // space
					break;
				case 36:
					result = "nwnwnwnnnn"; // $
					break;
				case 37:
					result = "nnnwnwnwnn"; // %
					break;
				case 42:
					result = "nwnnwnwnnn"; // * or asterisk
					break;
				case 43:
					result = "nwnnnwnwnn"; // +
					break;
				case 45:
					result = "nwnnnnwnwn"; // -
					break;
				case 46:
					result = "wwnnnnwnnn"; // .
					break;
				case 47:
					result = "nwnwnnnwnn"; // /
					break;
				case 48:
					result = "nnnwwnwnnn"; // 0
					break;
				case 49:
					result = "wnnwnnnnwn"; // 1
					break;
				case 50:
					result = "nnwwnnnnwn"; // 2
					break;
				case 51:
					result = "wnwwnnnnnn"; // 3
					break;
				case 52:
					result = "nnnwwnnnwn"; // 4
					break;
				case 53:
					result = "wnnwwnnnnn"; // 5
					break;
				case 54:
					result = "nnwwwnnnnn"; // 6
					break;
				case 55:
					result = "nnnwnnwnwn"; // 7
					break;
				case 56:
					result = "wnnwnnwnnn"; // 8
					break;
				case 57:
					result = "nnwwnnwnnn"; // 9
					break;
				case 65:
					result = "wnnnnwnnwn"; // A
					break;
				case 66:
					result = "nnwnnwnnwn"; // B
					break;
				case 67:
					result = "wnwnnwnnnn"; // C
					break;
				case 68:
					result = "nnnnwwnnwn"; // D
					break;
				case 69:
					result = "wnnnwwnnnn"; // E
					break;
				case 70:
					result = "nnwnwwnnnn"; // F
					break;
				case 71:
					result = "nnnnnwwnwn"; // G
					break;
				case 72:
					result = "wnnnnwwnnn"; // H
					break;
				case 73:
					result = "nnwnnwwnnn"; // I
					break;
				case 74:
					result = "nnnnwwwnnn"; // J
					break;
				case 75:
					result = "wnnnnnnwwn"; // K
					break;
				case 76:
					result = "nnwnnnnwwn"; // L
					break;
				case 77:
					result = "wnwnnnnwnn"; // M
					break;
				case 78:
					result = "nnnnwnnwwn"; // N
					break;
				case 79:
					result = "wnnnwnnwnn"; // O
					break;
				case 80:
					result = "nnwnwnnwnn"; // P
					break;
				case 81:
					result = "nnnnnnwwwn"; // Q
					break;
				case 82:
					result = "wnnnnnwwnn"; // R
					break;
				case 83:
					result = "nnwnnnwwnn"; // S
					break;
				case 84:
					result = "nnnnwnwwnn"; // T
					break;
				case 85:
					result = "wwnnnnnnwn"; // U
					break;
				case 86:
					result = "nwwnnnnnwn"; // V
					break;
				case 87:
					result = "wwwnnnnnnn"; // W
					break;
				case 88:
					result = "nwnnwnnnwn"; // X
					break;
				case 89:
					result = "wwnnwnnnnn"; // Y
					break;
				case 90:
					result = "nwwnwnnnnn"; // Z
					break;
			}
			return result;
		}

		/// <summary>
		/// Replaces each character of m_inputString in place with its Substitute string. For
		/// example, "a" becomes "+A" and "0" stays "0".
		/// </summary>
		protected virtual void UpdateInput()
		{
			int i = 0;
			if (0 < m_inputString.Length)
			{
				do
				{
					string substitute = Substitute((sbyte) m_inputString[i]);
					int length = substitute.Length;
					string removed = m_inputString.Remove(i, 1);
					m_inputString = removed;
					m_inputString = removed.Insert(i, substitute);
					// Jumping by the substitute's length skips the inserted characters, so a
					// prefix such as '+' or '$' is never expanded a second time.
					i = length + i;
				}
				while (i < m_inputString.Length);
			}
		}
		/// <summary>
		/// Maps '0'–'9' to 0–9 and 'A'–'Z' to 10–35, and each of the seven symbols '-', '.', space,
		/// '$', '/', '+', '%' to 36–42. Any other character gives -1.
		/// </summary>
		private int GetCharValue(sbyte c)
		{
			int result = -1;
			switch (c)
			{
				case 32:
					result = 38;
					break;
				case 36:
					result = 39;
					break;
				case 37:
					result = 42;
					break;
				case 43:
					result = 41;
					break;
				case 45:
					result = 36;
					break;
				case 46:
					result = 37;
					break;
				case 47:
					result = 40;
					break;
				case 48:
					result = 0;
					break;
				case 49:
					result = 1;
					break;
				case 50:
					result = 2;
					break;
				case 51:
					result = 3;
					break;
				case 52:
					result = 4;
					break;
				case 53:
					result = 5;
					break;
				case 54:
					result = 6;
					break;
				case 55:
					result = 7;
					break;
				case 56:
					result = 8;
					break;
				case 57:
					result = 9;
					break;
				case 65:
					result = 10;
					break;
				case 66:
					result = 11;
					break;
				case 67:
					result = 12;
					break;
				case 68:
					result = 13;
					break;
				case 69:
					result = 14;
					break;
				case 70:
					result = 15;
					break;
				case 71:
					result = 16;
					break;
				case 72:
					result = 17;
					break;
				case 73:
					result = 18;
					break;
				case 74:
					result = 19;
					break;
				case 75:
					result = 20;
					break;
				case 76:
					result = 21;
					break;
				case 77:
					result = 22;
					break;
				case 78:
					result = 23;
					break;
				case 79:
					result = 24;
					break;
				case 80:
					result = 25;
					break;
				case 81:
					result = 26;
					break;
				case 82:
					result = 27;
					break;
				case 83:
					result = 28;
					break;
				case 84:
					result = 29;
					break;
				case 85:
					result = 30;
					break;
				case 86:
					result = 31;
					break;
				case 87:
					result = 32;
					break;
				case 88:
					result = 33;
					break;
				case 89:
					result = 34;
					break;
				case 90:
					result = 35;
					break;
			}
			return result;
		}
		/// <summary>
		/// Reverses GetCharValue, so each value 0–42 maps back to its base-set character. Unmatched
		/// values give 0.
		/// </summary>
		private sbyte GetIntValue(int x)
		{
			sbyte result = 0;
			switch (x)
			{
				case 0:
					result = 0x30;
					break;
				case 1:
					result = 0x31;
					break;
				case 2:
					result = 50;
					break;
				case 3:
					result = 0x33;
					break;
				case 4:
					result = 0x34;
					break;
				case 5:
					result = 0x35;
					break;
				case 6:
					result = 0x36;
					break;
				case 7:
					result = 0x37;
					break;
				case 8:
					result = 0x38;
					break;
				case 9:
					result = 0x39;
					break;
				case 10:
					result = 0x41;
					break;
				case 11:
					result = 0x42;
					break;
				case 12:
					result = 0x43;
					break;
				case 13:
					result = 0x44;
					break;
				case 14:
					result = 0x45;
					break;
				case 15:
					result = 70;
					break;
				case 0x10:
					result = 0x47;
					break;
				case 0x11:
					result = 0x48;
					break;
				case 0x12:
					result = 0x49;
					break;
				case 0x13:
					result = 0x4a;
					break;
				case 20:
					result = 0x4b;
					break;
				case 0x15:
					result = 0x4c;
					break;
				case 0x16:
					result = 0x4d;
					break;
				case 0x17:
					result = 0x4e;
					break;
				case 0x18:
					result = 0x4f;
					break;
				case 0x19:
					result = 80;
					break;
				case 0x1a:
					result = 0x51;
					break;
				case 0x1b:
					result = 0x52;
					break;
				case 0x1c:
					result = 0x53;
					break;
				case 0x1d:
					result = 0x54;
					break;
				case 30:
					result = 0x55;
					break;
				case 0x1f:
					result = 0x56;
					break;
				case 0x20:
					result = 0x57;
					break;
				case 0x21:
					result = 0x58;
					break;
				case 0x22:
					result = 0x59;
					break;
				case 0x23:
					result = 90;
					break;
				case 0x24:
					result = 0x2d;
					break;
				case 0x25:
					result = 0x2e;
					break;
				case 0x26:
					result = 0x20;
					break;
				case 0x27:
					result = 0x24;
					break;
				case 40:
					result = 0x2f;
					break;
				case 0x29:
					result = 0x2b;
					break;
				case 0x2a:
					result = 0x25;
					break;
			}
			return result;
		}
		/// <summary>
		/// Maps every code from 0 to 127 to one base-set character or to a two-character pair. The
		/// pair is a prefix '$', '%', '/' or '+' followed by a letter. Digits, uppercase letters,
		/// space, '-' and '.' map to themselves. Codes outside 0–127 return null.
		/// </summary>
		internal static string Substitute(sbyte c)
		{
			string result = null;
			switch (c)
			{
				case 0:
					result = "%U";
					break;
				case 1:
					result = "$A";
					break;
				case 2:
					result = "$B";
					break;
				case 3:
					result = "$C";
					break;
				case 4:
					result = "$D";
					break;
				case 5:
					result = "$E";
					break;
				case 6:
					result = "$F";
					break;
				case 7:
					result = "$G";
					break;
				case 8:
					result = "$H";
					break;
				case 9:
					result = "$I";
					break;
				case 10:
					result = "$J";
					break;
				case 11:
					result = "$K";
					break;
				case 12:
					result = "$L";
					break;
				case 13:
					result = "$M";
					break;
				case 14:
					result = "$N";
					break;
				case 15:
					result = "$O";
					break;
				case 16:
					result = "$P";
					break;
				case 17:
					result = "$Q";
					break;
				case 18:
					result = "$R";
					break;
				case 19:
					result = "$S";
					break;
				case 20:
					result = "$T";
					break;
				case 21:
					result = "$U";
					break;
				case 22:
					result = "$V";
					break;
				case 23:
					result = "$W";
					break;
				case 24:
					result = "$X";
					break;
				case 25:
					result = "$Y";
					break;
				case 26:
					result = "$Z";
					break;
				case 27:
					result = "%A";
					break;
				case 28:
					result = "%B";
					break;
				case 29:
					result = "%C";
					break;
				case 30:
					result = "%D";
					break;
				case 31:
					result = "%E";
					break;
				case 32:
					result = " ";
					break;
				case 33:
					result = "/A";
					break;
				case 34:
					result = "/B";
					break;
				case 35:
					result = "/C";
					break;
				case 36:
					result = "/D";
					break;
				case 37:
					result = "/E";
					break;
				case 38:
					result = "/F";
					break;
				case 39:
					result = "/G";
					break;
				case 40:
					result = "/H";
					break;
				case 41:
					result = "/I";
					break;
				case 42:
					result = "/J";
					break;
				case 43:
					result = "/K";
					break;
				case 44:
					result = "/L";
					break;
				case 45:
					result = "-";
					break;
				case 46:
					result = ".";
					break;
				case 47:
					result = "/O";
					break;
				case 48:
					result = "0";
					break;
				case 49:
					result = "1";
					break;
				case 50:
					result = "2";
					break;
				case 51:
					result = "3";
					break;
				case 52:
					result = "4";
					break;
				case 53:
					result = "5";
					break;
				case 54:
					result = "6";
					break;
				case 55:
					result = "7";
					break;
				case 56:
					result = "8";
					break;
				case 57:
					result = "9";
					break;
				case 58:
					result = "/Z";
					break;
				case 59:
					result = "%F";
					break;
				case 60:
					result = "%G";
					break;
				case 61:
					result = "%H";
					break;
				case 62:
					result = "%I";
					break;
				case 63:
					result = "%J";
					break;
				case 64:
					result = "%V";
					break;
				case 65:
					result = "A";
					break;
				case 66:
					result = "B";
					break;
				case 67:
					result = "C";
					break;
				case 68:
					result = "D";
					break;
				case 69:
					result = "E";
					break;
				case 70:
					result = "F";
					break;
				case 71:
					result = "G";
					break;
				case 72:
					result = "H";
					break;
				case 73:
					result = "I";
					break;
				case 74:
					result = "J";
					break;
				case 75:
					result = "K";
					break;
				case 76:
					result = "L";
					break;
				case 77:
					result = "M";
					break;
				case 78:
					result = "N";
					break;
				case 79:
					result = "O";
					break;
				case 80:
					result = "P";
					break;
				case 81:
					result = "Q";
					break;
				case 82:
					result = "R";
					break;
				case 83:
					result = "S";
					break;
				case 84:
					result = "T";
					break;
				case 85:
					result = "U";
					break;
				case 86:
					result = "V";
					break;
				case 87:
					result = "W";
					break;
				case 88:
					result = "X";
					break;
				case 89:
					result = "Y";
					break;
				case 90:
					result = "Z";
					break;
				case 91:
					result = "%K";
					break;
				case 92:
					result = "%L";
					break;
				case 93:
					result = "%M";
					break;
				case 94:
					result = "%N";
					break;
				case 95:
					result = "%O";
					break;
				case 96:
					result = "%W";
					break;
				case 97:
					result = "+A";
					break;
				case 98:
					result = "+B";
					break;
				case 99:
					result = "+C";
					break;
				case 100:
					result = "+D";
					break;
				case 101:
					result = "+E";
					break;
				case 102:
					result = "+F";
					break;
				case 103:
					result = "+G";
					break;
				case 104:
					result = "+H";
					break;
				case 105:
					result = "+I";
					break;
				case 106:
					result = "+J";
					break;
				case 107:
					result = "+K";
					break;
				case 108:
					result = "+L";
					break;
				case 109:
					result = "+M";
					break;
				case 110:
					result = "+N";
					break;
				case 111:
					result = "+O";
					break;
				case 112:
					result = "+P";
					break;
				case 113:
					result = "+Q";
					break;
				case 114:
					result = "+R";
					break;
				case 115:
					result = "+S";
					break;
				case 116:
					result = "+T";
					break;
				case 117:
					result = "+U";
					break;
				case 118:
					result = "+V";
					break;
				case 119:
					result = "+W";
					break;
				case 120:
					result = "+X";
					break;
				case 121:
					result = "+Y";
					break;
				case 122:
					result = "+Z";
					break;
				case 123:
					result = "%P";
					break;
				case 124:
					result = "%Q";
					break;
				case 125:
					result = "%R";
					break;
				case 126:
					result = "%S";
					break;
				case 127:
					result = "%T";
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Passes the disposing flag straight to the base class. The only field this class adds is
		/// an int.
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
	}
}
