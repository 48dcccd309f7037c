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
		protected int stopBeginRotation;

		protected int stopEndRotation;

		protected string m_inputString = "";

		protected string m_displayString = "";

		protected string m_originalString = "";

		protected string q = "";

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
			q = "";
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

		protected virtual string RetrieveStartStop(int indicator)
		{
			return "";
		}

		protected virtual int GetCheckDigit()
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
		/// Resets the transform only when a positive angle was applied and stopEndRotation is 0.
		/// Callers set that flag when they want to keep drawing in the rotated frame.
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
						Matrix m_matrix = new Matrix();
						m_matrix.Reset();
						m_gs.gx.Transform = m_matrix;
					}
				}
			}
			return 0;
		}


		protected virtual void DrawExtendedText(int leftLength, int rightLength, string modString, System.ValueType lastcharRect, int charheight, PointF origin, int blen, StringFormat strfmt)
		{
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
}
