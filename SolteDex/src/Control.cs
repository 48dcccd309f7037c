/*
 * Exposes a barcode generator to COM clients by wrapping one SmartCodeDeveloperControl, created in
 * the constructor and held in smartCode, which every property and instance method below reads or
 * writes. Properties pass values straight through to that inner control and translate them on the
 * way. Enums cross by numeric cast, booleans by an inverted 0/1 code in which 0 means true, inch
 * and height values through decimal, and colors as packed ARGB integers. The Symbology setter also
 * writes dependent inner settings, so assign it before the options it would overwrite. The image
 * methods return the inner control's encoded byte arrays, and the sequential structs model a GDI
 * enhanced-metafile header for the gdi32 import.
 */
#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ZentaRix.SmartCodeDeveloper;
using System.Drawing;

namespace SolteDex
{
    /// <summary />
    [Guid("586c4594-199d-452f-b3b8-f24a20d3e038")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComClass("586c4594-199d-452f-b3b8-f24a20d3e038", "e7dbab1f-18f0-4d3c-9a73-d647517795ca", "1fc11338-abfd-45f3-b453-f838af9a43e6")]
    public partial class Control : Control._Control
    {
        /// <summary />
        [Guid("e7dbab1f-18f0-4d3c-9a73-d647517795ca")]
        [ComVisible(true)]
        public interface _Control
        {
            /// <summary />
            [DispId(1)]
            bool Autosizing { get; set; }
            /// <summary />
            [DispId(2)]
            string BarcodeData { get; set; }
            /// <summary />
            [DispId(3)]
            float BarcodeHeightInch { get; set; }
            /// <summary />
            [DispId(4)]
            float BarcodeWidthInch { get; set; }
            /// <summary />
            [DispId(5)]
            double BarRatio { get; set; }
            /// <summary />
            [DispId(6)]
            int BoundaryZoneX { get; set; }
            /// <summary />
            [DispId(7)]
            int BoundaryZoneY { get; set; }
            /// <summary />
            [DispId(8)]
            bool DisplayCheckBar { get; set; }
            /// <summary />
            [DispId(9)]
            bool DisplayCheckDigitText { get; set; }
            /// <summary />
            [DispId(10)]
            bool DisplayText { get; set; }
            /// <summary />
            [DispId(11)]
            double IntelligentMailBarcodeHeight { get; set; }
            /// <summary />
            [DispId(12)]
            int NarrowBarWidth { get; set; }
            /// <summary />
            [DispId(13)]
            int Resolution { get; set; }
            /// <summary />
            [DispId(14)]
            Control.BarcodeRotation Rotation { get; set; }
            /// <summary />
            [DispId(15)]
            Control.BarcodeRotation PreviousRotation { get; set; }
            /// <summary />
            [DispId(16)]
            Control.BarcodeRotationType RotationType { get; set; }
            /// <summary />
            [DispId(17)]
            Control.BarcodeSymbology Symbology { get; set; }
            /// <summary />
            [DispId(18)]
            Control.BarcodeTextAlignment TextAlignment { get; set; }
            /// <summary />
            [DispId(19)]
            string TextFilter { get; set; }
            /// <summary />
            [DispId(20)]
            int TextDistance { get; set; }
            /// <summary />
            [DispId(21)]
            Control.BarcodeTextPlacement TextPlacement { get; set; }
            /// <summary />
            [DispId(22)]
            string BuildNumber { get; }
            /// <summary />
            [DispId(23)]
            string RegistrationKey { get; set; }
            /// <summary />
            [DispId(24)]
            Control.BarcodeBearersBar BearersBar { get; set; }
            /// <summary />
            [DispId(25)]
            Control.BarcodeBearersBarDimension BearersBarQuietZone { get; set; }
            /// <summary />
            [DispId(26)]
            Control.BarcodeBearersBarDimension BearersBarThickness { get; set; }
            /// <summary />
            [DispId(27)]
            Control.BarcodeCodabarStartStopCharacter CodabarStartCharacter { get; set; }
            /// <summary />
            [DispId(28)]
            Control.BarcodeCodabarStartStopCharacter CodabarStopCharacter { get; set; }
            /// <summary />
            [DispId(29)]
            Control.BarcodeDataMatrixPrefix DataMatrixPrefix { get; set; }
            /// <summary />
            [DispId(30)]
            Control.BarcodeDataMatrixShape DataMatrixShape { get; set; }
            /// <summary />
            [DispId(31)]
            bool DisplayStartStopCharacter { get; set; }
            /// <summary />
            [DispId(32)]
            bool ExtendedStyle { get; set; }
            /// <summary />
            [DispId(33)]
            Control.BarcodeExtension Extension { get; set; }
            /// <summary />
            [DispId(34)]
            Control.BarcodeDataColumns PDF417DataColumns { get; set; }
            /// <summary />
            [DispId(35)]
            Control.BarcodeECCLevel PDF417ECCLevel { get; set; }
            /// <summary />
            [DispId(36)]
            Control.BarcodeRowHeight PDF417RowHeight { get; set; }
            /// <summary />
            [DispId(37)]
            bool PDF417Truncated { get; set; }
            /// <summary />
            [DispId(38)]
            Control.BarcodeQRECL QRECL { get; set; }
            /// <summary />
            [DispId(39)]
            Control.BarcodeQRMask QRMask { get; set; }
            /// <summary />
            [DispId(40)]
            Control.BarcodeUPCEInputMode UPCEInputMode { get; set; }
            /// <summary />
            [DispId(41)]
            int BackColor { get; set; }
            /// <summary />
            [DispId(42)]
            int ForeColor { get; set; }
            /// <summary />
            [DispId(43)]
            void SetFont(string familyName, float pointSize, Control.BarcodeFontStyle style);
            /// <summary />
            [DispId(44)]
            bool SaveMetaFile(string filename, [Optional, DefaultParameterValue(-1f)] ref float widthMM, [Optional, DefaultParameterValue(-1f)] ref float heightMM);
            /// <summary />
            [DispId(45)]
            bool SavePNG(object filename);
            /// <summary />
            [DispId(46)]
            bool SaveErrorMetaFile(string message, string filename);
            /// <summary />
            [DispId(47)]
            bool SaveImageAs(string filename, Control.BarcodeImageFormat imgFormat);
            /// <summary />
            [DispId(48)]
            byte[] GetImageBMP();
            /// <summary />
            [DispId(49)]
            byte[] GetImagePNG();
            /// <summary />
            [DispId(50)]
            byte[] GetImageJPG();
            /// <summary />
            [DispId(51)]
            byte[] GetImageGIF();
            /// <summary />
            [DispId(52)]
            byte[] GetImageTIFF();
            /// <summary />
            [DispId(53)]
            bool EncodingLengthExceeded();
            /// <summary />
            [DispId(54)]
            Control.BarcodeVerifyResult Verify();
            /// <summary />
            [DispId(55)]
            string VerifyandCorrect();
        }

