using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using ZentaRix.SmartCodeDeveloper;

namespace SolteDex
{
    public partial class Control
    {
        /// <summary>
        /// Writes the barcode as an enhanced metafile at the control's Resolution (1440 dpi when
        /// it is 0), with the boundary zones as margins, and returns its size in millimetres.
        /// Needs Windows: the metafile is recorded and played by GDI+ and its header read by gdi32.
        /// </summary>
        public bool SaveMetaFile(string filename, [Optional, DefaultParameterValue(-1f)] ref float widthMM, [Optional, DefaultParameterValue(-1f)] ref float heightMM)
        {
            // MetafileWriter turns a 180-degree barcode itself, so it is recorded unturned.
            SmartCodeDeveloperControl.BarcodeRotation rotation = smartCode.Rotation;
            SmartCodeDeveloperControl.BarcodeRotation previousRotation = smartCode.PreviousRotation;
            if (rotation == SmartCodeDeveloperControl.BarcodeRotation.Rotate180)
                smartCode.Rotation = SmartCodeDeveloperControl.BarcodeRotation.None;
            Metafile metafile;
            try
            {
                metafile = smartCode.GetMetaFileRes(smartCode.Resolution == 0 ? 1440 : smartCode.Resolution);
            }
            finally
            {
                smartCode.Rotation = rotation;
                smartCode.PreviousRotation = previousRotation;
            }
            return WriteMetaFile(metafile, filename, ref widthMM, ref heightMM);
        }

        /// <summary>
        /// Writes a metafile of the control's size that shows message in the control's font and
        /// colours, through the same writer as SaveMetaFile. Needs Windows.
        /// </summary>
        public bool SaveErrorMetaFile(string message, string filename)
        {
            Metafile metafile;
            using (Bitmap reference = new Bitmap(smartCode.Width, smartCode.Height))
            using (Graphics referenceGraphics = Graphics.FromImage(reference))
            {
                IntPtr hdc = referenceGraphics.GetHdc();
                metafile = new Metafile(new MemoryStream(), hdc, EmfType.EmfOnly);
                referenceGraphics.ReleaseHdc(hdc);
            }
            using (Graphics g = Graphics.FromImage(metafile))
            {
                Rectangle area = smartCode.ClientRectangle;
                g.Clear(smartCode.BackColor);
                // The background is filled once more, as the encoders do, and the writer
                // stretches that second polygon over the whole picture.
                if (smartCode.BackColor.A != 0)
                    g.FillRectangle(new SolidBrush(smartCode.BackColor), area);
                g.DrawString(message, smartCode.Font, new SolidBrush(smartCode.ForeColor), area);
            }
            float widthMM = -1f;
            float heightMM = -1f;
            return WriteMetaFile(metafile, filename, ref widthMM, ref heightMM);
        }

        /// <summary>
        /// Reads the metafile's header for the resolution of its reference device, then has
        /// MetafileWriter replay it into filename.
        /// </summary>
        private bool WriteMetaFile(Metafile metafile, string filename, ref float widthMM, ref float heightMM)
        {
            IntPtr hemf = metafile.GetHenhmetafile();
            metafile.Dispose();
            float widthInch;
            float heightInch;
            using (Metafile emf = new Metafile(hemf, true))
            {
                Control.EnhMetaHeader header = new Control.EnhMetaHeader();
                if (GetEnhMetaFileHeader(hemf.ToInt32(), Marshal.SizeOf(typeof(Control.EnhMetaHeader)), ref header) == 0)
                    return false;
                // The records are in pixels of the reference device: szlDevice pixels over
                // szlMillimeters.
                float metafileResolution = 96f;
                if (header.szlMillimeters.nWidth != 0)
                    metafileResolution = header.szlDevice.nWidth * 25.4f / header.szlMillimeters.nWidth;
                if (metafileWriter == null)
                    metafileWriter = new MetafileWriter();
                if (!metafileWriter.save(smartCode, emf, metafileResolution, filename, out widthInch, out heightInch))
                    return false;
            }
            widthMM = widthInch * 25.4f;
            heightMM = heightInch * 25.4f;
            return true;
        }

        /// <summary>
        /// filename is a VARIANT from scripts; any value that converts to a string is taken.
        /// </summary>
        public bool SavePNG(object filename)
        {
            return smartCode.SaveImageAs(Conversions.ToString(filename), ImageFormat.Png);
        }

        /// <summary>
        /// Returns false for a format outside Jpeg, Bmp, Tiff, Png and Gif.
        /// </summary>
        public bool SaveImageAs(string filename, Control.BarcodeImageFormat imgFormat)
        {
            ImageFormat format;
            switch (imgFormat)
            {
                case Control.BarcodeImageFormat.Jpeg:
                    format = ImageFormat.Jpeg;
                    break;
                case Control.BarcodeImageFormat.Bmp:
                    format = ImageFormat.Bmp;
                    break;
                case Control.BarcodeImageFormat.Tiff:
                    format = ImageFormat.Tiff;
                    break;
                case Control.BarcodeImageFormat.Png:
                    format = ImageFormat.Png;
                    break;
                case Control.BarcodeImageFormat.Gif:
                    format = ImageFormat.Gif;
                    break;
                default:
                    return false;
            }
            return smartCode.SaveImageAs(filename, format);
        }

        /// <summary>
        /// The 2D encoders find out whether the data fits while they draw, so the barcode is drawn
        /// (into an image that is thrown away) before the control is asked.
        /// </summary>
        public bool EncodingLengthExceeded()
        {
            smartCode.GetImageBMP();
            return smartCode.EncodingLengthExceeded() == 1;
        }

        /// <summary>
        /// The encoders' error codes 1 to 4 have the numbers of BarcodeVerifyResult; any other
        /// code is UndefinedError.
        /// </summary>
        public Control.BarcodeVerifyResult Verify()
        {
            int code = smartCode.Verify();
            if (code < 0 || code > 4)
                return Control.BarcodeVerifyResult.UndefinedError;
            return (Control.BarcodeVerifyResult)code;
        }

        /// <summary>
        /// Returns the data as the symbology would encode it, corrected; null for GS1 DataBar
        /// Limited, which the control does not correct.
        /// </summary>
        public string VerifyandCorrect()
        {
            return smartCode.VerifyandCorrect();
        }
    }
}
