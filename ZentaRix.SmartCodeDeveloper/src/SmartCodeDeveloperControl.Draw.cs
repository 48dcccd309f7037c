using System;
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
	public partial class SmartCodeDeveloperControl
	{
		/// <summary>
		/// Draws the barcode into g, which the callers set to twips (PageUnit Point, PageScale
		/// 0.05). libgdiplus honours no page scale, so the twips are carried by the world
		/// transform instead, and the font is given in world units (twips). The client area less
		/// the boundary zones holds the symbol; at 90 and 270 degrees its width and height
		/// trade places.
		/// </summary>
		private void DrawBarcode(Graphics g)
		{
			if (paintSwitch == BarcodePaintSwitch.No)
				return;

			g.PageUnit = GraphicsUnit.Pixel;
			g.PageScale = 1;
			g.ResetTransform();
			g.ScaleTransform(g.DpiX / 1440, g.DpiY / 1440);

			int width = ConvertDPIX(g, this.ClientSize.Width);
			int height = ConvertDPIY(g, this.ClientSize.Height);
			bool turned = rotation == BarcodeRotation.Rotate90 || rotation == BarcodeRotation.Rotate270;
			int unrotatedWidth = turned ? height : width;
			int unrotatedHeight = turned ? width : height;
			previousRotation = rotation;
			if (rotation != BarcodeRotation.None)
			{
				m_originalSize = this.ClientSize;
				m_painted = 1;
			}

			// The symbol turns about the lower left corner (left, bottom) of its unrotated area.
			// Standard places that area so that the turned symbol fills the control; Anchor keeps
			// the control's own size and the lower left corner of the turned symbol where the
			// unturned one had it.
			int left = 0;
			int bottom = unrotatedHeight;
			int angle = 0;
			switch (rotation)
			{
				case BarcodeRotation.Rotate90:
					angle = 90;
					if (rotationType == BarcodeRotationType.Anchor)
					{
						unrotatedWidth = width;
						unrotatedHeight = height;
						bottom = height - width;
					}
					else
						bottom = 0;
					break;
				case BarcodeRotation.Rotate180:
					angle = 180;
					left = unrotatedWidth;
					bottom = 0;
					break;
				case BarcodeRotation.Rotate270:
					angle = 270;
					if (rotationType == BarcodeRotationType.Anchor)
					{
						unrotatedWidth = width;
						unrotatedHeight = height;
						left = height;
						bottom = height;
					}
					else
					{
						left = unrotatedHeight;
						bottom = unrotatedWidth;
					}
					break;
			}
			RectangleF area = new RectangleF(left, bottom - unrotatedHeight, unrotatedWidth, unrotatedHeight);
			unrotatedRightSizeRect = new System.Drawing.Rectangle(0, 0, unrotatedWidth, unrotatedHeight);

			bool twoDimensional = symbology == BarcodeSymbology.QRCODE || symbology == BarcodeSymbology.MICROQR
				|| symbology == BarcodeSymbology.DATAMATRIX || symbology == BarcodeSymbology.PDF417;
			GraphicsStructure gs = new GraphicsStructure();
			gs.gx = g;
			gs.foregroundColor = this.ForeColor;
			gs.backgroundColor = this.BackColor;
			gs.foregroundBrush = new SolidBrush(this.ForeColor);
			gs.isTransparent = this.BackColor.A == 0 ? 1 : 0;
			if (gs.isTransparent == 0)
				gs.backgroundBrush = new SolidBrush(this.BackColor);
			gs.angle = angle;
			gs.barstyle = extendedStyle == BarcodeExtendedStyle.Yes ? 1 : 0;
			gs.includeText = displayText == BarcodeDisplayText.Yes && !twoDimensional ? 1 : 0;
			gs.includeCheckDigitText = displayCheckDigitText == BarcodeDisplayCheckDigitText.Yes ? 1 : 0;
			gs.includeStartStopText = displayStartStopCharacter == BarcodeDisplayStartStopCharacter.Yes ? 1 : 0;
			gs.verticalPlacement = (int)textPlacement;
			gs.alignment = (int)textAlignment;
			gs.font = new Font(this.Font.FontFamily, this.Font.SizeInPoints * 20, this.Font.Style, GraphicsUnit.World);
			gs.textOffsetY = textOffSetY;
			gs.dpi = 1440;
			gs.GS1Strict = useGS1Strict == BarcodeGS1Strict.Yes ? 1 : 0;
			gs.QREncodingConversion = (int)qrEncoding;
			gs.IntelligenMailHeight = (double)intelligenMailBarcodeHeight;
			gs.originalRect = area;

			// Verify(0) makes the encoder and corrects the data; it makes none for GS1 DataBar
			// Limited, which SimpleInit makes.
			String data = Verify(0);
			if (data == null)
			{
				SimpleInit();
				data = cbarcode.Verify(barcodeData, 0);
			}

			int startX = (int)area.X + boundaryZoneX;
			int startY = (int)area.Y + boundaryZoneY;
			int barWidth = unrotatedWidth - 2 * boundaryZoneX;
			int barHeight = unrotatedHeight - 2 * boundaryZoneY;
			double narrowBar = narrowBarWidth;
			if (autoSizing == BarcodeAutoSizing.Yes)
			{
				// Measured at a narrow bar of 100 twips, so that the rounding of the thick bars
				// hardly counts; the result is cut to whole device pixels.
				InitBarcode(data, 100, barHeight, startX, startY, gs);
				narrowBar = 100.0 * barWidth / Math.Max(1, cbarcode.GetBarcodeLength());
				if (twoDimensional)
					narrowBar = Math.Min(narrowBar, 100.0 * barHeight / Math.Max(1, cbarcode.GetBarHeight()));
				int dpi = resolution;
				if (dpi == 0 || extension != BarcodeExtension.None)
					dpi = (int)g.DpiX;
				double pixel = 1440.0 / dpi;
				narrowBar = Math.Max(1, Math.Floor(narrowBar / pixel)) * pixel;
			}
			InitBarcode(data, narrowBar, barHeight, startX, startY, gs);
			if (EncodingLengthExceeded() == 1)
				return;
			cbarcode.SetFilter(textFilter);
			cbarcode.SetRegistrationKey(registrationKey);
			cbarcode.Execute();
		}

		/// <summary>
		/// Calls the long Init of the encoder that Verify made, with the control's settings.
		/// </summary>
		private void InitBarcode(String data, double narrowBar, int barHeight, int startX, int startY, GraphicsStructure gs)
		{
			int csum = displayCheckBar == BarcodeDisplayCheckBar.Yes ? 1 : 0;
			if (cbarcode is CComposite composite)
			{
				int mainType = 0;
				switch (symbology)
				{
					case BarcodeSymbology.ISBN: mainType = 1; break;
					case BarcodeSymbology.ISSN: mainType = 2; break;
					case BarcodeSymbology.UPCA: mainType = 3; break;
					case BarcodeSymbology.UPCE: mainType = 4; break;
					case BarcodeSymbology.EAN8: mainType = 5; break;
				}
				composite.Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs, mainType, extension == BarcodeExtension.Extension5 ? 1 : 0, 0);
				return;
			}
			switch (symbology)
			{
				case BarcodeSymbology.ISBN:
					((CISBN)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs);
					break;
				case BarcodeSymbology.ISSN:
					((CISSN)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs);
					break;
				case BarcodeSymbology.CODE128:
				case BarcodeSymbology.CODE128A:
				case BarcodeSymbology.CODE128B:
				case BarcodeSymbology.CODE128C:
					int subset = symbology == BarcodeSymbology.CODE128 ? 3 : symbology - BarcodeSymbology.CODE128A;
					((CCode128)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, subset, gs);
					break;
				case BarcodeSymbology.UCCEAN128:
					((CUCCEAN128)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, 3, gs);
					break;
				case BarcodeSymbology.I2OF5:
					((CI2of5)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs, (int)bearersBar, (int)bearersBarThickness + 1, (int)bearersBarQuietZone + 1);
					cbarcode.SetBarCheckDigit(csum);
					break;
				case BarcodeSymbology.DATAMATRIX:
					((CDataMatrix)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs, (int)dataMatrixShape, (int)dataMatrixPrefix);
					break;
				case BarcodeSymbology.QRCODE:
					// The encoder adds the byte-order mark of UTF_8_With_BOM itself.
					int[] conversion = { 0, 1, 1, 2 };
					data = Module.ConvertToShiftJIS(barcodeData, conversion[(int)qrEncoding]);
					((CQR)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs, 0, QRECLLetter(), (int)qrMask);
					break;
				case BarcodeSymbology.MICROQR:
					// Micro QR has the masks 0-3 only; the others choose the mask automatically.
					data = Module.ConvertToShiftJIS(barcodeData, 0);
					((CMicroQR)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs, 0, QRECLLetter(), qrMask > BarcodeQRMask.Mask3 ? 8 : (int)qrMask);
					break;
				case BarcodeSymbology.RSS14:
				case BarcodeSymbology.RSS14TRUNCATED:
				case BarcodeSymbology.RSS14STACKED:
				case BarcodeSymbology.RSS14STACKEDOMNIDIRECTIONAL:
				case BarcodeSymbology.GS1DATABAR14:
				case BarcodeSymbology.GS1DATABARTRUNCATED:
				case BarcodeSymbology.GS1DATABARSTACKED:
				case BarcodeSymbology.GS1DATABARSTACKEDOMNIDIRECTIONAL:
					// Layouts 0-3: omnidirectional, truncated, stacked, stacked omnidirectional.
					int layout = symbology - (symbology >= BarcodeSymbology.GS1DATABAR14 ? BarcodeSymbology.GS1DATABAR14 : BarcodeSymbology.RSS14);
					((CRSS14)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs, layout);
					break;
				case BarcodeSymbology.PDF417:
					((CPDF417)cbarcode).Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs, (int)eccLevel - 1, (int)dataColumns, truncated == BarcodeTruncated.Yes ? 1 : 0, (int)rowHeight + 1);
					break;
				default:
					cbarcode.Init(csum, data, narrowBar, barHeight, startX, startY, barRatio, gs);
					break;
			}
		}

		private sbyte QRECLLetter()
		{
			return (sbyte)"LMQH"[(int)qrECL];
		}
	}
}
