using System;
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// This represents a subclass of CBarcode to draw a Composite barcodes.
	/// </summary>
	public class CComposite : CBarcode
	{
		#region Fields
		/// <summary>
		/// Main barcode
		/// </summary>
		private CBarcode mainBar;
		
		/// <summary>
		/// Extension barcode
		/// </summary>
		private CBarcode extensionBar;

		/// <summary>
		/// for extensions.
		/// </summary>
		private GraphicsStructure gsExt;

		/// <summary>
		/// for main characters.
		/// </summary>
		private GraphicsStructure gsMain;

		/// <summary>
		/// Main barcode type
		/// </summary>
		private int m_mainType;

		/// <summary>
		/// Extension barcode
		/// </summary>
		private int m_extensionType;
		
		/// <summary>
		/// Since container already calculated the information above make sure it
		/// is not done again later. - constructor set to 0; Init sets to 1.
		/// </summary>
		private int m_init;

		/// <summary>
		/// Set to 1 to print longer for default barcode desired output
		/// </summary>
		private int m_expandLength;

		/// <summary>
		/// draws main, extension or both.
		/// </summary>
		private int m_drawMode;

		/// <summary>
		/// The type of prefix to add to the ISBN.
		/// </summary>
		private int m_addISBNprefix;

		/// <summary>
		/// The type of prefix to add to the ISSN.
		/// </summary>
		private int m_addISSNprefix;

		/// <summary>
		/// The type of input mode for a UPCE composite
		/// </summary>
		private int m_UPCEInputMode;

		/// <summary>
		/// Set by SetupExtGraphicsStructureForDrawing: how far right of the main bar's start the
		/// extension starts, and how much shorter than the main bar it is laid out.
		/// </summary>
		private int m_extShiftX;

		private double m_extCutY;

		#endregion

		#region Methods
		/// <summary>
		/// Child bars keep their own GraphicsStructure, so when the container's drawing surface is
		/// replaced both copies must be pointed at it again. Otherwise the children paint onto the
		/// old surface.
		/// </summary>
		public void RefreshGraphics()
		{
			gsMain.gx = m_gs.gx;
			gsExt.gx  = m_gs.gx;
		}

		/// <summary>
		/// Execute this barcode
		/// </summary>
		public override void Execute ()
		{
			// The container opens the rotation and each child is told to skip one end of it. The
			// main bar skips the close and the extension skips the open, so the background and
			// both parts are drawn inside a single rotation.
			startRotation ();

			// The container has no bars of its own. It only fills the background across the
			// combined width before the children draw over it.
			string csPattern = "";
			DrawBarPattern (csPattern);

			endRotation ();

			//set the stop
			mainBar.SetStopEndRotation(1);

			//Set the registration key	
			mainBar.SetRegistrationKey(this.GetRegistrationKey() );
			
			// Main is executed before extension, so the extension is painted after the main bar
			// and over the same background.
			mainBar.Execute();

			//set the stop
			extensionBar.SetStopBeginRotation(1);

			//Set the registration key	
			extensionBar.SetRegistrationKey(this.GetRegistrationKey() );
			
			extensionBar.Execute();
		}

		/// <summary>
		/// This method draws the barcode.
		/// </summary>
		public override void DrawBarcode()
		{
		}

		/// <summary>
		/// verifies all data in inputstring and returns back the user
		/// a readable text string.
		/// </summary>
		public override string Verify (string input, int strict)
		{
			string msg="";

			// The mainType codes are 0 EAN13, 1 ISBN, 2 ISSN, 3 UPCA, 4 UPCE and 5 EAN8. Any other
			// value returns an empty string.
			switch (m_mainType)
			{
				case 0:
					msg = VerifyEAN13 (input, strict);
					break;
				case 1:
					msg = VerifyISBN (input, strict);
					break;
				case 2:
					msg = VerifyISSN (input, strict);
					break;
				case 3:
					msg = VerifyUPCA (input, strict);
					break;
				case 4:
					msg = VerifyUPCE (input, strict);
					break;
				case 5:
					msg = VerifyEAN8 (input, strict);
					break;
			}

			return msg;
		}

		/// <summary>
		/// CComposite constructor
		/// </summary>
		public CComposite()  :

		base()
		{
			try
			{
				mainBar = null;
				extensionBar = null;
				// This default of twelve zeros is replaced by the per-type default when Verify
				// runs.
				this.m_defaultString = "000000000000";
				m_mainType = 0;
				m_extensionType = 0;
				m_init = 0;
				m_expandLength = 0;
				m_addISBNprefix = 0;
				m_addISSNprefix = 0;
				m_UPCEInputMode = 0;
				m_drawMode = 0;
				gsExt = new GraphicsStructure();
				gsMain = new GraphicsStructure();
			}
			catch( Exception )
			{
				this.Dispose ( true );
				throw;
			}
		}

		/// <summary>
		/// Initialization will allow the user to use initial values for try
		/// executes.
		/// </summary>
		public void Init (string csInputMessage,int mainBarType, int extensionBarType)
		{
			m_mainType = mainBarType;
			m_extensionType = extensionBarType;
			Init (csInputMessage);
		}
		
		/// <summary>
		/// Initialization for the container will first try to determine
		/// how to draw itself and then reset each bar contained below.
		/// </summary>
		public void Init (int drawBarcheckDigit,string csInputMessage, double dNarrowBar,
			double dFinalHeight,int nStartX, int nStartY,
			double dRatio, GraphicsStructure gs, int mainBarType,
			int extensionBarType, int drawMode)
		{
			// This marks the geometry as already worked out by the container so it is not
			// calculated again later.
			m_init = 1;
			m_mainType = mainBarType;
			m_extensionType = extensionBarType;
			m_drawMode = drawMode;

			// A stretchMode of 0 makes GetBarcodeLength add eight narrow bars of extra width to
			// the main part.
			if (gs.stretchMode == 0)
			{
				m_expandLength = 1;
			}

			//main
			SetupMainGraphicsStructure(gs, mainBarType, extensionBarType);
			switch (m_mainType)
			{
				case 0:
					mainBar = new CEAN13();
				{
					// The input is the verified string, with the check digit at index 12 and the
					// add-on digits at the end. Only the first 12 digits are passed, so the child
					// works out its own check digit. Input shorter than this throws
					// ArgumentOutOfRangeException.
					string tmpInput = csInputMessage.Substring(0, 12);
					((CEAN13)mainBar).Init(1, tmpInput, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gsMain);
				}
					break;
				case 1:
					mainBar = new CISBN();
				{
					string tmpInput = csInputMessage.Substring(0, 12);
					((CISBN)mainBar).SetAddPrefix(m_addISBNprefix);
					((CISBN)mainBar).Init(1, tmpInput, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gsMain);
				}
					break;
				case 2:
					mainBar = new CISSN();
				{
					string	tmpInput = csInputMessage.Substring(0, 12);
					((CISSN)mainBar).SetAddPrefix(m_addISSNprefix);
					((CISSN)mainBar).Init(1, tmpInput, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gsMain);
				}
					break;
				case 3:
					mainBar = new CUPCA();
				{
					// UPC-A passes the 11 data digits from the 13- or 16-digit verified string.
					string	tmpInput = csInputMessage.Substring(0, 11);
					((CUPCA)mainBar).Init(1, tmpInput, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gsMain);
				}
					break;
				case 4:
					mainBar = new CUPCE();
				{
					string	tmpInput;
					// Mode 0 takes 11 UPC-A style digits and lets CUPCE compress them. Any other
					// mode takes the 6 compressed digits directly.
					if (m_UPCEInputMode == 0)
					{
						tmpInput = csInputMessage.Substring(0, 11);
					}
					else
					{
						tmpInput = csInputMessage.Substring(0, 6);
					}

					((CUPCE)mainBar).SetInputMode(m_UPCEInputMode);
					mainBar.Init(1, tmpInput, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gsMain);
				}
					break;
				case 5:
					mainBar = new CEAN8();
				{
					// For a 9-digit string, 7 data digits are taken, then the check digit, then a
					// 2-digit add-on.
					string	tmpInput = csInputMessage.Substring(0, 7);
					mainBar.Init(1, tmpInput, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, gsMain);
				}
					break;
			}

			//extend
			SetupExtGraphicsStructure(gs, m_mainType, m_extensionType);
			// The extension is built from the main bar's narrow bar width, truncated to a whole
			// number, so both parts share one module size. A fractional width such as 2.6 becomes
			// 2.
			int nShiftCount = (int)mainBar.GetNarrowBar();
			switch (m_extensionType)
			{
				case 0:
				{
					// The add-on is always the last 2 or 5 characters, counted from the end. This
					// holds whatever the main type's length is.
					string	tmpInput = csInputMessage.Substring(csInputMessage.Length - 2, 2);
					// Init is called twice. The first call sizes the extension with gsExt, then
					// SetupExtGraphicsStructureForDrawing positions gsExt, and the second call
					// lays it out with the final position.
					CUPCEXT2 exttemp = new CUPCEXT2();
					extensionBar = exttemp;
					double	narrowbar = nShiftCount;
					exttemp.Init(0, tmpInput, narrowbar, dFinalHeight, nStartX, nStartY, dRatio, gsExt);
					SetupExtGraphicsStructureForDrawing(gs, m_mainType, m_extensionType);
					extensionBar.Init(0, tmpInput, narrowbar,
						dFinalHeight - m_extCutY, nStartX + m_extShiftX, nStartY, dRatio, gsExt);
			
					// The ISBN and ISSN mains get an extra adjustment on the add-on. Other mains
					// leave it unchanged.
					switch (m_mainType)
					{
						case 1:
						case 2:
							//support 5 and 2;
							((CUPCEXT2)extensionBar).SetISBNISSNAdjustment();
							break;
					}
					break;
				}
				case 1:
				{
					string	tmpInput = csInputMessage.Substring(csInputMessage.Length - 5, 5);
					CUPCEXT5 exttemp = new CUPCEXT5();
					extensionBar = exttemp;
					double	narrowbar = nShiftCount;
					exttemp.Init(0, tmpInput, narrowbar, dFinalHeight, nStartX, nStartY, dRatio, gsExt);
					SetupExtGraphicsStructureForDrawing(gs, m_mainType, m_extensionType);
					extensionBar.Init(0, tmpInput,narrowbar,
						dFinalHeight - m_extCutY, nStartX + m_extShiftX, nStartY, dRatio, gsExt);
				
					switch (m_mainType)
					{
						case 1:
						case 2:
							//support 5 and 2;
							((CUPCEXT5)extensionBar).SetISBNISSNAdjustment();
							break;
					}
					break;
				}
			}
			
			// The container's own base Init runs last, with an empty message and a ratio of 1,
			// after both children exist. This matters because GetBarcodeLength reads from mainBar
			// and extensionBar.
			Init(drawBarcheckDigit, "", dNarrowBar, dFinalHeight, nStartX, nStartY, 1, gs);
		}

		/// <summary>
		/// Get checkbit
		/// </summary>
		/// <returns></returns>
		protected internal override int GetCheckDigit()
		{
			// The check digit comes from the main child, so it is only valid after the long Init
			// has created mainBar. An unknown type returns 0.
			switch (m_mainType)
			{
				case 0:
					return ((CEAN13)mainBar).GetCheckDigit();

				case 1:
					return ((CISBN)mainBar).GetCheckDigit();

				case 2:
					return ((CISSN)mainBar).GetCheckDigit();

				case 3:
					return ((CUPCA)mainBar).GetCheckDigit();

				case 4:
					return ((CUPCE)mainBar).GetCheckDigit();

				case 5:
					return ((CEAN8)mainBar).GetCheckDigit();
			}
			return 0;
		}
	
		/// <summary>
		/// sets the isbn prefix
		/// </summary>
		/// <param name="prefix">prefix</param>
		public void SetISBNPrefix(int prefix)
		{
			m_addISBNprefix = prefix;
		}

		/// <summary>
		/// Sets the ISSN Prefix
		/// </summary>
		/// <param name="prefix">prefix</param>
		public void SetISSNPrefix(int prefix)
		{
			m_addISSNprefix = prefix;
		}

		/// <summary>
		/// Sets the upce input mode.
		/// </summary>
		/// <param name="inputMode">mode</param>
		public void SetUPCEInputMode(int inputMode)
		{
			m_UPCEInputMode = inputMode;
		}

		public int GetISBNPrefix()
		{
			return m_addISBNprefix;
		}

		public int GetISSNPrefix()
		{
			return m_addISSNprefix;
		}

		public int GetUPCEInputMode()
		{
			return m_UPCEInputMode;
		}

		/// <summary>
		/// Gets the Current Barcode Length
		/// </summary>
		/// <returns>Barcode Length</returns>
		public override int GetBarcodeLength()
		{
			// The total width is the main part plus the add-on. For example, a main of 190 with
			// narrow bar 2 and expand on gives 190 + 16 = 206, plus the add-on's length.
			int nMain = mainBar.GetBarcodeLength();
			if (m_expandLength == 1)
			{
				nMain = (int) mainBar.GetNarrowBar() * 8 + nMain;
			}

			int nExt = extensionBar.GetBarcodeLength();
			return (nMain+nExt);
		}

		/// <summary>
		/// The main bar draws with the container's settings.
		/// </summary>
		private void SetupMainGraphicsStructure(GraphicsStructure gs, int mainType, int extType)
		{
			CopyGraphicsStructure(gs, gsMain);
		}

		/// <summary>
		/// The add-on shows only its own digits, above its bars, as the EAN/UPC add-on convention
		/// places them.
		/// </summary>
		private void SetupExtGraphicsStructure(GraphicsStructure gs, int mainType, int extType)
		{
			CopyGraphicsStructure(gs, gsExt);
			gsExt.verticalPlacement = 0;
			gsExt.includeCheckDigitText = 0;
		}

		/// <summary>
		/// Runs after the extension's first Init, once both lengths are known. The extension starts
		/// past the main bar and the gap that GetBarcodeLength counts, and is laid out shorter so
		/// that its bars end level with the main bars: by the main's text line when that is at the
		/// bottom, and for ISBN/ISSN (whose caption takes a line on the other side of the bars) by
		/// the text distance, SetISBNISSNAdjustment taking off the text height.
		/// </summary>
		private void SetupExtGraphicsStructureForDrawing(GraphicsStructure gs, int mainType, int extType)
		{
			m_extShiftX = GetBarcodeLength() - extensionBar.GetBarcodeLength();
			m_extCutY = 0;
			if (gs.includeText != 0)
			{
				int textHeight = (int)gsExt.gx.MeasureString("A", gsExt.font).Height;
				if (mainType == 1 || mainType == 2)
				{
					m_extCutY = gs.textOffsetY;
				}
				else if (gs.verticalPlacement == 1)
				{
					m_extCutY = gs.textOffsetY + textHeight;
				}
			}
		}

		private static void CopyGraphicsStructure(GraphicsStructure source, GraphicsStructure target)
		{
			target.gx = source.gx;
			target.foregroundBrush = source.foregroundBrush;
			target.backgroundBrush = source.backgroundBrush;
			target.angle = source.angle;
			target.barstyle = source.barstyle;
			target.stretchMode = source.stretchMode;
			target.barReduction = source.barReduction;
			target.includeText = source.includeText;
			target.includeCheckDigitText = source.includeCheckDigitText;
			target.includeStartStopText = source.includeStartStopText;
			target.verticalPlacement = source.verticalPlacement;
			target.alignment = source.alignment;
			target.font = source.font;
			target.foregroundColor = source.foregroundColor;
			target.backgroundColor = source.backgroundColor;
			target.isTransparent = source.isTransparent;
			target.textOffsetX = source.textOffsetX;
			target.textOffsetY = source.textOffsetY;
			target.dpi = source.dpi;
			target.GS1Strict = source.GS1Strict;
			target.QREncodingConversion = source.QREncodingConversion;
			target.IntelligenMailHeight = source.IntelligenMailHeight;
			target.originalRect = source.originalRect;
		}

		/// <summary>
		/// Draws a Bar Pattern
		/// </summary>
		/// <param name="csPattern">Bar pattern to print </param>
		private void DrawBarPattern(string csPattern)
		{
			// The fill width uses GetBarcodeLength, so it includes the expansion margin and the
			// add-on.
			GraphicsStructure localgs = m_gs;
			Brush localBrush =  localgs.backgroundBrush;
			if (localgs != null && localBrush != null)
			{
				//x,y,width,height
				m_gs.gx.FillRectangle(localBrush, m_StartX,
					m_StartY,
					this.GetBarcodeLength(), m_BarHeight);
			}
		}

		/// <summary>
		/// For validating the input for EAN13 (and extensions)
		/// </summary>
		private string VerifyEAN13(string input, int strict)
		{
			int fulllen = 0, j = 0;
			int tmpextType = m_extensionType;
			// The lengths include the add-on. For example, 14 is 12 data digits, 1 check digit and
			// a 2-digit add-on, and 17 is the same with a 5-digit add-on. An extensionType other
			// than 0 or 1 leaves the length at 0.
			if (tmpextType == 0)
			{
				fulllen = 14;
				j = 14;
				this.m_defaultString = "00000000000000";
			}
			else if (tmpextType == 1)
			{
				fulllen = 17;
				j = 17;
				this.m_defaultString = "00000000000000000";
			}

			int inputlen = input.Length;
			// In strict mode, well-formed input is not returned. The zero default m_defaultString is returned
			// after the length and digit checks instead. Exception codes are 2 for too short, 1
			// for too long and 4 for a non-digit.
			if (strict == 1)
			{
				if (inputlen < fulllen)
				{
					throw new CBarcodeException(2);
				}
				else if (inputlen > fulllen)
				{
					throw new CBarcodeException(1);
				}
				for (int i = 0; i < input.Length; i++)
				{

					if ((sbyte)(input[i]) > CAggregateString.CARAT_9 || (sbyte)(input[i]) < CAggregateString.CARAT_0)
					{
						throw new CBarcodeException(4);
					}
				}
				return m_defaultString;
			}

			if (inputlen <= 0)
			{
				return m_defaultString;
			}

			string		tmpstr = "";

			// In lenient mode, non-digits are dropped, the result is left-padded with zeros to the
			// full length, and extra digits are cut from the right.
			for (int i = 0; i < input.Length; i++)
			{
				if ((sbyte)(input[i]) <= CAggregateString.CARAT_9 && (sbyte)(input[i]) >=
					CAggregateString.CARAT_0)
				{
					tmpstr = tmpstr.Insert(tmpstr.Length, input.Substring(i, 1));
				}
			}

			if (tmpstr.Length < j)
			{
				int	iterations = j - tmpstr.Length;

				for (uint i=0; i < iterations; i++)
				{
					tmpstr = tmpstr.Insert(0, CAggregateString.ZERO_STR);
				}
			}
			
			if (tmpstr.Length > fulllen)
			{
				tmpstr = tmpstr.Remove(fulllen, tmpstr.Length - fulllen);
			}

			return tmpstr;
		}

		/// <summary>
		/// For validating the input for ISBN(and extensions)
		/// </summary>
		private string VerifyISBN(string input, int strict)
		{
			int fulllen = 0, j = 0;
			int	prefix = m_addISBNprefix;

			int tmpextType = m_extensionType;
			if (tmpextType == 0)
			{
				fulllen = 14;
				j = 14;
				this.m_defaultString = "97800000000000";
			}
			else if (tmpextType == 1)
			{
				fulllen = 17;
				j = 17;
				this.m_defaultString = "97800000000000000";
			}

			int inputlen = input.Length;

			if (strict == 1)
			{
				if (inputlen < fulllen)
				{
					throw new CBarcodeException(2);
				}
				else if (inputlen > fulllen)
				{
					throw new CBarcodeException(1);
				}
				// Strict ISBN input must begin with the digits 978. Any other start throws code 4.
				if (	(sbyte) (input[0])==CAggregateString.CARAT_9 && (sbyte) (input[1])==CAggregateString.CARAT_7
					&& (sbyte) (input[2])==CAggregateString.CARAT_8	)
				{
					for (int i = 3; i < input.Length; i++)
					{
						if ((sbyte)(input[i]) > CAggregateString.CARAT_9 || (sbyte)(input[i]) < CAggregateString.CARAT_0)
						{
							throw new CBarcodeException(4);
						}
					}
				}
				else
				{
					throw new CBarcodeException(4);
				}
				return m_defaultString;
			}

			if (inputlen <= 0)
			{
				return m_defaultString;
			}

			// The result always begins with 978. With prefix 0, the first three input characters
			// are taken as the user's own 978 and skipped. With prefix 1, all of the input is
			// appended after the added 978.
			string		tmpstr = "978";

			if (prefix == 0)
			{
				for (int i = 3; i < input.Length; i++)
				{
					if ((sbyte)(input[i]) <= CAggregateString.CARAT_9 && (sbyte)(input[i]) >=
						CAggregateString.CARAT_0)
					{
						tmpstr = tmpstr.Insert(tmpstr.Length, input.Substring(i, 1));
					}
				}
			}
			else if (prefix == 1)
			{
				for (int i = 0; i < input.Length; i++)
				{
					if ((sbyte)(input[i]) <= CAggregateString.CARAT_9 && (sbyte)(input[i]) >=
						CAggregateString.CARAT_0)
					{
						tmpstr = tmpstr.Insert(tmpstr.Length, input.Substring(i, 1));
					}
				}
			}

			if (tmpstr.Length < j)
			{
				int	iterations = j - tmpstr.Length;

				for (uint i=0; i < iterations; i++)
				{
					// Padding zeros go after the 978 prefix at index 3, not at the front. For
					// example, 978 followed by 12345 with a 14-digit target gives 978, six zeros
					// and 12345.
					tmpstr = tmpstr.Insert(3, CAggregateString.ZERO_STR);
				}
			}

			if (tmpstr.Length > fulllen)
			{
				tmpstr = tmpstr.Remove(fulllen, tmpstr.Length - fulllen);
			}

			return tmpstr;
		}

		/// <summary>
		/// For validating the input for ISSN (and extensions)
		/// </summary>
		private string VerifyISSN(string input, int strict)
		{
			int fulllen = 0, j = 0;
			int	prefix = m_addISSNprefix;

			int tmpextType = m_extensionType;
			if (tmpextType == 0)
			{
				fulllen = 14;
				j = 14;
				this.m_defaultString = "97700000000000";
			}
			else if (tmpextType == 1)
			{
				fulllen = 17;
				j = 17;
				this.m_defaultString = "97700000000000000";
			}

			int inputlen = input.Length;

			if (strict == 1)
			{
				if (inputlen < fulllen)
				{
					throw new CBarcodeException(2);
				}
				else if (inputlen > fulllen)
				{
					throw new CBarcodeException(1);
				}
				// Strict ISSN input must begin with the digits 977. Otherwise it throws code 4.
				if (	(sbyte) (input[0]) == CAggregateString.CARAT_9 && (sbyte) (input[1])==CAggregateString.CARAT_7
					&& (sbyte) (input[2])==CAggregateString.CARAT_7	)
				{
					for (int i = 3; i < input.Length; i++)
					{
						if ((sbyte)(input[i]) > CAggregateString.CARAT_9 || (sbyte)(input[i]) < CAggregateString.CARAT_0)
						{
							throw new CBarcodeException(4);
						}
					}
				}
				else
				{
					throw new CBarcodeException(4);
				}
				return m_defaultString;
			}

			if (inputlen <= 0)
			{
				return m_defaultString;
			}

			string tmpstr = "977";

			if (prefix == 0)
			{
				for (int i = 3; i < input.Length; i++)
				{
					if ((sbyte)(input[i]) <= CAggregateString.CARAT_9 && (sbyte)(input[i]) >=
						CAggregateString.CARAT_0)
					{
						tmpstr = tmpstr.Insert(tmpstr.Length, input.Substring(i, 1));
					}
				}
			}
			else if (prefix == 1)
			{
				for (int i = 0; i < input.Length; i++)
				{
					if ((sbyte)(input[i]) <= CAggregateString.CARAT_9 && (sbyte)(input[i]) >=
						CAggregateString.CARAT_0)
					{
						tmpstr = tmpstr.Insert(tmpstr.Length, input.Substring(i, 1));
					}
				}
			}

			if (tmpstr.Length < j)
			{
				int	iterations = j - tmpstr.Length;

				for (uint i=0; i < iterations; i++)
				{
					tmpstr = tmpstr.Insert(3, CAggregateString.ZERO_STR);
				}
			}

			if (tmpstr.Length > fulllen)
			{
				tmpstr = tmpstr.Remove(fulllen, tmpstr.Length - fulllen);
			}

			return tmpstr;
		}

		/// <summary>
		/// For validating the input for EAN8 (and extensions)
		/// </summary>
		private string VerifyEAN8(string input, int strict)
		{
			int fulllen = 0, j = 0;
			int tmpextType = m_extensionType;
			if (tmpextType == 0)
			{
				// Nine digits are 7 data digits, a check digit and a 2-digit add-on. The default
				// string m_defaultString is one character longer than fulllen, at 10 and 13.
				fulllen = 9;
				j = 9;
				this.m_defaultString = "0000000000";
			}
			else if (tmpextType == 1)
			{
				fulllen = 12;
				j = 12;
				this.m_defaultString = "0000000000000";
			}

			int inputlen = input.Length;
			if (strict == 1)
			{
				if (inputlen < fulllen)
				{
					throw new CBarcodeException(2);
				}
				else if (inputlen > fulllen)
				{
					throw new CBarcodeException(1);
				}

				for (int i = 0; i < input.Length; i++)
				{

					if ((sbyte)(input[i]) > CAggregateString.CARAT_9 ||
						(sbyte)(input[i]) < CAggregateString.CARAT_0)
					{
						throw new CBarcodeException(4);
					}
				}

				return m_defaultString;
			}

			if (inputlen <= 0)
			{
				return m_defaultString;
			}

			string	tmpstr = "";

			for (int i = 0; i < input.Length; i++)
			{
				if ((sbyte)(input[i]) <= CAggregateString.CARAT_9 && (sbyte)(input[i]) >=
					CAggregateString.CARAT_0)
				{
					tmpstr = tmpstr.Insert(tmpstr.Length, input.Substring(i, 1));
				}
			}

			if (tmpstr.Length < j)
			{
				int iterations = j - tmpstr.Length;
				for (uint i = 0; i < iterations; i++)
				{
					tmpstr = tmpstr.Insert(0, CAggregateString.ZERO_STR);
				}
			}
						
			if (tmpstr.Length > fulllen)
			{
				tmpstr = tmpstr.Remove(fulllen, tmpstr.Length - fulllen);
			}

			return tmpstr;
		}
		
		/// <summary>
		/// For validating the input for UPCA (and extensions)
		/// </summary>
		private string VerifyUPCA(string input, int strict)
		{
			int fulllen = 0, j = 0;
			int tmpextType = m_extensionType;
			if (tmpextType == 0)
			{
				fulllen = 13;
				j = 13;
				this.m_defaultString = "0000000000000";
			}
			else if (tmpextType == 1)
			{
				fulllen = 16;
				j = 16;
				this.m_defaultString = "0000000000000000";
			}

			int inputlen = input.Length;
			if (strict == 1)
			{
				if (inputlen < fulllen)
				{
					throw new CBarcodeException(2);
				}
				else if (inputlen > fulllen)
				{
					throw new CBarcodeException(1);
				}
				for (int i = 0; i < input.Length; i++)
				{
					if ((sbyte)(input[i]) > 57 || (sbyte)(input[i]) < 48)
					{
						throw new CBarcodeException(4);
					}
				}
				return m_defaultString;
			}

			if (inputlen <= 0)
			{
				return m_defaultString;
			}

			string		tmpstr = "";

			for (int i = 0; i < input.Length; i++)
			{
				if ((sbyte)(input[i]) <= CAggregateString.CARAT_9 && (sbyte)(input[i]) >= CAggregateString.CARAT_0)
				{
					tmpstr = tmpstr.Insert (tmpstr.Length, input.Substring(i, 1));
				}
			}

			if (tmpstr.Length < j)
			{
				int	iterations = j - tmpstr.Length;

				for (uint i=0; i<iterations; i++)
				{
					tmpstr = tmpstr.Insert(0, CAggregateString.ZERO_STR);
				}
			}

			if (tmpstr.Length > fulllen)
			{
				tmpstr = tmpstr.Remove(fulllen, tmpstr.Length - fulllen);
			}

			return tmpstr;
		}

		/// <summary>
		/// For validating the input for UPCE (and extensions)
		/// </summary>
		private string VerifyUPCE (string input, int strict)
		{
			int fulllen = 0, j = 0;
			int inputMode = m_UPCEInputMode;
			int extType = m_extensionType;

			// The length here is the 11+1 UPC-A style form plus the add-on. Compressed mode uses
			// 6+2 or 6+5 instead.
			if (extType == 0)
			{
				fulllen = 13;
				j = 13;
			}
			else if (extType == 1)
			{
				fulllen = 16;
				j = 16;
			}

			int inputlen = input.Length;
			if (strict == 1)
			{
				if (inputMode == 0)
				{
					if (inputlen < fulllen)
					{
						throw new CBarcodeException(2);
					}
					else if (inputlen > fulllen)
					{
						throw new CBarcodeException(1);
					}

					for (int i = 0; i < input.Length; i++)
					{
						if ((sbyte)(input[i]) > 57 || (sbyte)(input[i]) < 48)
						{
							throw new CBarcodeException(4);
						}
					}
					
					string tmpstr = input.Substring (0, 11);

					// CUPCE.updateInput returns an empty string when the 11 digits cannot be
					// compressed to UPC-E, and this is treated as invalid input.
					if (new CUPCE().updateInput (tmpstr).Equals (""))
					{
						throw new CBarcodeException(4);
					}

					extType = m_extensionType;
					if (extType == 0)
					{
						m_defaultString = "0000000000000";

					}
					else if (extType == 1)
					{
						m_defaultString = "0000000000000000";

					}
					
					return m_defaultString;
				}
				else
				{
					// The six UPC-E digits and the add-on.
					if (inputlen < fulllen - 5)
					{
						throw new CBarcodeException(2);
					}
					else if (inputlen > fulllen - 5)
					{
						throw new CBarcodeException(1);
					}
					for (int i = 0; i < input.Length; i++)
					{
						if ((sbyte)(input[i]) > CAggregateString.CARAT_9 ||
							(sbyte)(input[i]) < CAggregateString.CARAT_0)
						{
							throw new CBarcodeException(4);
						}
					}

					extType = m_extensionType;
					if (extType == 0)
					{
						m_defaultString = "00000000";

					}
					else if (extType == 1)
					{
						m_defaultString = "00000000000";

					}

					return m_defaultString;
				}

			}
			else
			{
				if (inputMode == 0)
				{
					if (inputlen <= 0)
					{
						extType = m_extensionType;
						if (extType == 0)
						{
							m_defaultString = "0000000000000";

						}
						else if (extType == 1)
						{
							m_defaultString = "0000000000000000";

						}
						return m_defaultString;
					}

					string	tmpstr = "";

					for (int i = 0; i < input.Length; i++)
					{
						if ((sbyte)(input[i]) <= 57 && (sbyte)(input[i]) >= 48)
						{
							tmpstr = tmpstr.Insert(tmpstr.Length, input.Substring(i, 1));
						}
					}

					if (tmpstr.Length < j)
					{
						int	iterations = j - tmpstr.Length;
						for (uint i = 0; i < iterations; i++)
						{
							tmpstr = tmpstr.Insert(0, CAggregateString.ZERO_STR);
						}
					}

					if (tmpstr.Length > fulllen)
					{
						tmpstr = tmpstr.Remove(fulllen, tmpstr.Length - fulllen);
					}

					string manifeststring = tmpstr.Substring (0, 11);
					// If the padded digits cannot be compressed, all-zero defaults are returned
					// instead of the digits.
					if (!(new CUPCE().updateInput (manifeststring).Equals ("")))
					{
						return tmpstr;
					}

					extType = m_extensionType;
					if (extType == 0)
					{
						m_defaultString = "0000000000000";

					}
					else if (extType == 1)
					{
						m_defaultString = "0000000000000000";

					}
					return m_defaultString;
				}
				else
				{
					if (inputlen <= 0)
					{
						extType = m_extensionType;
						if (extType == 0)
						{
							m_defaultString = "00000000";

						}
						else if (extType == 1)
						{
							m_defaultString = "00000000000";
						}
						return m_defaultString;
					}

					string	tmpstr = "";

					for (int i = 0; i < input.Length; i++)
					{
						if ((sbyte)(input[i]) <= CAggregateString.CARAT_9 &&
							(sbyte)(input[i]) >= CAggregateString.CARAT_0)
						{
							tmpstr = tmpstr.Insert(tmpstr.Length, input.Substring(i, 1));
						}
					}

					// Compressed mode targets 6 digits plus the add-on, which is 8 or 11. The
					// value 6 stays only when extensionType is not 0 or 1.
					int	requiredLen = 6;
					extType = m_extensionType;
					
					if (extType == 0)
					{
						requiredLen = 8;
					}
					else if (extType == 1)
					{
						requiredLen = 11;
					}

					if (tmpstr.Length < requiredLen)
					{
						int	iterations = requiredLen - tmpstr.Length;

						for (uint i=0; i < iterations; i++)
						{
							tmpstr = tmpstr.Insert(0, CAggregateString.ZERO_STR);
						}
					}

					if (tmpstr.Length > requiredLen)
					{
						// When there are too many digits, one is dropped from the front before the
						// tail is trimmed. For example, 9 digits with a target of 8 loses its
						// first digit.
						tmpstr = tmpstr.Remove(0, 1); //remove first guess if needed
						if (tmpstr.Length > requiredLen)
						{
							tmpstr = tmpstr.Remove(requiredLen, tmpstr.Length - requiredLen);
						}
					}

					return tmpstr;
				}
			}
		}

		///<summary>
		///Releases the resources held by the base barcode.
		///</summary>
		protected override void Dispose (bool disposing)
		{
			// CComposite frees nothing itself. The finally block still makes sure the base is
			// disposed.
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose (true);
				}
				return;
			}

			base.Dispose (false);
		}
		#endregion

	}
}
