using System;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Code 39 over the 43 characters it encodes directly. The patterns, the optional mod-43 check
	/// character, the '*' start/stop and the text come from CCode39ASCII; only the full-ASCII
	/// expansion is left out, so Verify keeps the data to those 43 characters.
	/// </summary>
	public class CCode39 : CCode39ASCII
	{
		public CCode39()
		{
			m_BarcodeType = 20;
			m_ValidCharString = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
		}

		/// <summary>
		/// In strict mode, empty input, input longer than 255, or a character outside the 43
		/// throws; valid input returns q. In lenient mode, other characters are dropped, the rest
		/// is cut to 255 characters, and nothing left gives q.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			if (strict == 1)
			{
				if (input.Length <= 0)
				{
					throw new CBarcodeException(2);
				}
				if (input.Length > 255)
				{
					throw new CBarcodeException(1);
				}
				for (int i = 0; i < input.Length; i++)
				{
					if (m_ValidCharString.IndexOf(input[i]) < 0)
					{
						throw new CBarcodeException(4);
					}
				}
				return q;
			}
			string result = "";
			for (int i = 0; i < input.Length; i++)
			{
				if (m_ValidCharString.IndexOf(input[i]) >= 0)
				{
					result += input[i];
				}
			}
			if (result.Length <= 0)
			{
				return q;
			}
			if (result.Length > 255)
			{
				result = result.Remove(255);
			}
			return result;
		}

		/// <summary>
		/// The data is drawn as it stands: every character Verify lets through has its own pattern.
		/// </summary>
		protected override void UpdateInput()
		{
		}
	}
}
