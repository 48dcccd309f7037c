/*
 * Holds a barcode's settings as designer-visible properties of a Windows Forms user control and
 * renders the barcode from them. Most setters validate their input, keep the twip, inch and
 * millimetre forms of each measurement in step, and call Invalidate so that OnPaint redraws.
 * OnPaint draws through DrawBarcode into an offscreen bitmap whose page unit is set to twips, then
 * copies that bitmap to the screen; the metafile and image exports use the same page setup.
 * Verification creates an encoder object for the current symbology, stores it in cbarcode,
 * initialises it through SimpleInit and asks it to verify or correct the data.
 * EncodingLengthExceeded and GetComputedNarrowBarWidth read whatever encoder cbarcode holds at
 * that moment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Summary description for Barcode Control.
	/// </summary>
	[DefaultBindingPropertyAttribute("BarcodeData")]
	[ToolboxBitmap(typeof(SmartCodeDeveloperControl))]
	public partial class SmartCodeDeveloperControl : System.Windows.Forms.UserControl
	{		
		/// <summary>
		/// The text to encode. After construction the BarcodeData setter never stores null or an
		/// empty string here; it stores "00000000" in their place.
		/// </summary>
		private String barcodeData;
		/// <summary>
		/// The fields from here down to paintSwitch each back the public property of the same type,
		/// and their setters store the value and repaint. A field that InitializeComponent never
		/// assigns keeps its enum's zero member: rotationType starts as Standard and paintSwitch as
		/// Yes, while textFilter starts as null.
		/// </summary>
		private BarcodeDisplayText displayText;
		private BarcodeDisplayCheckDigitText displayCheckDigitText;
		private BarcodeGS1Strict useGS1Strict;
		private BarcodeRotationType rotationType;
		private BarcodeDisplayCheckBar displayCheckBar;
		private BarcodeTextPlacement textPlacement;
		private BarcodeTextAlignment textAlignment;
		private BarcodeDisplayStartStopCharacter displayStartStopCharacter;
		private String textFilter;
		private BarcodeAutoSizing autoSizing;
		private BarcodeExtendedStyle extendedStyle;
		private BarcodeBearersBar bearersBar;
		private BarcodeBearersBarThickness bearersBarThickness;
		private BarcodeBearersBarQuietZone bearersBarQuietZone;
		private BarcodeCodabarStartCharacter codabarStartCharacter;
		private BarcodeCodabarStopCharacter codabarStopCharacter;
		private BarcodeRotation rotation;
		private BarcodeRotation previousRotation;
		private BarcodePaintSwitch paintSwitch;
		private System.Drawing.Rectangle unrotatedRightSizeRect;
		/// <summary>
		/// A copy of the client rectangle, refreshed at the start of each OnPaint, where a local
		/// variable of the same name shadows it.
		/// </summary>
		private System.Drawing.Rectangle rect;
		private System.Drawing.Rectangle smallRect;
		/// <summary>
		/// The encoder for the current symbology. Verify and SimpleInit replace it with a new
		/// object of the class that matches symbology, and several methods cast it to that class,
		/// so its runtime type must match symbology whenever they run.
		/// </summary>
		private CBarcode cbarcode;
		/// <summary>
		/// The last rendered image. OnPaint replaces it on every paint. SaveImageAs and GetImageAs
		/// reuse it when it is set, and otherwise draw a temporary image that they clear
		/// afterwards. GetMetaFileRes leaves it null.
		/// </summary>
		private System.Drawing.Bitmap bitmap;
		/// <summary>
		/// The error code from the last CBarcodeException caught by the public Verify. A Verify
		/// that succeeds leaves this field as it was.
		/// </summary>
		private int errorCode;
		/// <summary>
		/// The client size seen at the last DataMatrix paint. It starts at 0 by 0, and OnPaint
		/// compares its width with the current one to detect a change.
		/// </summary>
		private System.Drawing.Rectangle redrawRect;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Sets the rectangle first. InitializeComponent then sends every default through the
		/// public setters, so each default passes the same validation and Invalidate call as a
		/// value assigned by a user.
		/// </summary>
		public SmartCodeDeveloperControl()
		{
			unrotatedRightSizeRect = new System.Drawing.Rectangle(0, 0, 0, 0);
			InitializeComponent();
		}

		/// <summary>
		/// The allowed length depends on the symbology in force when the value is assigned: 3116
		/// for DATAMATRIX, 7089 for QRCODE, 35 for MICROQR, 2710 for PDF417 and 255 for all others.
		/// Assign Symbology first: a 300-character string set while the symbology is CODE39 becomes
		/// "00000000", even if QRCODE is chosen next. Input that is too long shows a message box
		/// and stores "00000000"; null or empty input stores the same placeholder without a
		/// message.
		/// </summary>
		[Category("Barcode Properties")]
		[Description("The data to be encoded as Barcode. Supports both text and numbers with a maximum of 255 characters.")]
		[DefaultValue("12345678")]
		public String BarcodeData
		{
			get
			{
				return barcodeData;
			}
			set
			{
				if (value != null && value != "")
				{
					if (symbology == BarcodeSymbology.DATAMATRIX)
					{
						if (value.Length >= 0 && value.Length <= 3116)
							barcodeData = value;
						else
						{
							MessageBox.Show("The length of Barcode Data for DataMatrix must be 0-3116.","SmartCodeDeveloper Error Message");
							barcodeData = "00000000";
						}
					}
					else if(symbology == BarcodeSymbology.QRCODE)
					{
						if (value.Length >= 0 && value.Length <= 7089)
							barcodeData = value;
						else
						{
							MessageBox.Show("The length of Barcode Data for QR Code must be 0-7089.","SmartCodeDeveloper Error Message");
							barcodeData = "00000000";
						}
					}
					else if(symbology == BarcodeSymbology.MICROQR)
					{
						if (value.Length >= 0 && value.Length <= 35)
							barcodeData = value;
						else
						{
							MessageBox.Show("The length of Barcode Data for Micro QR Code must be 0-35.","SmartCodeDeveloper Error Message");
							barcodeData = "00000000";
						}
					}
					else if (symbology == BarcodeSymbology.PDF417)
					{
						if (value.Length >= 0 && value.Length <= 2710 )
							barcodeData = value;
						else
						{
							MessageBox.Show("The length of Barcode Data for PDF417 Code must be 0-2710.","SmartCodeDeveloper Error Message");
							barcodeData = "00000000";
						}
					}
					else
					{	
						if (value.Length >= 0 && value.Length <= 255 )
							barcodeData = value;
						else
						{
							MessageBox.Show("The length of Barcode Data must be 0-255.","SmartCodeDeveloper Error Message"); 
							barcodeData = "00000000";
						}
					}
				}
				else
					barcodeData = "00000000";
				// Every path, valid or not, reaches this call, so the control repaints even when
				// the placeholder replaced the input.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Yes is the zero member here, as in the other Yes/No enums of this class, so a field of
		/// such a type that was never assigned reads as Yes.
		/// </summary>
		public enum BarcodeDisplayText
		{
			Yes = 0,
			No = 1,
		}

		/// <summary>
		/// Like the other plain enum properties, this setter stores the value it receives without
		/// checking it and requests a repaint.
		/// </summary>
		[Category("Barcode Properties")]
		[Description("This option allows you to specify whether to display the human readable data on the barcode.")]
		[DefaultValue(BarcodeDisplayText.Yes)]			
		public BarcodeDisplayText DisplayText
		{				
			get
			{
				return displayText;
			}
			set
			{					
				displayText = value;					
				this.Invalidate();
			}
		}

		public enum BarcodeDisplayCheckDigitText
		{
			Yes = 0,
			No = 1,
		}

		[Category("Barcode Properties")]
		[Description("This option allows you to specify whether to include the check digit in the barcode text. The check digit is a digit added to a barcode to help verify that it has been scanned correctly. The check digit is calculated based on the value of the barcode's other digits and helps to ensure that the scanned data is correct.")]
		[DefaultValue(BarcodeDisplayCheckDigitText.Yes)]			
		public BarcodeDisplayCheckDigitText DisplayCheckDigitText
		{				
			get
			{
				return displayCheckDigitText;
			}
			set
			{					
				displayCheckDigitText = value;					
				this.Invalidate();
			}
		}

		public enum BarcodeGS1Strict
		{
			Yes = 0,
			No = 1,
		}

		/// <summary>
		/// SimpleInit turns Yes into 1 and No into 0 and passes that number as the last argument of
		/// the UCCEAN128 Init call.
		/// </summary>
		[Category("Barcode Specific Properties")]
		[Description("This option allows you to specify whether to use strict requirements for the UCC/EAN barcode (also known as GS1-128). Turning this option on will cause the barcode to follow the GS1-128 specification very closely.")]
		[DefaultValue(BarcodeGS1Strict.Yes)]			
		public BarcodeGS1Strict GS1Strict
		{				
			get
			{
				return useGS1Strict;
			}
			set
			{					
				useGS1Strict = value;					
				this.Invalidate();
			}
		}

		public enum BarcodeRotationType
		{
			Standard = 0,
			Anchor = 1,
		}

		[Category("Barcode Properties")]
		[Description("This option allows you to specify the type of rotation for the barcode. Standard Rotation or Anchor Point Rotation. Standard Rotation is the default.")]
		[DefaultValue(BarcodeRotationType.Standard)]			
		public BarcodeRotationType RotationType
		{				
			get
			{
				return rotationType;
			}
			set
			{					
				rotationType = value;					
				this.Invalidate();
			}
		}

		public enum BarcodeDisplayCheckBar
		{
			Yes = 0,
			No = 1,
		}

		/// <summary>
		/// SimpleInit maps Yes to 1 and No to 0, and hands the number to the encoder through
		/// SetBarCheckDigit in the I2OF5 case.
		/// </summary>
		[Category("Barcode Properties")]
		[Description("This option allows you to specify whether to generate a check digit in the barcode. It is only applicable to certain barcodes. The check digit appears as data in the barcode itself. Some barcode symbologies require the check digit to be always generated.")]
		[DefaultValue(BarcodeDisplayCheckBar.Yes)]			
		public BarcodeDisplayCheckBar DisplayCheckBar
		{				
			get
			{
				return displayCheckBar;
			}
			set
			{					
				displayCheckBar = value;					
				this.Invalidate();
			}
		}

		public enum BarcodeTextPlacement
		{
			Top = 0,
			Bottom = 1,
		}

		[Category("Barcode Properties")]
		[Description("The location of the text relative to the barcode. Top - the text will appear above the barcode. Bottom - the text will appear below the barcode.")]
		[DefaultValue(BarcodeTextPlacement.Bottom)]				
		public BarcodeTextPlacement TextPlacement
		{				
			get
			{
				return textPlacement;
			}
			set
			{					
				textPlacement = value;					
				this.Invalidate();
			}
		}
		public enum BarcodeTextAlignment
		{
			Left = 0,
			Right = 1,
			Center = 2,
		}

		[Category("Barcode Properties")]
		[Description("The text alignment. Left - the text will be left aligned. Center - the text will be centered. Right - the text will be right aligned.")]
		[DefaultValue(BarcodeTextAlignment.Center)]
		public BarcodeTextAlignment TextAlignment
		{				
			get
			{
				return textAlignment;
			}
			set
			{					
				textAlignment = value;					
				this.Invalidate();
			}
		}

		public enum BarcodeDisplayStartStopCharacter
		{
			Yes = 0,
			No = 1,
		}

		[Category("Barcode Specific Properties")]
		[Description("This option allows you to specify whether to display the start/stop characters. Some barcode symbologies use a predefined character to signal the beginning and end of the barcode data.")]
		[DefaultValue(BarcodeDisplayStartStopCharacter.Yes)]				
		public BarcodeDisplayStartStopCharacter DisplayStartStopCharacter
		{				
			get
			{
				return displayStartStopCharacter;
			}
			set
			{					
				displayStartStopCharacter = value;					
				this.Invalidate();
			}
		}

		/// <summary>
		/// Null, or a string longer than 255 characters, is dropped without a message: the previous
		/// filter stays, but the control still repaints. The empty string is accepted.
		/// </summary>
		[Category("Barcode Properties")]
		[Description("This property allows you to format the human readable text of the barcode. ? to show a character, ^ to hide a character and \\ to escape a character.")]
		[DefaultValue("")]
		public String TextFilter
		{	
			get
			{
				return textFilter;
			}
			set
			{		
				if (value != null && value.Length <= 255)
					textFilter = value;
				this.Invalidate();
			}
		}
		public enum BarcodeAutoSizing
		{
			Yes = 0,
			No = 1,
		}

		/// <summary>
		/// For UPCA, ISSN, ISBN, EAN13, UPCE and EAN8 with a 2- or 5-digit extension, the stored
		/// value is forced back to Yes, so setting No in that state has no effect. The Symbology
		/// and Extension setters apply the same rule again through this property.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(BarcodeAutoSizing.Yes)]
		[Description("This option allows you to specify whether SmartCodeDeveloper will automatically adjust the bar width to fit to the barcode's bounding box. If set to Yes, the bar width will be calculated automatically based on the bounding box provided. If set to No, the NarrowBarWidth property will need to be specified.")]
		public BarcodeAutoSizing AutoSizing
		{	
			get
			{
				return autoSizing;
			}
			set
			{		
				autoSizing = value;
				if(symbology == BarcodeSymbology.UPCA || symbology == BarcodeSymbology.ISSN || symbology == BarcodeSymbology.ISBN || symbology == BarcodeSymbology.EAN13 || symbology == BarcodeSymbology.UPCE || symbology == BarcodeSymbology.EAN8)
				{
					if(extension == BarcodeExtension.Extension2 || extension == BarcodeExtension.Extension5)
						autoSizing = BarcodeAutoSizing.Yes;
				}
				this.Invalidate();
			}
		}
		
		public enum BarcodeExtendedStyle
		{
			Yes = 0,
			No = 1,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeExtendedStyle.No)]
		[Description("The style of the barcode lines around the text if applicable. Standard - the extended barcode lines do not surround the text. Extended - the extended barcode lines surround the text.")]
		public BarcodeExtendedStyle ExtendedStyle
		{	
			get
			{
				return extendedStyle;
			}
			set
			{		
				extendedStyle = value;
				this.Invalidate();
			}
		}

		public enum BarcodeBearersBar
		{
			None = 0,
			Rectangle = 1,
			TopBottom = 2,
		}

		[Category("Barcode Specific Properties")]
		[Description("This option allows you to specify whether a Bearers bar will be applied on the barcode. This is applicable to certain barcodes like I2of5 or UCC/EAN128 only. The bearers bar can be a rectangle surrounding the barcode or two lines, one on top and one at the bottom of the barcode.")]
		[DefaultValue(BarcodeBearersBar.None)]				
		public BarcodeBearersBar BearersBar
		{				
			get
			{
				return bearersBar;
			}
			set
			{					
				bearersBar = value;					
				this.Invalidate();
			}
		}
		/// <summary>
		/// Member values run from 0 to 14 and are each one below the number in the member's name;
		/// for example, x3 has the value 2.
		/// </summary>
		public enum BarcodeBearersBarThickness
		{
			x1 = 0,
			x2 = 1,
			x3 = 2,
			x4 = 3,
			x5 = 4,
			x6 = 5,
			x7 = 6,
			x8 = 7,
			x9 = 8,
			x10 = 9,
			x11 = 10,
			x12 = 11,
			x13 = 12,
			x14 = 13,
			x15 = 14,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeBearersBarThickness.x3)]
		[Description("The thickness of the Bearer's bar in terms of the barcode narrow bar width.")]
		public BarcodeBearersBarThickness BearersBarThickness
		{	
			get
			{
				return bearersBarThickness;
			}
			set
			{		
				bearersBarThickness = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Numbered like the thickness enum, so x10 has the value 9.
		/// </summary>
		public enum BarcodeBearersBarQuietZone
		{
			x1 = 0,
			x2 = 1,
			x3 = 2,
			x4 = 3,
			x5 = 4,
			x6 = 5,
			x7 = 6,
			x8 = 7,
			x9 = 8,
			x10 = 9,
			x11 = 10,
			x12 = 11,
			x13 = 12,
			x14 = 13,
			x15 = 14,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeBearersBarQuietZone.x10)]
		[Description("The left and right margin spacing in terms of barcode narrow width.")]
		public BarcodeBearersBarQuietZone BearersBarQuietZone
		{	
			get
			{
				return bearersBarQuietZone;
			}
			set
			{		
				bearersBarQuietZone = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// For RATIONALCODABAR, Verify puts the chosen start letter in front of the data and
		/// appends the stop letter. With data 123, start B and stop D, the string verified is
		/// B123D.
		/// </summary>
		public enum BarcodeCodabarStartCharacter
		{
			A = 0,
			B = 1,
			C = 2,
			D = 3,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeCodabarStartCharacter.A)]
		[Description("The Start Character of RationalCodaBar.")]
		public BarcodeCodabarStartCharacter CodabarStartCharacter
		{	
			get
			{
				return codabarStartCharacter;
			}
			set
			{		
				codabarStartCharacter = value;
				this.Invalidate();
			}
		}
		public enum BarcodeCodabarStopCharacter
		{
			A = 0,
			B = 1,
			C = 2,
			D = 3,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeCodabarStopCharacter.A)]
		[Description("The Stop Character of RationalCodaBar.")]
		public BarcodeCodabarStopCharacter CodabarStopCharacter
		{	
			get
			{
				return codabarStopCharacter;
			}
			set
			{		
				codabarStopCharacter = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// SimpleInit turns UPCA into input mode 0 and UPCE into input mode 1. With an extension
		/// set, it passes the mode to SetUPCEInputMode on the composite encoder; without one, it
		/// passes it to SetInputMode on the plain UPCE encoder. In both cases the mode is set
		/// before Init.
		/// </summary>
		public enum BarcodeUPCEInputMode
		{
			UPCA = 0,
			UPCE = 1,
		}

		private BarcodeUPCEInputMode m_UPCEInputMode;

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeUPCEInputMode.UPCA)]
		[Description("This option is only applicable to UPCE barcode. UPCE barcode allows manufactuers to encode a limited number of unique 12-digit product codes in six digits. Use this option to specify whether the full UPCA data is required to be key into the BarcodeData.")]
		public BarcodeUPCEInputMode UPCEInputMode
		{	
			get
			{
				return m_UPCEInputMode;
			}
			set
			{		
				m_UPCEInputMode = value;
				this.Invalidate();
			}
		}

		public enum BarcodeRotation
		{
			None = 0,
			Rotate90 = 1,
			Rotate180 = 2,
			Rotate270 = 3,
		}

		/// <summary>
		/// Rotate90 and Rotate270 swap the roles of width and height in the BarcodeHeight and
		/// BarcodeWidth Inch and Milli properties. Any value other than None also lets OnResize
		/// hold the size fixed once m_painted is 1.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(BarcodeRotation.None)]
		[Description("This option allows you to rotate the barcode. The lower left corner is used as the point of rotation. Once the barcode is rotated, it cannot be resized without setting the rotation back to None.")]
		public BarcodeRotation Rotation
		{	
			get
			{
				return rotation;
			}
			set
			{		
				rotation = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The size that OnResize restores while the barcode is rotated and m_painted is 1.
		/// </summary>
		private Size m_originalSize;
		/// <summary>
		/// When this is 1, OnResize locks the size of a rotated barcode. It starts at 0.
		/// </summary>
		private int m_painted = 0;
		/// <summary>
		/// SaveImageAs and GetImageAs set this to 1 when they had to draw their own bitmap. After
		/// saving, they use it to decide whether to drop that bitmap, and they reset it to 0.
		/// </summary>
		private int m_noControl = 0;

		/// <summary>
		/// Browsable(false) hides this property from the property grid. Otherwise it stores the
		/// value and repaints like the others.
		/// </summary>
		[Browsable(false)]
		public BarcodeRotation PreviousRotation
		{	
			get
			{
				return previousRotation;
			}
			set
			{		
				previousRotation = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// While a rotation is set and m_painted is 1, any resize is undone by setting ClientSize
		/// back to m_originalSize, which keeps a rotated barcode at its painted size as the
		/// Rotation description states. In all other states the new size stands.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if(rotation != BarcodeRotation.None && m_painted == 1)
			{
				this.ClientSize = m_originalSize;
			}
		}

		/// <summary>
		/// Accepts 0 or any value from 96 to 1440 inclusive. Anything else, such as 50 or 2000,
		/// shows a message and stores 0.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(0)]				
		[Description("Default is 0. The highest resolution will be used for printing. If the printer supports a specific Dots per Inch or resolution(e.g. 300dpi), key in the value 300. Once a value is set for the DPI, SmartCodeDeveloper will automatically adjust the barcode size to ensure that it adheres to industry specifications when resizing. If a low dpi is used (e.g. 96) the barcode will increase it's sizes in noticeable 'steps' to ensure that it is scannable when printed. If an extension(UPCEXT2 or UPCEXT5) is applied to a barcode, the value 0 will be used for this property.")]
		public int Resolution
		{
			get
			{
				return resolution;
			}
			set
			{
				if(value == 0)
					resolution = value;
				else if(value >= 96 && value <= 1440)
					resolution = value;
				else
				{
					MessageBox.Show("A custom dpi/resolution will need to be in the range of 96-1440", "SmartCodeDeveloper Error Message");
					resolution = 0;
				}		
				this.Invalidate();
			}
		}

		private int resolution;

		public enum BarcodePaintSwitch
		{
			Yes = 0,
			No = 1,
		}

		[Category("Barcode Properties")]
		[Description("Indicate whether to draw the barcode control.")]
		[DefaultValue(BarcodePaintSwitch.Yes)]
		public BarcodePaintSwitch PaintSwitch
		{	
			get
			{
				return paintSwitch;
			}
			set
			{		
				paintSwitch = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// EAN13 has the value 0, so symbology reads as EAN13 until the Symbology setter runs.
		/// InitializeComponent assigns BarcodeData before Symbology, so the default data is
		/// length-checked against EAN13's 255 limit.
		/// </summary>
		public enum BarcodeSymbology
		{
			EAN13 = 0,
			RATIONALCODABAR = 1,
			CODE128 = 2,
			CODE128A = 3,
			CODE128B = 4,
			CODE128C = 5,
			CODE93 = 6,
			PDF417 = 7,
			UPCA = 8,
			ISSN = 9,
			ISBN = 10,
			UCCEAN128 = 11,
			UPCE = 12,
			UPCEXT2 = 13,
			UPCEXT5 = 14,
			POSTNET = 15,
			CODE39ASCII = 16,
			EAN8 = 17,
			S2OF5 = 18,
			I2OF5 = 19,
			CODE39 = 20,
			MSI = 21,
			DATAMATRIX = 22,
			RSS14 = 23,
			RSS14TRUNCATED = 24,
			RSS14STACKED = 25,
			RSS14STACKEDOMNIDIRECTIONAL = 26,
			RSS14LIMITED = 27,
			QRCODE = 28,
			MICROQR = 29,
			USPSONECODE = 30,
			GS1DATABAR14 = 31,
			GS1DATABARTRUNCATED = 32,
			GS1DATABARSTACKED = 33,
			GS1DATABARSTACKEDOMNIDIRECTIONAL = 34,
			GS1DATABARLIMITED = 35,
		}

		BarcodeSymbology symbology;

		/// <summary>
		/// For a UPC/EAN-family symbology with an active extension, this setter goes through the
		/// AutoSizing property rather than the field, which applies the forcing rule again and adds
		/// one more Invalidate call. The setter does not touch cbarcode.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(BarcodeSymbology.CODE39)]
		[Description("This option allows you to specify the barcode symbology to be used.")]
		public BarcodeSymbology Symbology
		{
			get
			{
				return symbology;
			}
			set
			{
				symbology = value;
				if(symbology == BarcodeSymbology.UPCA || symbology == BarcodeSymbology.ISSN || symbology == BarcodeSymbology.ISBN || symbology == BarcodeSymbology.EAN13 || symbology == BarcodeSymbology.UPCE || symbology == BarcodeSymbology.EAN8)
				{
					if(extension == BarcodeExtension.Extension2 || extension == BarcodeExtension.Extension5)
						AutoSizing = BarcodeAutoSizing.Yes;
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// The boundary in twips. Its setter also keeps the Inch and Milli fields in step.
		/// </summary>
		int boundaryZoneX;

		/// <summary>
		/// Valid range is 0 to 2880 twips, which is 0 to 2 inches. A value of 150 gives 150 / 1440
		/// = 0.104166… inches and 0.104166… × 25.4 = 2.6458… mm; the rounded getters show these as
		/// 0.104 and 2.646. Input out of range shows a message and resets all three fields to 150,
		/// not to the previous value.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(150)]
		[Description("This option allows you to create a boundary in the X-axis of the barcode. It is specified in TWIPS(1/1440 of an inch). To specify this value in millimeters or inches, see the Barcode Units category.")]
		public int BoundaryZoneX
		{
			get
			{
				return boundaryZoneX;
			}
			set
			{
				if(value >= 0 && value <= 2880)
				{
					boundaryZoneX = value;
					// The division is done in double and the result is then stored as decimal, so
					// the Inch and Milli fields carry double precision rather than exact decimal
					// fractions.
					boundaryZoneXInch = (decimal)((double)value / (1440));
					boundaryZoneXMilli = (decimal)((double)value / (1440) * (2.54 * 10));
				}
				else
				{
					MessageBox.Show("BoundaryZoneX must be in the range of 0 to 2880","SmartCodeDeveloper Error Message");
					boundaryZoneX = 150;
					boundaryZoneXInch = (decimal)((double)150 / (1440));
					boundaryZoneXMilli = (decimal)((double)150 / (1440) * (2.54 * 10));
				}				
				this.Invalidate();
			}
		}

		int boundaryZoneY;

		/// <summary>
		/// Works like BoundaryZoneX but falls back to 100 twips, which is 0.0694… inches, or about
		/// 1.764 mm.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(100)]
		[Description("This option allows you to create a boundary in the Y-axis of the barcode. It is specified in TWIPS(1/1440 of an inch). To specify this value in millimeters or inches, see the Barcode Units category.")]
		public int BoundaryZoneY
		{
			get
			{
				return boundaryZoneY;
			}
			set
			{
				if(value >= 0 && value <= 2880)
				{
					boundaryZoneY = value;
					boundaryZoneYInch = (decimal)((double)value / (1440));
					boundaryZoneYMilli = (decimal)((double)value / (1440) * (2.54 * 10));
				}
				else
				{	
					MessageBox.Show("BoundaryZoneY must be in the range of 0 to 2880","SmartCodeDeveloper Error Message");
					boundaryZoneY = 100;
					boundaryZoneYInch = (decimal)((double)100 / (1440));
					boundaryZoneYMilli = (decimal)((double)100 / (1440) * (2.54 * 10));
				}				
				this.Invalidate();
			}
		}
		int textOffSetY;

		/// <summary>
		/// Range is 0 to 720 twips, which is half an inch. Input out of range shows a message and
		/// resets all three text-distance fields to 0.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(0)]
		[Description("This option allows you to specify the distance of the text from the barcode. It is specified in TWIPS(1/1440 of an inch). To specify this value in millimeters or inches, see the Barcode Units category.")]
		public int TextDistance
		{
			get
			{
				return textOffSetY;
			}
			set
			{
				if(value >= 0 && value <= 720)
				{
					textOffSetY = value;
					textOffSetYInch = (decimal)((double)value / (1440));
					textOffSetYMilli = (decimal)((double)value / (1440) * (2.54 * 10));
				}
				else
				{
					MessageBox.Show("TextDistance must be in the range of 0 to 720", "SmartCodeDeveloper Error Message");
					textOffSetY = 0;
					textOffSetYInch = (decimal)((double)0 / (1440));
					textOffSetYMilli = (decimal)((double)0 / (1440) * (2.54 * 10));
				}
				this.Invalidate();
			}
		}

		int narrowBarWidth;

		/// <summary>
		/// Range is 0 to 720 twips, with 20 as the fallback. 20 twips is 20 / 1440 ≈ 0.0139 inches
		/// ≈ 0.353 mm. The description ties this value to AutoSizing being No.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(20)]
		[Description("This option allows you to specify the narrow bar width of the barcode when AutoSizing is set to No. It is specified in TWIPS(1/1440 of an inch). To specify this value in millimeters or inches, see the Barcode Units category.")]
		public int NarrowBarWidth
		{	
			get
			{
				return narrowBarWidth;
			}
			set
			{
				if(value >= 0 && value <= 720)
				{
					narrowBarWidth = value;
					narrowBarWidthInch = (decimal)((double)value / (1440));
					narrowBarWidthMilli = (decimal)((double)value / (1440) * (2.54 * 10));
				}
				else
				{
					MessageBox.Show("NarrowBarWidth must be in the range of 0 to 720", "SmartCodeDeveloper Error Message");
					narrowBarWidth = 20;
					narrowBarWidthInch = (decimal)((double)20 / (1440));
					narrowBarWidthMilli = (decimal)((double)20 / (1440) * (2.54 * 10));
				}
				this.Invalidate();
			}
		}

		double barRatio;

		/// <summary>
		/// Values outside the range are clamped after a message rather than rejected: 1.5 becomes 2
		/// and 3.5 becomes 3. Any value from 2 to 3, fractions included, passes through unchanged.
		/// </summary>
		[Category("Barcode Properties")]
		[DefaultValue(3)]
		[Description("The ratio of the Thick Bar to the Thin Bar. Only values from 2-3 are allowed. For some barcodes, the ratio is fixed according to industry specifications and this value will be ignored.")]
		public double BarRatio
		{	
			get
			{
				return barRatio;
			}
			set
			{		
				if(value < 2)
				{
					MessageBox.Show("Bar Ratio needs to be in the range of 2-3","SmartCodeDeveloper Error Message");
					value = 2;
				}
				else if(value > 3)
				{
					MessageBox.Show("Bar Ratio needs to be in the range of 2-3","SmartCodeDeveloper Error Message");
					value = 3;
				}
				barRatio = value;
				this.Invalidate();
			}
		}		

		decimal intelligenMailBarcodeHeight;

		/// <summary>
		/// Clamped to the range 0.1 to 0.2, with a message on each side. The two checks are
		/// separate ifs, so a value below 0.1 becomes 0.1, which then passes the second check.
		/// </summary>
		[Category("Barcode Specific Properties")]
		[DefaultValue(0.1771)]
		[Description("The barcode height of the Intelligen Mail Barcode (USPSONECODE). Default is set to 0.1771 .")]
		public decimal IntelligenMailBarcodeHeight
		{	
			get
			{
				return intelligenMailBarcodeHeight;
			}
			set
			{		
				if(value < 0.1M)
				{
					MessageBox.Show("The IntelligenMail Barcode Height value needs to be in the range of 0.1 to 0.2 inches", "SmartCodeDeveloper Error Message");
					value = 0.1M;
				}
				if(value > 0.2M)
				{
					MessageBox.Show("The IntelligenMail Barcode Height value needs to be in the range of 0.1 to 0.2 inches", "SmartCodeDeveloper Error Message");
					value = 0.2M;
				}
				intelligenMailBarcodeHeight = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// SimpleInit and Verify translate None, Extension2 and Extension5 into -1, 0 and 1.
		/// </summary>
		public enum BarcodeExtension
		{
			None = 0,
			Extension2 = 1,
			Extension5 = 2,
		}

		private BarcodeExtension extension;

		/// <summary>
		/// Choosing either extension forces AutoSizing to Yes through the property for every
		/// symbology, not only the UPC/EAN family that the AutoSizing setter checks. AutoSizing
		/// then stays Yes until it is set to No while the symbology is outside that family.
		/// </summary>
		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeExtension.None)]
		[Description("For UPCA, EAN13, EAN8, UPCE, ISSN, ISBN type of barcodes, a UPC/EAN extension can be added. The extension can be a 2 digit or 5 digit extension.")]
		public BarcodeExtension Extension
		{
			get
			{
				return extension;
			}
			set
			{
				extension = value;
				if(extension == BarcodeExtension.Extension2 || extension == BarcodeExtension.Extension5)
				{
					AutoSizing = BarcodeAutoSizing.Yes;
				}
				this.Invalidate();
			}
		}

		public enum BarcodeDataMatrixShape
		{
			Square = 0,
			Rectangle = 1,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeDataMatrixShape.Square)]
		[Description("For DataMatrix Barcode Only. The shape of the DataMatrix barcode, whether it is Square or Rectangle.")]
		public BarcodeDataMatrixShape DataMatrixShape
		{	
			get
			{
				return dataMatrixShape;
			}
			set
			{		
				dataMatrixShape = value;
				this.Invalidate();
			}
		}

		public enum BarcodeDataMatrixPrefix
		{
			None = 0,
			FNC1 = 1,
			Macro05 = 2,
			Macro06 = 3,
			Reader = 4,
		}

		/// <summary>
		/// InitializeComponent never assigns this field, so it starts at Square, the zero member.
		/// </summary>
		private BarcodeDataMatrixShape dataMatrixShape;

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeDataMatrixPrefix.None)]
		[Description("For DataMatrix Barcode Only. Specifies the prefix of the barcode.")]
		public BarcodeDataMatrixPrefix DataMatrixPrefix
		{	
			get
			{
				return dataMatrixPrefix;
			}
			set
			{		
				dataMatrixPrefix = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Starts at None, the zero member, because InitializeComponent does not assign it.
		/// </summary>
		BarcodeDataMatrixPrefix dataMatrixPrefix;

		/// <summary>
		/// Auto is 8, not 0, so a field that was never assigned would read as Mask0.
		/// InitializeComponent therefore sets Auto explicitly.
		/// </summary>
		public enum BarcodeQRMask
		{
			Mask0 = 0,
			Mask1 = 1,
			Mask2 = 2,
			Mask3 = 3,
			Mask4 = 4,
			Mask5 = 5,
			Mask6 = 6,
			Mask7 = 7,
			Auto = 8,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeQRMask.Auto)]
		[Description("For QR and Micro QR Barcode Only. Specifies the mask of the barcode. For Micro QR, only Mask Auto and Mask 0..3 is supported.")]
		public BarcodeQRMask QRMask
		{	
			get
			{
				return qrMask;
			}
			set
			{		
				qrMask = value;
				this.Invalidate();
			}
		}

		BarcodeQRMask qrMask;

		public enum BarcodeQRECL
		{
			L_Recovery7Percent = 0,
			M_Recovery15Percent = 1,
			Q_Recovery25Percent = 2,
			H_Recovery30Percent = 3,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeQRECL.M_Recovery15Percent)]
		[Description("For QR and Micro QR Barcode Only. Specifies the Error Correction Level of the barcode. For Micro QR, certain Error Correction Levels are not supported. This is according to industry specifications.")]
		public BarcodeQRECL QRECL
		{	
			get
			{
				return qrECL;
			}
			set
			{		
				qrECL = value;
				this.Invalidate();
			}
		}

		BarcodeQRECL qrECL;

		/// <summary>
		/// When calling Module.ConvertToShiftJIS, Verify maps Shift_JIS to conversion argument 0,
		/// UTF_8 to 1, UTF_8_With_BOM to 3 and No_Conversion to 2. The members' own numeric values
		/// are not used as that argument.
		/// </summary>
		public enum BarcodeQREncoding
		{
			Shift_JIS = 0,
			UTF_8 = 1,
			UTF_8_With_BOM = 2,
			No_Conversion = 3,
		}

		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeQREncoding.Shift_JIS)]
		[Description("For QR and Micro QR Barcode Only. Convert the barcode data to the specified encoding before producing the barcode.")]
		public BarcodeQREncoding QREncoding
		{	
			get
			{
				return qrEncoding;
			}
			set
			{		
				qrEncoding = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// InitializeComponent does not assign this field, so it starts as Shift_JIS.
		/// </summary>
		BarcodeQREncoding qrEncoding;

		/// <summary>
		/// Auto is 0, and each LevelN has the value N + 1; for example, Level0 is 1.
		/// </summary>
		public enum BarcodeECCLevel
		{
			Auto = 0,
			Level0 = 1,
			Level1 = 2,
			Level2 = 3,
			Level3 = 4,
			Level4 = 5,
			Level5 = 6,
			Level6 = 7,
			Level7 = 8,
			Level8 = 9,
		}
		/// <summary>
		/// Starts as Auto, the zero member, because InitializeComponent does not assign it.
		/// </summary>
		BarcodeECCLevel eccLevel;
		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeECCLevel.Auto)]
		[Description("For PDF417 Barcode Only. Specifies the ECC Level of the PDF417 barcode.")]
		public BarcodeECCLevel PDF417ECCLevel
		{	
			get
			{
				return eccLevel;
			}
			set
			{		
				eccLevel = value;
				this.Invalidate();
			}
		}

		public enum BarcodeTruncated
		{
			Yes = 0,
			No = 1,
		}
		BarcodeTruncated truncated;
		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeTruncated.No)]
		[Description("For PDF417 Barcode Only. Specifies whether the PDF417 barcode is truncated.")]
		public BarcodeTruncated PDF417Truncated
		{	
			get
			{
				return truncated;
			}
			set
			{		
				truncated = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Values run from 0 to 9, each one below the number in the member's name.
		/// </summary>
		public enum BarcodeRowHeight
		{
			x1 = 0,
			x2 = 1,
			x3 = 2,
			x4 = 3,
			x5 = 4,
			x6 = 5,
			x7 = 6,
			x8 = 7,
			x9 = 8,
			x10 = 9,
		}
		BarcodeRowHeight rowHeight;
		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeRowHeight.x3)]
		[Description("For PDF417 Barcode Only. Specifies the Row Height of the PDF417 barcode.")]
		public BarcodeRowHeight PDF417RowHeight
		{	
			get
			{
				return rowHeight;
			}
			set
			{		
				rowHeight = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Auto is 0, and each ColumnN has the value N, from 1 to 30.
		/// </summary>
		public enum BarcodeDataColumns
		{
			Auto = 0,
			Column1 = 1,
			Column2 = 2,
			Column3 = 3,
			Column4 = 4,
			Column5 = 5,
			Column6 = 6,
			Column7 = 7,
			Column8 = 8,
			Column9 = 9,
			Column10 = 10,
			Column11 = 11,
			Column12 = 12,
			Column13 = 13,
			Column14 = 14,
			Column15 = 15,
			Column16 = 16,
			Column17 = 17,
			Column18 = 18,
			Column19 = 19,
			Column20 = 20,
			Column21 = 21,
			Column22 = 22,
			Column23 = 23,
			Column24 = 24,
			Column25 = 25,
			Column26 = 26,
			Column27 = 27,
			Column28 = 28,
			Column29 = 29,
			Column30 = 30,
		}
		/// <summary>
		/// Starts as Auto because InitializeComponent does not assign it.
		/// </summary>
		BarcodeDataColumns dataColumns;
		[Category("Barcode Specific Properties")]
		[DefaultValue(BarcodeDataColumns.Auto)]
		[Description("For PDF417 Barcode Only. Specifies the Data Columns of the PDF417 barcode.")]
		public BarcodeDataColumns PDF417DataColumns
		{	
			get
			{
				return dataColumns;
			}
			set
			{		
				dataColumns = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Holds the unrounded inch value; the getter rounds it to three decimals only when it is
		/// read.
		/// </summary>
		decimal narrowBarWidthInch;

		/// <summary>
		/// Accepts 0 to 0.5 inches, the same span as 0 to 720 twips. Unlike the twip setter, input
		/// out of range shows a message and leaves all three fields unchanged. The twip value is
		/// truncated, not rounded: 0.0139 inches gives 0.0139 × 1440 = 20.016, which is stored as
		/// 20.
		/// </summary>
		[Category("Barcode Units (Inches)")]
		[Description("This option allows you to specify the narrow bar width of the barcode when AutoSizing is set to No. This property is the same as NarrowBarWidth except that the value is specified in inches.")]
		public decimal NarrowBarWidthInch
		{	
			get
			{
				return Decimal.Round(narrowBarWidthInch,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > .5))
				{
					MessageBox.Show("NarrowBarWidthInch must be in the range of 0 to 0.5", "SmartCodeDeveloper Error Message");
				}
				else
				{
					narrowBarWidthInch = value;
					narrowBarWidthMilli = (decimal)((double)value * 2.54 * 10);
					narrowBarWidth = (int)((double)value * 1440);
				}				
				this.Invalidate();
			}
		}

		decimal textOffSetYInch;

		/// <summary>
		/// Uses the same 0 to 0.5 inch range and the same keep-the-old-value rule as
		/// NarrowBarWidthInch, and updates the millimetre and twip text-distance fields.
		/// </summary>
		[Description("This option allows you to specify the distance of the text from the barcode. This property is the same as TextDistance except that the value is specified in inches.")]
		[Category("Barcode Units (Inches)")]
		public decimal TextDistanceInch
		{	
			get
			{
				return Decimal.Round(textOffSetYInch,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > .5))
				{
					MessageBox.Show("TextDistanceInch must be in the range of 0 to 0.5", "SmartCodeDeveloper Error Message");
				}
				else
				{
					textOffSetYInch = value;
					textOffSetYMilli = (decimal)((double)value * 2.54 * 10);
					textOffSetY = (int)((double)value * 1440);
				}			
				this.Invalidate();
			}
		}

		decimal boundaryZoneXInch;

		/// <summary>
		/// Range is 0 to 2 inches, matching the 2880-twip cap. For example, 1.5 inches stores 2160
		/// twips and 38.1 mm.
		/// </summary>
		[Category("Barcode Units (Inches)")]
		[Description("This option allows you to create a boundary in the X-axis of the barcode. This property is the same as BoundaryZoneX except that the value is specified in inches.")]
		public decimal BoundaryZoneXInch
		{	
			get
			{
				return Decimal.Round(boundaryZoneXInch,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > 2))
				{
					MessageBox.Show("BoundaryZoneXInch must be in the range of 0 to 2", "SmartCodeDeveloper Error Message");
				}
				else
				{
					boundaryZoneXInch = value;
					boundaryZoneXMilli = (decimal)((double)value * 2.54 * 10);
					boundaryZoneX = (int)((double)value * 1440);
				}				
				this.Invalidate();
			}
		}

		decimal boundaryZoneYInch;

		/// <summary>
		/// Works like BoundaryZoneXInch, for the Y axis.
		/// </summary>
		[Category("Barcode Units (Inches)")]
		[Description("This option allows you to create a boundary in the Y-axis of the barcode. This property is the same as BoundaryZoneY except that the value is specified in inches.")]
		public decimal BoundaryZoneYInch
		{	
			get
			{
				return Decimal.Round(boundaryZoneYInch,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > 2))
				{
					MessageBox.Show("BoundaryZoneYInch must be in the range of 0 to 2", "SmartCodeDeveloper Error Message");
				}
				else
				{
					boundaryZoneYInch = value;
					boundaryZoneYMilli = (decimal)((double)value * 2.54 * 10);
					boundaryZoneY = (int)((double)value * 1440);
				}				
				this.Invalidate();
			}
		}

		decimal barcodeHeightInch;

		/// <summary>
		/// No size is stored for this property. The getter reads the client rectangle, using its
		/// width instead of its height when the barcode is rotated by 90 or 270 degrees, and
		/// divides by the vertical DPI of a Graphics created for the control. At 96 DPI, a height
		/// of 100 pixels reads as 1.042. The getter also overwrites barcodeHeightInch with the
		/// unrounded value.
		/// </summary>
		[Description("This option allows you to specify the barcode height in inches.")]
		[Category("Barcode Units (Inches)")]
		public decimal BarcodeHeightInch
		{	
			get
			{
				System.Drawing.Rectangle sampleRect = this.ClientRectangle;
				double height;
				if(rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270)
					height = sampleRect.Width;
				else
					height = sampleRect.Height;
				System.Drawing.Graphics g = this.CreateGraphics();
				height = height / g.DpiY;
				barcodeHeightInch = (decimal)height;
				if(g != null)
					((System.IDisposable)g).Dispose();
				return Decimal.Round((decimal)height,3);				
			}
			// Range is 0 to 100 inches. The setter resizes the control instead of storing a value.
			// At 96 DPI, 1 inch gives 96 pixels, applied to the ClientSize height, or to its width
			// when rotated by 90 or 270 degrees. The pixel count is truncated, so 1.01 inches
			// (96.96) still gives 96.
			set
			{
				if(((double)value < 0) || ((double)value > 100))
				{
					MessageBox.Show("BarcodeHeightInch must be in the range of 0 to 100", "SmartCodeDeveloper Error Message");
				}
				else
				{
					System.Drawing.Rectangle tempRect = this.ClientRectangle;
					barcodeHeightInch = value;
					System.Drawing.Graphics g = this.CreateGraphics();
					if(rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270)
					{
						int width = (int)((double)barcodeHeightInch * g.DpiY);
						// With a rotation set and m_painted at 1, OnResize restores m_originalSize
						// and undoes this resize.
						this.ClientSize = new System.Drawing.Size(width,tempRect.Height);
					}
					else
					{
						int height = (int)((double)barcodeHeightInch * g.DpiY);
						this.ClientSize = new System.Drawing.Size(tempRect.Width,height);
					}
					if(g != null)
						((System.IDisposable)g).Dispose();
				}			
				this.Invalidate();
			}
		}

		decimal barcodeWidthInch;

		/// <summary>
		/// Mirrors BarcodeHeightInch: it reads the width (the height when rotated by 90 or 270
		/// degrees), divides by the horizontal DPI and keeps the unrounded result in
		/// barcodeWidthInch.
		/// </summary>
		[Category("Barcode Units (Inches)")]
		[Description("This option allows you to specify the barcode width in inches.")]
		public decimal BarcodeWidthInch
		{	
			get
			{
				System.Drawing.Rectangle sampleRect = this.ClientRectangle;
				double width;
				if(rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270)
					width = sampleRect.Height;
				else
					width = sampleRect.Width;
				System.Drawing.Graphics g = this.CreateGraphics();
				width = width / g.DpiX;
				barcodeWidthInch = (decimal)width;
				if(g != null)
					((System.IDisposable)g).Dispose();
				return Decimal.Round((decimal)width,3);
			}
			// Same 0 to 100 inch range. The pixel count uses DpiX and is applied to the ClientSize
			// width, or to its height when rotated.
			set
			{
				if(((double)value < 0) || ((double)value > 100))
				{
					MessageBox.Show("BarcodeWidthInch must be in the range of 0 to 100", "SmartCodeDeveloper Error Message");
				}
				else
				{
					System.Drawing.Rectangle tempRect = this.ClientRectangle;
					barcodeWidthInch = value;
					System.Drawing.Graphics g = this.CreateGraphics();
					if(rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270)
					{
						int height = (int)((double)barcodeWidthInch * g.DpiX);
						this.ClientSize = new System.Drawing.Size(tempRect.Width,height);
					}
					else
					{
						int width = (int)((double)barcodeWidthInch * g.DpiX);
						this.ClientSize = new System.Drawing.Size(width,tempRect.Height);
					}
					if(g != null)
						((System.IDisposable)g).Dispose();
				}			
				this.Invalidate();
			}
		}

		decimal narrowBarWidthMilli;

		/// <summary>
		/// Range is 0 to 12.7 mm, which is half an inch. The inch and twip values are derived by
		/// dividing by 25.4, with truncation: 0.35 mm gives 0.35 / 25.4 × 1440 ≈ 19.84, stored as
		/// 19 twips, so a value set in millimetres here can read back slightly smaller through
		/// NarrowBarWidth.
		/// </summary>
		[Category("Barcode Units (Millimeters)")]
		[Description("This option allows you to specify the narrow bar width of the barcode when AutoSizing is set to No. This property is the same as NarrowBarWidth except that the value is specified in millimeters.")]
		public decimal NarrowBarWidthMilli
		{	
			get
			{
				return Decimal.Round(narrowBarWidthMilli,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > 12.7))
				{
					MessageBox.Show("NarrowBarWidthMilli must be in the range of 0 to 12.7", "SmartCodeDeveloper Error Message");
				}
				else
				{
					narrowBarWidthMilli = value;
					narrowBarWidthInch = (decimal)((double)value / (2.54 * 10));
					narrowBarWidth = (int)((double)value / (2.54 * 10) * 1440);					
				}				
				this.Invalidate();
			}
		}

		decimal textOffSetYMilli;

		/// <summary>
		/// Uses the same 0 to 12.7 mm range, the same conversion and the same keep-the-old-value
		/// behaviour as NarrowBarWidthMilli.
		/// </summary>
		[Category("Barcode Units (Millimeters)")]
		[Description("This option allows you to specify the distance of the text from the barcode. This property is the same as TextDistance except that the value is specified in millimeters.")]
		public decimal TextDistanceMilli
		{	
			get
			{
				return Decimal.Round(textOffSetYMilli,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > 12.7))
				{
					MessageBox.Show("TextDistanceMilli must be in the range of 0 to 12.7", "SmartCodeDeveloper Error Message");
				}
				else
				{
					textOffSetYMilli = value;
					textOffSetYInch = (decimal)((double)value / (2.54 * 10));
					textOffSetY = (int)((double)value / (2.54 * 10) * 1440);
					
				}			
				this.Invalidate();
			}
		}

		decimal boundaryZoneXMilli;

		/// <summary>
		/// Range is 0 to 50.8 mm, which is 2 inches or 2880 twips. For example, 25.4 mm stores 1
		/// inch and 1440 twips.
		/// </summary>
		[Category("Barcode Units (Millimeters)")]
		[Description("This option allows you to create a boundary in the X-axis of the barcode. This property is the same as BoundaryZoneX except that the value is specified in millimeters.")]
		public decimal BoundaryZoneXMilli
		{	
			get
			{
				return Decimal.Round(boundaryZoneXMilli,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > 50.8))
				{
					MessageBox.Show("BarcodeZoneXMilli must be in the range of 0 to 50.8", "SmartCodeDeveloper Error Message");
				}
				else
				{
					boundaryZoneXMilli = value;
					boundaryZoneXInch = (decimal)((double)value / (2.54 * 10));
					boundaryZoneX = (int)((double)value / (2.54 * 10) * 1440);
				}			
				this.Invalidate();
			}
		}

		decimal boundaryZoneYMilli;

		/// <summary>
		/// Works like BoundaryZoneXMilli, for the Y axis.
		/// </summary>
		[Category("Barcode Units (Millimeters)")]
		[Description("This option allows you to create a boundary in the Y-axis of the barcode. This property is the same as BoundaryZoneY except that the value is specified in millimeters.")]
		public decimal BoundaryZoneYMilli
		{	
			get
			{
				return Decimal.Round(boundaryZoneYMilli,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > 50.8))
				{
					MessageBox.Show("BarcodeZoneYMilli must be in the range of 0 to 50.8", "SmartCodeDeveloper Error Message");
				}
				else
				{
					boundaryZoneYMilli = value;
					boundaryZoneYInch = (decimal)((double)value / (2.54 * 10));
					boundaryZoneY = (int)((double)value / (2.54 * 10) * 1440);
				}						
				this.Invalidate();
			}
		}

		decimal barcodeHeightMilli;

		/// <summary>
		/// Takes the height in pixels (the width when rotated by 90 or 270 degrees), divides it by
		/// DpiY and multiplies by 25.4, so 96 pixels at 96 DPI reads as 25.4. The unrounded result
		/// is kept in barcodeHeightMilli.
		/// </summary>
		[Category("Barcode Units (Millimeters)")]
		[Description("This option allows you to specify the barcode height in millimeters.")]
		public decimal BarcodeHeightMilli
		{	
			get
			{
				System.Drawing.Rectangle sampleRect = this.ClientRectangle;
				double height;
				if(rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270)
					height = sampleRect.Width;
				else
					height = sampleRect.Height;
				System.Drawing.Graphics g = this.CreateGraphics();				
				height = height/g.DpiY * 2.54 * 10;
				barcodeHeightMilli = (decimal)height;
				if(g != null)
					((System.IDisposable)g).Dispose();
				return Decimal.Round((decimal)height,3);
			}
			// Range is 0 to 2540 mm, which is 100 inches. The setter converts back with DpiY × mm
			// / 25.4 and truncates, so 10 mm at 96 DPI (37.79) gives 37 pixels.
			set
			{
				if(((double)value < 0) || ((double)value > 2540))
				{
					MessageBox.Show("BarcodeHeightMilli must be in the range of 0 to 2540", "SmartCodeDeveloper Error Message");
				}
				else
				{
					System.Drawing.Rectangle tempRect = this.ClientRectangle;
					barcodeHeightMilli = value;
					System.Drawing.Graphics g = this.CreateGraphics();
					if(rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270)
					{
						int width = (int)(g.DpiY * ((double)barcodeHeightMilli/(2.54 * 10)));
						this.ClientSize = new System.Drawing.Size(width,tempRect.Height);
					}
					else
					{
						int height = (int)(g.DpiY * ((double)barcodeHeightMilli/(2.54 * 10)));
						this.ClientSize = new System.Drawing.Size(tempRect.Width,height);
					}
					if(g != null)
						((System.IDisposable)g).Dispose();
				}
				this.Invalidate();
			}
		}

		decimal barcodeWidthMilli;

		/// <summary>
		/// Mirrors BarcodeHeightMilli for width, using DpiX. When rotated by 90 or 270 degrees, it
		/// reads and sets the client height instead.
		/// </summary>
		[Category("Barcode Units (Millimeters)")]
		[Description("This option allows you to specify the barcode width in millimeters.")]
		public decimal BarcodeWidthMilli
		{	
			get
			{
				System.Drawing.Rectangle sampleRect = this.ClientRectangle;
				double width;
				if(rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270)
					width = sampleRect.Height;
				else
					width = sampleRect.Width;
				System.Drawing.Graphics g = this.CreateGraphics();				
				width = width/g.DpiX * 2.54 * 10;
				barcodeWidthMilli = (decimal)width;
				if(g != null)
					((System.IDisposable)g).Dispose();
				return Decimal.Round((decimal)width,3);
			}
			set
			{
				if(((double)value < 0) || ((double)value > 2540))
				{
					MessageBox.Show("BarcodeWidthMilli must be in the range of 0 to 2540", "SmartCodeDeveloper Error Message");
				}
				else
				{
					System.Drawing.Rectangle tempRect = this.ClientRectangle;
					barcodeWidthMilli = value;
					System.Drawing.Graphics g = this.CreateGraphics();
					if(rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270)
					{
						int height = (int)(g.DpiX * ((double)barcodeWidthMilli/(2.54 * 10)));
						this.ClientSize = new System.Drawing.Size(tempRect.Width,height);
					}
					else
					{
						int width = (int)(g.DpiX * ((double)barcodeWidthMilli/(2.54 * 10)));
						this.ClientSize = new System.Drawing.Size(width,tempRect.Height);
					}
					if(g != null)
						((System.IDisposable)g).Dispose();
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Stays null until RegistrationKey is assigned; the setter never stores null.
		/// </summary>
		private string registrationKey;

		/// <summary>
		/// Read-only; it returns a fixed string.
		/// </summary>
		[Description("The Version Build Number of SmartCodeDeveloper.")]
		[DefaultValue("4.86.155")]
		[Category("SmartCodeDeveloper Properties")]
		public String BuildNumber
		{	
			get
			{
				return "4.86.155";				
			}
		}

		/// <summary>
		/// Null or empty input stores the empty string. Unlike the drawing properties, this setter
		/// does not call Invalidate.
		/// </summary>
		[Description("Key in the Registration Key of the control here.")]
		[DefaultValue("")]
		[Category("SmartCodeDeveloper Properties")]
		public String RegistrationKey
		{	
			get
			{
				return registrationKey;
			}
			set
			{
				if(value != null && value != "")
					registrationKey = value;
				else
					registrationKey = "";
			}
		}

		/// <summary>
		/// Renders into a new offscreen bitmap the size of the client area, clears it to BackColor,
		/// and copies it to the screen unscaled at the origin. A page unit of Point with a scale of
		/// 0.05 makes one page unit 1/20 of a point, which is 1/1440 inch, so coordinates drawn on
		/// this Graphics are in twips, like the TWIPS properties. The bitmap is kept in the bitmap
		/// field for later export calls.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			System.Drawing.Rectangle rect = this.ClientRectangle;
			this.rect = rect;
			if(symbology == BarcodeSymbology.DATAMATRIX)
			{
				// DataMatrix only. The first paint records the client size. When a later paint
				// finds a different width, it records the new size and invalidates again. A change
				// in height alone does not trigger this.
				if(redrawRect.Width == 0 && redrawRect.Height == 0)
				{
					redrawRect.Width = rect.Width;
					redrawRect.Height = rect.Height;
				}
				if(redrawRect.Width != rect.Width)
				{
					redrawRect.Width = rect.Width;
					redrawRect.Height =	rect.Height;
					// Because this runs inside OnPaint, Invalidate queues another paint after the
					// current one instead of redrawing immediately.
					this.Invalidate();
				}
			}
			Bitmap b = new Bitmap(rect.Width, rect.Height, g);
			bitmap = b;
			Graphics gb = Graphics.FromImage(b);
			Color c = this.BackColor;
			gb.Clear(c);
			gb.PageUnit = GraphicsUnit.Point;
			gb.PageScale = (float)0.05;
			// DrawBarcode receives the bitmap's Graphics, not the screen's, so the same call
			// serves both on-screen drawing and the export paths.
			DrawBarcode(gb);
			g.DrawImageUnscaled(b, 0, 0);
			if(g != null)
				((System.IDisposable)g).Dispose();
			if(gb != null)
				((System.IDisposable)gb).Dispose();
		}

		/// <summary>
		/// Builds an EMF-only metafile in memory. Its reference device is a bitmap the size of the
		/// control, with the bitmap's resolution set to imageresolution + 1 (300 gives 301 DPI).
		/// ReleaseHdc comes before the bitmap's Graphics is disposed, because GetHdc locks that
		/// Graphics until the handle is released. The barcode is then drawn into the metafile with
		/// the same twip page setup as OnPaint. The bitmap field is cleared on entry and on exit,
		/// so the next SaveImageAs or GetImageAs draws a new image instead of reusing the last
		/// painted one.
		/// </summary>
		public System.Drawing.Imaging.Metafile GetMetaFileRes(int imageresolution)
		{
			bitmap = null;
			// Uses the control's outer Width and Height, which include any border, whereas OnPaint
			// sizes its bitmap to the client rectangle.
			Bitmap b = new Bitmap(this.Width, this.Height);
			bitmap = b;
			b.SetResolution(imageresolution + 1, imageresolution + 1);
			Graphics hdcSrc = Graphics.FromImage(bitmap);

			IntPtr hdc = hdcSrc.GetHdc();

			System.Drawing.Imaging.Metafile metaFile = new System.Drawing.Imaging.Metafile(new System.IO.MemoryStream(), hdc, System.Drawing.Imaging.EmfType.EmfOnly);

			hdcSrc.ReleaseHdc(hdc);
			
			if(hdcSrc != null)
				((System.IDisposable)hdcSrc).Dispose();
			
			//For Printing the Meta File Image, I will have to pass in the Graphics object of the Metafile Image instead of the
			//Control. We pass in the corresponding Graphics object in the DrawBarcode.
			Graphics hdcSrcMeta = Graphics.FromImage(metaFile);
			Color c = this.BackColor;
			hdcSrcMeta.Clear(c);
			hdcSrcMeta.PageUnit = GraphicsUnit.Point;
			hdcSrcMeta.PageScale = (float)0.05;
			DrawBarcode(hdcSrcMeta);
			if(hdcSrcMeta != null)
				((System.IDisposable)hdcSrcMeta).Dispose();

			bitmap = null;

			return metaFile;
		}

		/// <summary>
		/// Works like GetMetaFileRes, but the reference device is the control's own screen
		/// Graphics, the metafile type is left at the constructor's default, and the bitmap field
		/// is not touched.
		/// </summary>
		public System.Drawing.Imaging.Metafile GetMetaFile()
		{

			Graphics hdcSrc = this.CreateGraphics();

			IntPtr hdc = hdcSrc.GetHdc();

			System.Drawing.Imaging.Metafile metaFile = new System.Drawing.Imaging.Metafile(new System.IO.MemoryStream(), hdc);
			hdcSrc.ReleaseHdc(hdc);
			if(hdcSrc != null)
				((System.IDisposable)hdcSrc).Dispose();
			
			//For Printing the Meta File Image, I will have to pass in the Graphics object of the Metafile Image instead of the
			//Control. We pass in the corresponding Graphics object in the DrawBarcode.
			Graphics hdcSrcMeta = Graphics.FromImage(metaFile);
			Color c = this.BackColor;
			hdcSrcMeta.Clear(c);
			hdcSrcMeta.PageUnit = GraphicsUnit.Point;
			hdcSrcMeta.PageScale = (float)0.05;
			DrawBarcode(hdcSrcMeta);
			if(hdcSrcMeta != null)
				((System.IDisposable)hdcSrcMeta).Dispose();
			return metaFile;
		}

		/// <summary>
		/// Builds a new metafile through GetMetaFile on every call and writes it to the given path.
		/// It returns true whenever Save returns; failures surface as exceptions.
		/// </summary>
		public bool SaveMetafile(String FileNameAndPath)
		{
			GetMetaFile().Save(FileNameAndPath);
			return true;
		}

		/// <summary>
		/// Returns 0 while cbarcode is null. Otherwise it forwards to the encoder held now, which
		/// reflects the symbology that encoder was last built for.
		/// </summary>
		public int GetComputedNarrowBarWidth()
		{
			if(cbarcode != null)
				return cbarcode.GetMinimalBarWidth();
			else
				return 0;
		}

		/// <summary>
		/// Converts a horizontal pixel count to twips using the Graphics' DPI, truncating the
		/// result: 150 pixels at 96 DPI gives 150 / 96 × 1440 = 2250.
		/// </summary>
		private int ConvertDPIX(Graphics g, int value)
		{	
			return (int)(((double)value/g.DpiX) * 1440);
		}
		/// <summary>
		/// The vertical counterpart, using DpiY: 48 pixels at 96 DPI gives 0.5 × 1440 = 720.
		/// </summary>
		private int ConvertDPIY(Graphics g, int value)
		{
			return (int)(((double)value/g.DpiY) * 1440);
		}

		/// <summary>
		/// Returns 1 only for DATAMATRIX, QRCODE, MICROQR or PDF417 when the encoder reports an
		/// exceeded length, and 0 for every other symbology, including the RSS and GS1 DataBar
		/// cases listed explicitly. The cast requires cbarcode to already hold the encoder class of
		/// the current symbology, as Verify leaves it; a null or mismatched encoder makes the call
		/// throw.
		/// </summary>
		public int EncodingLengthExceeded()
		{
			switch(symbology)
			{
				case BarcodeSymbology.RSS14:
				case BarcodeSymbology.RSS14TRUNCATED:
				case BarcodeSymbology.RSS14STACKED:
				case BarcodeSymbology.RSS14STACKEDOMNIDIRECTIONAL:
				case BarcodeSymbology.RSS14LIMITED:
				case BarcodeSymbology.GS1DATABAR14:
				case BarcodeSymbology.GS1DATABARTRUNCATED:
				case BarcodeSymbology.GS1DATABARSTACKED:
				case BarcodeSymbology.GS1DATABARSTACKEDOMNIDIRECTIONAL:
				case BarcodeSymbology.GS1DATABARLIMITED:
					break;
				case BarcodeSymbology.DATAMATRIX:
					if(((CDataMatrix)cbarcode).LengthExceeded() == 1)
						return 1;
					break;
				case BarcodeSymbology.QRCODE:
					if(((CQR)cbarcode).LengthExceeded() == 1)
						return 1;
					break;
				case BarcodeSymbology.MICROQR:
					if(((CMicroQR)cbarcode).LengthExceeded() == 1)
						return 1;
					break;
				case BarcodeSymbology.PDF417:
					if(((CPDF417)cbarcode).LengthExceeded() == 1)
						return 1;
					break;
				default:
					break;
			}
			return 0;
		}

		/// <summary>
		/// Initialises the encoder in cbarcode with barcodeData and the options it needs. csum (1
		/// for DisplayCheckBar Yes) reaches only I2OF5, gs1Strict reaches only UCCEAN128, and ext
		/// (-1, 0 or 1) chooses between the composite and the plain calls for the UPC/EAN family.
		/// For PDF417, DATAMATRIX, QRCODE, MICROQR and the RSS/GS1 DataBar cases, it creates a new
		/// encoder itself. Every other listed case uses the object already in cbarcode, so Verify
		/// must have put the matching class there first. Any symbology not listed does nothing.
		/// </summary>
		public void SimpleInit()
		{
			int csum = 0;
			if(displayCheckBar == BarcodeDisplayCheckBar.Yes)
				csum = 1;
			else if(displayCheckBar == BarcodeDisplayCheckBar.No)
				csum = 0;

			int ext = -1;
			if(extension == BarcodeExtension.Extension2)
				ext = 0;
			else if(extension == BarcodeExtension.Extension5)
				ext = 1;

			int gs1Strict = 0;
			if(useGS1Strict == BarcodeGS1Strict.Yes)
				gs1Strict = 1;

			String displayData;
			displayData = barcodeData;

			// The second argument of the composite Init names the base symbology as a number: 0
			// for EAN13, 1 for ISBN, 2 for ISSN, 3 for UPCA, 4 for UPCE and 5 for EAN8.
			switch(symbology)
			{
				case BarcodeSymbology.EAN13:
					if(ext == 0 || ext == 1)
						((CComposite)cbarcode).Init(displayData, 0, ext);
					else
						cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.RATIONALCODABAR:
					cbarcode.Init(displayData);
					break;
				// The Code 128 mode argument follows the enum: 0 for CODE128A, 1 for CODE128B, 2
				// for CODE128C and 3 for plain CODE128.
				case BarcodeSymbology.CODE128:
					((CCode128)cbarcode).Init(displayData, 3);
					break;
				case BarcodeSymbology.CODE128A:
					((CCode128)cbarcode).Init(displayData, 0);
					break;
				case BarcodeSymbology.CODE128B:
					((CCode128)cbarcode).Init(displayData, 1);
					break;
				case BarcodeSymbology.CODE128C:
					((CCode128)cbarcode).Init(displayData, 2);
					break;
				case BarcodeSymbology.CODE93:
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.PDF417:
					cbarcode = new CPDF417();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.UPCA:
					if(ext == 0 || ext == 1)
						((CComposite)cbarcode).Init(displayData, 3, ext);
					else
						cbarcode.Init(displayData);
					break;
				// Here and in the ISBN case, both branches set the prefix option to 0 before Init,
				// either on the composite encoder or on the plain encoder.
				case BarcodeSymbology.ISSN:
					if(ext == 0 || ext == 1)
					{
						((CComposite)cbarcode).SetISSNPrefix(0);
						((CComposite)cbarcode).Init(displayData, 2, ext);
					}
					else
					{
						((CISSN)cbarcode).SetAddPrefix(0);
						cbarcode.Init(displayData);
					}
					break;
				case BarcodeSymbology.ISBN:
					if(ext == 0 || ext == 1)
					{
						((CComposite)cbarcode).SetISBNPrefix(0);
						((CComposite)cbarcode).Init(displayData, 1, ext);
					}
					else
					{
						((CISBN)cbarcode).SetAddPrefix(0);
						cbarcode.Init(displayData);
					}
					break;
				case BarcodeSymbology.UCCEAN128:
					((CUCCEAN128)cbarcode).Init(displayData, 3, gs1Strict);
					break;
				case BarcodeSymbology.UPCE:
					if(ext == 0 || ext == 1)
					{
						if(m_UPCEInputMode == BarcodeUPCEInputMode.UPCA)
							((CComposite)cbarcode).SetUPCEInputMode(0);
						else if(m_UPCEInputMode == BarcodeUPCEInputMode.UPCE)
							((CComposite)cbarcode).SetUPCEInputMode(1);
						((CComposite)cbarcode).Init(displayData, 4, ext);
					}
					else
					{
						if(m_UPCEInputMode == BarcodeUPCEInputMode.UPCA)
							((CUPCE)cbarcode).SetInputMode(0);
						else if(m_UPCEInputMode == BarcodeUPCEInputMode.UPCE)
							((CUPCE)cbarcode).SetInputMode(1);
						cbarcode.Init(displayData);
					}
					break;
				case BarcodeSymbology.UPCEXT2:
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.UPCEXT5:
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.POSTNET:
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.CODE39ASCII:
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.EAN8:
					if(ext == 0 || ext == 1)
						((CComposite)cbarcode).Init(displayData, 5, ext);
					else
						cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.S2OF5:
					cbarcode.Init(displayData);
					break;
				// I2OF5 is the only case that receives the check-digit flag, and the flag is
				// applied after Init.
				case BarcodeSymbology.I2OF5:
					cbarcode.Init(displayData);
					cbarcode.SetBarCheckDigit(csum);
					break;
				case BarcodeSymbology.CODE39:
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.MSI:
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.DATAMATRIX:
					cbarcode = new CDataMatrix();
					cbarcode.Init(displayData);
					break;
				// All four RSS14 variants and their GS1 DataBar counterparts create a plain CRSS14
				// here; the limited forms use CRSS14Limited.
				case BarcodeSymbology.RSS14:
					cbarcode = new CRSS14();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.RSS14TRUNCATED:
					cbarcode = new CRSS14();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.RSS14STACKED:
					cbarcode = new CRSS14();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.RSS14STACKEDOMNIDIRECTIONAL:
					cbarcode = new CRSS14();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.RSS14LIMITED:
					cbarcode = new CRSS14Limited();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.QRCODE:
					cbarcode = new CQR();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.MICROQR:
					cbarcode = new CMicroQR();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.USPSONECODE:
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.GS1DATABAR14:
					cbarcode = new CRSS14();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.GS1DATABARTRUNCATED:
					cbarcode = new CRSS14();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.GS1DATABARSTACKED:
					cbarcode = new CRSS14();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.GS1DATABARSTACKEDOMNIDIRECTIONAL:
					cbarcode = new CRSS14();
					cbarcode.Init(displayData);
					break;
				case BarcodeSymbology.GS1DATABARLIMITED:
					cbarcode = new CRSS14Limited();
					cbarcode.Init(displayData);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Writes the last painted bitmap when one is held. Otherwise it draws a temporary image at
		/// the control's outer Width and Height with the OnPaint page setup, saves it, and then
		/// drops it through m_noControl. It returns true whenever it completes; failures surface as
		/// exceptions.
		/// </summary>
		public bool SaveImageAs(String FileNameAndPath, System.Drawing.Imaging.ImageFormat imageFmt)
		{
			if(bitmap == null)
			{
				Bitmap b = new Bitmap(this.Width, this.Height);
				bitmap = b;
				Graphics graphics = Graphics.FromImage(b);
				Color c = this.BackColor;
				graphics.Clear(c);
				graphics.PageUnit = GraphicsUnit.Point;
				graphics.PageScale = (float)0.05;
				m_noControl = 1;
				DrawBarcode(graphics);
			}
			// With a transparent back colour, the pixel at (1,1) is taken as background and made
			// transparent. This assumes that pixel lies in the boundary zone rather than on a bar.
			// A pixel already transparent stays as it is: its colour (black where the surface
			// stores transparent pixels premultiplied) would make the bars transparent too.
			if (this.BackColor == Color.Transparent)
			{
				Color c = bitmap.GetPixel(1,1);
				// When the painted bitmap is reused, MakeTransparent changes that shared bitmap,
				// so later GetImageAs calls export the transparent version until the next paint
				// replaces it.
				if (c.A != 0)
					bitmap.MakeTransparent(c);
			}
			// jpeg high quality image
			if (imageFmt == System.Drawing.Imaging.ImageFormat.Jpeg)
			{
				System.Drawing.Imaging.ImageCodecInfo[] info = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
				System.Drawing.Imaging.EncoderParameters parameters = new System.Drawing.Imaging.EncoderParameters();
				// A quality of 100 is the top of the JPEG quality scale. It is passed through an
				// explicit encoder, whereas other formats use the format-only Save overload.
				System.Drawing.Imaging.EncoderParameter quality = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
				parameters.Param[0] = quality;
				bitmap.Save(FileNameAndPath, info[1], parameters);
			}
			else		// other formats
			{
				bitmap.Save(FileNameAndPath, imageFmt);
			}
			// Only a bitmap that this method drew itself is dropped; a painted one stays for the
			// next call.
			if(m_noControl == 1)
			{
				bitmap	= null;
				m_noControl = 0;
			}
			return true;
		}

		/// <summary>
		/// Uses the same reuse-or-draw logic as SaveImageAs, but saves into a MemoryStream and
		/// returns its bytes. It applies no transparency step and always uses the format-only Save
		/// overload, so JPEG output here uses the encoder's default quality.
		/// </summary>
		public byte[] GetImageAs(System.Drawing.Imaging.ImageFormat imageFmt)
		{
			System.IO.MemoryStream memStream = new System.IO.MemoryStream();
			
			if(bitmap == null)
			{
				Bitmap b = new Bitmap(this.Width, this.Height);
				bitmap = b;
				Graphics g = Graphics.FromImage(b);
				Color c = this.BackColor;
				g.Clear(c);
				g.PageUnit = GraphicsUnit.Point;
				g.PageScale = (float)0.05;
				m_noControl = 1;
				DrawBarcode(g);
			}
			bitmap.Save(memStream, imageFmt);
			if(m_noControl == 1)
			{
				bitmap	= null;
				m_noControl = 0;
			}
			// ToArray copies the stream's contents, so closing the stream afterwards leaves the
			// returned array intact.
			byte[] imageBytes = memStream.ToArray();
			memStream.Close();
			return imageBytes;
		}

		/// <summary>
		/// These wrappers each fix the image format for GetImageAs.
		/// </summary>
		public byte[] GetImageBMP()
		{
			return GetImageAs(System.Drawing.Imaging.ImageFormat.Bmp);
		}

		public byte[] GetImagePNG()
		{
			return GetImageAs(System.Drawing.Imaging.ImageFormat.Png);
		}

		public byte[] GetImageJPG()
		{
			return GetImageAs(System.Drawing.Imaging.ImageFormat.Jpeg);
		}

		public byte[] GetImageGIF()
		{
			return GetImageAs(System.Drawing.Imaging.ImageFormat.Gif);
		}

		public byte[] GetImageTIFF()
		{
			return GetImageAs(System.Drawing.Imaging.ImageFormat.Tiff);
		}

		/// <summary>
		/// Creates a new encoder of the class that matches symbology, stores it in cbarcode, runs
		/// SimpleInit, and returns the encoder's Verify result for barcodeData. The public Verify
		/// passes mode 1 and VerifyandCorrect passes mode 0. With an extension set, the UPC/EAN
		/// family uses CComposite instead of its own class. RSS14LIMITED, GS1DATABARLIMITED and any
		/// symbology not listed leave result null.
		/// </summary>
		private String Verify(int mode)
		{
			String result = null;

			int ext = -1;
			if(extension == BarcodeExtension.Extension2)
				ext = 0;
			else if(extension == BarcodeExtension.Extension5)
				ext = 1;

			switch(symbology)
			{
				
				case BarcodeSymbology.EAN13:
					if(ext != -1)
					{
						cbarcode = new CComposite();
						SimpleInit();
						result = ((CComposite)cbarcode).Verify(barcodeData, mode);
					}
					else
					{
						cbarcode = new CEAN13();
						SimpleInit();
						result = ((CEAN13)cbarcode).Verify(barcodeData, mode);
					}
					break;
				// SimpleInit still initialises the encoder with the raw barcodeData; only the
				// string passed to Verify carries the start and stop letters.
				case BarcodeSymbology.RATIONALCODABAR:
					cbarcode = new CRationalCodabar();
					String displayData;
					displayData = barcodeData;
					switch(codabarStartCharacter)
					{
						case BarcodeCodabarStartCharacter.A:
						displayData = displayData.Insert(0, "A");
						break;
						case BarcodeCodabarStartCharacter.B:
						displayData = displayData.Insert(0, "B");
						break;
						case BarcodeCodabarStartCharacter.C:
						displayData = displayData.Insert(0, "C");
						break;
						case BarcodeCodabarStartCharacter.D:
						displayData = displayData.Insert(0, "D");
						break;
					}
					switch(codabarStopCharacter)
					{
						case BarcodeCodabarStopCharacter.A:
						displayData = displayData.Insert(displayData.Length, "A");
						break;
						case BarcodeCodabarStopCharacter.B:
						displayData = displayData.Insert(displayData.Length, "B");
						break;
						case BarcodeCodabarStopCharacter.C:
						displayData = displayData.Insert(displayData.Length, "C");
						break;
						case BarcodeCodabarStopCharacter.D:
						displayData = displayData.Insert(displayData.Length, "D");
						break;
					}
					SimpleInit();
					result = ((CRationalCodabar)cbarcode).Verify(displayData, mode);
					break;
				case BarcodeSymbology.CODE128:
					cbarcode = new CCode128();
					SimpleInit();
					result = ((CCode128)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.CODE128A:
					cbarcode = new CCode128();
					SimpleInit();
					result = ((CCode128)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.CODE128B:
					cbarcode = new CCode128();
					SimpleInit();
					result = ((CCode128)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.CODE128C:
					cbarcode = new CCode128();
					SimpleInit();
					result = ((CCode128)cbarcode).Verify(barcodeData, mode);
					break;
				// CODE93 is verified without SimpleInit, so its encoder is not initialised with
				// the data beforehand.
				case BarcodeSymbology.CODE93:
					cbarcode = new CCode93();
					result = ((CCode93)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.PDF417:
					cbarcode = new CPDF417();
					SimpleInit();
					result = ((CPDF417)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.UPCA:
					if(ext != -1)
					{
						cbarcode = new CComposite();
						SimpleInit();
						result = ((CComposite)cbarcode).Verify(barcodeData, mode);
					}
					else
					{
						cbarcode = new CUPCA();
						SimpleInit();
						result = ((CUPCA)cbarcode).Verify(barcodeData, mode);
					}
					break;
				case BarcodeSymbology.ISSN:
					if(ext != -1)
					{
						cbarcode = new CComposite();
						SimpleInit();
						result = ((CComposite)cbarcode).Verify(barcodeData, mode);
					}
					else
					{
						cbarcode = new CISSN();
						SimpleInit();
						result = ((CISSN)cbarcode).Verify(barcodeData, mode);
					}
					break;
				case BarcodeSymbology.ISBN:
					if(ext != -1)
					{
						cbarcode = new CComposite();
						SimpleInit();
						result = ((CComposite)cbarcode).Verify(barcodeData, mode);
					}
					else
					{
						cbarcode = new CISBN();
						SimpleInit();
						result = ((CISBN)cbarcode).Verify(barcodeData, mode);
					}
					break;
				case BarcodeSymbology.UCCEAN128:
					cbarcode = new CUCCEAN128();
					SimpleInit();
					result = ((CUCCEAN128)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.UPCE:
					if(ext != -1)
					{
						cbarcode = new CComposite();
						SimpleInit();
						result = ((CComposite)cbarcode).Verify(this.barcodeData, mode);
					}
					else
					{
						cbarcode = new CUPCE();
						SimpleInit();
						result = ((CUPCE)cbarcode).Verify(barcodeData, mode);
					}
					break;
				case BarcodeSymbology.UPCEXT2:
					cbarcode = new CUPCEXT2();
					SimpleInit();
					result = ((CUPCEXT2)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.UPCEXT5:
					cbarcode = new CUPCEXT5();
					SimpleInit();
					result = ((CUPCEXT5)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.POSTNET:
					cbarcode = new CPostnet();
					SimpleInit();
					result = ((CPostnet)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.CODE39ASCII:
					cbarcode = new CCode39ASCII();
					SimpleInit();
					result = ((CCode39ASCII)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.EAN8:
					if(ext != -1)
					{
						cbarcode = new CComposite();
						SimpleInit();
						result = ((CComposite)cbarcode).Verify(this.barcodeData, mode);
					}
					else
					{
						cbarcode = new CEAN8();
						SimpleInit();
						result = ((CEAN8)cbarcode).Verify(barcodeData, mode);
					}
					break;
				case BarcodeSymbology.S2OF5:
					cbarcode = new CS2of5();
					SimpleInit();
					result = ((CS2of5)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.I2OF5:
					cbarcode = new CI2of5();
					SimpleInit();
					result = ((CI2of5)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.CODE39:
					cbarcode = new CCode39();
					SimpleInit();
					result = ((CCode39)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.MSI:
					cbarcode = new CMSI();
					SimpleInit();
					result = ((CMSI)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.DATAMATRIX:
					cbarcode = new CDataMatrix();
					SimpleInit();
					result = ((CDataMatrix)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.RSS14:
					cbarcode = new CRSS14();
					SimpleInit();
					result = ((CRSS14)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.RSS14TRUNCATED:
					cbarcode = new CRSS14();
					SimpleInit();
					result = ((CRSS14)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.RSS14STACKED:
					cbarcode = new CRSS14();
					SimpleInit();
					result = ((CRSS14)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.RSS14STACKEDOMNIDIRECTIONAL:
					cbarcode = new CRSS14();
					SimpleInit();
					result = ((CRSS14)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.RSS14LIMITED:
					break;
				// SimpleInit replaces the CQR created here with a new, initialised one, and that
				// second object is the one verified. Every encoding goes through
				// Module.ConvertToShiftJIS with its conversion argument. Shift_JIS keeps the
				// caller's mode; the other three pass 100, so the mode chosen by the public Verify
				// or VerifyandCorrect has no effect for them.
				case BarcodeSymbology.QRCODE:
					cbarcode = new CQR();
					SimpleInit();
					switch(this.qrEncoding)
					{
						case BarcodeQREncoding.Shift_JIS:
							result = ((CQR)cbarcode).Verify(Module.ConvertToShiftJIS(barcodeData, 0), mode);
							break;
						case BarcodeQREncoding.UTF_8:
							result = ((CQR)cbarcode).Verify(Module.ConvertToShiftJIS(barcodeData, 1), 100);	//Force mode to 100 to force conversion
							break;
						case BarcodeQREncoding.UTF_8_With_BOM:
							result = ((CQR)cbarcode).Verify(Module.ConvertToShiftJIS(barcodeData, 3), 100);	//Force mode to 100 to force conversion
							break;
						case BarcodeQREncoding.No_Conversion:
							result = ((CQR)cbarcode).Verify(Module.ConvertToShiftJIS(barcodeData, 2), 100);	//Force mode to 100 to force conversion
							break;							
						default:
							result = ((CQR)cbarcode).Verify(Module.ConvertToShiftJIS(barcodeData, 0), mode);
							break;
					}
					break;
				// Micro QR always uses conversion argument 0 and the caller's mode; QREncoding is
				// not consulted here.
				case BarcodeSymbology.MICROQR:
					cbarcode = new CMicroQR();
					SimpleInit();
					result = ((CMicroQR)cbarcode).Verify(Module.ConvertToShiftJIS(barcodeData, 0), mode);
					break;
				case BarcodeSymbology.USPSONECODE:
					cbarcode = new CUSPS4State();
					SimpleInit();
					result = ((CUSPS4State)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.GS1DATABAR14:
					cbarcode = new CRSS14();
					SimpleInit();
					result = ((CRSS14)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.GS1DATABARTRUNCATED:
					cbarcode = new CRSS14();
					SimpleInit();
					result = ((CRSS14)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.GS1DATABARSTACKED:
					cbarcode = new CRSS14();
					SimpleInit();
					result = ((CRSS14)cbarcode).Verify(barcodeData, mode);
					break;
				case BarcodeSymbology.GS1DATABARSTACKEDOMNIDIRECTIONAL:
					cbarcode = new CRSS14();
					SimpleInit();
					result = ((CRSS14)cbarcode).Verify(barcodeData, mode);
					break;
				default:
					break;
			}
			return result;
		}

		/// <summary>
		/// Runs the private Verify in mode 1 and discards the string it returns. A
		/// CBarcodeException yields its error code, which is also stored in errorCode; no exception
		/// yields 0. Exceptions of any other type propagate to the caller.
		/// </summary>
		public int Verify()
		{
			String str;
			int intValue;

			try
			{
				str = this.Verify(1); // show run-time error but no correction
			}
			catch (CBarcodeException e)
			{
				intValue = e.GetErrorCode();
				errorCode = intValue;
				
				return intValue;
			}
			return 0; //No errors exist
		}

		/// <summary>
		/// Runs the private Verify in mode 0 and returns its string, which is null for the
		/// symbologies Verify leaves unhandled. CBarcodeException is not caught here.
		/// </summary>
		public String VerifyandCorrect()
		{
			return this.Verify(0); // no run-time error message but show correction result
		}

		/// <summary>
		/// Sets the default appearance (300 by 100, white background, black foreground), then sets
		/// each barcode default through the public setters in order. BarcodeData is checked while
		/// symbology is still EAN13, and AutoSizing is set before Symbology and Extension.
		/// Properties absent from the list, such as TextFilter, QREncoding, PDF417ECCLevel,
		/// PDF417DataColumns, DataMatrixShape and PaintSwitch, keep the zero values of their
		/// fields.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SmartCodeDeveloperControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "SmartCodeDeveloperControl";
			this.Size = new System.Drawing.Size(300, 100);
			this.AutoSizing = BarcodeAutoSizing.Yes;
			this.BarcodeData = "12345678";
			this.DisplayCheckBar = BarcodeDisplayCheckBar.Yes;
			this.DisplayCheckDigitText = BarcodeDisplayCheckDigitText.Yes;
			this.DisplayText = BarcodeDisplayText.Yes;
			this.Rotation = BarcodeRotation.None;
			this.Symbology = BarcodeSymbology.CODE39;
			this.TextAlignment = BarcodeTextAlignment.Center;
			this.TextPlacement = BarcodeTextPlacement.Bottom;
			this.ExtendedStyle = BarcodeExtendedStyle.No;
			this.Extension = BarcodeExtension.None;
			this.CodabarStartCharacter = BarcodeCodabarStartCharacter.A;
			this.CodabarStopCharacter = BarcodeCodabarStopCharacter.A;
			this.DisplayStartStopCharacter = BarcodeDisplayStartStopCharacter.Yes;
			this.BearersBar = BarcodeBearersBar.None;
			this.BearersBarQuietZone = BarcodeBearersBarQuietZone.x10;
			this.BearersBarThickness = BarcodeBearersBarThickness.x3;
			this.UPCEInputMode = BarcodeUPCEInputMode.UPCA;
			this.NarrowBarWidth = 20;
			this.Resolution = 0;
			this.TextDistance = 0;
			this.BarRatio = 3;
			this.BoundaryZoneX = 150;
			this.BoundaryZoneY = 100;
			this.GS1Strict = BarcodeGS1Strict.Yes;
			this.IntelligenMailBarcodeHeight = 0.1771M;
			this.QRMask = BarcodeQRMask.Auto;
			this.QRECL = BarcodeQRECL.M_Recovery15Percent;
			this.PDF417Truncated = BarcodeTruncated.No;
			this.PDF417RowHeight = BarcodeRowHeight.x3;
			this.ResumeLayout(false);
		}
	}
}
