using System;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// POSTNET: a tall frame bar, five bars per digit of a 5, 9 or 11 digit ZIP code and of the
	/// correction digit, two of them tall, and a closing frame bar. Bars are m_MinimalBarWidth
	/// wide at the USPS pitch of 22 bars per inch for a 0.020 inch bar, so the width scales with
	/// the narrow bar like the other encoders. Tall bars are 0.125 inch (gs.dpi drawing units per
	/// inch), short ones 0.050 inch, both kept within m_BarHeight and standing on one baseline.
	/// </summary>
	public class CPostnet : CBarcode
	{
		/// <summary>
		/// The bars of the digits 0 to 9, '1' tall and '0' short (weights 7, 4, 2, 1, 0).
		/// </summary>
		private static readonly string[] patterns = {
			"11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };

		public CPostnet()
		{
			m_BarcodeType = 15;
			m_defaultString = "00000";
		}

		/// <summary>
		/// In strict mode, a non-digit gives 4, fewer than 5 digits 2, more than 11 digits 1, and
		/// 6 to 8 or 10 digits 3; valid input returns m_defaultString. In lenient mode, non-digits are dropped,
		/// fewer than 5 digits are padded with leading zeros, and longer data is cut to 11, 9 or 5
		/// digits; nothing left gives m_defaultString.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			string digits = "";
			for (int i = 0; i < input.Length; i++)
			{
				if (input[i] >= '0' && input[i] <= '9')
				{
					digits += input[i];
				}
				else if (strict == 1)
				{
					throw new CBarcodeException(4);
				}
			}
			int length = digits.Length;
			if (strict == 1)
			{
				if (length < 5)
				{
					throw new CBarcodeException(2);
				}
				if (length > 11)
				{
					throw new CBarcodeException(1);
				}
				if (length != 5 && length != 9 && length != 11)
				{
					throw new CBarcodeException(3);
				}
				return m_defaultString;
			}
			if (length <= 0)
			{
				return m_defaultString;
			}
			if (length < 5)
			{
				return digits.PadLeft(5, '0');
			}
			return digits.Substring(0, length >= 11 ? 11 : length >= 9 ? 9 : 5);
		}

		/// <summary>
		/// The correction digit makes the digit sum a multiple of 10.
		/// </summary>
		protected internal override int GetCheckDigit()
		{
			int sum = 0;
			for (int i = 0; i < m_inputString.Length; i++)
			{
				sum += m_inputString[i] - '0';
			}
			return (10 - sum % 10) % 10;
		}

		public override void DrawBarcode()
		{
			string bars = GetBars();
			int tall = m_BarHeight;
			if (m_gs.dpi > 0 && 0.125 * m_gs.dpi < tall)
			{
				tall = RoundValue(0.125 * m_gs.dpi);
			}
			int shortBar = RoundValue(tall * 0.4);
			// The bars stand at the bottom of the bar area, or at its top when the text is on top.
			int baseline = m_StartY + m_BarHeight;
			if (m_gs.includeText != 0 && m_gs.verticalPlacement == 0)
			{
				baseline = m_StartY + tall;
			}
			int length = GetBarcodeLength();
			if (m_gs.backgroundBrush != null)
			{
				m_gs.gx.FillRectangle(m_gs.backgroundBrush, m_StartX, baseline - tall, length, tall);
			}
			for (int i = 0; i < bars.Length; i++)
			{
				int height = bars[i] == '1' ? tall : shortBar;
				m_gs.gx.FillRectangle(m_gs.foregroundBrush, m_StartX + RoundValue(i * GetPitch()), baseline - height, m_MinimalBarWidth, height);
			}
			m_StartX += length;
		}

		public override int GetBarcodeLength()
		{
			return RoundValue((GetBars().Length - 1) * GetPitch()) + m_MinimalBarWidth;
		}

		/// <summary>
		/// Bar to bar distance: 1/22 inch for a 0.020 inch bar.
		/// </summary>
		private double GetPitch()
		{
			return m_MinimalBarWidth / 0.020 / 22;
		}

		private string GetBars()
		{
			string bars = "1";
			for (int i = 0; i < m_inputString.Length; i++)
			{
				bars += patterns[m_inputString[i] - '0'];
			}
			return bars + patterns[GetCheckDigit()] + "1";
		}
	}
}
