/*
 * Loads a PDF from a file or a byte array and extracts pages as enhanced metafiles or JPEGs,
 * embedded images as JPEGs, and page-level text search results for COM callers. Two engines hold
 * the same document: a PdfiumViewer document (docPf), opened at load time, serves page counts,
 * permissions, search and rendering. A Syncfusion document (docSf), opened on demand, serves image
 * extraction and metafile export on systems whose OS major version is below 6. LoadFile or
 * LoadBytes must come first; Unload, also run by the finalizer, releases both documents and clears
 * every cache. The current page, the last JPEG render, search results and a document-wide
 * image-to-page index are cached between calls, and the Syncfusion document is reopened once its
 * tracked memory growth passes MaxDocumentMemory.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using PdfiumViewer;

using Syncfusion.Pdf;
using Syncfusion.Pdf.Exporting;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Windows.Forms.PdfViewer;

namespace JalraTec
{
  /// <summary>
  /// Exposed to COM with no generated class interface; callers reach it through
  /// PdfExtractorInterface and receive events declared by PdfExtractorEvents.
  /// </summary>
  [ Guid( "E5BA7C3B-2B38-4B88-A8FB-EC520058A8B4" ), ClassInterface( ClassInterfaceType.None ), ComSourceInterfaces( typeof ( PdfExtractorEvents ) ) ]
  public class PdfExtractor: PdfExtractorInterface
  {
    /// <summary>
    /// Permission flags returned by LoadFile and LoadBytes; each value is a distinct bit, so
    /// getAccess can OR them together.
    /// </summary>
    public enum PdfAccess
    {
      PdfMayCopy = 1,
      PdfMayPrint = 2,
      PdfMayPrintLoRes = 4
    }

    /// <summary>
    /// resolveAngle turns each value into a clockwise angle; the To-Portrait and To-Landscape
    /// values rotate only when the page is not already in the target orientation, so a portrait
    /// page with RightToPortrait stays at 0 degrees.
    /// </summary>
    public enum PdfRotation
    {
      NoRotate = 0,
      Left90 = 1,
      Right90 = 2,
      Flip180 = 3,
      RightToPortrait = 4,
      LeftToPortrait = 5,
      RightToLandscape = 6,
      LeftToLandscape = 7
    }

    /// <summary>
    /// Replaces any loaded document. With holdInMemory the whole file is read into loadedFileBytes
    /// and both engines later load from those bytes; otherwise only the path is kept and each
    /// engine opens the file itself.
    /// </summary>
    public PdfAccess LoadFile( string filename, string password, bool holdInMemory )
    {
      Unload();
      loadedPassword = password;
      if( holdInMemory )
        loadedFileBytes = File.ReadAllBytes( filename );
      else
        loadedFilename = filename;
      loadDocument();
      return getAccess();
    }

    /// <summary>
    /// Same as LoadFile with holdInMemory, but the bytes arrive from COM as a SAFEARRAY of unsigned
    /// bytes; the stored array is read again whenever the Syncfusion document is opened or
    /// reopened, so it must stay unchanged while loaded.
    /// </summary>
    public PdfAccess LoadBytes( [MarshalAs( UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1 )] ref byte[] bytes, string password )
    {
      Unload();
      loadedPassword = password;
      loadedFileBytes = bytes;
      loadDocument();
      return getAccess();
    }

    /// <summary>
    /// Documents are released first, then sources and caches are reset so the next load starts with
    /// an empty search cache and an empty image index. With nothing loaded this only resets fields,
    /// because each unload step checks for null.
    /// </summary>
    public void Unload()
    {
      unloadDocument();
      unloadDocumentSf();
      unloadLastPageJpeg();
      loadedFileBytes = null;
      loadedFilename = "";
      lastPageNumber = -1;
      imageToPageIndexer.Clear();
      lastSearchText = "";
      lastSearchRangeBegin = 0;
      lastSearchRangeEnd = 0;
      lastSearchResult = 0;
      lastSearchNth = 0;
      lastSearchNthPage = 0;
      lastSearchNthLastInFile = false;
    }

    /// <summary>
    /// Reads from the PdfiumViewer document, so a document must be loaded; LoadPage and LoadPageSf
    /// validate page numbers against it.
    /// </summary>
    public int PageCount { get { return docPf.PageCount; } }

    /// <summary>
    /// Opens the PdfiumViewer document from a read-only MemoryStream over the held bytes when there
    /// are any, otherwise from loadedFilename.
    /// </summary>
    private void loadDocument()
    {
      string optPswd = ( loadedPassword == null ) ? null : loadedPassword;
      if( loadedFileBytes != null )
      {
        MemoryStream ms = new MemoryStream( loadedFileBytes, false );
        docPf = PdfiumViewer.PdfDocument.Load( ms, optPswd );
      }
      else
        docPf = PdfiumViewer.PdfDocument.Load( loadedFilename, optPswd );
    }

    /// <summary>
    /// Opens the Syncfusion document only if it is not open, from the same source as loadDocument,
    /// and resets pagesMemory to 0 so trackMemorySf restarts its count for the fresh document.
    /// </summary>
    private void loadDocumentSf()
    {
      if( docSf == null )
      {
        if( loadedFileBytes != null )
        {
          MemoryStream ms = new MemoryStream( loadedFileBytes, false );
          docSf = new PdfLoadedDocument( ms, loadedPassword, true );
        }
        else
          docSf = new PdfLoadedDocument( loadedFilename, loadedPassword, true );
        pagesMemory = 0;
      }
    }

    /// <summary>
    /// Closes and reopens the Syncfusion document, dropping whatever it holds for pages already
    /// parsed.
    /// </summary>
    private void reloadDocumentSf()
    {
      unloadDocumentSf();
      loadDocumentSf();
    }

    /// <summary>
    /// cleanupPage runs before disposal, so no cached page or bitmap outlives the document; the
    /// Syncfusion document is released too.
    /// </summary>
    private void unloadDocument()
    {
      if( docPf != null )
      {
        cleanupPage();
        docPf.Dispose();
        docPf = null;
      }
      unloadDocumentSf();
    }

    /// <summary>
    /// The viewer is unloaded before the document it was loaded from is closed; the finally block
    /// disposes and nulls docSf even if Close throws, then forces a collection, which lowers the
    /// baseline later read by GC.GetTotalMemory.
    /// </summary>
    private void unloadDocumentSf()
    {
      if( docSf != null )
      {
        cleanupPage();
        unloadViewerSf();
        try
        {
          docSf.Close( true );
        }
        finally
        {
          docSf.Dispose();
          docSf = null;
          GC.Collect();
        }
      }
    }

    /// <summary>
    /// Drops the cached render and its cache keys, forcing ExtractPageAsJpeg to render again.
    /// </summary>
    private void unloadLastPageJpeg()
    {
      if( lastPageJpeg != null )
      {
        lastPageJpeg.Dispose();
        lastPageJpeg = null;
      }
      lastPageJpegDimension = 0;
      lastPageJpegRotation = PdfRotation.NoRotate;
    }

    /// <summary>
    /// Validates the 1-based page number and, only when the page changes, clears every per-page
    /// cache, including the JPEG render and the Syncfusion page.
    /// </summary>
    private void LoadPage( int pageNo )
    {
      if( pageNo < 1 || pageNo > PageCount )
        throw new ArgumentOutOfRangeException();
      if( lastPageNumber != pageNo )
      {
        cleanupPage();
        lastPageNumber = pageNo;
      }
    }

    /// <summary>
    /// Makes pageSf the given 1-based page of the Syncfusion document, opening the document if
    /// needed, and returns GC.GetTotalMemory measured before the page is fetched; callers hand that
    /// value to trackMemorySf afterwards so the growth is added to pagesMemory. On a page change
    /// imageNoIndexer is rebuilt for the new page.
    /// </summary>
    private long LoadPageSf( int pageNo )
    {
      long totalMemoryLoaded = 0;
      if( pageNo < 1 || pageNo > PageCount )
        throw new ArgumentOutOfRangeException();

      loadDocumentSf();

      if( lastPageNumberSf != pageNo )
      {
        cleanupPage();
        // Reopening happens before the measurement, so the returned watermark reflects the
        // reopened document.
        if( pagesMemory > MaxDocumentMemory )
          reloadDocumentSf();
        totalMemoryLoaded = GC.GetTotalMemory( true );

        pageSf = docSf.Pages[ pageNo - 1 ];
        lastPageNumberSf = pageNo;
        imageNoIndexer = indexPage( pageSf.ImagesInfo );
      }
      else
      {
        totalMemoryLoaded = GC.GetTotalMemory( true );
      }
      return totalMemoryLoaded;
    }

    /// <summary>
    /// Resets the current page for both engines together, so a page change on either path
    /// invalidates the other's page as well.
    /// </summary>
    private void cleanupPage()
    {
      unloadLastPageJpeg();
      pageSf = null;
      lastPageNumberSf = -1;
      lastPageNumber = -1;
      imageNoIndexer = null;
    }

    /// <summary>
    /// Creates the viewer on first use and loads docSf into it; any failure leaves pageViewerSf
    /// null, and null is returned.
    /// </summary>
    private PdfDocumentView loadViewerSf()
    {
      if( pageViewerSf == null )
      {
        try
        {
          pageViewerSf = new PdfDocumentView();
          pageViewerSf.Load( docSf );
        }
        catch
        {
          pageViewerSf = null;
        }
      }
      return pageViewerSf;
    }

    /// <summary>
    /// The finally block clears the field even if Unload throws, so the next loadViewerSf builds a
    /// new viewer.
    /// </summary>
    private void unloadViewerSf()
    {
      if( pageViewerSf != null )
      {
        try
        {
          pageViewerSf.Unload( true );
        }
        finally
        {
          pageViewerSf = null;
        }
      }
    }

    /// <summary>
    /// Adds heap growth since prevWaterMark to pagesMemory and reports whether the limit is
    /// exceeded. The first call after a (re)load only sets pagesMemory to 1, and negative growth is
    /// ignored. Example: watermark 50,000,000 and current 58,000,000 adds 8,000,000; after three
    /// more such pages the sum passes 20,000,000 and the next page change reopens the document.
    /// </summary>
    private bool trackMemorySf( long prevWaterMark )
    {
      if( pagesMemory == 0 )
        pagesMemory = 1;
      else
      {
        long usedMem = GC.GetTotalMemory( true ) - prevWaterMark;
        if( usedMem > 0 )
          pagesMemory += usedMem;
      }
      return ( pagesMemory > MaxDocumentMemory );
    }

    /// <summary>
    /// Bit 0x10 grants PdfMayCopy and bit 0x4 grants PdfMayPrintLoRes; with 0x4 set, PdfMayPrint is
    /// added when bit 0x80000000 is clear or bit 0x800 is set. Without 0x4, neither print flag is
    /// returned.
    /// </summary>
    private PdfAccess getAccess()
    {
      PdfAccess access = 0;
      uint perms = (uint) docPf.Permissions;
      if( ( perms & 0x10 ) != 0 )
        access |= PdfAccess.PdfMayCopy;
      if( ( perms & 0x4 ) != 0 )
      {
        access |= PdfAccess.PdfMayPrintLoRes;
        if( ( perms & 0x80000000 ) == 0 || ( perms & 0x800 ) != 0 )
          access |= PdfAccess.PdfMayPrint;
      }
      return access;
    }

    /// <summary>
    /// Returns the first page at or after onOrAfterPageNo containing find, or 0 if none. With
    /// nthMatch above 1 it counts matching pages, not occurrences, from that first page: it returns
    /// the nth matching page, or the negated number found when there are fewer. Example: matches on
    /// pages 3, 7 and 9, start 1: nthMatch 1 gives 3, nthMatch 3 gives 9, nthMatch 5 gives -3.
    /// Arguments below 1 are raised to 1.
    /// </summary>
    public int SearchPagesForText( string find, int onOrAfterPageNo, int nthMatch = 1 )
    {
      if( onOrAfterPageNo < 1 )
        onOrAfterPageNo = 1;
      if( nthMatch < 1 )
        nthMatch = 1;
      int pageCount = PageCount;
      int foundPage;
      // The same text searched from any start inside the range the previous search covered (its
      // start up to where it stopped) has the same answer, because no page between the old start
      // and its result matched.
      if( find == lastSearchText && onOrAfterPageNo >= lastSearchRangeBegin && onOrAfterPageNo <= lastSearchRangeEnd )
        foundPage = lastSearchResult;
      else
      {
        int startPage = onOrAfterPageNo;
        // When find extends the previous text and the start lies in the previous range, pages
        // before the previous result cannot contain the longer text, so scanning resumes at that
        // result, or at pageCount + 1 when the shorter text was not found at all.
        if( lastSearchText.Length > 0 && find.IndexOf( lastSearchText ) == 0 && onOrAfterPageNo >= lastSearchRangeBegin && onOrAfterPageNo <= lastSearchRangeEnd )
          startPage = ( lastSearchResult == 0 ) ? pageCount + 1 : lastSearchResult;
        foundPage = 0;
        int pageNo = startPage;
        for( ; pageNo <= pageCount; pageNo++ )
        {
          if( docPf.Search( find, false, false, pageNo - 1, pageNo - 1 ).Items.Count > 0 )
          {
            foundPage = pageNo;
            break;
          }
        }
        // The recorded range ends where the scan stopped: the found page, or pageCount + 1 when
        // nothing matched; the nth-match cache restarts from the first hit.
        lastSearchText = find;
        lastSearchRangeBegin = onOrAfterPageNo;
        lastSearchRangeEnd = pageNo;
        lastSearchResult = foundPage;
        lastSearchNth = ( foundPage == 0 ) ? 0 : 1;
        lastSearchNthPage = foundPage;
        lastSearchNthLastInFile = false;
      }

      if( foundPage > 0 && nthMatch > 1 )
      {
        // The nth cache belongs to the last first-page search; a smaller n than cached restarts
        // the walk from the first hit, and a larger n continues from the last cached hit.
        if( nthMatch == lastSearchNth )
          foundPage = lastSearchNthPage;
        else
        {
          if( nthMatch < lastSearchNth )
          {
            lastSearchNth = 1;
            lastSearchNthPage = lastSearchResult;
            lastSearchNthLastInFile = false;
          }
          while( nthMatch > lastSearchNth && !lastSearchNthLastInFile )
          {
            // Each pass assumes the end of the file until another matching page turns up; the flag
            // stops the outer loop after a scan to the last page finds nothing.
            lastSearchNthLastInFile = true;
            for( int pageNo = lastSearchNthPage + 1; pageNo <= pageCount; pageNo++ )
            {
              if( docPf.Search( find, false, false, pageNo - 1, pageNo - 1 ).Items.Count > 0 )
              {
                lastSearchNthLastInFile = false;
                lastSearchNth++;
                lastSearchNthPage = pageNo;
                break;
              }
            }
          }
          // A negative result carries how many matching pages exist from the first hit onward.
          foundPage = lastSearchNthLastInFile ? -lastSearchNth : lastSearchNthPage;
        }
      }
      return foundPage;
    }

    /// <summary>
    /// Byte limit for pagesMemory; LoadPageSf reopens the Syncfusion document when the sum exceeds
    /// it.
    /// </summary>
    private const long MaxDocumentMemory = 20000000;

    /// <summary>
    /// Chooses the path in ExtractPageAsMetafile: PdfiumViewer EMF rendering when the OS major
    /// version is 6 or higher, otherwise Syncfusion export.
    /// </summary>
    public PdfExtractor()
    {
      VistaOrBetter = System.Environment.OSVersion.Version.Major >= 6;
    }

    /// <summary>
    /// Releases both documents if the caller never called Unload.
    /// </summary>
    ~PdfExtractor()
    {
      Unload();
    }

    // byte source for access methods, if any
    private byte[] loadedFileBytes;

    // file name source for access methods
    private string loadedFilename;

    /// <summary>
    /// Kept so the Syncfusion document can be opened or reopened later with the same password.
    /// </summary>
    private string loadedPassword;

    // max sum of used document memory for pages that have been loaded (LoadPageSf)
    private long pagesMemory;

    /// <summary>
    /// Maps an on-page image number minus one to an index into pageSf.ImagesInfo in reading order;
    /// rebuilt by LoadPageSf on every page change.
    /// </summary>
    private int[] imageNoIndexer;

    // cached search results
    private int lastSearchRangeBegin, lastSearchRangeEnd, lastSearchResult;

    // cached nth search results
    private int lastSearchNth, lastSearchNthPage;
    private bool lastSearchNthLastInFile;

    // cached render of last page
    private Bitmap lastPageJpeg;
    /// <summary>
    /// Cache keys for lastPageJpeg: the maxPixDimension and rotation it was rendered with; the page
    /// itself is covered by LoadPage clearing the render on a page change.
    /// </summary>
    private int lastPageJpegDimension;
    private PdfRotation lastPageJpegRotation = PdfRotation.NoRotate;

    private PdfLoadedDocument docSf;
    private PdfDocumentView pageViewerSf;
    private PdfPageBase pageSf;
    private bool VistaOrBetter;

    private PdfiumViewer.PdfDocument docPf;

    /// <summary>
    /// -1 means no current page.
    /// </summary>
    private int lastPageNumber = -1, lastPageNumberSf = -1;
    /// <summary>
    /// Entry k-1 holds the page number of document-wide image k; a trailing 0 marks that indexing
    /// reached the end or failed, and no more entries are added after it.
    /// </summary>
    private List<int> imageToPageIndexer = new List<int>();

    /// <summary>
    /// Starts empty so the prefix test in SearchPagesForText is skipped before the first search.
    /// </summary>
    private string lastSearchText = "";


    /// <summary>
    /// GDI+ flat API call that converts a metafile to EMF+ and writes it to a file;
    /// ConvertToMetafilePlus supplies the native handles.
    /// </summary>
    [DllImport( "gdiplus.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true )]
    private static extern int GdipConvertToEmfPlusToFile( HandleRef graphics, HandleRef metafile, out bool conversionSuccess, [MarshalAs( UnmanagedType.LPWStr )] string filename, EmfType emfType, [MarshalAs( UnmanagedType.LPWStr )] string description, out IntPtr convertedMetafile );

    /// <summary>
    /// Orders image indices by position: boxes whose tops differ by more than 0.1 sort by top,
    /// smaller first; otherwise by left edge. Example: tops 10.00 and 10.05 count as one row and
    /// are ordered by left.
    /// </summary>
    private class CmpImageInfoBoxes: IComparer
    {
      private PdfImageInfo[] info;

      public CmpImageInfoBoxes( PdfImageInfo[] i )
      {
        info = i;
      }

      int IComparer.Compare( object a, object b )
      {
        RectangleF a_r = info[ (int) a ].Bounds;
        RectangleF b_r = info[ (int) b ].Bounds;
        float y = a_r.Top - b_r.Top;
        if( Math.Abs( y ) > 0.1f )
          return ( y < 0 ) ? -1 : 1;
        float x = a_r.Left - b_r.Left;
        return ( x < 0 ) ? -1 : ( x > 0 ) ? 1 : 0;
      }
    }

    /// <summary>
    /// Patches 32-bit integers in place in an EMF stream: the bounds rectangle (left, top, right,
    /// bottom) at offset 8 and the frame rectangle at offset 24. Each method sets the stream
    /// position itself, so the stream must be seekable and writable.
    /// </summary>
    private class MFPatcher
    {
      public MFPatcher( Stream strm )
      {
        mfStream = strm;
      }

      /// <summary>
      /// Sets the bounds to the whole page in pixels at dpi and the frame to the same size in 0.01
      /// mm at 72 pixels per inch. Example: a 612 pt wide page at 96 dpi gives 816 pixels and a
      /// frame right of round(816 × 2540 / 72) = 28787.
      /// </summary>
      public void resetBoxes( float wPt, float hPt, PointF dpi )
      {
        Rectangle devPix = new Rectangle( 0, 0, (int) Math.Round( wPt / 72 * dpi.X ), (int) Math.Round( hPt / 72 * dpi.Y ) );
        setBounds( devPix );
        mfStream.Position = 24;
        writeInt32( 0 );
        writeInt32( 0 );
        writeInt32( (int) Math.Round( devPix.Width * 25.4 * 100 / 72.0 ) );
        writeInt32( (int) Math.Round( devPix.Height * 25.4 * 100 / 72.0 ) );
      }

      /// <summary>
      /// Callers treat a negative width from this rectangle as a page with no drawn content.
      /// </summary>
      public Rectangle getBounds()
      {
        mfStream.Position = 8;
        int l = readInt32();
        int t = readInt32();
        int r = readInt32();
        int b = readInt32();
        return new Rectangle( l, t, r - l, b - t );
      }

      /// <summary>
      /// Writes pixRect as the bounds, shrunk first by the clip fractions at one unit per pixel
      /// when any clip is positive.
      /// </summary>
      public void setBounds( Rectangle pixRect, float clipTop = 0, float clipRight = 0, float clipBottom = 0, float clipLeft = 0 )
      {
        Rectangle clipped = pixRect;
        if( clipTop + clipRight + clipBottom + clipLeft > 0 )
          clipped = finalizeRectF( pixRect, new PointF( 1, 1 ), clipTop, clipRight, clipBottom, clipLeft );
        mfStream.Position = 8;
        writeInt32( clipped.Left );
        writeInt32( clipped.Top );
        writeInt32( clipped.Right );
        writeInt32( clipped.Bottom );
      }

      /// <summary>
      /// Writes the frame from pixRect, scaled to 0.01 mm by the pixel size resolution() reads from
      /// the header, then shrunk by the clip fractions.
      /// </summary>
      public void setFrame( Rectangle pixRect, float clipTop, float clipRight, float clipBottom, float clipLeft )
      {
        PointF resConv = resolution();
        resConv.X *= 100;   // mm to 0.01mm
        resConv.Y *= 100;   // mm to 0.01mm

        // Hasn't been clipped: Original frame stored in MF is slightly smaller than the bounds (left and top
        // coordinates of the original frame need to be decremented, right and bottom coordinates incremented).
        Rectangle unclipped = finalizeRectF( pixRect, resConv, clipTop, clipRight, clipBottom, clipLeft );
        mfStream.Position = 24;
        writeInt32( unclipped.Left );
        writeInt32( unclipped.Top );
        writeInt32( unclipped.Right );
        writeInt32( unclipped.Bottom );
      }

      /// <summary>
      /// Same as setFrame, but the scale comes from the bounds and frame already present in the
      /// header, read by resolutionSyncfusion.
      /// </summary>
      public void setFrameSyncfusion( Rectangle pixRect, float clipTop = 0, float clipRight = 0, float clipBottom = 0, float clipLeft = 0 )
      {
        PointF resConv = resolutionSyncfusion();
        resConv.X *= 100;   // mm to 0.01mm
        resConv.Y *= 100;   // mm to 0.01mm

        // Hasn't been clipped: Original frame stored in MF is slightly smaller than the bounds (left and top
        // coordinates of the original frame need to be decremented, right and bottom coordinates incremented).
        Rectangle unclipped = finalizeRectF( pixRect, resConv, clipTop, clipRight, clipBottom, clipLeft );
        mfStream.Position = 24;
        writeInt32( unclipped.Left );
        writeInt32( unclipped.Top );
        writeInt32( unclipped.Right );
        writeInt32( unclipped.Bottom );
      }

      /// <summary>
      /// Scales pixRect by rez, rounding outward, then moves each edge inward by its clip fraction
      /// of the scaled size, never letting an edge reach its opposite, so at least one unit
      /// remains. Example: pixRect (0,0,100,200), rez (1,1), clipTop 0.1 gives top floor(0.1 × 200)
      /// = 20 and returns (0,20,100,180).
      /// </summary>
      private Rectangle finalizeRectF( Rectangle pixRect, PointF rez, float clipTop, float clipRight, float clipBottom, float clipLeft )
      {
        double t = Math.Floor( rez.Y * pixRect.Top );
        double r = Math.Ceiling( rez.X * pixRect.Right );
        double b = Math.Ceiling( rez.Y * pixRect.Bottom );
        double l = Math.Floor( rez.X * pixRect.Left );
        double h = b - t;
        double w = r - l;

        // Every edge uses the original h and w, so each fraction is of the full size, not of what
        // earlier clips left.
        t = Math.Floor( t + clipTop * h );
        if( t >= b )
          t = b - 1;

        r = Math.Ceiling( r - clipRight * w );
        if( r <= l )
          r = l + 1;

        b = Math.Ceiling( b - clipBottom * h );
        if( b <= t )
          b = t + 1;

        l = Math.Floor( l + clipLeft * w );
        if( l >= r )
          l = r - 1;

        return new Rectangle( (int) l, (int) t, (int) r - (int) l, (int) b - (int) t );
      }

      /// <summary>
      /// Millimetres per pixel from pixel counts at offset 72 and a physical size at offset 100 in
      /// thousandths of a millimetre, falling back to the size at 80 times 1000 when that is zero.
      /// If any value is still zero, the default of one point per pixel is returned.
      /// </summary>
      private PointF resolution()
      {
        PointF defaultRes = new PointF( 25.4f / 72, 25.4f / 72 ); // 1 pt [1/72 inch] per 1 dev.pix. at 72dpi
        mfStream.Position = 72;
        int numPix = readInt32();
        int numLns = readInt32();
        mfStream.Position = 100;
        float unitWidth = readInt32();
        float unitHeight = readInt32();
        if( unitWidth == 0 || unitHeight == 0 ) // fallback to MetaHeader zero size fields
        {
          mfStream.Position = 80;
          unitWidth = readInt32() * 1000;
          unitHeight = readInt32() * 1000;
        }
        if( numPix != 0 && numLns != 0 && unitWidth != 0 && unitHeight != 0 )
        {
          defaultRes.X = unitWidth / 1000f / numPix;
          defaultRes.Y = unitHeight / 1000f / numLns;
        }
        return defaultRes;
      }

      /// <summary>
      /// Millimetres per pixel from the bounds right and bottom (offsets 16 and 20) against the
      /// frame right and bottom (32 and 36) in 0.01 mm. After resetBoxes' example, 28787 / 100 /
      /// 816 ≈ 0.3528.
      /// </summary>
      private PointF resolutionSyncfusion()
      {
        PointF defaultRes = new PointF( 25.4f / 72, 25.4f / 72 ); // 1 pt [1/72 inch] per 1 dev.pix. at 72dpi
        mfStream.Position = 16;
        int numPix = readInt32();
        int numLns = readInt32();
        mfStream.Position = 32;
        float unitWidth = readInt32();
        float unitHeight = readInt32();
        if( numPix != 0 && numLns != 0 && unitWidth != 0 && unitHeight != 0 )
        {
          defaultRes.X = unitWidth / 100f / numPix;
          defaultRes.Y = unitHeight / 100f / numLns;
        }
        return defaultRes;
      }

      /// <summary>
      /// Reads at the current position and advances it by 4, in the machine's byte order like
      /// writeInt32.
      /// </summary>
      private int readInt32()
      {
        byte[] bufInt32 = new byte[4];
        mfStream.Read( bufInt32, 0, 4 );
        return BitConverter.ToInt32( bufInt32, 0 );
      }

      private void writeInt32( int dat )
      {
        byte[] bufInt32 = BitConverter.GetBytes( dat );
        mfStream.Write( bufInt32, 0, 4 );
      }

      private Stream mfStream;
    }

    private class ImageAnalyzer
    {
      /// <summary>
      /// Rasterizes the metafile at its own width and height over a marginColor background and
      /// analyses that bitmap.
      /// </summary>
      public static Rectangle visibleRect( Metafile meta, Color marginColor, float clipTop = 0, float clipRight = 0, float clipBottom = 0, float clipLeft = 0 )
      {
        int w = meta.Width, h = meta.Height;
        using( Bitmap b = new Bitmap( w, h ) )
        using( Graphics g = Graphics.FromImage( b ) )
        {
          g.Clear( marginColor );
          g.DrawImage( meta, 0, 0, w, h );
          return visibleRect( b, marginColor, clipTop, clipRight, clipBottom, clipLeft );
        }
      }

      /// <summary>
      /// Returns the smallest rectangle inside the clip area holding every pixel whose blue, green
      /// or red channel differs from the margin colour by 12 or more, or an empty rectangle if none
      /// does. Edges are found top, bottom, left, then right, each later scan limited to rows or
      /// columns already found.
      /// </summary>
      public static Rectangle visibleRect( Bitmap bits, Color marginColor, float clipTop = 0, float clipRight = 0, float clipBottom = 0, float clipLeft = 0 )
      {
        BitmapData di = null;
        try
        {
          int w = bits.Width;
          int h = bits.Height;
          di = bits.LockBits( new Rectangle( 0, 0, w, h ), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb );
          int[] px = new int[ w * h ];
          Marshal.Copy( di.Scan0, px, 0, w * h );

          // Inclusive scan limits; e.g. w = 1000 with clipLeft 0.05 and clipRight 0.1 gives
          // columns 50 to 899.
          int l_bound = (int) Math.Floor( clipLeft * w );
          int t_bound = (int) Math.Floor( clipTop * h );
          int r_bound = (int) ( w - Math.Floor( clipRight * w ) - 1 );
          int b_bound = (int) ( h - Math.Floor( clipBottom * h ) - 1 );
          if( l_bound > r_bound )
            l_bound = r_bound;
          if( t_bound > b_bound )
            t_bound = b_bound;

          int marginVal;
          // With no clip the given colour is the margin; with any clip, the bottom-right pixel
          // inside the clip area supplies it, alpha ignored.
          if( clipTop == 0 && clipRight == 0 && clipBottom == 0 && clipLeft == 0 )
            marginVal = marginColor.B | ( marginColor.G << 8 ) | ( marginColor.R << 16 );
          else
            marginVal = px[ ( w * b_bound ) + r_bound ] & 0xFFFFFF;

          // Channels stay in place rather than being shifted, so the thresholds 3072 and 786432
          // are 12 shifted into the green and red positions.
          int marginB = marginVal & 0xFF;
          int marginG = marginVal & 0xFF00;
          int marginR = marginVal & 0xFF0000;
          bool found = false;

          // In the top and left scans pixel (0,0) is never tested.
          for( int y0 = t_bound; !found && y0 <= b_bound; y0++ )
            for( int x0 = ( y0 == 0 ) ? Math.Max( l_bound, 1 ) : l_bound; !found && x0 <= r_bound; x0++ )
            {
              int tp = px[ w * y0 + x0 ];
              if( Math.Abs( ( tp & 0xFF ) - marginB ) >= 12 || Math.Abs( ( tp & 0xFF00 ) - marginG ) >= 3072 || Math.Abs( ( tp & 0xFF0000 ) - marginR ) >= 786432 )
              {
                found = true;
                t_bound = y0;
                break;
              }
            }

          // Nothing differs inside the clip area; callers treat the empty rectangle as a blank
          // page.
          if( !found )
            return new Rectangle( 0, 0, 0, 0 );

          found = false;
          // The bottom scan stops at the top row found above, which contains a hit, so it finds
          // one.
          for( int y1 = b_bound; !found && y1 >= t_bound; y1-- )
            for( int x1 = l_bound; !found && x1 <= r_bound; x1++ )
            {
              int tp = px[ w * y1 + x1 ];
              if( Math.Abs( ( tp & 0xFF ) - marginB ) >= 12 || Math.Abs( ( tp & 0xFF00 ) - marginG ) >= 3072 || Math.Abs( ( tp & 0xFF0000 ) - marginR ) >= 786432 )
              {
                found = true;
                b_bound = y1;
                break;
              }
            }

          found = false;
          for( int x0 = l_bound; !found && x0 <= r_bound; x0++ )
            for( int y0 = ( x0 == 0 ) ? Math.Max( t_bound, 1 ) : t_bound; !found && y0 <= b_bound; y0++ )
            {
              int tp = px[ w * y0 + x0 ];
              if( Math.Abs( ( tp & 0xFF ) - marginB ) >= 12 || Math.Abs( ( tp & 0xFF00 ) - marginG ) >= 3072 || Math.Abs( ( tp & 0xFF0000 ) - marginR ) >= 786432 )
              {
                found = true;
                l_bound = x0;
                break;
              }
            }

          found = false;
          for( int x1 = r_bound; !found && x1 >= l_bound; x1-- )
            for( int y1 = t_bound; !found && y1 <= b_bound; y1++ )
            {
              int tp = px[ w * y1 + x1 ];
              if( Math.Abs( ( tp & 0xFF ) - marginB ) >= 12 || Math.Abs( ( tp & 0xFF00 ) - marginG ) >= 3072 || Math.Abs( ( tp & 0xFF0000 ) - marginR ) >= 786432 )
              {
                found = true;
                r_bound = x1;
                break;
              }
            }

          // Bounds are inclusive, hence the +1.
          return new Rectangle( l_bound, t_bound, r_bound - l_bound + 1, b_bound - t_bound + 1 );
        }
        finally
        {
          // Unlocks the bitmap on every exit, including exceptions.
          if( di != null )
            bits.UnlockBits( di );
        }
      }
    }

    /// <summary>
    /// Writes the page as an EMF+ file and returns whether the written area is smaller than the
    /// full page; page 0 is treated as 1. includeMargin keeps the whole page before clipping,
    /// otherwise output is cut to non-white content; clip fractions of the page cut each edge.
    /// </summary>
    public bool ExtractPageAsMetafile( int pageNo, string destFilename, PdfRotation rotate, bool includeMargin, float clipTop, float clipRight, float clipBottom, float clipLeft )
    {
      bool clipped = false;
      if( pageNo == 0 )
        pageNo = 1;
      // PdfiumViewer path: renders to a temporary EMF, patches its header, converts it to EMF+ at
      // destFilename and writes the bounds again there; a page without content becomes a 1x1 white
      // GIF.
      if( VistaOrBetter )
      {
        LoadPage( pageNo );

        float w = docPf.PageSizes[ pageNo - 1 ].Width;
        float h = docPf.PageSizes[ pageNo - 1 ].Height;
        // Orientation is judged on the unrotated size; for 90 or 270 degrees output width and
        // height swap.
        FPDF_ROTATE rot = toRotatePf( rotate, w <= h );
        if( rot == FPDF_ROTATE.ROTATE_90 || rot == FPDF_ROTATE.ROTATE_270 )
        {
          float swap = w;
          w = h;
          h = swap;
        }

        string tmpFile = Path.GetTempFileName();
        try
        {
          using( Stream ms = new FileStream( tmpFile, FileMode.Create ) )
          {
            // The returned resolution is used as dots per inch: destSz is the page size in points
            // converted to pixels at it.
            PointF resolution = docPf.RenderEMF( pageNo - 1, ms, PdfRenderFlags.TextAA | PdfRenderFlags.LittleCms | PdfRenderFlags.Annotations, rot );

            SizeF destSz = new SizeF( w / 72f * resolution.X, h / 72f * resolution.Y );
            Rectangle unclippedPix = new Rectangle( 0, 0, (int) Math.Ceiling( destSz.Width ), (int) Math.Ceiling( destSz.Height ) );

            //
            // recalculate MF bounds; clip margins if requested & necessary
            //
            bool doClip = clipTop + clipRight + clipBottom + clipLeft > 0;
            MFPatcher mf = new MFPatcher( ms );
            // The renderer's bounds, treated below as the extent of drawn content.
            Rectangle visibleCropped = mf.getBounds();
            bool emptyPage = false;

            if( includeMargin )
            {
              // resetBoxes first makes the header describe the full page, so setFrameSyncfusion
              // reads the matching scale from it.
              mf.resetBoxes( w, h, resolution );  // Preserve IncludeMargin behaviour, bounds are dev.pix/MF coord.units
              if( doClip )
              {
                mf.setFrameSyncfusion( unclippedPix, clipTop, clipRight, clipBottom, clipLeft );
                mf.setBounds( unclippedPix, clipTop, clipRight, clipBottom, clipLeft );
                clipped = true;
              }
            }
            else
            {
              if( doClip )
              {
                clipped = true;

                // Clip box in pixels, compared with the drawn extent to decide whether the clip
                // removes everything, cuts into content or only trims blank margin.
                int t_bound = (int) Math.Floor( clipTop * destSz.Height );
                int r_bound = (int) Math.Ceiling( destSz.Width - clipRight * destSz.Width );
                int b_bound = (int) Math.Ceiling( destSz.Height - clipBottom * destSz.Height );
                int l_bound = (int) Math.Floor( clipLeft * destSz.Width );
                emptyPage = visibleCropped.Width < 0 || t_bound >= ( visibleCropped.Y + visibleCropped.Height ) || r_bound < visibleCropped.X || b_bound < visibleCropped.Y || l_bound >= ( visibleCropped.X + visibleCropped.Width );

                if( !emptyPage )	// re-render if the clip area cuts into the visible content
                {
                  if( ( t_bound >= visibleCropped.Y ) || ( r_bound < visibleCropped.X + visibleCropped.Width ) || ( b_bound < visibleCropped.Y + visibleCropped.Height ) || ( l_bound >= visibleCropped.X ) )
                  {
                    // The header is reset and the page rasterized at the same size so visibleRect
                    // can find content inside the clip box; the result, widened by one pixel each
                    // side and limited to the page, becomes frame and bounds. When the clip only
                    // trims blank margin, the drawn-content bounds stay.
                    mf.resetBoxes( w, h, resolution );
                    using( Bitmap fudge = docPf.Render( pageNo - 1, unclippedPix.Width, unclippedPix.Height, resolution.X, resolution.Y, PdfRenderFlags.LittleCms | PdfRenderFlags.Annotations, rot ) )
                    {
                      Rectangle visibleUncropped = ImageAnalyzer.visibleRect( fudge, Color.White, clipTop, clipRight, clipBottom, clipLeft );
                      if( visibleUncropped.Width == 0 && visibleUncropped.Height == 0 )
                      {
                        emptyPage = true;
                      }
                      else
                      {
                        Rectangle clippedRect = new Rectangle( visibleUncropped.Left - 1, visibleUncropped.Top - 1, visibleUncropped.Width + 2, visibleUncropped.Height + 2 );
                        clippedRect.Intersect( unclippedPix );
                        mf.setFrameSyncfusion( clippedRect, 0, 0, 0, 0 );
                        mf.setBounds( clippedRect, 0, 0, 0, 0 );
                      }
                    }
                  }
                }
              }
              else
              {
                // Without clipping, the drawn extent stays as the bounds, and the result reports
                // whether it is smaller than the page.
                clipped = visibleCropped.Width < unclippedPix.Width || visibleCropped.Height < unclippedPix.Height;
                emptyPage = visibleCropped.Width < 0;
              }
            }

            // Read before the stream closes, then written into the converted file's header below.
            Rectangle finalBounds = mf.getBounds();
            mf = null;
            ms.Close();

            if( emptyPage )
            {
              // empty page: write a 1 pixel white GIF
              using( Bitmap tinyWhitePic = new Bitmap( 1, 1 ) )
              {
                // The GIF carries the render resolution.
                tinyWhitePic.SetResolution( resolution.X, resolution.Y );
                using( Graphics g = Graphics.FromImage( tinyWhitePic ) )
                  g.Clear( Color.White );
                tinyWhitePic.Save( destFilename, ImageFormat.Gif );
              }
            }
            else
            {
              // Opened from the temporary file after ms is closed.
              using( Metafile g = new Metafile( tmpFile ) )
              {
                ConvertToMetafilePlus( g, destFilename );
              }

              using( FileStream mf2 = new FileStream( destFilename, FileMode.Open ) )
              {
                MFPatcher mf2p = new MFPatcher( mf2 );
                mf2p.setBounds( finalBounds );
              }
            }
          }
        }
        finally
        {
          // A failure to delete the temporary file is ignored.
          try
          {
            File.Delete( tmpFile );
          }
          catch( Exception ) { }
        }
      }
      else	// pre-Vista
      {
        // Syncfusion path: exports the page through the viewer, redraws it through the rotation
        // matrix into an EMF+ only metafile at destFilename, then patches the frame for clipping;
        // the watermark from LoadPageSf feeds trackMemorySf at the end.
        long totalMemoryLoaded = LoadPageSf( pageNo );
        // If the viewer could not be created this is null and the export below throws.
        PdfDocumentView viewerSf = loadViewerSf();

        using( Stream ms = new FileStream( destFilename, FileMode.Create ) )
        {
          using( Metafile mf = viewerSf.ExportAsMetafile( pageNo - 1 ) )
          {
            Matrix tm = matrix( pageSf, rotate, mf.Width, mf.Height );
            // The matrix's first element is 0 only for 90 and 270 degrees, so isPortrait here
            // means width and height swap.
            bool isPortrait = ( tm.Elements[ 0 ] == 0 );

            // The metafile records against a Graphics for a null window handle; its HDC is
            // released only after drawing.
            using( Graphics g = Graphics.FromHwndInternal( IntPtr.Zero ) )
            using( Metafile mfp = new Metafile( ms, g.GetHdc(), EmfType.EmfPlusOnly ) )
            {
              using( Graphics gp = Graphics.FromImage( mfp ) )
              {
                gp.Transform = tm;
                gp.DrawImage( mf, 0, 0 );
                g.ReleaseHdc();
              }
            }

            // Next: check if the page may be clipped
            if( includeMargin == false || clipTop + clipRight + clipBottom + clipLeft != 0 )
            {
              int clippedWidth = ( isPortrait ? mf.Height : mf.Width );
              int clippedHeight = ( isPortrait ? mf.Width : mf.Height );
              Rectangle unclippedPix = new Rectangle( 0, 0, clippedWidth, clippedHeight );
              if( includeMargin == false )
              {
                using( Bitmap b = new Bitmap( clippedWidth, clippedHeight ) )
                {
                  b.SetResolution( mf.HorizontalResolution, mf.VerticalResolution );
                  using( Graphics g = Graphics.FromImage( b ) )
                  {
                    g.FillRectangle( Brushes.White, 0, 0, clippedWidth, clippedHeight );
                    g.Transform = tm;
                    g.DrawImage( mf, 0, 0 );
                    Rectangle visibleCropped = ImageAnalyzer.visibleRect( b, Color.White, clipTop, clipRight, clipBottom, clipLeft );
                    unclippedPix = new Rectangle( visibleCropped.Left - 1, visibleCropped.Top - 1, visibleCropped.Width + 2, visibleCropped.Height + 2 );
                    unclippedPix.Intersect( new Rectangle( 0, 0, clippedWidth, clippedHeight ) );
                    // Clip fractions are zeroed because visibleRect already applied them; the
                    // padded visible rectangle is the final frame.
                    clipLeft = clipBottom = clipRight = clipTop = 0;
                    // clipped ends up true when the visible rectangle, including its one-pixel
                    // border, is smaller than the whole bitmap, as on the Vista path.
                    clipped = unclippedPix.Width != b.Width || unclippedPix.Height != b.Height;
                  }
                }
              }
              // Patches the frame of the file just written; bounds stay as the metafile recorded
              // them.
              MFPatcher mfp = new MFPatcher( ms );
              mfp.setFrameSyncfusion( unclippedPix, clipTop, clipRight, clipBottom, clipLeft );
            }
            ms.Close();
          }
        }

        trackMemorySf( totalMemoryLoaded );
      }
      return clipped;
    }

    /// <summary>
    /// Renders the page so its longer side is maxPixDimension pixels and saves a quality-100 JPEG,
    /// cropped to the clip area (includeMargin) or to the non-white content within it; returns true
    /// when the saved image is smaller than the render. Page 0 is treated as 1. The render is
    /// cached, so calls for the same page, size and rotation with other clips only re-crop.
    /// </summary>
    public bool ExtractPageAsJpeg( int pageNo, string destFilename, PdfRotation rotate, bool includeMargin, float clipTop, float clipRight, float clipBottom, float clipLeft, int maxPixDimension )
    {
      bool trimmed = false;
      if( pageNo == 0 )
        pageNo = 1;
      LoadPage( pageNo );

      if( lastPageJpeg == null || maxPixDimension != lastPageJpegDimension || lastPageJpegRotation != rotate )
      {
        unloadLastPageJpeg();

        float w = docPf.PageSizes[ pageNo - 1 ].Width;
        float h = docPf.PageSizes[ pageNo - 1 ].Height;
        FPDF_ROTATE rot = toRotatePf( rotate, w <= h );
        if( rot == FPDF_ROTATE.ROTATE_90 || rot == FPDF_ROTATE.ROTATE_270 )
        {
          float swap = w;
          w = h;
          h = swap;
        }
        // Example: a 612 × 792 pt page with maxPixDimension 1000 gives ratio 1.294, 773 × 1000
        // pixels, rendered at about 90.9 dpi each way. A zero width falls back to a square.
        float ratio = ( w != 0 ) ? (float) ( h / w ) : 1.0f;
        int wPix = maxPixDimension;
        int hPix = maxPixDimension;
        if( ratio >= 1 )
          wPix = (int) Math.Ceiling( maxPixDimension / ratio );
        else
          hPix = (int) Math.Ceiling( maxPixDimension * ratio );

        lastPageJpeg = docPf.Render( pageNo - 1, wPix, hPix, (float) ( wPix / w * 72 ), (float) ( hPix / h * 72 ), PdfRenderFlags.LittleCms | PdfRenderFlags.Annotations, rot );
        lastPageJpegDimension = maxPixDimension;
        lastPageJpegRotation = rotate;
      }

      trimmed = false;
      if( includeMargin == false || clipTop != 0 || clipRight != 0 || clipBottom != 0 || clipLeft != 0 )
      {
        Rectangle visibleCropped;
        if( includeMargin )
          visibleCropped = new Rectangle( (int) Math.Floor( lastPageJpeg.Width * clipLeft ), (int) Math.Floor( lastPageJpeg.Height * clipTop ), (int) Math.Ceiling( lastPageJpeg.Width * ( 1 - ( clipLeft + clipRight ) ) ), (int) Math.Ceiling( lastPageJpeg.Height * ( 1 - ( clipTop + clipBottom ) ) ) );
        else
          visibleCropped = ImageAnalyzer.visibleRect( lastPageJpeg, Color.White, clipTop, clipRight, clipBottom, clipLeft );
        // A blank result is replaced by the single centre pixel, so a JPEG is still written.
        if( visibleCropped.Width == 0 || visibleCropped.Height == 0 )
          visibleCropped = new Rectangle( lastPageJpeg.Width / 2, lastPageJpeg.Height / 2, 1, 1 );
        trimmed = visibleCropped.Width != lastPageJpeg.Width || visibleCropped.Height != lastPageJpeg.Height;
        if( trimmed )
        {
          using( Bitmap b = new Bitmap( visibleCropped.Width, visibleCropped.Height ) )
          {
            b.SetResolution( lastPageJpeg.HorizontalResolution, lastPageJpeg.VerticalResolution );
            using( Graphics g = Graphics.FromImage( b ) )
            {
              // Drawing at a negative offset copies the cropped area into the smaller bitmap.
              g.DrawImage( lastPageJpeg, -visibleCropped.X, -visibleCropped.Y );
              SaveJpeg( destFilename, b, 100 );
            }
          }
        }
      }

      if( !trimmed )
        SaveJpeg( destFilename, lastPageJpeg, 100 );
      return trimmed;
    }

    /// <summary>
    /// Measures the cached render from ExtractPageAsJpeg and returns the non-white content's
    /// margins as fractions: top, right, bottom, left. Needs a render; Unload, a page change and
    /// ExtractImageAsJpeg clear it. Example: a 773 × 1000 render with content at (50, 100, 673 ×
    /// 800) gives 0.1, about 0.065, 0.1 and about 0.065.
    /// </summary>
    public float[] GetLastJpegPageTrimMargins( float clipTop, float clipRight, float clipBottom, float clipLeft )
    {
      float[] margins = new float[ 4 ];
      for( int k = 0; k < margins.Length; k++ )
        margins[ k ] = 0.0f;
      Rectangle visibleCropped = ImageAnalyzer.visibleRect( lastPageJpeg, Color.White, clipTop, clipRight, clipBottom, clipLeft );
      if( visibleCropped.Width == 0 || visibleCropped.Height == 0 )
        visibleCropped = new Rectangle( lastPageJpeg.Width / 2, lastPageJpeg.Height / 2, 1, 1 );
      float width = lastPageJpeg.Width == 0 ? 1 : lastPageJpeg.Width;
      float height = lastPageJpeg.Height == 0 ? 1 : lastPageJpeg.Height;
      margins[ 0 ] = visibleCropped.Top / height;
      margins[ 1 ] = ( width - visibleCropped.Right ) / width;
      margins[ 2 ] = ( height - visibleCropped.Bottom ) / height;
      margins[ 3 ] = visibleCropped.Left / width;
      return margins;
    }

    /// <summary>
    /// Counts the images Syncfusion reports for the page, loading it if needed; page 0 is treated
    /// as 1.
    /// </summary>
    public int GetImageCount( int pageNo )
    {
      if( pageNo == 0 ) pageNo = 1;
      LoadPageSf( pageNo );
      return pageSf.ImagesInfo.Length;
    }

    /// <summary>
    /// True when a document-wide, 1-based image number exists; checking may index pages up to that
    /// image.
    /// </summary>
    public bool ValidateAbsoluteImageNumber( int imageNo )
    {
      return imageNo >= 1 && absImageNoToPageNo( imageNo ) > 0;
    }

    /// <summary>
    /// Saves one embedded image as a quality-100 JPEG, rotated by the requested rotation judged on
    /// the image's own shape. With pageNo below 1 and imageNo at least 1, imageNo counts across the
    /// document: with pages holding 2, 0 and 3 images, image 4 becomes page 3, image 4 - (3 - 1) =
    /// 2. On-page numbers follow imageNoIndexer's reading order; an out-of-range page or image
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public void ExtractImageAsJpeg( int pageNo, int imageNo, string filename, PdfRotation rotate )
    {
      unloadLastPageJpeg();
      if( pageNo < 1 && imageNo >= 1 )
      {
        pageNo = absImageNoToPageNo( imageNo );
        imageNo -= firstImageNoOnPage( imageNo ) - 1;
      }
      else if( pageNo == 0 )
        pageNo = 1;
      long totalMemoryLoaded = LoadPageSf( pageNo );

      if( imageNo < 1 || imageNo > GetImageCount( pageNo ) )
        throw new ArgumentOutOfRangeException();

      Image img = pageSf.ImagesInfo[ imageNoIndexer[ imageNo - 1 ] ].Image;
      RotateFlipType flip = rotateFlipType( rotate, (float) img.Width, (float) img.Height );
      if( flip == RotateFlipType.RotateNoneFlipNone )
        SaveJpeg( filename, img, 100 );
      else
      {
        // A clone is rotated so the image object held by the page info stays unchanged.
        using( Image rot = (Image) img.Clone() )
        {
          rot.RotateFlip( flip );
          SaveJpeg( filename, rot, 100 );
        }
      }
      trackMemorySf( totalMemoryLoaded );
    }

    /// <summary>
    /// Adds the user rotation to the Syncfusion page's own rotation; a page stored at 90 or 270
    /// degrees counts as turned, so orientation is judged after that. Example: a portrait page
    /// stored at 90 degrees with RightToPortrait gives 90 + 90 = 180.
    /// </summary>
    private static int pageRotation( PdfPageBase page, PdfRotation userRotate )
    {
      bool isPortrait = ( page.Size.Width <= page.Size.Height );
      int baseAngle = 0;
      switch( page.Rotation )
      {
        case PdfPageRotateAngle.RotateAngle90:
          baseAngle += 90;
          isPortrait = !isPortrait;
          break;
        case PdfPageRotateAngle.RotateAngle180:
          baseAngle += 180;
          break;
        case PdfPageRotateAngle.RotateAngle270:
          baseAngle += 270;
          isPortrait = !isPortrait;
          break;
        case PdfPageRotateAngle.RotateAngle0:
        default:
          break;
      }
      baseAngle = baseAngle % 360;
      return resolveAngle( baseAngle, userRotate, isPortrait );
    }

    /// <summary>
    /// Adds the user rotation clockwise to initialAngle; every case falls through to NoRotate for
    /// the modulo. Example: initial 270 with Left90 gives 540 % 360 = 180. An undefined value
    /// throws ArgumentException.
    /// </summary>
    private static int resolveAngle( int initialAngle, PdfRotation rot, bool isPortrait )
    {
      // clockwise user rotations
      int angle = initialAngle;
      switch( rot )
      {
        case PdfRotation.LeftToLandscape:
          if( isPortrait )
            angle += 270;
          goto case PdfRotation.NoRotate;
        case PdfRotation.LeftToPortrait:
          if( !isPortrait )
            angle += 270;
          goto case PdfRotation.NoRotate;
        case PdfRotation.RightToLandscape:
          if( isPortrait )
            angle += 90;
          goto case PdfRotation.NoRotate;
        case PdfRotation.RightToPortrait:
          if( !isPortrait )
            angle += 90;
          goto case PdfRotation.NoRotate;
        case PdfRotation.Right90:
          angle += 90;
          goto case PdfRotation.NoRotate;
        case PdfRotation.Flip180:
          angle += 180;
          goto case PdfRotation.NoRotate;
        case PdfRotation.Left90:
          angle += 270;
          goto case PdfRotation.NoRotate;
        case PdfRotation.NoRotate:
          return angle % 360;
        default:
          throw new ArgumentException();
      }
    }

    /// <summary>
    /// Starts from 0, passing only the user rotation to PdfiumViewer; isPortrait comes from the
    /// page size as stored.
    /// </summary>
    private static FPDF_ROTATE toRotatePf( PdfRotation rotate, bool isPortrait )
    {
      int angle = resolveAngle( 0, rotate, isPortrait );
      switch( angle )
      {
        case 90:
          return FPDF_ROTATE.ROTATE_90;
        case 180:
          return FPDF_ROTATE.ROTATE_180;
        case 270:
          return FPDF_ROTATE.ROTATE_270;
        case 0:
        default:
          return FPDF_ROTATE.ROTATE_0;
      }
    }

    /// <summary>
    /// Builds the transform that turns a width × height image clockwise by the resolved angle and
    /// shifts it back to positive coordinates. Example for 90 degrees: (x, y) maps to (height - y,
    /// x), so (0,0) lands at (height, 0) and the image fills height × width.
    /// </summary>
    private static Matrix matrix( PdfPageBase page, PdfRotation rot, float width, float height )
    {
      int angle = pageRotation( page, rot );
      switch( angle )
      {
        case 180:
          return new Matrix( -1, 0, 0, -1, width, height );
        case 270:
          return new Matrix( 0, -1, 1, 0, 0, width );
        case 0:
          return new Matrix( 1, 0, 0, 1, 0, 0 );
        case 90:
          return new Matrix( 0, 1, -1, 0, height, 0 );
        default:
          throw new Exception();
      }
    }

    /// <summary>
    /// Same angle resolution for an image, with orientation from its own width and height.
    /// </summary>
    private static RotateFlipType rotateFlipType( PdfRotation rot, float width, float height )
    {
      RotateFlipType flip = RotateFlipType.RotateNoneFlipNone;
      switch( resolveAngle( 0, rot, width <= height ) )
      {
        case 180:
          flip = RotateFlipType.Rotate180FlipNone;
          break;
        case 270:
          flip = RotateFlipType.Rotate270FlipNone;
          break;
        case 0:
          flip = RotateFlipType.RotateNoneFlipNone;
          break;
        case 90:
          flip = RotateFlipType.Rotate90FlipNone;
          break;
        default:
          throw new Exception();
      }
      return flip;
    }

    /// <summary>
    /// Position i of the result holds the ImagesInfo index of the (i+1)th image in reading order.
    /// </summary>
    private static int[] indexPage( PdfImageInfo[] info )
    {
      int[] indexer = new int[ info.Length ];
      for( int i = 0; i < indexer.Length; i++ )
        indexer[ i ] = i;
      Array.Sort( indexer, new CmpImageInfoBoxes( info ) );
      return indexer;
    }

    /// <summary>
    /// Returns the page holding document-wide image imageNo, indexing further pages first if
    /// needed, or 0 when it does not exist; imageNo must be at least 1.
    /// </summary>
    private int absImageNoToPageNo( int imageNo )
    {
      int pageNo = 0;
      indexAbsImageNo( imageNo );
      if( imageNo <= imageToPageIndexer.Count )
        pageNo = imageToPageIndexer[ imageNo - 1 ];
      return pageNo;
    }

    /// <summary>
    /// Returns the document-wide number of the first image on imageNo's page by walking back while
    /// entries share that page, or 0 if imageNo does not exist.
    /// </summary>
    private int firstImageNoOnPage( int imageNo )
    {
      int ret = 0;
      indexAbsImageNo( imageNo );
      if( imageNo <= imageToPageIndexer.Count )
      {
        int pageNo = imageToPageIndexer[ imageNo - 1 ];
        if( pageNo > 0 )
        {
          ret = imageNo;
          for( ; ret > 1 && imageToPageIndexer[ ret - 2 ] == pageNo; ret-- )
            ;
        }
      }
      return ret;
    }

    /// <summary>
    /// Extends imageToPageIndexer page by page until it covers imageNo, resuming after the last
    /// indexed page, unless a trailing 0 shows indexing already finished. Each image adds one
    /// entry; a page that fails to load adds none. Example: pages with 2, 0 and 3 images, fully
    /// indexed, give [1, 1, 3, 3, 3, 0].
    /// </summary>
    private void indexAbsImageNo( int imageNo )
    {
      int indexed = imageToPageIndexer.Count;
      if( imageNo > indexed && !( indexed > 0 && imageToPageIndexer[ indexed - 1 ] == 0 ) )
      {
        int pageNo;
        long totalMemoryLoaded = GC.GetTotalMemory( true );
        try
        {
          pageNo = ( indexed == 0 ) ? 1 : imageToPageIndexer[ indexed - 1 ] + 1;
          for( ; pageNo <= PageCount; pageNo++ )
          {
            try
            {
              LoadPageSf( pageNo );
              int cnt = docSf.Pages[ pageNo - 1 ].ImagesInfo.Length;
              for( int i = 1; i <= cnt; i++ )
                imageToPageIndexer.Add( pageNo );
              indexed += cnt;
              if( imageNo <= indexed )
                break;
            }
            catch
            {
            }

            // After each page that did not reach imageNo, the document is reopened and the
            // watermark re-read; the break skips this, so the page that did stays loaded.
            reloadDocumentSf();
            totalMemoryLoaded = GC.GetTotalMemory( true );
          }
          // Running past the last page appends the 0 end marker; an exception outside the per-page
          // handler does too.
          if( pageNo == PageCount + 1 )
            imageToPageIndexer.Add( 0 );
        }
        catch
        {
          imageToPageIndexer.Add( 0 );
        }
        trackMemorySf( totalMemoryLoaded );
      }
    }

    /// <summary>
    /// Converts source to an EMF+ only file at destfile through GDI+, reaching native handles
    /// through non-public System.Drawing members. The converted handle is wrapped in an
    /// uninitialized Metafile so that Dispose frees it; status is checked only afterwards, so a
    /// failure throws after that cleanup. The caller ignores the returned millimetres per reference
    /// pixel.
    /// </summary>
    private static PointF ConvertToMetafilePlus( Metafile source, string destfile )
    {
      using( Bitmap drawBmp = new Bitmap( 1, 1 ) )
      using( Graphics refgraphics = Graphics.FromImage( drawBmp ) )
      using( ImageAttributes nativeAttrib = new ImageAttributes() )
      {
        refgraphics.SmoothingMode = SmoothingMode.AntiAlias;
        refgraphics.CompositingQuality = CompositingQuality.HighQuality;
        refgraphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
        FieldInfo nativeImageFieldInfo = typeof( Metafile ).GetField( "nativeImage", BindingFlags.NonPublic | BindingFlags.Instance );
        FieldInfo nativeImageAttributesFieldInfo = typeof( ImageAttributes ).GetField( "nativeImageAttributes", BindingFlags.NonPublic | BindingFlags.Instance );

        // get this object's GpMetafile
        IntPtr nativeImage = (IntPtr) nativeImageFieldInfo.GetValue( source );
        IntPtr nativeImageAttributes = (IntPtr) nativeImageAttributesFieldInfo.GetValue( nativeAttrib );

        // get the Graphics object's GpGraphics
        PropertyInfo nGPropInfo = typeof( Graphics ).GetProperty( "NativeGraphics", BindingFlags.NonPublic | BindingFlags.Instance );
        IntPtr nGraphics = (IntPtr) nGPropInfo.GetValue( refgraphics, null );
        bool foo;
        IntPtr convertedMetafile;
        int status = GdipConvertToEmfPlusToFile( new HandleRef( refgraphics, nGraphics ), new HandleRef( source, nativeImage ), out foo, destfile, EmfType.EmfPlusOnly, "TheDescriptionOfDrawing", out convertedMetafile );

        // Set the native image for the new Metafile via a little reflection
        MethodInfo ImageSetNativeImage = typeof( Image ).GetMethod( "SetNativeImage", BindingFlags.NonPublic | BindingFlags.Instance );
        Metafile newFile = (Metafile) FormatterServices.GetSafeUninitializedObject( typeof( Metafile ) );
        ImageSetNativeImage.Invoke( newFile, new object[] { convertedMetafile } );
        newFile.Dispose();

        if( status != 0 )
          throw new Exception( "Failed to convert metafile" );
        return new PointF( (float) ( ( 25.4 / refgraphics.DpiX ) ), (float) ( ( 25.4 / refgraphics.DpiY ) ) );
      }
    }

    /// <summary>
    /// Saves with the JPEG codec at the given quality; callers here pass 100.
    /// </summary>
    private static void SaveJpeg( string path, Image image, long quality )
    {
      using( EncoderParameters ep = new EncoderParameters( 1 ) )
      using( EncoderParameter eq = new EncoderParameter( Encoder.Quality, quality ) )
      {
        ImageCodecInfo ici = GetEncoder( ImageFormat.Jpeg );
        ep.Param[ 0 ] = eq;
        image.Save( path, ici, ep );
      }
    }

    /// <summary>
    /// Finds the entry whose format GUID matches among the installed decoders, returning null if
    /// none does.
    /// </summary>
    private static ImageCodecInfo GetEncoder( ImageFormat format )
    {
      ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
      foreach( ImageCodecInfo codec in codecs )
      {
        if( codec.FormatID == format.Guid )
          return codec;
      }
      return null;
    }
  }
}
