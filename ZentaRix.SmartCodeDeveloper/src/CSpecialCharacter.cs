using System;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Names the characters that have no printable form, for the human-readable text: the ASCII
	/// control characters and DEL, and with Code 128 (mode 1) also the function characters
	/// 208-211 that stand for FNC1-FNC4. Printable characters give "".
	/// </summary>
	public class CSpecialCharacter : IDisposable
	{
		private static readonly string[] controlNames = {
			"NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
			"DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US" };

		private int m_mode;

		public CSpecialCharacter(int mode)
		{
			m_mode = mode;
		}

		public string GetCharacters(int c)
		{
			if (c >= 0 && c < 32)
			{
				return controlNames[c];
			}
			if (c == 127)
			{
				return "DEL";
			}
			if (m_mode == 1 && c >= 208 && c <= 211)
			{
				return "FNC" + (c - 207);
			}
			return "";
		}

		public void Dispose()
		{
		}
	}
}
