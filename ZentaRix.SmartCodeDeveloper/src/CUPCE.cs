using System;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Draws UPC-E, the zero-suppressed form of a UPC-A number of number system 0 or 1: a
	/// 3-module start guard, six digits whose odd/even parity carries the number system and the
	/// check digit, and a 6-module end guard.
	/// </summary>
	public class CUPCE : CBarcode
	{
		#region Member Variables
		/// <summary>
		/// 0: the input is the 11 UPC-A digits, compressed when drawn. 1: the input is the six
		/// UPC-E digits, of number system 0.
		/// </summary>
		private int m_inputMode = 0;

		/// <summary>
		/// Parity of the six digits for number system 0, one row per check digit; 1 selects the
		/// even set. Number system 1 takes the opposite parity.
		/// </summary>
		static int[][] UPCE_Parity=
		{
			new int[]{1,1,1,0,0,0},
			new int[]{1,1,0,1,0,0},
			new int[]{1,1,0,0,1,0},
			new int[]{1,1,0,0,0,1},
			new int[]{1,0,1,1,0,0},
			new int[]{1,0,0,1,1,0},
			new int[]{1,0,0,0,1,1},
			new int[]{1,0,1,0,1,0},
			new int[]{1,0,1,0,0,1},
			new int[]{1,0,0,1,0,1}
		};

		#endregion Member Variables

		public CUPCE() : base()
		{
			m_defaultString = "00000000000";
			m_BarcodeType = 12;
		}

		/// <summary>
		/// 0: the data is the 11-digit UPC-A number; 1: the data is the six UPC-E digits.
		/// </summary>
		public void SetInputMode(int inputMode)
		{
			m_inputMode = inputMode;
			m_defaultString = (inputMode == 0) ? "00000000000" : "000000";
		}

		/// <summary>
		/// Compresses 11 UPC-A digits (number system, five manufacturer and five product digits)
		/// to the six UPC-E digits. Returns "" when the number system is not 0 or 1 or the number
		/// holds too few zeros to be compressed.
		/// </summary>
		public String updateInput(String input)
		{
			if (input.Length != 11 || (input[0] != '0' && input[0] != '1'))
				return "";
			String maker = input.Substring(1, 5);
			String product = input.Substring(6, 5);
			// Manufacturer x x 0-2 0 0 with product 0 0 x x x; the last digit keeps the 0-2.
			if (maker.EndsWith("00") && maker[2] <= '2' && product.StartsWith("00"))
				return maker.Substring(0, 2) + product.Substring(2) + maker[2];
			if (maker.EndsWith("00") && product.StartsWith("000"))
				return maker.Substring(0, 3) + product.Substring(3) + "3";
			if (maker.EndsWith("0") && product.StartsWith("0000"))
				return maker.Substring(0, 4) + product[4] + "4";
			if (product.StartsWith("0000") && product[4] >= '5')
				return maker + product[4];
			return "";
		}

		/// <summary>
		/// The 11 UPC-A digits the symbol stands for: the input in mode 0, the six UPC-E digits
		/// expanded with number system 0 in mode 1.
		/// </summary>
		private String RetrieveUPCA()
		{
			if (m_inputMode == 0)
				return m_inputString;
			String e = m_inputString;
			switch (e[5])
			{
				case '0':
				case '1':
				case '2':
					return "0" + e.Substring(0, 2) + e[5] + "0000" + e.Substring(2, 3);
				case '3':
					return "0" + e.Substring(0, 3) + "00000" + e.Substring(3, 2);
				case '4':
					return "0" + e.Substring(0, 4) + "00000" + e[4];
				default:
					return "0" + e.Substring(0, 5) + "0000" + e[5];
			}
		}

		private String RetrieveUPCE()
		{
			return (m_inputMode == 0) ? updateInput(m_inputString) : m_inputString;
		}

		/// <summary>
		/// The UPC-A check digit of the expanded number: weight 3 on the first, third, ... digit.
		/// </summary>
		protected internal override int GetCheckDigit()
		{
			String upca = RetrieveUPCA();
			int total = 0;
			for (int i = 0; i < upca.Length; i++)
				total += (upca[i] - '0') * ((i % 2 == 0) ? 3 : 1);
			return (10 - total % 10) % 10;
		}

		/// <summary>
		/// Strict mode throws 2 (too short), 1 (too long) or 4 (a non-digit, or in mode 0 a UPC-A
		/// number that cannot be compressed) and returns m_defaultString. Otherwise the digits are kept,
		/// left-padded with zeros and cut to 11 (mode 0) or 6 (mode 1); a UPC-A number that
		/// cannot be compressed gives m_defaultString.
		/// </summary>
		public override String Verify(String input, int strict)
		{
			int length = (m_inputMode == 0) ? 11 : 6;
			if (strict == 1)
			{
				if (input.Length < length)
					throw new CBarcodeException(2);
				if (input.Length > length)
					throw new CBarcodeException(1);
				for (int i = 0; i < input.Length; i++)
				{
					if (input[i] > '9' || input[i] < '0')
						throw new CBarcodeException(4);
				}
				if (m_inputMode == 0 && updateInput(input).Equals(""))
					throw new CBarcodeException(4);
				return m_defaultString;
			}

			if (input.Length <= 0)
				return m_defaultString;
			String csTemp = "";
			for (int i = 0; i < input.Length; i++)
			{
				if (input[i] <= '9' && input[i] >= '0')
					csTemp = csTemp.Insert(csTemp.Length, input.Substring(i, 1));
			}
			csTemp = csTemp.PadLeft(length, '0');
			if (csTemp.Length > length)
				csTemp = csTemp.Remove(length, csTemp.Length - length);
			if (m_inputMode == 0 && updateInput(csTemp).Equals(""))
				return m_defaultString;
			return csTemp;
		}

		/// <summary>
		/// Start guard, the six digits in the parity given by the number system and check digit,
		/// end guard. The digits' width goes to m_leftLength, so the text puts the number system
		/// left of the bars, the six digits under them and the check digit right of them.
		/// </summary>
		public override void DrawBarcode()
		{
			String upce = RetrieveUPCE();
			int numberSystem = RetrieveUPCA()[0] - '0';
			int checkDigit = GetCheckDigit();

			if (m_gs.barstyle == 1)
				m_extend = 1;
			DrawBarPattern("bsb");
			m_extend = 0;

			for (int i = 0; i < 6; i++)
			{
				String csPattern = CEAN13.RetrievePattern((sbyte)upce[i], UPCE_Parity[checkDigit][i] ^ numberSystem);
				DrawBarPattern(csPattern);
				m_leftLength += csPattern.Length * m_MinimalBarWidth;
			}

			if (m_gs.barstyle == 1)
				m_extend = 1;
			DrawBarPattern("sbsbsb");
			m_extend = 0;
		}

		/// <summary>
		/// 3 + 6*7 + 6 = 51 modules.
		/// </summary>
		public override int GetBarcodeLength()
		{
			return (3 + 6 * 7 + 6) * m_MinimalBarWidth;
		}

		/// <summary>
		/// The text is the number system, the six UPC-E digits and the check digit.
		/// </summary>
		public override String RetrieveBarString(int startStopind, int checkDigitind)
		{
			m_displayString = RetrieveUPCA().Substring(0, 1) + RetrieveUPCE();
			return base.RetrieveBarString(startStopind, checkDigitind);
		}

		/// <summary>
		/// One module per character, as in CUPCA: an extended bar grows by half a text line
		/// towards the text.
		/// </summary>
		private void DrawBarPattern(String csPattern)
		{
			for (int i = 0; i < csPattern.Length; i++)
			{
				System.Drawing.Brush brushType = (csPattern[i] == 'b') ? m_gs.foregroundBrush : m_gs.backgroundBrush;
				int barHeight = m_BarHeight;
				int increaseAbove = 0;
				if (m_extend != 0)
				{
					barHeight = m_extendCharHeightPercent * m_extendFullHeight / 100 + m_BarHeight;
					increaseAbove = barHeight - m_BarHeight;
				}
				if (brushType != null)
				{
					int y = (m_extend != 0 && m_gs.verticalPlacement == 0) ? m_StartY - increaseAbove : m_StartY;
					m_gs.gx.FillRectangle(brushType, m_StartX, y, m_MinimalBarWidth, barHeight);
				}
				m_StartX += m_MinimalBarWidth;
			}
		}
	}
}
