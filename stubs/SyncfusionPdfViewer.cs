// Stands in for Syncfusion's PdfDocumentView (Syncfusion.Windows.Forms.PdfViewer), a viewer
// control that no registry here serves. PdfExtractor uses it only on Windows before Vista, to
// export a page as a metafile; this plain stand-in holds the document and exports nothing.
using System;
using System.Drawing.Imaging;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Windows.Forms.PdfViewer
{
  public class PdfDocumentView
  {
    private PdfLoadedDocument document;

    public void Load( PdfLoadedDocument doc )
    {
      document = doc;
    }

    public void Unload( bool dispose )
    {
      document = null;
    }

    public Metafile ExportAsMetafile( int pageIndex )
    {
      throw new NotSupportedException( "The viewer stand-in exports no metafile." );
    }
  }
}
