/*
 * Draws an ISBN as an EAN-13 barcode and works out its lengths and human-readable text. Verify
 * turns user input into a 12-digit string starting with 978, and GetCheckDigit adds the EAN-13
 * check digit. DrawBarcode then paints each module left to right with DrawBarPattern, which
 * advances the shared m_StartX and sizes bars from m_BarHeight and m_extend. GetBarcodeLength adds
 * up the same modules without drawing, so the two must stay in step. Init must run first so that
 * the bar height and start position leave room for the caption built by RetrieveOptionalString.
 */
using System;

namespace ZentaRix.SmartCodeDeveloper
{
	public class CISBN: CBarcode
	{
		/// <summary>
		/// Chooses how Verify reads non-strict input: 0 skips the first three input characters, 1
		/// keeps every digit, and any other value keeps only the 978 prefix.
		/// </summary>
		private int m_addprefix;
		/// <summary>
		/// Indexed by the leading digit; each row gives the parity (0 or 1) for left-half digits 1
		/// to 6. With a 978 prefix, row 9 (0,1,1,0,1,0) is the one used.
		/// </summary>
		private static int[][] ISBN_Parity;
		
		public CISBN()
		{
			// The flag is only set after every field is assigned, so base.Dispose runs only when
			// an assignment throws.
			bool constructed = false;
			try
			{
				// Twelve digits with no check digit; Verify returns this for empty or strictly
				// accepted input.
				m_defaultString = "978000000000";
				m_BarcodeType = 10;
				m_addprefix = 0;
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
		
		private void ReleaseResources()
		{
		}
		
		public override void DrawBarcode()
		{
			string text = RetrieveOptionalString();
			// The check digit is turned into its ASCII digit code so it can go through the same
			// digit switch as input characters.
			sbyte c = (sbyte)(GetCheckDigit() + 48);
			// With barstyle 1, only the guard patterns are drawn with the extra height; m_extend
			// is reset straight after each guard.
			if (m_gs.barstyle == 1)
			{
				m_extend = 1;
			}
			DrawBarPattern("bsb");
			if (m_gs.barstyle == 1)
			{
				m_extend = 0;
			}
			// Left half: characters 1 to 6; character 0 only picks the parity row and is never
			// drawn.
			int i = 1;
			do
			{
				int b = (sbyte)m_inputString[0] - 48;
				int num = ISBN_Parity[b][i - 1];
				string text2 = RetrievePattern((sbyte)m_inputString[i], num);
				DrawBarPattern(text2);
				int num2 = 0;
				int num3 = 0;
				if (0 < text2.Length)
				{
					do
					{
						num2 = m_MinimalBarWidth + num2;
						num3++;
					}
					while (num3 < text2.Length);
				}
				// Each digit adds 7 × m_MinimalBarWidth; this method adds to the existing
				// m_leftLength and m_rightLength without resetting them.
				m_leftLength += num2;
				i++;
			}
			while (i < 7);
			if (m_gs.barstyle == 1)
			{
				m_extend = 1;
			}
			// The centre guard sits between the left and right halves, so it must be drawn after
			// digit 6 and before digit 7.
			DrawBarPattern("sbsbs");
			if (m_gs.barstyle == 1)
			{
				m_extend = 0;
			}
			int num4 = 7;
			string text3 = null;
			if (7 < m_inputString.Length)
			{
				do
				{
					// These are the same right-half codes that RetrievePattern returns for parity
					// 2. For a 12-character input, characters 7 to 11 are drawn here.
					switch ((sbyte)m_inputString[num4] - 48)
					{
					case 0:
						text3 = "bbbssbs";
						break;
					case 1:
						text3 = "bbssbbs";
						break;
					case 2:
						text3 = "bbsbbss";
						break;
					case 3:
						text3 = "bssssbs";
						break;
					case 4:
						text3 = "bsbbbss";
						break;
					case 5:
						text3 = "bssbbbs";
						break;
					case 6:
						text3 = "bsbssss";
						break;
					case 7:
						text3 = "bsssbss";
						break;
					case 8:
						text3 = "bssbsss";
						break;
					case 9:
						text3 = "bbbsbss";
						break;
					}
					DrawBarPattern(text3);
					int num5 = 0;
					int num6 = 0;
					if (0 < text3.Length)
					{
						do
						{
							num5 = m_MinimalBarWidth + num5;
							num6++;
						}
						while (num6 < text3.Length);
					}
					m_rightLength += num5;
					num4++;
				}
				while (num4 < m_inputString.Length);
			}
			string text4 = null;
			// The check digit is drawn as the thirteenth symbol, using the right-half code.
			switch (c - 48)
			{
			case 0:
				text4 = "bbbssbs";
				break;
			case 1:
				text4 = "bbssbbs";
				break;
			case 2:
				text4 = "bbsbbss";
				break;
			case 3:
				text4 = "bssssbs";
				break;
			case 4:
				text4 = "bsbbbss";
				break;
			case 5:
				text4 = "bssbbbs";
				break;
			case 6:
				text4 = "bsbssss";
				break;
			case 7:
				text4 = "bsssbss";
				break;
			case 8:
				text4 = "bssbsss";
				break;
			case 9:
				text4 = "bbbsbss";
				break;
			}
			DrawBarPattern(text4);
			int num7 = 0;
			int num8 = 0;
			if (0 < text4.Length)
			{
				do
				{
					num7 = m_MinimalBarWidth + num7;
					num8++;
				}
				while (num8 < text4.Length);
			}
			m_rightLength += num7;
			if (m_gs.barstyle == 1)
			{
				m_extend = 1;
			}
			DrawBarPattern("bsb");
			if (m_gs.barstyle == 1)
			{
				m_extend = 0;
			}
		}
		
		/// <summary>
		/// Mirrors DrawBarcode module by module without painting. For a 12-digit input: 3 + 6×7 + 5
		/// + 5×7 + 7 + 3 = 95 modules, so a width of 2 gives 190.
		/// </summary>
		public override int GetBarcodeLength()
		{
			sbyte b = (sbyte)(GetCheckDigit() + 48);
			string text = "bsb";
			int num = 0;
			int num2 = 0;
			if (0 < text.Length)
			{
				do
				{
					num = m_MinimalBarWidth + num;
					num2++;
				}
				while (num2 < text.Length);
			}
			int num3 = num;
			int i = 1;
			string text3;
			do
			{
				int b2 = (sbyte)m_inputString[0] - 48;
				int num4 = ISBN_Parity[b2][i - 1];
				string text2 = RetrievePattern((sbyte)m_inputString[i], num4);
				int num5 = 0;
				int num6 = 0;
				if (0 < text2.Length)
				{
					do
					{
						num5 = m_MinimalBarWidth + num5;
						num6++;
					}
					while (num6 < text2.Length);
				}
				num3 = num5 + num3;
				i++;
			}
			while (i < 7);
			text3 = "sbsbs";
			int num9 = 0;
			int num10 = 0;
			if (0 < text3.Length)
			{
				do
				{
					num9 = m_MinimalBarWidth + num9;
					num10++;
				}
				while (num10 < text3.Length);
			}
			num3 = num9 + num3;
			int num11 = 7;
			string text4 = null;
			int num12;
			int num13;
			if (7 < m_inputString.Length)
			{
				do
				{
					switch ((sbyte)m_inputString[num11] - 48)
					{
					case 0:
						text4 = "bbbssbs";
						break;
					case 1:
						text4 = "bbssbbs";
						break;
					case 2:
						text4 = "bbsbbss";
						break;
					case 3:
						text4 = "bssssbs";
						break;
					case 4:
						text4 = "bsbbbss";
						break;
					case 5:
						text4 = "bssbbbs";
						break;
					case 6:
						text4 = "bsbssss";
						break;
					case 7:
						text4 = "bsssbss";
						break;
					case 8:
						text4 = "bssbsss";
						break;
					case 9:
						text4 = "bbbsbss";
						break;
					}
					num12 = 0;
					num13 = 0;
					if (0 < text4.Length)
					{
						do
						{
							num12 = m_MinimalBarWidth + num12;
							num13++;
						}
						while (num13 < text4.Length);
					}
					num3 = num12 + num3;
					num11++;
				}
				while (num11 < m_inputString.Length);
			}
			string text5 = null;
			switch (b - 48)
			{
			case 0:
				text5 = "bbbssbs";
				break;
			case 1:
				text5 = "bbssbbs";
				break;
			case 2:
				text5 = "bbsbbss";
				break;
			case 3:
				text5 = "bssssbs";
				break;
			case 4:
				text5 = "bsbbbss";
				break;
			case 5:
				text5 = "bssbbbs";
				break;
			case 6:
				text5 = "bsbssss";
				break;
			case 7:
				text5 = "bsssbss";
				break;
			case 8:
				text5 = "bssbsss";
				break;
			case 9:
				text5 = "bbbsbss";
				break;
			}
			int num14 = 0;
			int num15 = 0;
			if (0 < text5.Length)
			{
				do
				{
					num14 = m_MinimalBarWidth + num14;
					num15++;
				}
				while (num15 < text5.Length);
			}
			num3 = num14 + num3;
			string text6 = "bsb";
			int num16 = 0;
			int num17 = 0;
			if (0 < text6.Length)
			{
				do
				{
					num16 = m_MinimalBarWidth + num16;
					num17++;
				}
				while (num17 < text6.Length);
			}
			return num16 + num3;
		}
		
		/// <summary>
		/// Only takes effect on the next non-strict Verify call.
		/// </summary>
		public void SetAddPrefix(int prefix)
		{
			m_addprefix = prefix;
		}
		
		public int GetAddPrefix()
		{
			return m_addprefix;
		}
		
		/// <summary>
		/// Weights the digits 3,1,3,1… starting from the rightmost character, then returns the
		/// value that brings the sum up to a multiple of 10. For "978000000000": 9×1 + 7×3 + 8×1 =
		/// 38, remainder 8, so the result is 2.
		/// </summary>
		protected internal override int GetCheckDigit()
		{
			int num = 0;
			int num2 = m_inputString.Length - 1;
			int num3 = 1;
			if (num2 >= 0)
			{
				do
				{
					int num4 = (sbyte)m_inputString[num2];
					if (num3 == 1)
					{
						num = (num4 - 48) * 3 + num;
						num3 = 2;
					}
					else
					{
						// Same as adding the digit value with weight 1; the 48 for the ASCII '0'
						// is taken off after the addition.
						num = num4 + num - 48;
						num3 = 1;
					}
					num2--;
				}
				while (num2 >= 0);
			}
			// This is num % 10. A remainder of 0 returns 0, not 10, so the result is always a
			// single digit.
			int num5 = num - num / 10 * 10;
			if (num5 == 0)
			{
				return 0;
			}
			return 10 - num5;
		}
		
		/// <summary>
		/// Strict mode (strict == 1) only checks the input and throws a CBarcodeException with a
		/// code. Otherwise the input is rebuilt into exactly 12 characters starting with 978.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			int i = input.Length;
			if (strict == 1)
			{
				// Code 2 means too short and code 1 means too long; the 978 and digit checks only
				// run once the length is exactly 12.
				if (i < 12)
				{
					throw new CBarcodeException(2);
				}
				if (i > 12)
				{
					throw new CBarcodeException(1);
				}
				if ((sbyte)input[0] == 57 && (sbyte)input[1] == 55 && (sbyte)input[2] == 56)
				{
					int num = 3;
					if (3 < input.Length)
					{
						do
						{
							if ((sbyte)input[num] > 57 || (sbyte)input[num] < 48)
							{
								throw new CBarcodeException(4);
							}
							num++;
						}
						while (num < input.Length);
					}
					// A strict input that passes the checks does not come back itself; the default
					// string is returned.
					return m_defaultString;
				}
				throw new CBarcodeException(4);
			}
			// An empty non-strict input gives the default string, whatever m_addprefix is.
			if (i <= 0)
			{
				return m_defaultString;
			}
			string text = "978";
			int num2 = m_addprefix;
			switch (num2)
			{
			// The first three characters are dropped whatever they are, then non-digits are
			// filtered out. For example, "97812" gives "97812".
			case 0:
			{
				int num3 = 3;
				if (3 < input.Length)
				{
					do
					{
						if ((sbyte)input[num3] <= 57 && (sbyte)input[num3] >= 48)
						{
							text = text.Insert(text.Length, input.Substring(num3, 1));
						}
						num3++;
					}
					while (num3 < input.Length);
				}
				break;
			}
			// Every digit is kept after a new 978. For example, "0-306-40615-2" becomes
			// "9780306406152", which the truncation below cuts to "978030640615".
			case 1:
			{
				int num4 = 0;
				if (0 < input.Length)
				{
					do
					{
						if (input[num4] <= 57u && input[num4] >= 48u)
						{
							text = text.Insert(text.Length, input.Substring(num4, 1));
						}
						num4++;
					}
					while (num4 < input.Length);
				}
				break;
			}
			}
			// Zeros are inserted after the prefix, so "97812" becomes "978000000012".
			if (text.Length < 12)
			{
				int num5 = 12 - text.Length;
				if (0 < num5)
				{
					uint num6 = (uint)num5;
					do
					{
						text = text.Insert(3, "0");
						num6--;
					}
					while (num6 > 0u);
				}
			}
			// Extra digits are cut from the end, which drops any check digit the user typed.
			if (text.Length > 12)
			{
				text = text.Remove(12, text.Length - 12);
			}
			return text;
		}
		
		/// <summary>
		/// Measures the caption font before base.Init, then takes the caption height out of the
		/// bars.
		/// </summary>
		public void Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, GraphicsStructure gs)
		{
			int height = 0;
			// The height of "A" stands in for the caption's line height; defaultFont is used when
			// gs has no font.
			if (gs.includeText != 0)
			{
				string s = "A";
				System.Drawing.SizeF sizeF = default(System.Drawing.SizeF);
				System.Drawing.Font font = gs.font;
				if (font != null)
				{
					sizeF = gs.gx.MeasureString(s, font);
				}
				else
				{
					sizeF = gs.gx.MeasureString(s, defaultFont);
				}
				height = (int)sizeF.Height;
			}
			base.Init(drawBarCheckDigit, csInputMessage, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gs);
			GraphicsStructure graphicsStructure = m_gs;
			if (graphicsStructure.includeText != 0)
			{
				double num = graphicsStructure.textOffsetY;
				// The bars lose the caption height plus textOffsetY. When verticalPlacement is 1,
				// the start Y also moves down by the same amount, which puts the text above the
				// bars.
				m_BarHeight = (int)(m_BarHeight - num) - height;
				if (graphicsStructure.verticalPlacement == 1)
				{
					m_StartY = m_StartY + (int)num + height;
				}
			}
		}
		