        /// <summary />
        public const string ClassId = "586c4594-199d-452f-b3b8-f24a20d3e038";
        /// <summary />
        public const string InterfaceId = "e7dbab1f-18f0-4d3c-9a73-d647517795ca";
        /// <summary />
        public const string EventsId = "1fc11338-abfd-45f3-b453-f838af9a43e6";
        /// <summary />
        public enum BarcodeRotation
        {
            /// <summary />
            None,
            /// <summary />
            Rotate90,
            /// <summary />
            Rotate180,
            /// <summary />
            Rotate270,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeRotationType
        {
            /// <summary />
            Standard,
            /// <summary />
            Anchor,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeSymbology
        {
            /// <summary />
            EAN13,
            /// <summary />
            RATIONALCODABAR,
            /// <summary />
            CODE128,
            /// <summary />
            CODE128A,
            /// <summary />
            CODE128B,
            /// <summary />
            CODE128C,
            /// <summary />
            CODE93,
            /// <summary />
            PDF417,
            /// <summary />
            UPCA,
            /// <summary />
            ISSN,
            /// <summary />
            ISBN,
            /// <summary />
            UCCEAN128,
            /// <summary />
            UPCE,
            /// <summary />
            UPCEXT2,
            /// <summary />
            UPCEXT5,
            /// <summary />
            POSTNET,
            /// <summary />
            CODE39ASCII,
            /// <summary />
            EAN8,
            /// <summary />
            S2OF5,
            /// <summary />
            I2OF5,
            /// <summary />
            CODE39,
            /// <summary />
            MSI,
            /// <summary />
            DATAMATRIX,
            /// <summary />
            RSS14,
            /// <summary />
            RSS14TRUNCATED,
            /// <summary />
            RSS14STACKED,
            /// <summary />
            RSS14STACKEDOMNIDIRECTIONAL,
            /// <summary />
            RSS14LIMITED,
            /// <summary />
            QRCODE,
            /// <summary />
            MICROQR,
            /// <summary />
            USPSONECODE,
            /// <summary />
            GS1DATABAR14,
            /// <summary />
            GS1DATABARTRUNCATED,
            /// <summary />
            GS1DATABARSTACKED,
            /// <summary />
            GS1DATABARSTACKEDOMNIDIRECTIONAL,
            /// <summary />
            GS1DATABARLIMITED,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeTextAlignment
        {
            /// <summary />
            Left,
            /// <summary />
            Right,
            /// <summary />
            Center,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeTextPlacement
        {
            /// <summary />
            Top,
            /// <summary />
            Bottom,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeBearersBar
        {
            /// <summary />
            None,
            /// <summary />
            Rectangle,
            /// <summary />
            TopBottom,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeBearersBarDimension
        {
            /// <summary />
            x1,
            /// <summary />
            x2,
            /// <summary />
            x3,
            /// <summary />
            x4,
            /// <summary />
            x5,
            /// <summary />
            x6,
            /// <summary />
            x7,
            /// <summary />
            x8,
            /// <summary />
            x9,
            /// <summary />
            x10,
            /// <summary />
            x11,
            /// <summary />
            x12,
            /// <summary />
            x13,
            /// <summary />
            x14,
            /// <summary />
            x15,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeCodabarStartStopCharacter
        {
            /// <summary />
            A,
            /// <summary />
            B,
            /// <summary />
            C,
            /// <summary />
            D,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeDataMatrixPrefix
        {
            /// <summary />
            None,
            /// <summary />
            FNC1,
            /// <summary />
            Macro05,
            /// <summary />
            Macro06,
            /// <summary />
            Reader,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeDataMatrixShape
        {
            /// <summary />
            Square,
            /// <summary />
            Rectangle,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeExtension
        {
            /// <summary />
            None,
            /// <summary />
            Extension2,
            /// <summary />
            Extension5,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeDataColumns
        {
            /// <summary />
            Auto,
            /// <summary />
            Column1,
            /// <summary />
            Column2,
            /// <summary />
            Column3,
            /// <summary />
            Column4,
            /// <summary />
            Column5,
            /// <summary />
            Column6,
            /// <summary />
            Column7,
            /// <summary />
            Column8,
            /// <summary />
            Column9,
            /// <summary />
            Column10,
            /// <summary />
            Column11,
            /// <summary />
            Column12,
            /// <summary />
            Column13,
            /// <summary />
            Column14,
            /// <summary />
            Column15,
            /// <summary />
            Column16,
            /// <summary />
            Column17,
            /// <summary />
            Column18,
            /// <summary />
            Column19,
            /// <summary />
            Column20,
            /// <summary />
            Column21,
            /// <summary />
            Column22,
            /// <summary />
            Column23,
            /// <summary />
            Column24,
            /// <summary />
            Column25,
            /// <summary />
            Column26,
            /// <summary />
            Column27,
            /// <summary />
            Column28,
            /// <summary />
            Column29,
            /// <summary />
            Column30,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeECCLevel
        {
            /// <summary />
            Auto,
            /// <summary />
            Level0,
            /// <summary />
            Level1,
            /// <summary />
            Level2,
            /// <summary />
            Level3,
            /// <summary />
            Level4,
            /// <summary />
            Level5,
            /// <summary />
            Level6,
            /// <summary />
            Level7,
            /// <summary />
            Level8,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeRowHeight
        {
            /// <summary />
            x1,
            /// <summary />
            x2,
            /// <summary />
            x3,
            /// <summary />
            x4,
            /// <summary />
            x5,
            /// <summary />
            x6,
            /// <summary />
            x7,
            /// <summary />
            x8,
            /// <summary />
            x9,
            /// <summary />
            x10,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeQRECL
        {
            /// <summary />
            L_Recovery7Percent,
            /// <summary />
            M_Recovery15Percent,
            /// <summary />
            Q_Recovery25Percent,
            /// <summary />
            H_Recovery30Percent,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeQRMask
        {
            /// <summary />
            Mask0,
            /// <summary />
            Mask1,
            /// <summary />
            Mask2,
            /// <summary />
            Mask3,
            /// <summary />
            Mask4,
            /// <summary />
            Mask5,
            /// <summary />
            Mask6,
            /// <summary />
            Mask7,
            /// <summary />
            Auto,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeUPCEInputMode
        {
            /// <summary />
            UPCA,
            /// <summary />
            UPCE,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeImageFormat
        {
            /// <summary />
            Jpeg,
            /// <summary />
            Bmp,
            /// <summary />
            Tiff,
            /// <summary />
            Png,
            /// <summary />
            Gif,
            /// <summary />
            Count
        }

        /// <summary />
        public enum BarcodeFontStyle
        {
            /// <summary />
            Regular = 0,
            /// <summary />
            Bold = 1,
            /// <summary />
            Italic = 2,
            /// <summary />
            Underline = 4,
            /// <summary />
            Strikeout = 8,
            /// <summary />
            Count = 16
        }

        /// <summary />
        public enum BarcodeVerifyResult
        {
            /// <summary />
            OK,
            /// <summary />
            TooLong,
            /// <summary />
            TooShort,
            /// <summary />
            IncorrectLength,
            /// <summary />
            IncorrectData,
            /// <summary />
            UndefinedError
        }

        /// <summary>
        /// Sequential layout keeps the four fields in declared order when marshalled, so the struct
        /// takes 16 bytes with no padding, since each field is a 4-byte unsigned integer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Rect32
        {
            /// <summary>
            /// The fields are unsigned, so a negative coordinate written by native code comes back
            /// as a large positive value, for example -1 as 4294967295.
            /// </summary>
            public uint nTop;
            public uint nLeft;
            public uint nWidth;
            public uint nHeight;
        }

        /// <summary>
        /// Two 4-byte unsigned fields in declared order, 8 bytes in all; EnhMetaHeader embeds it
        /// twice.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Size32
        {
            public uint nWidth;
            public uint nHeight;
        }

        /// <summary>
        /// The layout is read field by field into native memory, so the order and widths below set
        /// every offset: rclBounds starts at byte 8, rclFrame at 24, dSignature at 40, nHandles at
        /// 56, szlDevice at 72 and szlMillimeters at 80. The whole struct ends at 88 bytes, and
        /// that size is the byte count to pass as cbBuffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct EnhMetaHeader
        {
            /// <summary>
            /// iType and nSize are the first two 4-byte fields of the header and occupy bytes 0 to
            /// 7.
            /// </summary>
            public uint iType;
            public uint nSize;
            public Control.Rect32 rclBounds;
            public Control.Rect32 rclFrame;
            /// <summary>
            /// dSignature, nVersion, nBytes and nRecords sit at offsets 40, 44, 48 and 52, directly
            /// after the two embedded 16-byte rectangles.
            /// </summary>
            public uint dSignature;
            public uint nVersion;
            public uint nBytes;
            public uint nRecords;
            /// <summary>
            /// The two 2-byte fields fill bytes 56 to 59 together, so nDescription that follows
            /// stays on a 4-byte boundary and no padding is inserted.
            /// </summary>
            public ushort nHandles;
            public ushort sReserved;
            /// <summary>
            /// nDescription, offDescription and nPalEntries are 4-byte fields at offsets 60, 64 and
            /// 68.
            /// </summary>
            public uint nDescription;
            public uint offDescription;
            public uint nPalEntries;
            /// <summary>
            /// Each Size32 adds 8 bytes, so szlDevice covers bytes 72 to 79 and szlMillimeters
            /// covers 80 to 87.
            /// </summary>
            public Control.Size32 szlDevice;
            public Control.Size32 szlMillimeters;
        }

        /// <summary />
        public Control()
        {
            // Every property and method below dereferences smartCode without a null check, so
            // nothing on this object works unless this assignment has run.
            smartCode = new SmartCodeDeveloperControl();
        }

        /// <summary />
        public bool Autosizing
        {
            // The inner setting is an enum in which 0 means on. The getter therefore returns true
            // only for 0, and any other stored value, including ones above 1, reads as false.
            get
            {
                return smartCode.AutoSizing == 0;
            }
            set
            {
                // Interaction.IIf evaluates both branches and returns a boxed object, so
                // Conversions.ToInteger unboxes it before the enum cast. Setting true stores 0,
                // setting false stores 1, and reading back gives the same bool.
                smartCode.AutoSizing = checked((SmartCodeDeveloperControl.BarcodeAutoSizing)Conversions.ToInteger(Interaction.IIf(value, 0, 1)));
            }
        }

        /// <summary />
        public string BarcodeData
        {
            get
            {
                return smartCode.BarcodeData;
            }
            set
            {
                smartCode.BarcodeData = value;
            }
        }

        /// <summary />
        public float BarcodeHeightInch
        {
            get
            {
                // The inner value is a decimal. Converting to float keeps about 7 significant
                // digits, so a stored 1.23456789 reads back as roughly 1.234568.
                return Convert.ToSingle(smartCode.BarcodeHeightInch);
            }
            set
            {
                // The decimal(float) constructor rounds to 7 significant digits and throws
                // OverflowException for NaN, infinity or a magnitude beyond decimal's range. No
                // other check limits the value, so zero or negative widths and heights reach the
                // inner control unchanged.
                smartCode.BarcodeHeightInch = new decimal(value);
            }
        }

        /// <summary />
        public float BarcodeWidthInch
        {
            get
            {
                // Same float and decimal round trip as BarcodeHeightInch; 2.5f is stored as 2.5m
                // and read back as 2.5f.
                return Convert.ToSingle(smartCode.BarcodeWidthInch);
            }
            set
            {
                // The same decimal(float) conversion as the height setter, so NaN or infinity
                // raises OverflowException before the inner control is touched.
                smartCode.BarcodeWidthInch = new decimal(value);
            }
        }

        /// <summary />
        public double BarRatio
        {
            get
            {
                // Passed through as a double in both directions, with no conversion and no range
                // check.
                return smartCode.BarRatio;
            }
            set
            {
                smartCode.BarRatio = value;
            }
        }

        /// <summary />
        public int BoundaryZoneX
        {
            get
            {
                // The int passes through unchanged in both directions, so negative values are not
                // rejected here. The same holds for BoundaryZoneY, NarrowBarWidth, Resolution and
                // TextDistance.
                return smartCode.BoundaryZoneX;
            }
            set
            {
                smartCode.BoundaryZoneX = value;
            }
        }

        /// <summary />
        public int BoundaryZoneY
        {
            get
            {
                return smartCode.BoundaryZoneY;
            }
            set
            {
                smartCode.BoundaryZoneY = value;
            }
        }

        /// <summary />
        public bool DisplayCheckBar
        {
            get
            {
                // Uses the same inverted code as Autosizing: an inner value of 0 is reported as
                // true.
                return smartCode.DisplayCheckBar == 0;
            }
            set
            {
                // true is stored as 0 and false as 1, following the pattern used by every boolean
                // property in this class.
                smartCode.DisplayCheckBar = checked((SmartCodeDeveloperControl.BarcodeDisplayCheckBar)Conversions.ToInteger(Interaction.IIf(value, 0, 1)));
            }
        }

        /// <summary />
        public bool DisplayCheckDigitText
        {
            get
            {
                // Check-digit text visibility follows the inverted code: 0 is true and any other
                // value is false.
                return smartCode.DisplayCheckDigitText == 0;
            }
            set
            {
                smartCode.DisplayCheckDigitText = checked((SmartCodeDeveloperControl.BarcodeDisplayCheckDigitText)Conversions.ToInteger(Interaction.IIf(value, 0, 1)));
            }
        }

        /// <summary />
        public bool DisplayText
        {
            get
            {
                // Only an inner value of 0 reports true; the setter below writes 0 for true and 1
                // for false.
                return smartCode.DisplayText == 0;
            }
            set
            {
                smartCode.DisplayText = checked((SmartCodeDeveloperControl.BarcodeDisplayText)Conversions.ToInteger(Interaction.IIf(value, 0, 1)));
            }
        }

        /// <summary />
        public double IntelligentMailBarcodeHeight
        {
            get
            {
                // The inner decimal is widened to double, so every stored decimal value reads back
                // with about 15 to 17 significant digits kept.
                return Convert.ToDouble(smartCode.IntelligenMailBarcodeHeight);
            }
            set
            {
                // The decimal(double) constructor rounds to 15 significant digits and throws
                // OverflowException for NaN, infinity or values too large for decimal.
                smartCode.IntelligenMailBarcodeHeight = new decimal(value);
            }
        }

        /// <summary />
        public int NarrowBarWidth
        {
            get
            {
                return smartCode.NarrowBarWidth;
            }
            set
            {
                smartCode.NarrowBarWidth = value;
            }
        }

        /// <summary />
        public int Resolution
        {
            get
            {
                return smartCode.Resolution;
            }
            set
            {
                smartCode.Resolution = value;
            }
        }

        /// <summary />
        public Control.BarcodeRotation Rotation
        {
            get
            {
                // The cast carries only the numeric value between the two enum types. The mapping
                // is right only as far as both enums list their members in the same order. An
                // inner value with no matching member is returned as an undefined BarcodeRotation
                // number rather than an error.
                return (Control.BarcodeRotation)smartCode.Rotation;
            }
            set
            {
                // No range check is made here, so Count, or any integer cast to BarcodeRotation,
                // reaches the inner control as that number.
                smartCode.Rotation = (SmartCodeDeveloperControl.BarcodeRotation)value;
            }
        }

        /// <summary />
        public Control.BarcodeRotation PreviousRotation
        {
            get
            {
                // PreviousRotation uses the same inner rotation enum as Rotation but is read and
                // written independently; setting Rotation here does not change it.
                return (Control.BarcodeRotation)smartCode.PreviousRotation;
            }
            set
            {
                smartCode.PreviousRotation = (SmartCodeDeveloperControl.BarcodeRotation)value;
            }
        }

        /// <summary />
        public Control.BarcodeRotationType RotationType
        {
            get
            {
                // Numeric cast between the two rotation-type enums, with no validation in either
                // direction.
                return (Control.BarcodeRotationType)smartCode.RotationType;
            }
            set
            {
                smartCode.RotationType = (SmartCodeDeveloperControl.BarcodeRotationType)value;
            }
        }

        /// <summary />
        public Control.BarcodeSymbology Symbology
        {
            get
            {
                // Only the symbology value is read back. The settings the setter writes alongside
                // it, QREncoding and GS1Strict, are not reflected in this getter.
                return (Control.BarcodeSymbology)smartCode.Symbology;
            }
            // The else-if lets at most one side effect run per assignment. Choosing UCCEAN128 sets
            // GS1Strict to Yes, and no member in this class sets it back, so it stays Yes after
            // switching to another symbology. Any other value, such as CODE39, changes only the
            // symbology.
            set
            {
                smartCode.Symbology = (SmartCodeDeveloperControl.BarcodeSymbology)value;
                // Symbology is written before the option that depends on it. Every assignment of
                // QRCODE or MICROQR resets QREncoding to Shift_JIS, which overwrites any encoding
                // chosen earlier. The non-short-circuit | runs both comparisons.
                if (value == Control.BarcodeSymbology.QRCODE | value == Control.BarcodeSymbology.MICROQR)
                    smartCode.QREncoding = SmartCodeDeveloperControl.BarcodeQREncoding.Shift_JIS;
                else if (value == BarcodeSymbology.UCCEAN128)
                    smartCode.GS1Strict = SmartCodeDeveloperControl.BarcodeGS1Strict.Yes;
            }
        }

        /// <summary />
        public Control.BarcodeTextAlignment TextAlignment
        {
            get
            {
                // Numeric cast between the two alignment enums; Left, Right and Center are 0, 1
                // and 2 on this side.
                return (Control.BarcodeTextAlignment)smartCode.TextAlignment;
            }
            set
            {
                smartCode.TextAlignment = (SmartCodeDeveloperControl.BarcodeTextAlignment)value;
            }
        }

        /// <summary />
        public string TextFilter
        {
            get
            {
                // The string passes through as is; null or empty values are not filtered here and
                // go to the inner control unchanged.
                return smartCode.TextFilter;
            }
            set
            {
                smartCode.TextFilter = value;
            }
        }

        /// <summary />
        public int TextDistance
        {
            get
            {
                return smartCode.TextDistance;
            }
            set
            {
                smartCode.TextDistance = value;
            }
        }

        /// <summary />
        public Control.BarcodeTextPlacement TextPlacement
        {
            get
            {
                // Numeric cast; Top is 0 and Bottom is 1 on this side of the mapping.
                return (Control.BarcodeTextPlacement)smartCode.TextPlacement;
            }
            set
            {
                smartCode.TextPlacement = (SmartCodeDeveloperControl.BarcodeTextPlacement)value;
            }
        }

        /// <summary />
        public string BuildNumber
        {
            get
            {
                // Read-only: the interface declares no setter, so COM clients can only query the
                // value the inner control reports.
                return smartCode.BuildNumber;
            }
        }

        /// <summary />
        public string RegistrationKey
        {
            get
            {
                // Stored and returned through the inner control only; this class keeps no copy and
                // does no validation.
                return smartCode.RegistrationKey;
            }
            set
            {
                smartCode.RegistrationKey = value;
            }
        }

        /// <summary />
        public Control.BarcodeBearersBar BearersBar
        {
            get
            {
                // Numeric cast between the bearer-bar enums; None, Rectangle and TopBottom are 0,
                // 1 and 2 here.
                return (Control.BarcodeBearersBar)smartCode.BearersBar;
            }
            set
            {
                smartCode.BearersBar = (SmartCodeDeveloperControl.BarcodeBearersBar)value;
            }
        }

        /// <summary />
        public Control.BarcodeBearersBarDimension BearersBarQuietZone
        {
            get
            {
                // The quiet zone and the thickness share one outer enum,
                // BarcodeBearersBarDimension, but each maps to its own inner enum type. Values x1
                // to x15 are 0 to 14, and each cast keeps only that number.
                return (Control.BarcodeBearersBarDimension)smartCode.BearersBarQuietZone;
            }
            set
            {
                // The cast keeps only the numeric value, so the setting is correct only if the
                // inner quiet-zone enum orders its members like x1 to x15.
                smartCode.BearersBarQuietZone = (SmartCodeDeveloperControl.BarcodeBearersBarQuietZone)value;
            }
        }

        /// <summary />
        public Control.BarcodeBearersBarDimension BearersBarThickness
        {
            get
            {
                return (Control.BarcodeBearersBarDimension)smartCode.BearersBarThickness;
            }
            set
            {
                // Same numeric mapping as BearersBarQuietZone, but into the inner thickness enum;
                // x3 is passed as 2.
                smartCode.BearersBarThickness = (SmartCodeDeveloperControl.BarcodeBearersBarThickness)value;
            }
        }

        /// <summary />
        public Control.BarcodeCodabarStartStopCharacter CodabarStartCharacter
        {
            get
            {
                // Start and stop characters share one outer enum (A to D as 0 to 3) but map to
                // separate inner enums, each by numeric cast.
                return (Control.BarcodeCodabarStartStopCharacter)smartCode.CodabarStartCharacter;
            }
            set
            {
                smartCode.CodabarStartCharacter = (SmartCodeDeveloperControl.BarcodeCodabarStartCharacter)value;
            }
        }

        /// <summary />
        public Control.BarcodeCodabarStartStopCharacter CodabarStopCharacter
        {
            get
            {
                return (Control.BarcodeCodabarStartStopCharacter)smartCode.CodabarStopCharacter;
            }
            set
            {
                // The stop character is set independently of the start character; nothing here
                // forces them to match or differ.
                smartCode.CodabarStopCharacter = (SmartCodeDeveloperControl.BarcodeCodabarStopCharacter)value;
            }
        }

        /// <summary />
        public Control.BarcodeDataMatrixPrefix DataMatrixPrefix
        {
            get
            {
                return (Control.BarcodeDataMatrixPrefix)smartCode.DataMatrixPrefix;
            }
            set
            {
                // Numeric cast; None, FNC1, Macro05, Macro06 and Reader are 0 to 4 on this side.
                smartCode.DataMatrixPrefix = (SmartCodeDeveloperControl.BarcodeDataMatrixPrefix)value;
            }
        }

        /// <summary />
        public Control.BarcodeDataMatrixShape DataMatrixShape
        {
            get
            {
                return (Control.BarcodeDataMatrixShape)smartCode.DataMatrixShape;
            }
            set
            {
                // Square is 0 and Rectangle is 1; the value is passed as that number without
                // checks.
                smartCode.DataMatrixShape = (SmartCodeDeveloperControl.BarcodeDataMatrixShape)value;
            }
        }

        /// <summary />
        public bool DisplayStartStopCharacter
        {
            get
            {
                // Inverted boolean code again: only 0 reads as true.
                return smartCode.DisplayStartStopCharacter == 0;
            }
            set
            {
                smartCode.DisplayStartStopCharacter = checked((SmartCodeDeveloperControl.BarcodeDisplayStartStopCharacter)Conversions.ToInteger(Interaction.IIf(value, 0, 1)));
            }
        }

        /// <summary />
        public bool ExtendedStyle
        {
            get
            {
                // Inverted boolean code: extended style reports true only when the inner enum
                // holds 0.
                return smartCode.ExtendedStyle == 0;
            }
            set
            {
                smartCode.ExtendedStyle = checked((SmartCodeDeveloperControl.BarcodeExtendedStyle)Conversions.ToInteger(Interaction.IIf(value, 0, 1)));
            }
        }

        /// <summary />
        public Control.BarcodeExtension Extension
        {
            get
            {
                // Numeric cast; None, Extension2 and Extension5 are 0, 1 and 2.
                return (Control.BarcodeExtension)smartCode.Extension;
            }
            set
            {
                smartCode.Extension = (SmartCodeDeveloperControl.BarcodeExtension)value;
            }
        }

        /// <summary />
        public Control.BarcodeDataColumns PDF417DataColumns
        {
            get
            {
                // Auto is 0 and Column1 to Column30 are 1 to 30, so the enum number equals the
                // column count except for Auto.
                return (Control.BarcodeDataColumns)smartCode.PDF417DataColumns;
            }
            set
            {
                smartCode.PDF417DataColumns = (SmartCodeDeveloperControl.BarcodeDataColumns)value;
            }
        }

        /// <summary />
        public Control.BarcodeECCLevel PDF417ECCLevel
        {
            get
            {
                // Auto is 0 and Level0 to Level8 are 1 to 9, so the number passed on is one more
                // than the level in the name; Level2, for example, crosses as 2 + 1 = 3.
                return (Control.BarcodeECCLevel)smartCode.PDF417ECCLevel;
            }
            set
            {
                smartCode.PDF417ECCLevel = (SmartCodeDeveloperControl.BarcodeECCLevel)value;
            }
        }

        /// <summary />
        public Control.BarcodeRowHeight PDF417RowHeight
        {
            get
            {
                // x1 to x10 are 0 to 9, so the number passed on is one less than the multiplier in
                // the name; x4 crosses as 3.
                return (Control.BarcodeRowHeight)smartCode.PDF417RowHeight;
            }
            set
            {
                smartCode.PDF417RowHeight = (SmartCodeDeveloperControl.BarcodeRowHeight)value;
            }
        }

        /// <summary />
        public bool PDF417Truncated
        {
            get
            {
                // Inverted boolean code: a truncated PDF417 is reported only when the inner value
                // is 0.
                return smartCode.PDF417Truncated == 0;
            }
            set
            {
                // true is stored as 0 and false as 1.
                smartCode.PDF417Truncated = checked((SmartCodeDeveloperControl.BarcodeTruncated)Conversions.ToInteger(Interaction.IIf(value, 0, 1)));
            }
        }

        /// <summary />
        public Control.BarcodeQRECL QRECL
        {
            get
            {
                // L, M, Q and H are 0 to 3 and cross by numeric cast.
                return (Control.BarcodeQRECL)smartCode.QRECL;
            }
            set
            {
                smartCode.QRECL = (SmartCodeDeveloperControl.BarcodeQRECL)value;
            }
        }

        /// <summary />
        public Control.BarcodeQRMask QRMask
        {
            get
            {
                // Mask0 to Mask7 are 0 to 7 and Auto is 8, so automatic mask selection crosses as
                // the number 8.
                return (Control.BarcodeQRMask)smartCode.QRMask;
            }
            set
            {
                smartCode.QRMask = (SmartCodeDeveloperControl.BarcodeQRMask)value;
            }
        }

        /// <summary />
        public Control.BarcodeUPCEInputMode UPCEInputMode
        {
            get
            {
                // UPCA is 0 and UPCE is 1; the value is cast without checks.
                return (Control.BarcodeUPCEInputMode)smartCode.UPCEInputMode;
            }
            set
            {
                smartCode.UPCEInputMode = (SmartCodeDeveloperControl.BarcodeUPCEInputMode)value;
            }
        }

        /// <summary />
        public int BackColor
        {
            get
            {
                // The cast reaches the base Windows Forms BackColor. ToArgb packs alpha into the
                // top byte, so opaque red 0xFFFF0000 is returned as the signed int -65536.
                return ((System.Windows.Forms.Control)smartCode).BackColor.ToArgb();
            }
            // Color.FromArgb(int) takes alpha from the top byte, so a COM client passing
            // 0x00FF0000 (16711680) gets fully transparent red rather than opaque red.
            set
            {
                ((System.Windows.Forms.Control)smartCode).BackColor = Color.FromArgb(value);
            }
        }

        /// <summary />
        public int ForeColor
        {
            // Packed the same way as BackColor; opaque black comes back as -16777216 (0xFF000000).
            get
            {
                return ((System.Windows.Forms.Control)smartCode).ForeColor.ToArgb();
            }
            // An alpha byte of 0 in value gives a transparent foreground, as in the BackColor
            // setter.
            set
            {
                ((System.Windows.Forms.Control)smartCode).ForeColor = Color.FromArgb(value);
            }
        }

        /// <summary />
        public void SetFont(string familyName, float pointSize, Control.BarcodeFontStyle style)
        {
            ((System.Windows.Forms.Control)smartCode).Font = new Font(familyName, pointSize, (FontStyle)style, GraphicsUnit.Point);
        }

        /// <summary />
        public byte[] GetImageBMP()
        {
            // Returns the inner control's BMP bytes unchanged; this wrapper adds no caching or
            // conversion, so the result reflects whatever settings the inner control holds at the
            // time of the call.
            return smartCode.GetImageBMP();
        }

        /// <summary />
        public byte[] GetImagePNG()
        {
            // Direct pass-through of the inner control's PNG bytes.
            return smartCode.GetImagePNG();
        }

        /// <summary />
        public byte[] GetImageJPG()
        {
            // Direct pass-through of the inner control's JPEG bytes.
            return smartCode.GetImageJPG();
        }

        /// <summary />
        public byte[] GetImageGIF()
        {
            // Direct pass-through of the inner control's GIF bytes.
            return smartCode.GetImageGIF();
        }

        /// <summary />
        public byte[] GetImageTIFF()
        {
            // Direct pass-through of the inner control's TIFF bytes.
            return smartCode.GetImageTIFF();
        }

        /// <summary>
        /// gdi32's GetEnhMetaFileHeader copies up to cbBuffer bytes of a metafile's header into
        /// lpemh and returns the number of bytes copied, or zero on failure. With this struct,
        /// cbBuffer should be its 88-byte size. The handle is declared as a 32-bit int.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetEnhMetaFileHeader(int hemf, int cbBuffer, ref Control.EnhMetaHeader lpemh);

        /// <summary>
        /// The one inner control that every property and instance method in this class delegates
        /// to; it is created once in the constructor and never replaced here.
        /// </summary>
        private SmartCodeDeveloperControl smartCode;
        private MetafileWriter metafileWriter;
    }
}
