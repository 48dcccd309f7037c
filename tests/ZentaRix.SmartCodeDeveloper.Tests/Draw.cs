using System.Drawing;
using ZentaRix.SmartCodeDeveloper;
using ZXing;

namespace ZentaRix.SmartCodeDeveloper.Tests
{
	/// <summary>
	/// Gives encoders a bitmap Graphics in twips, as the control does (libgdiplus honours no page
	/// scale, so the scale is a world transform and the font is in world units), and reads the
	/// bitmap back.
	/// </summary>
	public static class Draw
	{
		public static Bitmap NewBitmap(int width, int height, out GraphicsStructure gs)
		{
			Bitmap bitmap = new Bitmap(width, height);
			bitmap.SetResolution(96, 96);
			Graphics g = Graphics.FromImage(bitmap);
			g.Clear(Color.White);
			g.ScaleTransform(96 / 1440f, 96 / 1440f);
			gs = new GraphicsStructure
			{
				gx = g,
				foregroundBrush = new SolidBrush(Color.Black),
				backgroundBrush = new SolidBrush(Color.White),
				font = new Font(FontFamily.GenericSansSerif, 160, GraphicsUnit.World),
				includeText = 1,
				includeCheckDigitText = 1,
				includeStartStopText = 1,
				verticalPlacement = 1,
				alignment = 2,
				foregroundColor = Color.Black,
				backgroundColor = Color.White,
				originalRect = new RectangleF(0, 0, width * 15, height * 15),
			};
			return bitmap;
		}

		public static Result Read(Bitmap bitmap, params BarcodeFormat[] formats)
		{
			BarcodeReader reader = new BarcodeReader();
			reader.Options.TryHarder = true;
			reader.Options.PossibleFormats = formats;
			return reader.Decode(bitmap);
		}
	}
}
