using System.Text;

namespace ZentaRix.SmartCodeDeveloper
{
	public static class Module
	{
		/// <summary>
		/// Converts QR / Micro QR data to the bytes the symbol is to carry, one byte per char.
		/// mode 0 Shift_JIS (code page 932), 1 UTF-8, 3 UTF-8 preceded by the byte-order mark
		/// EF BB BF, 2 no conversion (the string comes back as given).
		/// </summary>
		public static string ConvertToShiftJIS(string data, int mode)
		{
			if (mode == 2)
			{
				return data;
			}
			byte[] bytes = (mode == 0) ? Encoding.GetEncoding(932).GetBytes(data) : Encoding.UTF8.GetBytes(data);
			StringBuilder result = new StringBuilder((mode == 3) ? "\u00ef\u00bb\u00bf" : "");
			foreach (byte b in bytes)
			{
				result.Append((char)b);
			}
			return result.ToString();
		}
	}
}
