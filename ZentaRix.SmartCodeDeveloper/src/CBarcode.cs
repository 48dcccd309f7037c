using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZentaRix.SmartCodeDeveloper;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Subclasses supply the bar pattern, while this base class supplies the shown text, check
	/// digit, start/stop text, filter mask and rotation reset.
	/// </summary>
	public abstract class CBarcode : IDisposable
	{
		public enum StrictLevel
		{
			STRICT = 1,
		}

		protected int stopBeginRotation;

		protected int stopEndRotation;

		protected string m_inputString = "";

		protected string m_displayString = "";

		protected string m_originalString = "";

		protected string m_defaultString = "";

		protected string m_ValidCharString = "";

		protected GraphicsStructure m_gs = null;

		protected double m_ratio = 2.0;

		protected int m_drawBarCheckDigit = 0;

		protected int m_StartX = 0;

		protected int m_MinimalBarWidth = 0;

		protected int m_ThickBarWidth = 0;

		protected int m_BarHeight = 0;

		protected int m_extend = 0;

		protected int m_extendFullHeight = 0;

		protected int m_extendCharHeightPercent = 0;

		protected int m_StartY = 0;

		protected int m_leftLength = 0;

		protected int m_rightLength = 0;

		protected System.ValueType m_workingRect = null;

		protected Font defaultFont;

		protected SolidBrush defaultForegroundBrush;

		protected SolidBrush defaultBackgroundBrush;

		protected int m_BarcodeType = 0;

		protected System.ValueType m_fullRect = null;

		protected int m_storeLeftLength = 0;

		protected int m_storeRightLength = 0;

		protected string m_filter = "";

		private string registrationKey = null;

		public abstract void DrawBarcode();

		public abstract int GetBarcodeLength();

		public CBarcode()
		{
			m_inputString = "";
			m_displayString = "";
			m_originalString = "";
			m_defaultString = "";
			m_filter = "";
			m_ratio = 2.0;
			m_drawBarCheckDigit = 0;
			m_MinimalBarWidth = 0;
			m_BarHeight = 0;
			m_StartX = 0;
			m_StartY = 0;
			m_ThickBarWidth = 0;
			m_BarcodeType = 0;
			m_extend = 0;
			m_extendFullHeight = 0;
			m_extendCharHeightPercent = 0;
			m_leftLength = 0;
			m_rightLength = 0;
			stopBeginRotation = 0;
			stopEndRotation = 0;
			defaultFont = new Font(FontFamily.GenericSansSerif, 8);
		}

		/// <summary>
		/// Sets the state every encoder draws from. Sizes are in the units of gs.gx. With text,
		/// the bars lose one line of text and the text distance, and with the text on top
		/// (verticalPlacement 0) they start that much lower. Extended bars reach half a line into
		/// the text.
		/// </summary>
		public void Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, GraphicsStructure gs)
		{
			Init(csInputMessage);
			m_displayString = csInputMessage;
			m_gs = gs;
			if (gs.font == null)
			{
				gs.font = defaultFont;
			}
			m_drawBarCheckDigit = drawBarCheckDigit;
			m_ratio = dRatio;
			m_MinimalBarWidth = RoundValue(dNarrowBar);
			m_ThickBarWidth = RoundValue(dNarrowBar * dRatio);
			m_StartX = nStartX;
			m_StartY = nStartY;
			m_BarHeight = (int)dFinalHeight;
			m_extendFullHeight = 0;
			m_extendCharHeightPercent = 50;
			if (gs.includeText != 0)
			{
				int textHeight = (int)gs.gx.MeasureString("A", gs.font).Height;
				m_extendFullHeight = textHeight;
				m_BarHeight = (int)(dFinalHeight - gs.textOffsetY) - textHeight;
				if (gs.verticalPlacement == 0)
				{
					m_StartY = nStartY + (int)gs.textOffsetY + textHeight;
				}
			}
		}

		/// <summary>
		/// Draws the bars and then the human-readable text, inside one rotation.
		/// </summary>
		public virtual void Execute()
		{
			startRotation();
			int startX = m_StartX;
			m_leftLength = 0;
			m_rightLength = 0;
			DrawBarcode();
			m_StartX = startX;
			if (m_gs.includeText != 0)
			{
				DrawTextLines();
			}
			endRotation();
		}

		public virtual string RetrieveCheckDigit()
		{
			int iResult = GetCheckDigit();
			// A return of -1 from GetCheckDigit means the type has no check digit, so an empty
			// string is appended instead.
			if (iResult == -1)
			{
				return "";
			}
			return $"{iResult}";
		}

		/// <summary>
		/// A flag value of 1 includes that part and 0 leaves it out. Any other value falls through
		/// to the full form with start/stop text and check digit.
		/// </summary>
		public virtual string RetrieveBarString(int startStopind, int checkDigitind)
		{
			string stStr = RetrieveStartStop(0);
			string ckdigit = RetrieveCheckDigit();
			string sStr = RetrieveStartStop(1);
			if (startStopind == 1)
			{
				if (checkDigitind == 1)
				{
					return FilterString(stStr + m_displayString + ckdigit + sStr);
				}
				else if (checkDigitind == 0)
				{
					return FilterString(stStr + m_displayString + sStr);
				}
			}
			else if (startStopind == 0)
			{
				if (checkDigitind == 1)
				{
					return FilterString(m_displayString + ckdigit);
				}
				else if (checkDigitind == 0)
				{
					return FilterString(m_displayString);
				}
			}
			// This is the fallback for indicator values other than 0 or 1.
			return FilterString(stStr + m_displayString + ckdigit + sStr);
		}

		public virtual string Verify(string input, int strict)
		{
			return "";
		}

		/// <summary>
		/// Verify of a symbology that takes up to 255 characters of one set: strict (1) throws 2
		/// for no data, 1 for more than 255 characters and 4 for a character outside the set, and
		/// returns m_defaultString; otherwise the characters outside the set are dropped and the rest is cut to
		/// 255 characters, or m_defaultString when none is left.
		/// </summary>
		protected string VerifyCharacters(string input, int strict, Predicate<char> inSet)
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
				if (!Array.TrueForAll(input.ToCharArray(), inSet))
				{
					throw new CBarcodeException(4);
				}
				return m_defaultString;
			}
			string result = new string(Array.FindAll(input.ToCharArray(), inSet));
			if (result.Length <= 0)
			{
				return m_defaultString;
			}
			return result.Length > 255 ? result.Remove(255) : result;
		}

		public void Init(string csInputMessage)
		{
			m_inputString = csInputMessage;
			m_originalString = csInputMessage;
		}

		public int GetBarLength()
		{
			// Verify runs first so that a subclass can prepare its state before the length is
			// computed. Its return value is ignored here.
			Verify(m_inputString, 0);
			return GetBarcodeLength();
		}

		public virtual int GetBarHeight()
		{
			return m_BarHeight;
		}

		public virtual int GetNarrowBar()
		{
			return m_MinimalBarWidth;
		}

		public virtual string RetrieveOptionalString()
		{
			return "";
		}

		public void SetBarCheckDigit(int drawBarcheckDigit)
		{
			m_drawBarCheckDigit = drawBarcheckDigit;
		}

		public int GetBarCheckDigit()
		{
			return m_drawBarCheckDigit;
		}

		public int GetMinimalBarWidth()
		{
			return m_MinimalBarWidth;
		}

		public void SetStopBeginRotation(int value)
		{
			stopBeginRotation = value;
		}

		public int GetStopBeginRotation()
		{
			return stopBeginRotation;
		}

		public void SetStopEndRotation(int value)
		{
			stopEndRotation = value;
		}

		public int GetStopEndRotation()
		{
			return stopEndRotation;
		}

		public string GetRegistrationKey()
		{
			return registrationKey;
		}

		public void SetRegistrationKey(string value)
		{
			registrationKey = value;
		}

		public void SetFilter(string value)
		{
			m_filter = value;
		}

		public string GetFilter()
		{
			return m_filter;
		}

		/// <summary>
		/// Rounds half up for non-negative input, so 2.5 gives 3 and 2.49 gives 2. For negative
		/// input the cast truncates toward zero, so -2.7 gives -2.
		/// </summary>
		protected int RoundValue(double input)
		{
			int v = (int)input;
			int ret;
			if (input - v < 0.5)
			{
				ret = v;
			}
			else
			{
				ret = v + 1;
			}
			return ret;
		}

		/// <summary>
		/// Turns gs.gx by gs.angle about the lower left corner of gs.originalRect, unless
		/// stopBeginRotation is set. endRotation turns it back.
		/// </summary>
		protected int startRotation()
		{
			if (stopBeginRotation == 0 && m_gs != null && m_gs.gx != null && m_gs.angle > 0)
			{
				RectangleF area = (RectangleF)m_gs.originalRect;
				Matrix m_matrix = m_gs.gx.Transform;
				m_matrix.RotateAt(m_gs.angle, new PointF(area.Left, area.Bottom));
				m_gs.gx.Transform = m_matrix;
			}
			return 0;
		}

		protected virtual string RetrieveStartStop(int indicator)
		{
			return "";
		}

		protected internal virtual int GetCheckDigit()
		{
			return -1;
		}

		/// <summary>
		/// Applies the mask left to right. '?' keeps one input character, '^' deletes one, '\'
		/// makes the next mask character literal, and any other character is inserted. Example:
		/// mask "??-??" on "1234" gives "12-34".
		/// </summary>
		protected string FilterString(string input)
		{
			int he = 0;
			int outIndex = 0;
			// A null or empty input or mask returns the input unchanged.
			if (input == null || m_filter == null || input.Equals("") || m_filter.Equals(""))
			{
				return input;
			}
			else
			{
				if (0 < input.Length)
				{
					while (he < m_filter.Length)
					{
						if (m_filter[he] == '?')
						{
							he++;
							outIndex++;
						}
						else if (m_filter[he] == '^')
						{
							he++;
							input = input.Remove(outIndex, 1);
						}
						else if (m_filter[he] == '\\')
						{
							he++;

							// A trailing '\' with nothing after it is dropped.
							if (he < m_filter.Length)
							{
								input = input.Insert(outIndex, m_filter.Substring(he, 1));
								he++;
								outIndex++;
							}
						}
						else
						{
							input = input.Insert(outIndex, m_filter.Substring(he, 1));
							he++;
							outIndex++;
						}
						// The first pass stops once the output position reaches the end of the
						// text, and the rest of the mask is handled by the loop below.
						if (outIndex >= input.Length)
						{
							break;
						}
					}
				}
				// The rest of the mask can only append: '?' and '^' are skipped because no input
				// is left to keep or delete.
				if (he < m_filter.Length)
				{
					do
					{
						if (m_filter[he] == '?')
						{
							he++;
						}
						else if (m_filter[he] == '^')
						{
							he++;
						}
						else if (m_filter[he] == '\\')
						{
							he++;

							if (he < m_filter.Length)
							{
								input = input.Insert(outIndex, m_filter.Substring(he, 1));
								he++;
								outIndex++;
							}
						}
						else
						{
							input = input.Insert(outIndex, m_filter.Substring(he, 1));
							he++;
							outIndex++;
						}
					} while (he < m_filter.Length);
				}
				return input;
			}
		}

		/// <summary>
		/// Turns the transform back only when a positive angle was applied and stopEndRotation is
		/// 0, keeping the scale it had before startRotation. Callers set that flag when they want
		/// to keep drawing in the rotated frame.
		/// </summary>
		protected int endRotation()
		{
			if (stopEndRotation == 0)
			{
				GraphicsStructure gs = (GraphicsStructure)m_gs;
				if (gs != null && gs.gx != null)
				{
					if (gs.angle > 0)
					{
						RectangleF area = (RectangleF)gs.originalRect;
						Matrix m_matrix = m_gs.gx.Transform;
						m_matrix.RotateAt(-gs.angle, new PointF(area.Left, area.Bottom));
						m_gs.gx.Transform = m_matrix;
					}
				}
			}
			return 0;
		}


		/// <summary>
		/// Draws UPC/EAN text between extended guard bars: as many characters as leftLength and
		/// rightLength hold seven-module digits go under the two halves, either side of the
		/// five-module centre guard (or after the three-module start guard when there is no
		/// right half). The characters left over stand outside the bars, the first ones left of
		/// them, the rest right of them. lastcharRect is the rectangle of the whole text line.
		/// </summary>
		protected virtual void DrawExtendedText(int leftLength, int rightLength, string modString, System.ValueType lastcharRect, int charheight, PointF origin, int blen, StringFormat strfmt)
		{
			RectangleF line = (RectangleF)lastcharRect;
			int digitWidth = 7 * m_MinimalBarWidth;
			int nLeft = leftLength / digitWidth;
			int nRight = rightLength / digitWidth;
			int extra = modString.Length - nLeft - nRight;
			int lead = extra - extra / 2;
			float leftStart = line.Left + 3 * m_MinimalBarWidth;
			float rightStart = 0;
			if (rightLength > 0)
			{
				leftStart = line.Left + (blen - 5 * m_MinimalBarWidth) / 2.0f - leftLength;
				rightStart = leftStart + leftLength + 5 * m_MinimalBarWidth;
			}
			float leadWidth = MeasureCharacters(modString, 0, lead, strfmt);
			DrawCharacters(modString, 0, lead, line.Left - m_MinimalBarWidth - leadWidth, origin.Y, strfmt);
			DrawCharacters(modString, lead, nLeft, leftStart + (leftLength - MeasureCharacters(modString, lead, nLeft, strfmt)) / 2, origin.Y, strfmt);
			DrawCharacters(modString, lead + nLeft, nRight, rightStart + (rightLength - MeasureCharacters(modString, lead + nLeft, nRight, strfmt)) / 2, origin.Y, strfmt);
			DrawCharacters(modString, lead + nLeft + nRight, extra - lead, line.Left + blen + m_MinimalBarWidth, origin.Y, strfmt);
		}

		/// <summary>
		/// Draws the text that RetrieveBarString gives on the text side of the bars and the text
		/// that RetrieveOptionalString gives on the other side, each aligned over the bar width
		/// (gs.alignment 0 left, 1 right, 2 centre). With the extended bar style the first text
		/// is drawn in groups between the guard bars.
		/// </summary>
		private void DrawTextLines()
		{
			StringFormat strfmt = (StringFormat)StringFormat.GenericTypographic.Clone();
			strfmt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			int blen = GetBarcodeLength();
			int charheight = (int)m_gs.gx.MeasureString("A", m_gs.font).Height;
			float above = m_StartY - (float)m_gs.textOffsetY - charheight;
			float below = m_StartY + m_BarHeight + (float)m_gs.textOffsetY;
			string text = RetrieveBarString(m_gs.includeStartStopText, m_gs.includeCheckDigitText);
			PointF origin = new PointF(m_StartX, m_gs.verticalPlacement == 0 ? above : below);
			m_workingRect = new RectangleF(m_StartX, origin.Y, blen, charheight);
			if (m_gs.barstyle == 1 && m_leftLength > 0 && text.Length >= (m_leftLength + m_rightLength) / (7 * m_MinimalBarWidth))
			{
				DrawExtendedText(m_leftLength, m_rightLength, text, m_workingRect, charheight, origin, blen, strfmt);
			}
			else
			{
				DrawAligned(text, origin.Y, blen, strfmt);
			}
			DrawAligned(RetrieveOptionalString(), m_gs.verticalPlacement == 0 ? below : above, blen, strfmt);
		}

		private void DrawAligned(string text, float y, int blen, StringFormat strfmt)
		{
			float width = MeasureCharacters(text, 0, text.Length, strfmt);
			float x = m_StartX;
			if (m_gs.alignment == 1)
			{
				x += blen - width;
			}
			else if (m_gs.alignment == 2)
			{
				x += (blen - width) / 2;
			}
			DrawCharacters(text, 0, text.Length, x, y, strfmt);
		}

		private float MeasureCharacters(string text, int first, int count, StringFormat strfmt)
		{
			float width = 0;
			for (int i = first; i < first + count; i++)
			{
				width += DrawCharacter(m_gs.gx, i, text, PointF.Empty, strfmt, 1);
			}
			return width;
		}

		/// <summary>
		/// Draws count characters from x on; a transparent symbol gets no background behind them.
		/// </summary>
		private void DrawCharacters(string text, int first, int count, float x, float y, StringFormat strfmt)
		{
			for (int i = first; i < first + count; i++)
			{
				x += DrawCharacter(m_gs.gx, i, text, new PointF(x, y), strfmt, m_gs.isTransparent != 0 ? 2 : 0);
			}
		}

		/// <summary>
		/// The measure argument selects the action: 1 only measures, 0 fills the background then
		/// draws, and 2 draws without a background. Every mode returns the character width
		/// truncated to int.
		/// </summary>
		protected int DrawCharacter(Graphics gx, int i, string modString, PointF originPt, StringFormat strfmt, int measure)
		{
			RectangleF drawRect = new RectangleF();
			SizeF strSize = new SizeF();
			string cDisplay = modString.Substring(i, 1);
			int printposw = 0;
			if (measure == 1)
			{
				// A layout width of 10000 leaves the character effectively unwrapped.
				strSize = gx.MeasureString(cDisplay, m_gs.font, 100 * 100, strfmt);
				printposw = (int)strSize.Width;
			}
			else if (measure == 0)
			{
				strSize = gx.MeasureString(cDisplay, m_gs.font, 100 * 100, strfmt);
				if (m_gs.backgroundBrush != null)
				{
					gx.FillRectangle(m_gs.backgroundBrush, originPt.X, originPt.Y, strSize.Width, strSize.Height);
				}

				gx.DrawString(cDisplay, m_gs.font, m_gs.foregroundBrush, originPt.X, originPt.Y, strfmt);
				printposw = (int)strSize.Width;
			}
			else if (measure == 2)
			{
				gx.DrawString(cDisplay, m_gs.font, m_gs.foregroundBrush, originPt.X, originPt.Y, strfmt);
				strSize = gx.MeasureString(cDisplay, m_gs.font, 100 * 100, strfmt);
				printposw = (int)strSize.Width;
			}
			return printposw;
		}

		private int CheckRegistration()
		{
			// The first key ever passed builds the singleton, so later keys have no effect on the
			// result.
			return CSingleton.GetInstance(registrationKey).IsRegistered();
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

	public enum CStrict
	{
		Confirm = 1,
	}

	public enum BarStyleEnum
	{
		STANDARD = 0,
		TALL = 1,
	}

	/// <summary>
	/// Where the bars stand against the text: below it when the text is on top
	/// (gs.verticalPlacement 0), above it when the text is at the bottom.
	/// </summary>
	public enum VerticalPlacement
	{
		BOTTOM = 0,
		TOP = 1,
	}

	/// <summary>
	/// Barcode type numbers, the same as the control's BarcodeSymbology values.
	/// </summary>
	public enum TYPE
	{
		UPC_EXT2 = 13,
		UPCEAN_EAN8 = 17,
	}

	public static class BarcodeTypes
	{
		public const int Rational_Codabar = 1;
		public const int TRC_MSI = 21;
	}
}
