/*
 * Rewrites a recorded EMF barcode into a new EMF file at a chosen resolution, one record at a
 * time. save puts the scale, margins, rotation and forced bar width into fields, then has GDI+
 * enumerate the source metafile on a throwaway 1x1 bitmap. Each record reaches metaCallback, which
 * rescales coordinates, fonts and text spacing, drops some records and inserts others, then hands
 * the bytes to writeRec. writeRec appends them to the open stream and keeps the byte and record
 * totals. The header record must come first, since it sets the offsets and final size that later
 * records use; after enumeration, save patches the header's totals.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using ZentaRix.SmartCodeDeveloper;
namespace SolteDex
{
	public class MetafileWriter
	{
		/// <summary>
		/// Open only while save runs; writeRec writes through it, so records can only be written
		/// during enumeration.
		/// </summary>
		private FileStream oStream;
		private bool transparentBackground;
		/// <summary>
		/// Source coordinates are read as pixels at 96 per inch.
		/// </summary>
		private float inputResolution;
		/// <summary>
		/// Narrow bar width in reference-device pixels; 0 leaves every bar as recorded.
		/// </summary>
		private float forcedBarwidth;
		private float targetResolution;
		private float computedResolution;
		private int xMargin;
		private int yMargin;
		/// <summary>
		/// Target-pixel shift added to each x; the header record sets it to the margin minus the
		/// scaled left bound.
		/// </summary>
		private int xOfs;
		private int yOfs;
		/// <summary>
		/// -1 for a 90 or 270 degree barcode, else 0; the polygon tests use it as a bit mask with
		/// &amp; and ~.
		/// </summary>
		private int verticalBarcode;
		private bool extra180Rotation;
		/// <summary>
		/// Marks the brush and pen handles created so far, so they can be deleted when a RestoreDC
		/// is dropped.
		/// </summary>
		private bool[] handleTable;
		/// <summary>
		/// Counts polygons since the header; with an opaque background, the first two are treated
		/// apart from the rest.
		/// </summary>
		private int polygonCount;
		private int emfBytesWritten;
		private int emfRecordsWritten;
		private float finalWidthInch;
		private float finalHeightInch;
		private ZentaRix.SmartCodeDeveloper.SmartCodeDeveloperControl smartCode;
		private Graphics.EnumerateMetafileProc metaDelegate;
		public MetafileWriter()
		{
			inputResolution = 96f;
			// 33 entries, so handles 1 to 32 index directly and slot 0 is never set.
			handleTable = new bool[33];
			metaDelegate = new Graphics.EnumerateMetafileProc(metaCallback);
		}
		/// <summary>
		/// Clears what a run leaves behind: the counts, the handles seen and the final size.
		/// </summary>
		public void init()
		{
			polygonCount = 0;
			emfBytesWritten = 0;
			emfRecordsWritten = 0;
			finalWidthInch = 0f;
			finalHeightInch = 0f;
			Array.Clear(handleTable, 0, handleTable.Length);
		}
		/// <summary>
		/// Replays metafile, recorded by control, into filename at the control's Resolution (1440
		/// dpi when it is 0) with the boundary zones as margins, and returns the final size.
		/// metafileResolution is that of the metafile's reference device, from its header. A
		/// 180-degree barcode must be recorded unturned: it is turned here. Needs Windows.
		/// </summary>
		public bool save(SmartCodeDeveloperControl control, Metafile metafile, float metafileResolution, string filename, out float widthInch, out float heightInch)
		{
			smartCode = control;
			init();
			// Every size below is in pixels of this resolution.
			targetResolution = smartCode.Resolution == 0 ? 1440 : smartCode.Resolution;
			// The callback reads the records as inputResolution pixels; scaling them by
			// computedResolution makes target pixels of the reference device's pixels.
			computedResolution = targetResolution * inputResolution / metafileResolution;
			// The boundary zones are 1440ths of an inch: 144 at 600 dpi gives 144*600/1440 = 60
			// pixels.
			xMargin = checked((int)Math.Round(smartCode.BoundaryZoneX * targetResolution / 1440f));
			yMargin = checked((int)Math.Round(smartCode.BoundaryZoneY * targetResolution / 1440f));
			transparentBackground = smartCode.BackColor.A == 0;
			SmartCodeDeveloperControl.BarcodeRotation rotation = smartCode.Rotation;
			// Gives -1 or 0 rather than a bool, to suit the mask arithmetic in metaCallback.
			verticalBarcode = rotation == SmartCodeDeveloperControl.BarcodeRotation.Rotate90 | rotation == SmartCodeDeveloperControl.BarcodeRotation.Rotate270 ? -1 : 0;
			extra180Rotation = rotation == SmartCodeDeveloperControl.BarcodeRotation.Rotate180;
			// Only POSTNET and Intelligent Mail bars all have one width, the narrow bar, which is
			// given in pixels of the reference device.
			SmartCodeDeveloperControl.BarcodeSymbology symbology = smartCode.Symbology;
			forcedBarwidth = 0f;
			if (symbology == SmartCodeDeveloperControl.BarcodeSymbology.POSTNET | symbology == SmartCodeDeveloperControl.BarcodeSymbology.USPSONECODE)
				forcedBarwidth = smartCode.GetComputedNarrowBarWidth() * metafileResolution / 1440f;
			// The field is set here because the callback writes to it; the using block closes the
			// file even if enumeration throws.
			using (oStream = new FileStream(filename, FileMode.Create))
			{
				using (Bitmap bitmap = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(bitmap))
					g.EnumerateMetafile(metafile, new Point(0, 0), metaDelegate);
				// nBytes and nRecords of the header (bytes 48 and 52) count what was written.
				oStream.Seek(48, SeekOrigin.Begin);
				oStream.Write(BitConverter.GetBytes(emfBytesWritten), 0, 4);
				oStream.Write(BitConverter.GetBytes(emfRecordsWritten), 0, 4);
			}
			oStream = null;
			widthInch = finalWidthInch;
			heightInch = finalHeightInch;
			// False when the enumeration produced no records.
			return emfRecordsWritten > 0;
		}
		private bool metaCallback(EmfPlusRecordType recordType, int flags, int dataSize, IntPtr data, PlayRecordCallback callbackData)
		{
			byte[] record = null;
			if (data != IntPtr.Zero)
			{
				// One byte larger than the data; the branches below read and patch this copy. When
				// data is IntPtr.Zero, record stays null.
				record = new byte[checked(dataSize + 1)];
				Marshal.Copy(data, record, 0, dataSize);
			}
			bool writeRecord = true;
			// Offsets below are from the start of the data, after type and size: bounds 0-15,
			// frame 16-31, device size 64, millimetres 72, micrometres 92.
			if (recordType == EmfPlusRecordType.EmfHeader)
			{
				polygonCount = 0;
				xOfs = xMargin;
				yOfs = yMargin;
				int boundsLeft = BitConverter.ToInt32(record, 0);
				if (boundsLeft != 0)
				{
					// Shifting by the scaled left bound and zeroing it moves the drawing so it
					// starts exactly at the margin.
					xOfs = checked((int)Math.Round(xOfs - Conversion.Int(Math.Floor((double)(boundsLeft / inputResolution * computedResolution)))));
					overwriteInt32(0, ref record, 0);
					overwriteInt32(0, ref record, 16);
				}
				int boundsTop = BitConverter.ToInt32(record, 4);
				if (boundsTop != 0)
				{
					yOfs = checked((int)Math.Round(yOfs - Conversion.Int(Math.Floor(boundsTop / inputResolution * computedResolution - 0.5))));
					overwriteInt32(0, ref record, 4);
					overwriteInt32(0, ref record, 20);
				}
				int boundsRight = BitConverter.ToInt32(record, 8);
				// xOfs already takes off the left bound, so the sum is margin + scaled content +
				// margin in inches.
				double widthInch = boundsRight / inputResolution;
				widthInch = xOfs / targetResolution + widthInch * computedResolution / targetResolution + xMargin / targetResolution;
				// Rounds up to a whole 1/96 inch, then to the nearest 1/2540 inch. Example at 600
				// dpi, same reference resolution, margin 60, right bound 200: 0.1 + 2.0833 + 0.1 =
				// 2.2833, *96 = 219.2 → 220, 2.29167*2540 = 5820.8 → 5821.
				widthInch = Conversion.Int(Math.Ceiling(widthInch * inputResolution)) / inputResolution;
				widthInch = Math.Floor(widthInch * 2540.0 + 0.5) / 2540.0;
				// The frame is in hundredths of a millimetre, which is 2540 per inch; here 5821.
				overwriteInt32(checked((int)Math.Round(Conversion.Int(widthInch * 2540.0))), ref record, 24);
				finalWidthInch = (float)widthInch;
				int boundsBottom = BitConverter.ToInt32(record, 12);
				double heightInch = boundsBottom / inputResolution;
				heightInch = yOfs / targetResolution + heightInch * computedResolution / targetResolution + yMargin / targetResolution;
				heightInch = Conversion.Int(Math.Ceiling(heightInch * inputResolution)) / inputResolution;
				heightInch = Math.Floor(heightInch * 2540.0 + 0.5) / 2540.0;
				overwriteInt32(checked((int)Math.Round(Conversion.Int(heightInch * 2540.0))), ref record, 28);
				finalHeightInch = (float)heightInch;
				// Bounds right in target pixels from the floored frame: 5821/2540*600 = 1375.
				overwriteInt32(checked((int)Math.Round(Conversion.Int(Math.Floor(widthInch * 2540.0) / 2540.0 * targetResolution))), ref record, 8);
				overwriteInt32(checked((int)Math.Round(Conversion.Int(Math.Floor(heightInch * 2540.0) / 2540.0 * targetResolution))), ref record, 12);
				// A device of targetResolution*10 pixels over 254 mm is ten inches wide, so
				// players read it as targetResolution dots per inch.
				overwriteInt32(checked((int)Math.Round((double)Conversion.Int(targetResolution * 10f))), ref record, 64);
				overwriteInt32(checked((int)Math.Round((double)Conversion.Int(targetResolution * 10f))), ref record, 68);
				overwriteInt32(254, ref record, 72);
				overwriteInt32(254, ref record, 76);
				// Only headers at least 100 bytes long hold the micrometre size.
				if (dataSize >= 100)
				{
					overwriteInt32(254000, ref record, 92);
					overwriteInt32(254000, ref record, 96);
				}
			}
			else if (recordType == EmfPlusRecordType.EmfSetIcmMode)
			{
				// SetIcmMode is used as the point at which to insert the rotation, ahead of that
				// record. Clearing the flag keeps the rotation to a single insertion per run.
				if (extra180Rotation)
				{
					emit180Rotation((float)finalWidthInch * targetResolution, (float)finalHeightInch * targetResolution);
				}
				extra180Rotation = false;
			}
			else if (recordType == EmfPlusRecordType.EmfPolygon16 | recordType == EmfPlusRecordType.EmfPolygon)
			{
				polygonCount = checked(polygonCount + 1);
				// With an opaque background, the first polygon passes unchanged and the second is
				// stretched to the full output.
				if (transparentBackground | polygonCount > 1)
				{
					bool isPolygon16 = recordType == EmfPlusRecordType.EmfPolygon16;
					byte[] source = record;
					// Each point grows from 4 to 8 bytes; the 20-byte bounds and count stay. For 4
					// points: (36-20)*2+20 = 52.
					dataSize = checked((dataSize - 20) * 2 + 20);
					record = new byte[checked(dataSize + 1)];
					recordType = EmfPlusRecordType.EmfPolygon;
					int minX = 99999999;
					int minY = 99999999;
					int maxX = -9999999;
					int maxY = -99999999;
					float firstX = 0f;
					float firstY = 0f;
					int firstFixedX = 0;
					int firstFixedY = 0;
					int pointCount = BitConverter.ToInt32(source, 16);
					overwriteInt32(pointCount, ref record, 16);
					int lastPoint = checked(pointCount - 1);
					for (int i = 0; i <= lastPoint; i = checked(i + 1))
					{
						float x;
						if (isPolygon16)
						{
							// Point coordinates are read as sixteenths of a pixel; the output
							// points are sixteenths too.
							x = (float)((float)BitConverter.ToInt16(source, checked(20 + i * 4)) / 16.0);
						}
						else
						{
							x = (float)((float)BitConverter.ToInt32(source, checked(20 + i * 8)) / 16.0);
						}
						// Example: raw 160 → 10 px; 10/96*600 + 0.5 = 63; with xOfs 60 the point
						// becomes (60+63)*16 = 1968.
						int fixedX = checked((int)Math.Round(16.0 * (xOfs + Conversion.Int(x / inputResolution * computedResolution + 0.5))));
						// Each coordinate becomes 0 or the full final width, so this polygon
						// covers the whole picture.
						if (polygonCount == 2 && !transparentBackground)
						{
							if (x == 0f)
							{
								fixedX = 0;
							}
							else
							{
								fixedX = checked((int)Math.Round((double)Conversion.Int(16f * finalWidthInch * targetResolution)));
							}
						}
						else if (i == 0)
						{
							firstX = x;
							firstFixedX = fixedX;
						}
						else if (((x != firstX ? -1 : 0) & ~verticalBarcode & (forcedBarwidth != 0f ? -1 : 0)) != 0)
						{
							int barWidth = checked((int)Math.Round(16.0 * Conversion.Int(forcedBarwidth / inputResolution * computedResolution + 0.5)));
							if (fixedX < firstFixedX)
							{
								barWidth = checked(0 - barWidth);
							}
							fixedX = checked(firstFixedX + barWidth);
						}
						overwriteInt32(fixedX, ref record, checked(20 + i * 8));
						// Bounds are in whole pixels; the max side adds 15 sixteenths before
						// rounding.
						if (fixedX / 16.0 < minX)
						{
							minX = checked((int)Math.Round(fixedX / 16.0));
						}
						if (checked(fixedX + 15) / 16.0 > maxX)
						{
							maxX = checked((int)Math.Round((fixedX + 15) / 16.0));
						}
						float y;
						if (isPolygon16)
						{
							y = (float)((float)BitConverter.ToInt16(source, checked(22 + i * 4)) / 16.0);
						}
						else
						{
							y = (float)((float)BitConverter.ToInt32(source, checked(24 + i * 8)) / 16.0);
						}
						int fixedY = checked((int)Math.Round(16.0 * (yOfs + Conversion.Int(y / inputResolution * computedResolution + 0.5))));
						if (polygonCount == 2 && !transparentBackground)
						{
							if (y == 0f)
							{
								fixedY = 0;
							}
							else
							{
								fixedY = checked((int)Math.Round((double)Conversion.Int(16f * finalHeightInch * targetResolution)));
							}
						}
						else if (i == 0)
						{
							firstY = y;
							firstFixedY = fixedY;
						}
						else if (((y != firstY ? -1 : 0) & verticalBarcode & (forcedBarwidth != 0f ? -1 : 0)) != 0)
						{
							int barHeight = checked((int)Math.Round(16.0 * Conversion.Int(forcedBarwidth / inputResolution * computedResolution + 0.5)));
							if (fixedY < firstFixedY)
							{
								barHeight = checked(0 - barHeight);
							}
							fixedY = checked(firstFixedY + barHeight);
						}
						overwriteInt32(fixedY, ref record, checked(24 + i * 8));
						if (fixedY / 16.0 < minY)
						{
							minY = checked((int)Math.Round(fixedY / 16.0));
						}
						if (checked(fixedY + 15) / 16.0 > maxY)
						{
							maxY = checked((int)Math.Round((fixedY + 15) / 16.0));
						}
					}
					// New bounds replace the source's, since the points have moved.
					overwriteInt32(minX, ref record, 0);
					overwriteInt32(minY, ref record, 4);
					overwriteInt32(maxX, ref record, 8);
					overwriteInt32(maxY, ref record, 12);
				}
			}
			else if (recordType == EmfPlusRecordType.EmfBitBlt)
			{
				// BitBlt records are left out of the output.
				writeRecord = false;
			}
			else if (recordType == EmfPlusRecordType.EmfCreateBrushIndirect | recordType == EmfPlusRecordType.EmfCreatePen | recordType == EmfPlusRecordType.EmfExtCreatePen)
			{
				// The handle index is the first field; values outside 1-32 are not tracked.
				int handle = BitConverter.ToInt32(record, 0);
				if ((handle >= 1) & (handle <= Information.UBound(this.handleTable, 1)))
				{
					this.handleTable[handle] = true;
				}
			}
			else if (recordType == EmfPlusRecordType.EmfExtCreateFontIndirect)
			{
				// Font height and width are in source pixels and are scaled to target pixels; the
				// character set and other fields stay as they are.
				int fontHeight = BitConverter.ToInt32(record, 4);
				overwriteInt32(checked((int)Math.Round(Conversion.Int(fontHeight / inputResolution * computedResolution + 0.5))), ref record, 4);
				int fontWidth = BitConverter.ToInt32(record, 8);
				overwriteInt32(checked((int)Math.Round(Conversion.Int(fontWidth / inputResolution * computedResolution + 0.5))), ref record, 8);
			}
			else if (recordType == EmfPlusRecordType.EmfExtTextOutW)
			{
				// Bounds 0-15, scales 20-24, reference point 28-32, count 36, clip 48-60 and
				// spacing offset 64 all get the same scale and shift.
				int value = BitConverter.ToInt32(record, 0);
				overwriteInt32(checked((int)Math.Round(this.xOfs + Conversion.Int(value / inputResolution * computedResolution + 0.5))), ref record, 0);
				value = BitConverter.ToInt32(record, 4);
				overwriteInt32(checked((int)Math.Round(this.yOfs + Conversion.Int(value / inputResolution * computedResolution + 0.5))), ref record, 4);
				value = BitConverter.ToInt32(record, 8);
				overwriteInt32(checked((int)Math.Round(this.xOfs + Conversion.Int(value / inputResolution * computedResolution + 0.5))), ref record, 8);
				value = BitConverter.ToInt32(record, 12);
				overwriteInt32(checked((int)Math.Round(this.yOfs + Conversion.Int(value / inputResolution * computedResolution + 0.5))), ref record, 12);
				float scaleX = BitConverter.ToSingle(record, 20);
				overwriteSingle(scaleX / (float)inputResolution * computedResolution, ref record, 20);
				float scaleY = BitConverter.ToSingle(record, 24);
				overwriteSingle(scaleY / (float)inputResolution * computedResolution, ref record, 24);
				value = BitConverter.ToInt32(record, 28);
				overwriteInt32(checked((int)Math.Round(this.xOfs + Conversion.Int(value / inputResolution * computedResolution + 0.5))), ref record, 28);
				value = BitConverter.ToInt32(record, 32);
				overwriteInt32(checked((int)Math.Round(this.yOfs + Conversion.Int(value / inputResolution * computedResolution + 0.5))), ref record, 32);
				int charCount = BitConverter.ToInt32(record, 36);
				int clipLeft = BitConverter.ToInt32(record, 48);
				int clipTop = BitConverter.ToInt32(record, 52);
				int clipRight = BitConverter.ToInt32(record, 56);
				int clipBottom = BitConverter.ToInt32(record, 60);
				// An empty clip rectangle is left as it is.
				if (clipLeft < clipRight & clipTop < clipBottom)
				{
					overwriteInt32(checked((int)Math.Round(this.xOfs + Conversion.Int(clipLeft / inputResolution * computedResolution + 0.5))), ref record, 48);
					overwriteInt32(checked((int)Math.Round(this.yOfs + Conversion.Int(clipTop / inputResolution * computedResolution + 0.5))), ref record, 52);
					overwriteInt32(checked((int)Math.Round(this.xOfs + Conversion.Int(clipRight / inputResolution * computedResolution + 0.5))), ref record, 56);
					overwriteInt32(checked((int)Math.Round(this.yOfs + Conversion.Int(clipBottom / inputResolution * computedResolution + 0.5))), ref record, 60);
				}
				// The stored offset counts from the record start, 8 bytes before record[0]. It is
				// used only if it lies past the fixed fields and the spacing array ends within the
				// data.
				int spacingOffset = checked(BitConverter.ToInt32(record, 64) - 8);
				if (spacingOffset > 68 & checked(spacingOffset + charCount * 4) <= dataSize)
				{
					int lastChar = checked(charCount - 1);
					for (int j = 0; j <= lastChar; j = checked(j + 1))
					{
						int spacing = BitConverter.ToInt32(record, checked(spacingOffset + j * 4));
						checked
						{
							overwriteInt32((int)Math.Round(Conversion.Int(spacing / inputResolution * computedResolution + 0.5)), ref record, spacingOffset + j * 4);
						}
					}
				}
			}
			else if (recordType == EmfPlusRecordType.EmfSaveDC)
			{
				// SaveDC is dropped; RestoreDC below is dropped too, but deletes the tracked
				// objects in its place.
				writeRecord = false;
			}
			else if (recordType == EmfPlusRecordType.EmfRestoreDC)
			{
				writeRecord = false;
				int upperBound = Information.UBound(handleTable, 1);
				for (int j = 1; j <= upperBound; j = checked(j + 1))
				{
					if (this.handleTable[j])
					{
						this.emitDeleteObject(j);
					}
				}
			}
			if (writeRecord)
			{
				this.writeRec(recordType, dataSize, record);
			}
			// Returning true keeps the enumeration going.
			return true;
		}
		private void writeRec(EmfPlusRecordType recordType, int dataSize, byte[] data)
		{
			uint typeValue = checked((uint)recordType);
			// The size field counts the 8 bytes of type and size as well as the data.
			uint num = checked((uint)(dataSize + 8));
			this.oStream.Write(BitConverter.GetBytes(typeValue), 0, 4);
			this.oStream.Write(BitConverter.GetBytes(num), 0, 4);
			if (dataSize > 0)
			{
				this.oStream.Write(data, 0, dataSize);
			}
			this.emfRecordsWritten = checked(this.emfRecordsWritten + 1);
			this.emfBytesWritten = checked(this.emfBytesWritten + dataSize + 8);
		}
		private void overwriteInt32(int src, ref byte[] dest, int destIdx)
		{
			Array.Copy(BitConverter.GetBytes(src), 0, dest, destIdx, 4);
		}
		private void overwriteInt16(short src, ref byte[] dest, int destIdx)
		{
			Array.Copy(BitConverter.GetBytes(src), 0, dest, destIdx, 2);
		}
		private void overwriteSingle(float src, ref byte[] dest, int destIdx)
		{
			Array.Copy(BitConverter.GetBytes(src), 0, dest, destIdx, 4);
		}
		private void emit180Rotation(float width, float height)
		{
			// World transform x' = -x + width, y' = -y + height turns the picture 180 degrees
			// within the same rectangle.
			byte[] array = new byte[29];
			overwriteSingle(-1f, ref array, 0);
			overwriteSingle(0f, ref array, 4);
			overwriteSingle(0f, ref array, 8);
			overwriteSingle(-1f, ref array, 12);
			overwriteSingle(width, ref array, 16);
			overwriteSingle(height, ref array, 20);
			// Mode 2 multiplies this transform on the left of the current one.
			overwriteInt32(2, ref array, 24);
			this.writeRec(EmfPlusRecordType.EmfModifyWorldTransform, 28, array);
		}
		private void emitDeleteObject(int hdl)
		{
			// The data is only the 4-byte handle index.
			byte[] array = new byte[5];
			this.overwriteInt32(hdl, ref array, 0);
			this.writeRec(EmfPlusRecordType.EmfDeleteObject, 4, array);
		}
	}
}
