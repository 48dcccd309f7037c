using System.Text;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// PDF417 (ISO/IEC 15438). CPDF417Impl turns the data into bit rows; this class hands it the
	/// data and options and draws the rows. No human-readable text is drawn.
	/// </summary>
	public class CPDF417 : CBarcode
	{
		private CPDF417Impl m_impl;

		private int m_lengthExceeded;

		/// <summary>
		/// Height of one row in drawing units.
		/// </summary>
		private int m_rowHeight;

		public CPDF417()
		{
			m_BarcodeType = 7;
			m_defaultString = "000000";
			m_lengthExceeded = 0;
			m_rowHeight = 0;
			m_impl = new CPDF417Impl();
		}

		/// <summary>
		/// Builds the symbol, so GetBarcodeLength and LengthExceeded answer before Execute. eccLevel
		/// -1 picks the level from the data length, 0 to 8 sets it (the engine raises it into room
		/// the grid leaves over); columns 0 picks the data columns, 1 to 30 sets them; truncated 1
		/// drops the right row indicator and the stop pattern but one bar; rowHeight is the row
		/// height in module widths (3 is the standard's least). dFinalHeight and dRatio are not used:
		/// the height follows from the rows. Each character is one byte (0 to 255).
		/// </summary>
		public void Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, GraphicsStructure gs, int eccLevel, int columns, int truncated, int rowHeight)
		{
			base.Init(drawBarCheckDigit, csInputMessage, dNarrowBar, dFinalHeight, nStartX, nStartY, 1, gs);
			sbyte[] text = new sbyte[csInputMessage.Length];
			for (int i = 0; i < text.Length; i++)
			{
				text[i] = (sbyte)csInputMessage[i];
			}
			m_impl.init();
			m_impl.SetText(text);
			if (eccLevel >= 0)
			{
				m_impl.SetAutoErrorLevels(0);
				m_impl.SetErrorLevel(eccLevel);
			}
			if (columns > 0)
			{
				m_impl.SetAutoColumns(0);
				m_impl.SetCodeColumns(columns);
			}
			m_impl.SetTruncate(truncated);
			m_lengthExceeded = m_impl.executeBar();
			m_rowHeight = rowHeight * m_MinimalBarWidth;
			m_BarHeight = m_lengthExceeded == 1 ? 0 : m_impl.GetCodeRows() * m_rowHeight;
		}

		/// <summary>
		/// 1 when the long Init found that the data does not fit a symbol with the chosen options;
		/// nothing is drawn then.
		/// </summary>
		public int LengthExceeded()
		{
			return m_lengthExceeded == 1 ? 1 : 0;
		}

		/// <summary>
		/// Draws each bit row m_rowHeight high from m_StartX/m_StartY, every run of bars as one
		/// rectangle.
		/// </summary>
		public override void DrawBarcode()
		{
			if (m_lengthExceeded == 1)
			{
				return;
			}
			sbyte[] bits = m_impl.GetOutBits();
			int bitColumns = m_impl.GetBitColumns();
			// Each row starts on a byte boundary.
			int rowBytes = (bitColumns - 1) / 8 + 1;
			for (int row = 0; row < m_impl.GetCodeRows(); row++)
			{
				int column = 0;
				while (column < bitColumns)
				{
					int start = column;
					while (column < bitColumns && (bits[row * rowBytes + column / 8] & (128 >> (column % 8))) != 0)
					{
						column++;
					}
					if (column > start)
					{
						m_gs.gx.FillRectangle(m_gs.foregroundBrush, m_StartX + start * m_MinimalBarWidth, m_StartY + row * m_rowHeight, (column - start) * m_MinimalBarWidth, m_rowHeight);
					}
					column++;
				}
			}
		}

		/// <summary>
		/// Width in drawing units: every module of a row, or 0 when the data did not fit or before
		/// the long Init.
		/// </summary>
		public override int GetBarcodeLength()
		{
			return m_lengthExceeded == 1 ? 0 : m_impl.GetBitColumns() * m_MinimalBarWidth;
		}

		/// <summary>
		/// PDF417 takes characters 0 to 255, at most 2710. With strict 1 an empty input throws
		/// CBarcodeException(2), a longer one 1, any other character 4, and success returns m_defaultString.
		/// Otherwise other characters are dropped and the rest cut to 2710; empty gives m_defaultString.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			if (strict == 1)
			{
				if (input.Length == 0)
				{
					throw new CBarcodeException(2);
				}
				if (input.Length > 2710)
				{
					throw new CBarcodeException(1);
				}
				foreach (char c in input)
				{
					if (c > '\u00FF')
					{
						throw new CBarcodeException(4);
					}
				}
				return m_defaultString;
			}
			StringBuilder output = new StringBuilder();
			foreach (char c in input)
			{
				if (c <= '\u00FF' && output.Length < 2710)
				{
					output.Append(c);
				}
			}
			return output.Length == 0 ? m_defaultString : output.ToString();
		}

		public override string RetrieveBarString(int startStopind, int checkDigitind)
		{
			return "";
		}
	}
}
