/*
 * Does what a COM script does with SolteDex.Control: each leading Name=Value argument is converted
 * by reflection and set on one control. The first argument without "=" names the method, which is
 * called with up to two following arguments, and its result is printed. Every failure, whether in
 * setting a property or in the call, ends in one handler that prints the exception and returns 1.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using SolteDex;

namespace SolteDex.Example
{
	/// <summary>
	/// Does what a COM script does with SolteDex.Control: creates it, sets the properties named in
	/// the arguments, calls one method and prints what it returns.
	/// </summary>
	static class Program
	{
		const string Usage = @"usage: SolteDex.Example.exe [Property=Value]... [Font=Family,Points[,Style]] METHOD ARGS
  Property is any property of SolteDex.Control (Symbology=QRCODE, BarcodeData=..., DisplayText=false,
  Rotation=Rotate90, BarcodeWidthInch=2, ...); enums by name, colours as ARGB ints (0xFF0000FF is blue).
methods:
  SavePNG OUT.png | SaveImageAs OUT FORMAT (Jpeg Bmp Tiff Png Gif)
  GetImageBMP|GetImagePNG|GetImageJPG|GetImageGIF|GetImageTIFF [OUT]
  Verify | VerifyandCorrect | EncodingLengthExceeded
  SaveMetaFile OUT.emf | SaveErrorMetaFile MESSAGE OUT.emf        (need Windows)";

		static int Main(string[] args)
		{
			Control control = new Control();
			int i = 0;
			try
			{
				// Each setting is split at its first "=", so a value may itself contain "=".
				for (; i < args.Length && args[i].Contains("="); i++)
					Set(control, args[i].Substring(0, args[i].IndexOf('=')), args[i].Substring(args[i].IndexOf('=') + 1));
				// Settings alone, with no method after them, print the usage and exit with 2.
				if (i == args.Length)
				{
					Console.Error.WriteLine(Usage);
					return 2;
				}
				// Arguments missing after the method arrive as null.
				Call(control, args[i], args.Length - i - 1 > 0 ? args[i + 1] : null, args.Length - i - 2 > 0 ? args[i + 2] : null);
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
				// i still indexes the argument in hand when the exception came, so the hint
				// appears only when that argument contains MetaFile.
				if (i < args.Length && args[i].Contains("MetaFile") && Environment.OSVersion.Platform == PlatformID.Unix)
					Console.Error.WriteLine("(metafiles need Windows: gdi32 and GDI+ metafile recording)");
				return 1;
			}
		}

		static void Set(Control control, string name, string value)
		{
			if (name == "Font")
			{
				// "Family,Points[,Style]": the points parse with the invariant culture, and the
				// style parses by name ignoring case, defaulting to Regular.
				string[] font = value.Split(',');
				Control.BarcodeFontStyle style = font.Length > 2 ? (Control.BarcodeFontStyle)Enum.Parse(typeof(Control.BarcodeFontStyle), font[2], true) : Control.BarcodeFontStyle.Regular;
				control.SetFont(font[0], float.Parse(font[1], CultureInfo.InvariantCulture), style);
				return;
			}
			// GetProperty matches the name exactly, case included; an unknown name throws, which
			// Main reports with exit code 1.
			PropertyInfo property = typeof(Control).GetProperty(name);
			if (property == null)
				throw new ArgumentException("no property " + name);
			Type type = property.PropertyType;
			object converted;
			// Enums parse by name ignoring case. Ints written as 0x... parse as unsigned hex and
			// are reinterpreted unchecked, so 0xFF0000FF becomes -16776961. Everything else goes
			// through Convert.ChangeType with the invariant culture, so "2.5" reads the same in
			// every locale.
			if (type.IsEnum)
				converted = Enum.Parse(type, value, true);
			else if (type == typeof(int) && value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				converted = unchecked((int)uint.Parse(value.Substring(2), NumberStyles.HexNumber));
			else
				converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			property.SetValue(control, converted);
		}

		static void Call(Control control, string method, string arg1, string arg2)
		{
			switch (method)
			{
				case "SavePNG":
					Console.WriteLine("SavePNG: " + control.SavePNG(arg1));
					break;
				case "SaveImageAs":
					Console.WriteLine("SaveImageAs: " + control.SaveImageAs(arg1, (Control.BarcodeImageFormat)Enum.Parse(typeof(Control.BarcodeImageFormat), arg2, true)));
					break;
				case "GetImageBMP":
				case "GetImagePNG":
				case "GetImageJPG":
				case "GetImageGIF":
				case "GetImageTIFF":
					// The method is looked up by exactly the given name and invoked without
					// arguments. The resulting array's length is printed, and the array is written
					// to arg1 only when one was given.
					byte[] image = (byte[])typeof(Control).GetMethod(method).Invoke(control, null);
					Console.WriteLine(method + ": " + image.Length + " bytes");
					if (arg1 != null)
						File.WriteAllBytes(arg1, image);
					break;
				case "Verify":
					Control.BarcodeVerifyResult result = control.Verify();
					Console.WriteLine("Verify: " + result + " (" + (int)result + ")");
					break;
				case "VerifyandCorrect":
					Console.WriteLine("VerifyandCorrect: " + control.VerifyandCorrect());
					break;
				case "EncodingLengthExceeded":
					Console.WriteLine("EncodingLengthExceeded: " + control.EncodingLengthExceeded());
					break;
				case "SaveMetaFile":
					// Both sizes go in as -1 and are printed as the call leaves them, with up to
					// two decimals.
					float widthMM = -1f;
					float heightMM = -1f;
					bool saved = control.SaveMetaFile(arg1, ref widthMM, ref heightMM);
					Console.WriteLine("SaveMetaFile: " + saved + ", " + widthMM.ToString("0.##", CultureInfo.InvariantCulture) + " x " + heightMM.ToString("0.##", CultureInfo.InvariantCulture) + " mm");
					break;
				case "SaveErrorMetaFile":
					// arg1 is the message and arg2 the output file.
					Console.WriteLine("SaveErrorMetaFile: " + control.SaveErrorMetaFile(arg1, arg2));
					break;
				default:
					throw new ArgumentException("unknown method " + method);
			}
		}
	}
}
