/*
 * Holds a CMicroQR symbol's width, height, codeword counts and per-block arrays as plain public
 * fields, nested privately and with no logic of its own.
 */
namespace ZentaRix.SmartCodeDeveloper
{
    public partial class CMicroQR : CBarcode
    {
        private class MicroQRSymbolAttributes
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
