// Stands in for Syncfusion's PDF library (Syncfusion.Pdf, .Parsing and .Exporting), which no
// registry here serves. It holds only the members PdfExtractor calls and hands documents, pages
// and images to PdfPig (NuGet PdfPig).
using System;
using System.Drawing;
using System.IO;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Exporting;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace Syncfusion.Pdf.Parsing
{
  public class PdfLoadedDocument: IDisposable
  {
    private UglyToad.PdfPig.PdfDocument doc;

    public PdfLoadedDocument( Stream file, string password, bool openAndRepair )
    {
      doc = UglyToad.PdfPig.PdfDocument.Open( file, options( password, openAndRepair ) );
    }

    public PdfLoadedDocument( string path, string password, bool openAndRepair )
    {
      doc = UglyToad.PdfPig.PdfDocument.Open( path, options( password, openAndRepair ) );
    }

    private static ParsingOptions options( string password, bool openAndRepair )
    {
      return new ParsingOptions { Password = password ?? "", UseLenientParsing = openAndRepair };
    }

    public PdfLoadedPageCollection Pages { get { return new PdfLoadedPageCollection( doc ); } }

    public void Close( bool completely )
    {
      Dispose();
    }

    public void Dispose()
    {
      doc?.Dispose();
      doc = null;
    }
  }

  public class PdfLoadedPageCollection
  {
    private UglyToad.PdfPig.PdfDocument doc;

    internal PdfLoadedPageCollection( UglyToad.PdfPig.PdfDocument document )
    {
      doc = document;
    }

    public PdfPageBase this[ int index ] { get { return new PdfPageBase( doc.GetPage( index + 1 ) ); } }
  }
}

namespace Syncfusion.Pdf
{
  public enum PdfPageRotateAngle
  {
    RotateAngle0,
    RotateAngle90,
    RotateAngle180,
    RotateAngle270
  }

  public class PdfPageBase
  {
    private Page page;
    private PdfImageInfo[] imagesInfo;

    internal PdfPageBase( Page p )
    {
      page = p;
    }

    /// <summary>
    /// The images in content order; bounds in points from the top-left corner of the page as
    /// displayed.
    /// </summary>
    public PdfImageInfo[] ImagesInfo
    {
      get
      {
        if( imagesInfo == null )
        {
          imagesInfo = new PdfImageInfo[ 0 ];
          foreach( IPdfImage img in page.GetImages() )
          {
            var box = img.BoundingBox;
            Array.Resize( ref imagesInfo, imagesInfo.Length + 1 );
            imagesInfo[ imagesInfo.Length - 1 ] = new PdfImageInfo( img, new RectangleF( (float) box.Left, (float) ( page.Height - box.Top ), (float) box.Width, (float) box.Height ) );
          }
        }
        return imagesInfo;
      }
    }

    // The size before the page's own rotation.
    public SizeF Size { get { return new SizeF( (float) page.MediaBox.Bounds.Width, (float) page.MediaBox.Bounds.Height ); } }

    public PdfPageRotateAngle Rotation { get { return (PdfPageRotateAngle) ( page.Rotation.Value / 90 % 4 ); } }
  }
}

namespace Syncfusion.Pdf.Exporting
{
  public class PdfImageInfo
  {
    private IPdfImage pdfImage;
    private Image image;

    internal PdfImageInfo( IPdfImage img, RectangleF bounds )
    {
      pdfImage = img;
      Bounds = bounds;
    }

    public RectangleF Bounds { get; }

    /// <summary>
    /// The image decoded by PdfPig; a DCTDecode image, which PdfPig leaves encoded, is the JPEG
    /// held in the stream.
    /// </summary>
    public Image Image
    {
      get
      {
        if( image == null )
        {
          if( !pdfImage.TryGetPng( out byte[] bytes ) )
            bytes = pdfImage.RawMemory.ToArray();
          using( MemoryStream ms = new MemoryStream( bytes ) )
          using( Image decoded = Image.FromStream( ms ) )
            image = new Bitmap( decoded );
        }
        return image;
      }
    }
  }
}
