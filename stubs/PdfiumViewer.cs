// Stands in for PdfiumViewer (a .NET wrapper of PDFium that no registry here serves). It holds
// only the members PdfExtractor calls and hands the work to native PDFium (NuGet
// bblanchon.PDFium.Linux, libpdfium.so beside the assembly) through P/Invoke.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace PdfiumViewer
{
  // PDFium's own rotate values, 0 to 3 quarter turns clockwise.
  public enum FPDF_ROTATE
  {
    ROTATE_0,
    ROTATE_90,
    ROTATE_180,
    ROTATE_270
  }

  [Flags]
  public enum PdfRenderFlags
  {
    Annotations = 0x1,
    // Anti-aliased text; without it PDFium renders with FPDF_RENDER_NO_SMOOTHTEXT.
    TextAA = 0x2,
    // Colour management through LittleCMS, which PDFium always applies.
    LittleCms = 0x4
  }

  public class PdfMatches
  {
    // The page index of each match.
    public List<int> Items { get; } = new List<int>();
  }

  public class PdfDocument: IDisposable
  {
    private IntPtr doc;
    // FPDF_LoadMemDocument reads the buffer until the document is closed.
    private GCHandle pinned;

    public IList<SizeF> PageSizes { get; } = new List<SizeF>();

    static PdfDocument()
    {
      FPDF_InitLibrary();
    }

    private PdfDocument( IntPtr handle, GCHandle buffer )
    {
      pinned = buffer;
      doc = handle;
      if( doc == IntPtr.Zero )
      {
        Dispose();
        throw new IOException( "PDFium cannot load the document, error " + FPDF_GetLastError() );
      }
      // PDFium gives the size of the page as displayed, after its /Rotate.
      for( int i = 0; i < PageCount; i++ )
      {
        FPDF_GetPageSizeByIndex( doc, i, out double w, out double h );
        PageSizes.Add( new SizeF( (float) w, (float) h ) );
      }
    }

    public static PdfDocument Load( string path, string password )
    {
      return new PdfDocument( FPDF_LoadDocument( path, password ), default( GCHandle ) );
    }

    public static PdfDocument Load( Stream stream, string password )
    {
      MemoryStream ms = new MemoryStream();
      stream.CopyTo( ms );
      byte[] bytes = ms.ToArray();
      GCHandle buffer = GCHandle.Alloc( bytes, GCHandleType.Pinned );
      return new PdfDocument( FPDF_LoadMemDocument( buffer.AddrOfPinnedObject(), bytes.Length, password ), buffer );
    }

    public int PageCount { get { return FPDF_GetPageCount( doc ); } }

    public uint Permissions { get { return (uint) FPDF_GetDocPermissions( doc ).ToUInt64(); } }

    /// <summary>One item per match; an empty text matches nothing (PDFium's find never ends on it).</summary>
    public PdfMatches Search( string text, bool matchCase, bool wholeWord, int startPage, int endPage )
    {
      PdfMatches matches = new PdfMatches();
      uint flags = ( matchCase ? FPDF_MATCHCASE : 0 ) | ( wholeWord ? FPDF_MATCHWHOLEWORD : 0 );
      for( int p = startPage; text.Length > 0 && p <= endPage; p++ )
      {
        IntPtr page = FPDF_LoadPage( doc, p );
        IntPtr textPage = FPDFText_LoadPage( page );
        IntPtr find = FPDFText_FindStart( textPage, text, new UIntPtr( flags ), 0 );
        while( FPDFText_FindNext( find ) )
          matches.Items.Add( p );
        FPDFText_FindClose( find );
        FPDFText_ClosePage( textPage );
        FPDF_ClosePage( page );
      }
      return matches;
    }

    /// <summary>
    /// Renders the page to fill width x height pixels, white behind it; the DPI values only go
    /// into the bitmap's resolution.
    /// </summary>
    public Bitmap Render( int page, int width, int height, float dpiX, float dpiY, PdfRenderFlags flags, FPDF_ROTATE rotate )
    {
      Bitmap bitmap = new Bitmap( width, height, PixelFormat.Format32bppArgb );
      bitmap.SetResolution( dpiX, dpiY );
      BitmapData data = bitmap.LockBits( new Rectangle( 0, 0, width, height ), ImageLockMode.ReadWrite, bitmap.PixelFormat );
      IntPtr pdfPage = FPDF_LoadPage( doc, page );
      try
      {
        IntPtr fb = FPDFBitmap_CreateEx( width, height, FPDFBitmap_BGRA, data.Scan0, data.Stride );
        FPDFBitmap_FillRect( fb, 0, 0, width, height, new UIntPtr( 0xFFFFFFFF ) );
        int pdfFlags = ( ( flags & PdfRenderFlags.Annotations ) != 0 ? FPDF_ANNOT : 0 ) | ( ( flags & PdfRenderFlags.TextAA ) != 0 ? 0 : FPDF_RENDER_NO_SMOOTHTEXT );
        FPDF_RenderPageBitmap( fb, pdfPage, 0, 0, width, height, (int) rotate, pdfFlags );
        FPDFBitmap_Destroy( fb );
      }
      finally
      {
        FPDF_ClosePage( pdfPage );
        bitmap.UnlockBits( data );
      }
      return bitmap;
    }

    /// <summary>
    /// PDFium records no EMF outside Windows, so the page is rendered at 96 DPI and written as an
    /// EMF with one EMR_STRETCHDIBITS record. rclBounds is the inclusive pixel box of what is
    /// drawn, (0, 0, -1, -1) for a blank page, and rclFrame the same box in 0.01 mm (the whole
    /// page when blank). Returns the DPI.
    /// </summary>
    public PointF RenderEMF( int page, Stream stream, PdfRenderFlags flags, FPDF_ROTATE rotate )
    {
      const float dpi = 96;
      SizeF size = PageSizes[ page ];
      if( rotate == FPDF_ROTATE.ROTATE_90 || rotate == FPDF_ROTATE.ROTATE_270 )
        size = new SizeF( size.Height, size.Width );
      int w = (int) Math.Ceiling( size.Width / 72 * dpi );
      int h = (int) Math.Ceiling( size.Height / 72 * dpi );
      int[] px = new int[ w * h ];
      using( Bitmap bitmap = Render( page, w, h, dpi, dpi, flags, rotate ) )
      {
        BitmapData data = bitmap.LockBits( new Rectangle( 0, 0, w, h ), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb );
        Marshal.Copy( data.Scan0, px, 0, px.Length );
        bitmap.UnlockBits( data );
      }

      int l = w, t = h, r = -1, b = -1;
      for( int y = 0; y < h; y++ )
        for( int x = 0; x < w; x++ )
          if( ( px[ y * w + x ] & 0xFFFFFF ) != 0xFFFFFF )
          {
            l = Math.Min( l, x );
            r = Math.Max( r, x );
            t = Math.Min( t, y );
            b = Math.Max( b, y );
          }
      Rectangle frame = new Rectangle( 0, 0, w, h );
      if( r < 0 )
        l = t = 0;
      else
        frame = Rectangle.FromLTRB( l, t, r + 1, b + 1 );
      Func<int, int> hundredthMm = v => (int) Math.Round( v * 2540 / dpi );

      const int headerSize = 88, dibRecordSize = 120, eofSize = 20;
      int bitsSize = w * h * 4;
      BinaryWriter bw = new BinaryWriter( stream );
      // ENHMETAHEADER
      bw.Write( 1 );
      bw.Write( headerSize );
      foreach( int v in new[] { l, t, r, b } )
        bw.Write( v );
      foreach( int v in new[] { frame.Left, frame.Top, frame.Right, frame.Bottom } )
        bw.Write( hundredthMm( v ) );
      bw.Write( 0x464D4520 );   // " EMF"
      bw.Write( 0x10000 );
      bw.Write( headerSize + dibRecordSize + bitsSize + eofSize );
      bw.Write( 3 );            // records
      bw.Write( (short) 1 );    // handles
      bw.Write( (short) 0 );
      bw.Write( 0 );            // no description
      bw.Write( 0 );
      bw.Write( 0 );            // no palette
      bw.Write( w );            // reference device in pixels and millimetres
      bw.Write( h );
      bw.Write( (int) Math.Round( w * 25.4 / dpi ) );
      bw.Write( (int) Math.Round( h * 25.4 / dpi ) );
      // EMR_STRETCHDIBITS drawing the page at its size
      bw.Write( 81 );
      bw.Write( dibRecordSize + bitsSize );
      foreach( int v in new[] { l, t, r, b, 0, 0, 0, 0, w, h, 80, 40, dibRecordSize, bitsSize, 0, 0x00CC0020, w, h } )
        bw.Write( v );
      // BITMAPINFOHEADER of a bottom-up 32-bit DIB
      foreach( int v in new[] { 40, w, h } )
        bw.Write( v );
      bw.Write( (short) 1 );
      bw.Write( (short) 32 );
      foreach( int v in new[] { 0, bitsSize, 0, 0, 0, 0 } )
        bw.Write( v );
      for( int y = h - 1; y >= 0; y-- )
        for( int x = 0; x < w; x++ )
          bw.Write( px[ y * w + x ] );
      // EMR_EOF
      foreach( int v in new[] { 14, eofSize, 0, 16, eofSize } )
        bw.Write( v );
      bw.Flush();
      return new PointF( dpi, dpi );
    }

    public void Dispose()
    {
      if( doc != IntPtr.Zero )
        FPDF_CloseDocument( doc );
      doc = IntPtr.Zero;
      if( pinned.IsAllocated )
        pinned.Free();
    }

    private const int FPDFBitmap_BGRA = 4, FPDF_ANNOT = 0x01, FPDF_RENDER_NO_SMOOTHTEXT = 0x1000;
    private const uint FPDF_MATCHCASE = 0x1, FPDF_MATCHWHOLEWORD = 0x2;

    // C unsigned long is 64-bit on 64-bit Linux, hence UIntPtr.
    [DllImport( "pdfium" )] private static extern void FPDF_InitLibrary();
    [DllImport( "pdfium" )] private static extern UIntPtr FPDF_GetLastError();
    [DllImport( "pdfium" )] private static extern IntPtr FPDF_LoadDocument( [MarshalAs( UnmanagedType.LPUTF8Str )] string path, string password );
    [DllImport( "pdfium" )] private static extern IntPtr FPDF_LoadMemDocument( IntPtr data, int size, string password );
    [DllImport( "pdfium" )] private static extern void FPDF_CloseDocument( IntPtr document );
    [DllImport( "pdfium" )] private static extern int FPDF_GetPageCount( IntPtr document );
    [DllImport( "pdfium" )] private static extern int FPDF_GetPageSizeByIndex( IntPtr document, int index, out double width, out double height );
    [DllImport( "pdfium" )] private static extern UIntPtr FPDF_GetDocPermissions( IntPtr document );
    [DllImport( "pdfium" )] private static extern IntPtr FPDF_LoadPage( IntPtr document, int index );
    [DllImport( "pdfium" )] private static extern void FPDF_ClosePage( IntPtr page );
    [DllImport( "pdfium" )] private static extern void FPDF_RenderPageBitmap( IntPtr bitmap, IntPtr page, int x, int y, int width, int height, int rotate, int flags );
    [DllImport( "pdfium" )] private static extern IntPtr FPDFBitmap_CreateEx( int width, int height, int format, IntPtr scan0, int stride );
    [DllImport( "pdfium" )] private static extern bool FPDFBitmap_FillRect( IntPtr bitmap, int left, int top, int width, int height, UIntPtr color );
    [DllImport( "pdfium" )] private static extern void FPDFBitmap_Destroy( IntPtr bitmap );
    [DllImport( "pdfium" )] private static extern IntPtr FPDFText_LoadPage( IntPtr page );
    [DllImport( "pdfium" )] private static extern void FPDFText_ClosePage( IntPtr textPage );
    [DllImport( "pdfium" )] private static extern IntPtr FPDFText_FindStart( IntPtr textPage, [MarshalAs( UnmanagedType.LPWStr )] string find, UIntPtr flags, int start );
    [DllImport( "pdfium" )] private static extern bool FPDFText_FindNext( IntPtr search );
    [DllImport( "pdfium" )] private static extern void FPDFText_FindClose( IntPtr search );
  }
}