		/// <summary>
		/// Builds the "ISBN …" caption. For a 978 prefix it gives the 10-digit ISBN form with
		/// hyphens and a modulus 11 check character; otherwise it gives the raw digits plus that
		/// character. It expects m_displayString to hold at least 12 characters.
		/// </summary>
		public override string RetrieveOptionalString()
		{
			int num = 10;
			int num2 = 0;
			int num3 = 3;
			if (3 < m_displayString.Length)
			{
				do
				{
					// Weights run 10, 9, 8… from index 3; with 12 characters, that covers nine
					// digits down to weight 2.
					num2 = (((sbyte)m_displayString[num3] - 48) * num) + num2;
					num--;
					num3++;
				}
				while (num3 < m_displayString.Length);
			}
			double num4 = (double)num2 / 11.0;
			// Finds the amount that brings the sum up to the next multiple of 11. For 030640615
			// the sum is 130, ceil(130/11) × 11 = 132, so the result is 2.
			int num5 = (int)Math.Round(Math.Ceiling(num4)) * 11 - num2;
			// A value of 10 is shown as 'X' (ASCII 88). A sum that is already a multiple of 11
			// gives '0'.
			sbyte b = (sbyte)((num5 != 10) ? (num5 + 48) : 88);
			char c = (char)b;
			// After the prefix is dropped, strnum is the one-digit group and text2 holds the eight
			// publisher and title digits.
			string text = m_displayString.Substring(3);
			string strnum = text.Substring(0, 1);
			string text2 = text.Substring(1, 8);
			if (m_displayString.Substring(0, 3) == "978")
			{
				if (strnum == "0")
				{
					// The first two publisher digits set how many of text2's digits form the
					// publisher part. For example, 30 falls in 20–69, giving "0-306-40615-2".
					int num6 = Convert.ToInt32(text2.Substring(0, 2));
					if (num6 >= 0 && num6 <= 19)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 2) + "-" + text2.Substring(2) + "-" + c2.ToString();
					}
					else if (num6 >= 20 && num6 <= 69)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 3) + "-" + text2.Substring(3) + "-" + c2.ToString();
					}
					else if (num6 >= 70 && num6 <= 84)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 4) + "-" + text2.Substring(4) + "-" + c2.ToString();
					}
					else if (num6 >= 85 && num6 <= 89)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 5) + "-" + text2.Substring(5) + "-" + c2.ToString();
					}
					else if (num6 >= 90 && num6 <= 94)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 6) + "-" + text2.Substring(6) + "-" + c2.ToString();
					}
					else if (num6 >= 95 && num6 <= 99)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 7) + "-" + text2.Substring(7) + "-" + c2.ToString();
					}
				}
				else if (strnum == "1")
				{
					int num7 = Convert.ToInt32(text2.Substring(0, 2));
					if (num7 >= 0 && num7 <= 9)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 2) + "-" + text2.Substring(2) + "-" + c2.ToString();
					}
					else if (num7 >= 10 && num7 <= 39)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 3) + "-" + text2.Substring(3) + "-" + c2.ToString();
					}
					else if (num7 >= 40 && num7 <= 54)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 4) + "-" + text2.Substring(4) + "-" + c2.ToString();
					}
					else if (num7 >= 55)
					{
						// From 55 upward, the first four digits decide between a 5-digit and a
						// 6-digit publisher part.
						int num8 = Convert.ToInt32(text2.Substring(0, 4));
						if (num8 >= 5500 && num8 <= 8697)
						{
							char c2 = c;
							text = strnum + "-" + text2.Substring(0, 5) + "-" + text2.Substring(5) + "-" + c2.ToString();
						}
						else if (num8 >= 8698 && num8 <= 9989)
						{
							char c2 = c;
							text = strnum + "-" + text2.Substring(0, 6) + "-" + text2.Substring(6) + "-" + c2.ToString();
						}
					}
				}
				else if (strnum == "2")
				{
					int num9 = Convert.ToInt32(text2.Substring(0, 2));
					if (num9 >= 0 && num9 <= 19)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 2) + "-" + text2.Substring(2) + "-" + c2.ToString();
					}
					else if (num9 >= 20 && num9 <= 34)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 3) + "-" + text2.Substring(3) + "-" + c2.ToString();
					}
					else if (num9 >= 35 && num9 <= 39)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 5) + "-" + text2.Substring(5) + "-" + c2.ToString();
					}
					else if (num9 >= 40 && num9 <= 69)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 3) + "-" + text2.Substring(3) + "-" + c2.ToString();
					}
					else if (num9 >= 70 && num9 <= 83)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 4) + "-" + text2.Substring(4) + "-" + c2.ToString();
					}
					else if (num9 >= 84 && num9 <= 89)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 5) + "-" + text2.Substring(5) + "-" + c2.ToString();
					}
					else if (num9 >= 90 && num9 <= 94)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 6) + "-" + text2.Substring(6) + "-" + c2.ToString();
					}
					else if (num9 >= 95 && num9 <= 99)
					{
						char c2 = c;
						text = strnum + "-" + text2.Substring(0, 7) + "-" + text2.Substring(7) + "-" + c2.ToString();
					}
				}
			}
			else
			{
				// Without a 978 prefix the full display string is kept, with no hyphens, and the
				// modulus 11 character is appended.
				char c3 = c;
				text = m_displayString + c3.ToString();
			}
			return text.Insert(0, "ISBN ");
		}
		
		/// <summary>
		/// The finally block makes sure base.Dispose(true) still runs if ReleaseResources throws.
		/// </summary>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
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
		/// Parity 0 and 1 give the EAN-13 left-half L and G codes; parity 2 gives the right-half R
		/// code. Each code is 7 modules, 'b' for bar and 's' for space.
		/// </summary>
		private string RetrievePattern(sbyte c, int parity)
		{
			string result = default(string);
			switch (c - 48)
			{
			case 0:
				switch (parity)
				{
				case 0:
					return "sssbbsb";
				case 1:
					return "sbssbbb";
				case 2:
					return "bbbssbs";
				}
				break;
			case 1:
				switch (parity)
				{
				case 0:
					return "ssbbssb";
				case 1:
					return "sbbssbb";
				case 2:
					return "bbssbbs";
				}
				break;
			case 2:
				switch (parity)
				{
				case 0:
					return "ssbssbb";
				case 1:
					return "ssbbsbb";
				case 2:
					return "bbsbbss";
				}
				break;
			case 3:
				switch (parity)
				{
				case 0:
					return "sbbbbsb";
				case 1:
					return "sbssssb";
				case 2:
					return "bssssbs";
				}
				break;
			case 4:
				switch (parity)
				{
				case 0:
					return "sbsssbb";
				case 1:
					return "ssbbbsb";
				case 2:
					return "bsbbbss";
				}
				break;
			case 5:
				switch (parity)
				{
				case 0:
					return "sbbsssb";
				case 1:
					return "sbbbssb";
				case 2:
					return "bssbbbs";
				}
				break;
			case 6:
				switch (parity)
				{
				case 0:
					return "sbsbbbb";
				case 1:
					return "ssssbsb";
				case 2:
					return "bsbssss";
				}
				break;
			case 7:
				switch (parity)
				{
				case 0:
					return "sbbbsbb";
				case 1:
					return "ssbsssb";
				case 2:
					return "bsssbss";
				}
				break;
			case 8:
				switch (parity)
				{
				case 0:
					return "sbbsbbb";
				case 1:
					return "sssbssb";
				case 2:
					return "bssbsss";
				}
				break;
			case 9:
				switch (parity)
				{
				case 0:
					return "sssbsbb";
				case 1:
					return "ssbsbbb";
				case 2:
					return "bbbsbss";
				}
				break;
			}
			// A non-digit character or a parity outside 0 to 2 reaches this point and returns
			// null.
			return result;
		}
		
		/// <summary>
		/// idx is 0-based, so it matches column i - 1 in the drawing loops.
		/// </summary>
		private int RetrieveParity(sbyte c, int idx)
		{
			int num = c - 48;
			return ISBN_Parity[num][idx];
		}
		
		/// <summary>
		/// Fills one rectangle of width m_MinimalBarWidth per pattern character and moves m_StartX
		/// on by that width. Calls must therefore come in left-to-right order.
		/// </summary>
		private void DrawBarPattern(string csPattern)
		{
			int num = 0;
			if (0 < csPattern.Length)
			{
				do
				{
					int num2 = m_MinimalBarWidth;
					GraphicsStructure graphicsStructure;
					System.Drawing.Brush brush;
					// 98 is 'b'; every other character is painted with the background brush, so
					// the spaces are drawn as well.
					if ((sbyte)csPattern[num] == 98)
					{
						graphicsStructure = m_gs;
						brush = graphicsStructure.foregroundBrush;
					}
					else
					{
						graphicsStructure = m_gs;
						brush = graphicsStructure.backgroundBrush;
					}
					int num3 = m_BarHeight;
					int num4 = num3;
					int num5 = 0;
					int num6 = m_extend;
					if (num6 != 0)
					{
						// The extra height is m_extendCharHeightPercent percent of
						// m_extendFullHeight. For example, 50 and 20 add 10 to the bar height.
						num4 = m_extendCharHeightPercent * m_extendFullHeight / 100 + num3;
						num5 = num4 - num3;
					}
					if (graphicsStructure != null)
					{
						// With verticalPlacement 0, extended bars grow upward from m_StartY.
						// Otherwise they start at m_StartY and grow downward.
						if (num6 != 0 && graphicsStructure.verticalPlacement == 0)
						{
							if (brush != null)
							{
								graphicsStructure.gx.FillRectangle(brush, m_StartX, m_StartY - num5, num2, num4);
							}
						}
						else if (brush != null)
						{
							graphicsStructure.gx.FillRectangle(brush, m_StartX, m_StartY, num2, num4);
						}
					}
					m_StartX += num2;
					num++;
				}
				while (num < csPattern.Length);
			}
		}
		
		/// <summary>
		/// Returns the pattern length × m_MinimalBarWidth; an empty pattern returns 0.
		/// </summary>
		private int GetBarPatternLength(string csPattern)
		{
			int num = 0;
			int num2 = 0;
			if (0 < csPattern.Length)
			{
				do
				{
					num = m_MinimalBarWidth + num;
					num2++;
				}
				while (num2 < csPattern.Length);
			}
			return num;
		}
		
		/// <summary>
		/// Row 0 is all zeros, so a leading 0 uses parity 0 for all six left digits.
		/// </summary>
		static CISBN()
		{
			ISBN_Parity = new int[10][]
			{
				new int[6],
				new int[6]
				{
					0,
					0,
					1,
					0,
					1,
					1
				},
				new int[6]
				{
					0,
					0,
					1,
					1,
					0,
					1
				},
				new int[6]
				{
					0,
					0,
					1,
					1,
					1,
					0
				},
				new int[6]
				{
					0,
					1,
					0,
					0,
					1,
					1
				},
				new int[6]
				{
					0,
					1,
					1,
					0,
					0,
					1
				},
				new int[6]
				{
					0,
					1,
					1,
					1,
					0,
					0
				},
				new int[6]
				{
					0,
					1,
					0,
					1,
					0,
					1
				},
				new int[6]
				{
					0,
					1,
					0,
					1,
					1,
					0
				},
				new int[6]
				{
					0,
					1,
					1,
					0,
					1,
					0
				}
			};
		}
	}
}
