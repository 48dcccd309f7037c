using System;
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Standard (industrial) 2 of 5: only the bars carry data, five per digit with two wide, and
	/// every space is narrow. Start is wide-wide-narrow, stop wide-narrow-wide. With
	/// m_drawBarCheckDigit the mod-10 check digit of CI2of5 is drawn after the data.
	/// </summary>
	public class CS2of5 : CBarcode
	{
		/// <summary>
		/// The bars of the digits 0 to 9, 'n' narrow and 'w' wide (weights 1, 2, 4, 7, parity).
		/// </summary>
		private static readonly string[] patterns = {
			"nnwwn", "wnnnw", "nwnnw", "wwnnn", "nnwnw", "wnwnn", "nwwnn", "nnnww", "wnnwn", "nwnwn" };

		public CS2of5()
		{
			m_BarcodeType = 18;
			m_defaultString = "00000000";
		}

		/// <summary>
		/// Takes digits (see VerifyCharacters).
		/// </summary>
		public override string Verify(string input, int strict)
		{
			return VerifyCharacters(input, strict, c => c >= '0' && c <= '9');
		}

		/// <summary>
		/// Weights 3 and 1 alternately from the rightmost digit, as in CI2of5: "123" gives 14, so 6.
		/// </summary>
		protected internal override int GetCheckDigit()
		{
			int sum = 0;
			for (int i = m_inputString.Length - 1, weight = 3; i >= 0; i--, weight = 4 - weight)
			{
				sum += (m_inputString[i] - '0') * weight;
			}
			return (10 - sum % 10) % 10;
		}

		public override void DrawBarcode()
		{
			string bars = GetBars();
			for (int i = 0; i < bars.Length; i++)
			{
				int width = bars[i] == 'n' ? m_MinimalBarWidth : m_ThickBarWidth;
				Fill(m_gs.foregroundBrush, width);
				if (i < bars.Length - 1)
				{
					Fill(m_gs.backgroundBrush, m_MinimalBarWidth);
				}
			}
		}

		/// <summary>
		/// The bars, each followed by a narrow space but the last.
		/// </summary>
		public override int GetBarcodeLength()
		{
			string bars = GetBars();
			int length = (bars.Length - 1) * m_MinimalBarWidth;
			for (int i = 0; i < bars.Length; i++)
			{
				length += bars[i] == 'n' ? m_MinimalBarWidth : m_ThickBarWidth;
			}
			return length;
		}

		private string GetBars()
		{
			string bars = "wwn";
			for (int i = 0; i < m_inputString.Length; i++)
			{
				bars += patterns[m_inputString[i] - '0'];
			}
			if (m_drawBarCheckDigit != 0)
			{
				bars += patterns[GetCheckDigit()];
			}
			return bars + "wnw";
		}

		private void Fill(Brush brush, int width)
		{
			if (brush != null)
			{
				m_gs.gx.FillRectangle(brush, m_StartX, m_StartY, width, m_BarHeight);
			}
			m_StartX += width;
		}
	}
}
