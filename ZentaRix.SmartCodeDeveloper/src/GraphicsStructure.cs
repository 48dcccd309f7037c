/*
 * Holds the drawing settings CBarcode reads: the target Graphics, brushes, font, text placement
 * flags, rotation angle and originalRect. Init replaces a null font with CBarcode's default.
 */
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
	public class GraphicsStructure
	{
		public Graphics gx;

		public Brush foregroundBrush;

		public Brush backgroundBrush;

		public int angle;

		public int barstyle;

		public int stretchMode;

		public int barReduction;

		public int includeText;

		public int includeCheckDigitText;

		public int includeStartStopText;

		public int verticalPlacement;

		public int alignment;

		public Font font;

		public Color foregroundColor;

		public Color backgroundColor;

		public int isTransparent;

		public double textOffsetX;

		public double textOffsetY;

		public int dpi;

		public int GS1Strict;

		public int QREncodingConversion;

		public double IntelligenMailHeight;

		/// <summary>
		/// Unboxed as a RectangleF whenever angle is positive, so it must hold one then.
		/// </summary>
		public System.ValueType originalRect;
	}
}
