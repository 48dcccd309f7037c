using System;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Carries an error code for callers to read back with GetErrorCode; it is not derived from
	/// System.Exception.
	/// </summary>
	public class CBarcodeException : IDisposable
	{
		private string m_message = null;
		private int m_errorCode;

		public CBarcodeException(string message, int errorCode)
		{
			m_errorCode = errorCode;
		}

		public CBarcodeException(int errorCode)
		{
			m_errorCode = errorCode;
		}

		public CBarcodeException(string message)
		{
		}

		public CBarcodeException()
		{
			// The parameterless constructor defaults the error code to 999.
			m_errorCode = 999;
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
