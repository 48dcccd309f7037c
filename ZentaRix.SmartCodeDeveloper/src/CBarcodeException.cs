/*
 * Defines the exception that barcode checks such as CBarcode.VerifyCharacters throw with a numeric
 * code, and constant classes naming those codes. Callers read the code back with GetErrorCode and
 * the text with GetMessage.
 */
using System;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Carries an error code for callers to read back with GetErrorCode: 1 too long, 2 too short,
	/// 3 wrong length, 4 data the symbology cannot encode.
	/// </summary>
	public class CBarcodeException : Exception, IDisposable
	{
		/// <summary>
		/// Null unless a constructor taking a message was used, so GetMessage returns null for
		/// exceptions built from a code alone.
		/// </summary>
		private string m_message = null;
		/// <summary>
		/// Stays 0 when only a message is given; the parameterless constructor sets it to 999.
		/// </summary>
		private int m_errorCode;

		public CBarcodeException(string message, int errorCode) : base(message)
		{
			m_message = message;
			m_errorCode = errorCode;
		}

		public CBarcodeException(int errorCode)
		{
			m_errorCode = errorCode;
		}

		public CBarcodeException(string message) : base(message)
		{
			m_message = message;
		}

		public CBarcodeException()
		{
			m_errorCode = 999;
		}

		public static class ERRORS
		{
			public const int INPUT_TOO_LONG = 1;
			public const int INPUT_TOO_SHORT = 2;
			public const int INPUT_INCONSISTENT_WITH_BARCODE_TYPE = 4;
		}

		public static class BarcodeError
		{
			public const int elTooBigData = 1;
			public const int INPUTSTRING_WRONG_LENGTH = 1;
			public const int elEmptyData = 2;
			public const int MISSING_INPUTSTRING = 2;
			public const int elOddDigitsRequired = 3;
			public const int INVALID_TO_ENCODE_CHARACTER = 4;
		}

		public int GetErrorCode()
		{
			return m_errorCode;
		}

		public string GetMessage()
		{
			return m_message;
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
