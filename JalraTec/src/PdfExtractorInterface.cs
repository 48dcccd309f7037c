/*
 * Declares two COM-visible contracts, fixed by their Guid attributes: one holding a DLL path
 * string, and one for loading a PDF from a file or byte array, then counting pages, rendering
 * pages or clipped regions to metafile or JPEG, extracting images, searching text and reading trim
 * margins.
 */
using System;

namespace JalraTec
{
    using System.Runtime.InteropServices;
    using Syncfusion.Pdf.Parsing;

    [Guid("175c781e-5d84-41dc-bfc6-197f5ef4b32f")]
    public interface AssemblyResolverInterface
    {
        [DispId(1)]
        string DllPath { get; set; }
    }

    [Guid("3F94EF20-763E-456B-8BE5-96D6CD199185")]
    public interface PdfExtractorInterface
    {
        /// <summary>
        /// DispId values fix the member IDs that late-bound COM callers dispatch on.
        /// </summary>
        [DispId(1)]
        PdfExtractor.PdfAccess LoadFile(string filename, string password, bool holdInMemory);

        /// <summary>
        /// The byte array crosses COM by reference as a SAFEARRAY of unsigned bytes.
        /// </summary>
        [DispId(2)]
        PdfExtractor.PdfAccess LoadBytes([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] bytes, string password);

        [DispId(3)]
        void Unload();

        [DispId(4)]
        int PageCount
        {
            get;
        }

        #region Grab a page or selection

        [DispId(5)]
        bool ExtractPageAsMetafile(int pageNo, string destFilename, PdfExtractor.PdfRotation rotate, bool includeMargin, float clipTop, float clipRight, float clipBottom, float clipLeft);

        [DispId(6)]
        bool ExtractPageAsJpeg(int pageNo, string destFilename, PdfExtractor.PdfRotation rotate,
                               bool includeMargin, float clipTop, float clipRight, float clipBottom, float clipLeft, int maxPixDimension);

        #endregion

        #region Images

        [DispId(7)]
        int GetImageCount(int pageNo);

        [DispId(8)]
        bool ValidateAbsoluteImageNumber(int imageNo);

        [DispId(9)]
        void ExtractImageAsJpeg(int pageNo, int imageNo, string destFilename, PdfExtractor.PdfRotation rotate);

        #endregion

        /// <summary>
        /// nthMatch is optional and defaults to 1.
        /// </summary>
        [DispId(10)]
        int SearchPagesForText(string find, int onOrAfterPageNo, int nthMatch = 1);

        /// <summary>
        /// The returned floats cross COM as a SAFEARRAY of 4-byte reals.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]
        float[] GetLastJpegPageTrimMargins(float clipTop, float clipRight, float clipBottom, float clipLeft);
    }
}
