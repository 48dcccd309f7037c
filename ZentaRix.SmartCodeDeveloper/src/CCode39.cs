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
		/// Takes the 43 characters of Code 39 (see VerifyCharacters).
		/// </summary>
		public override string Verify(string input, int strict)
		{
			return VerifyCharacters(input, strict, c => m_ValidCharString.IndexOf(c) >= 0);
		}

		/// <summary>
		/// The data is drawn as it stands: every character Verify lets through has its own pattern.
		/// </summary>
		protected override void UpdateInput()
		{
		}
	}
}
