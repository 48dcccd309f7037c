
/*
 * Plain field container for one QR symbol's width, height, codeword totals and three per-block
 * arrays, nested privately inside CQR.
 */
namespace ZentaRix.SmartCodeDeveloper
{
	public partial class CQR : CBarcode
	{
        private class QRSymbolAttributes
        {
            public int Width;
            public int Height;
            public int TotalCodewords;
            public int RSCodewords;
            public sbyte MultiPartBlock;
            public int[] NumRSBlocks;
            public int[] RSTotalCodewordsPerBlock;
            public int[] RSDataCodewordsPerBlock;
        }
        
    }
}
