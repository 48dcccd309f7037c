/*
 * Draws an EAN-13 and a Code 128 symbol through each symbology class's Init and Execute into a
 * bitmap from Draw.NewBitmap, then reads the bitmap back with ZXing; the EAN-13 text carries the
 * check digit 7 after the twelve given digits.
 */
using System.Drawing;
using ZXing;
using Xunit;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	public class BaseDrawingTests
	{
		[Fact]
		public void Ean13DrawnThroughInitAndExecuteReadsBack()
		{
			Bitmap bitmap = Draw.NewBitmap(300, 120, out GraphicsStructure gs);
			CEAN13 ean = new CEAN13();
			ean.Init(1, ean.Verify("590123412345", 0), 30, 1500, 300, 150, 3, gs);
			ean.Execute();
			Assert.Equal("5901234123457", Draw.Read(bitmap, BarcodeFormat.EAN_13)?.Text);
		}

		[Fact]
		public void Code128DrawnThroughInitAndExecuteReadsBack()
		{
			Bitmap bitmap = Draw.NewBitmap(400, 120, out GraphicsStructure gs);
			CCode128 code = new CCode128();
			code.Init(1, "Hello 128", 30, 1500, 300, 150, 3, 3, gs);
			code.Execute();
			Assert.Equal("Hello 128", Draw.Read(bitmap, BarcodeFormat.CODE_128)?.Text);
		}
	}
}
