using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ZentaRix.SmartCodeDeveloper;

namespace SmartCodeDeveloper.Example
{
	/// <summary>
	/// Hosts the barcode control on a form beside a PropertyGrid of its properties.
	/// Arguments: [symbology [data [file]]]; with a file the shown barcode is also saved there,
	/// in the format its extension names (png, jpg, bmp, gif, tif).
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			SmartCodeDeveloperControl barcode = new SmartCodeDeveloperControl();
			if (args.Length > 0)
				barcode.Symbology = (SmartCodeDeveloperControl.BarcodeSymbology)Enum.Parse(typeof(SmartCodeDeveloperControl.BarcodeSymbology), args[0], true);
			if (args.Length > 1)
				barcode.BarcodeData = args[1];

			Form form = new Form { Text = "SmartCodeDeveloper", Width = 760, Height = 480 };
			PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Right, Width = 330, SelectedObject = barcode };
			barcode.Dock = DockStyle.Fill;
			grid.PropertyValueChanged += (sender, e) => barcode.Invalidate();
			form.Controls.Add(barcode);
			form.Controls.Add(grid);
			if (args.Length > 2)
				form.Shown += (sender, e) => barcode.SaveImageAs(args[2], FormatOf(args[2]));
			Application.Run(form);
		}

		private static ImageFormat FormatOf(string file)
		{
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".jpg": case ".jpeg": return ImageFormat.Jpeg;
				case ".bmp": return ImageFormat.Bmp;
				case ".gif": return ImageFormat.Gif;
				case ".tif": case ".tiff": return ImageFormat.Tiff;
				default: return ImageFormat.Png;
			}
		}
	}
}
