using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Code 93: start, the data characters, the check characters C and K, stop and a one-module
	/// termination bar. Each character is three bars and three spaces over nine modules of
	/// m_MinimalBarWidth. The 43 characters of m_ValidCharString are encoded directly; any other
	/// ASCII character takes one of the shift characters ($) (%) (/) (+), values 43 to 46, and a
	/// letter, as in full-ASCII Code 39.
	/// </summary>
	public class CCode93 : CBarcode
	{
		/// <summary>
		/// Bar and space widths in modules for the values 0 to 46, then start/stop.
		/// </summary>
		private static readonly string[] patterns = {
			"131112", "111213", "111312", "111411", "121113", "121212", "121311", "111114", "131211", "141111",
			"211113", "211212", "211311", "221112", "221211", "231111", "112113", "112212", "112311", "122112",
			"132111", "111123", "111222", "111321", "121122", "131121", "212112", "212211", "211122", "211221",
			"221121", "222111", "112122", "112221", "122121", "123111", "121131", "311112", "311211", "321111",
			"112131", "113121", "211131", "121221", "312111", "311121", "122211", "111141" };

		private const string StartStop = "111141";

		public CCode93()
		{
			m_BarcodeType = 6;
			m_ValidCharString = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
			m_defaultString = "00000000";
		}

		/// <summary>
		/// Needs no Init. Takes the characters 0-127 (see VerifyCharacters).
		/// </summary>
		public override string Verify(string input, int strict)
		{
			return VerifyCharacters(input, strict, c => c <= 127);
		}

		public override void DrawBarcode()
		{
			DrawBarPattern(StartStop);
			foreach (int value in GetValues())
			{
				DrawBarPattern(patterns[value]);
			}
			DrawBarPattern(StartStop + "1");
		}

		/// <summary>
		/// Start and stop are 9 modules each, every character 9, the termination bar 1.
		/// </summary>
		public override int GetBarcodeLength()
		{
			return (9 * (GetValues().Count + 2) + 1) * m_MinimalBarWidth;
		}

		/// <summary>
		/// The two check characters C and K; a shift character is shown as "($)", "(%)", "(/)" or
		/// "(+)".
		/// </summary>
		public override string RetrieveCheckDigit()
		{
			List<int> values = GetValues();
			string result = "";
			for (int i = values.Count - 2; i < values.Count; i++)
			{
				result += values[i] < 43 ? m_ValidCharString.Substring(values[i], 1) : "(" + "$%/+"[values[i] - 43] + ")";
			}
			return result;
		}

		/// <summary>
		/// The values of the symbol characters between start and stop: the data, C and K.
		/// </summary>
		private List<int> GetValues()
		{
			List<int> values = new List<int>();
			for (int i = 0; i < m_inputString.Length; i++)
			{
				int value = m_ValidCharString.IndexOf(m_inputString[i]);
				if (value >= 0)
				{
					values.Add(value);
				}
				else
				{
					string pair = CCode39ASCII.Substitute((sbyte)m_inputString[i]);
					values.Add(43 + "$%/+".IndexOf(pair[0]));
					values.Add(m_ValidCharString.IndexOf(pair[1]));
				}
			}
			values.Add(GetCheckValue(values, 20));
			values.Add(GetCheckValue(values, 15));
			return values;
		}

		/// <summary>
		/// Weights 1 to maxWeight, repeating, from the rightmost value leftwards; the sum mod 47.
		/// </summary>
		private static int GetCheckValue(List<int> values, int maxWeight)
		{
			int sum = 0;
			for (int i = values.Count - 1, weight = 1; i >= 0; i--, weight = weight % maxWeight + 1)
			{
				sum += values[i] * weight;
			}
			return sum % 47;
		}

		/// <summary>
		/// Paints widths in modules, bars at even indices, spaces at odd ones.
		/// </summary>
		private void DrawBarPattern(string widths)
		{
			for (int i = 0; i < widths.Length; i++)
			{
				int width = (widths[i] - '0') * m_MinimalBarWidth;
				Brush brush = i % 2 == 0 ? m_gs.foregroundBrush : m_gs.backgroundBrush;
				if (brush != null)
				{
					m_gs.gx.FillRectangle(brush, m_StartX, m_StartY, width, m_BarHeight);
				}
				m_StartX += width;
			}
		}
	}
}
