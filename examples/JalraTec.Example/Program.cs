/*
 * Does what a COM script does with the PDF extractor: it parses the command line, sets up the
 * AssemblyResolver and then hands over to Run, which loads the file, prints its access flags and
 * page count, and makes one extractor call. Options are taken out of the argument list first, so
 * they may stand anywhere. Whatever remains is FILE, CALL and that call's own arguments, read by
 * position.
 */
using System;
using System.IO;
using System.Linq;
using JalraTec;

namespace JalraTec.Example
{
	/// <summary>
	/// Does what a COM script does with the extractor: an AssemblyResolver first (its DllPath names
	/// where the extractor's libraries are), then a PdfExtractor that loads the file and runs one call.
	/// </summary>
	static class Program
	{
		const string Usage = @"usage: JalraTec.Example.exe FILE [-password PW] [-bytes] [-dllpath DIR] CALL ARGS
  -bytes    load through LoadBytes instead of LoadFile
  -dllpath  DllPath of the AssemblyResolver (libraries missing beside the program load from DIR)
calls (ROT is a PdfRotation name, MARGIN 1 keeps the margin, T R B L are clip fractions):
  jpeg PAGE OUT.jpg [ROT] [MARGIN] [MAXPIX] [T R B L]    ExtractPageAsJpeg
  trim PAGE OUT.jpg [ROT] [MARGIN] [MAXPIX] [T R B L]    the same, then GetLastJpegPageTrimMargins
  search TEXT [FROMPAGE] [NTH]                           SearchPagesForText
  images PAGE                                            GetImageCount
  validate IMAGENO                                       ValidateAbsoluteImageNumber
  image PAGE IMAGENO OUT.jpg [ROT]                       ExtractImageAsJpeg (PAGE 0: IMAGENO counts over the file)
  metafile PAGE OUT.emf [ROT] [MARGIN] [T R B L]         ExtractPageAsMetafile";

		static int Main(string[] args)
		{
			var list = args.ToList();
			string password = Option(list, "-password");
			string dllPath = Option(list, "-dllpath");
			bool bytes = list.Remove("-bytes");
			// Fewer than two remaining items means FILE or CALL is absent. Exit code 2 marks a
			// usage error, 1 a failed run and 0 success.
			if (list.Count < 2)
			{
				Console.Error.WriteLine(Usage);
				return 2;
			}
			var resolver = new AssemblyResolver();
			if (dllPath != null)
				resolver.DllPath = dllPath;
			try
			{
				Run(list[0], password, bytes, list[1], list.Skip(2).ToArray());
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
				if (list[1] == "metafile" && Environment.OSVersion.Platform == PlatformID.Unix)
					Console.Error.WriteLine("(a page with content becomes EMF+ through gdiplus.dll, which needs Windows)");
				return 1;
			}
		}

		/// <summary>
		/// Removes only the first occurrence of name, together with the value after it. If name is
		/// absent or is the last item, null comes back and the list is left unchanged, so a
		/// trailing "-password" stays behind as a positional argument.
		/// </summary>
		static string Option(System.Collections.Generic.List<string> list, string name)
		{
			int i = list.IndexOf(name);
			if (i < 0 || i + 1 >= list.Count)
				return null;
			string value = list[i + 1];
			list.RemoveRange(i, 2);
			return value;
		}

		// A method of its own, so that the extractor's libraries load only after the resolver is set.
		static void Run(string file, string password, bool bytes, string call, string[] a)
		{
			var pdf = new PdfExtractor();
			PdfExtractor.PdfAccess access;
			if (bytes)
			{
				byte[] data = File.ReadAllBytes(file);
				access = pdf.LoadBytes(ref data, password);
			}
			else
				access = pdf.LoadFile(file, password, false);
			// Names every PdfAccess value whose bits overlap access; a value of 0 never overlaps
			// and so is never named.
			Console.WriteLine("access: " + (int)access + " (" + string.Join(", ", Enum.GetValues(typeof(PdfExtractor.PdfAccess)).Cast<PdfExtractor.PdfAccess>().Where(f => (access & f) != 0)) + ")");
			Console.WriteLine("pages: " + pdf.PageCount);

			// Positions past the end of a fall back to the default. Clip parses with the invariant
			// culture, so 0.25 reads the same in every locale, and Rot parses the rotation name
			// ignoring case.
			string Arg(int i, string def) => i < a.Length ? a[i] : def;
			int Int(int i, int def) => int.Parse(Arg(i, def.ToString()));
			float Clip(int i) => float.Parse(Arg(i, "0"), System.Globalization.CultureInfo.InvariantCulture);
			PdfExtractor.PdfRotation Rot(int i) => (PdfExtractor.PdfRotation)Enum.Parse(typeof(PdfExtractor.PdfRotation), Arg(i, "NoRotate"), true);

			switch (call)
			{
				case "jpeg":
				case "trim":
					// a[0] is the page and a[1] the output, which is required: without it the
					// index error ends the run with exit code 1. Then come a[2] rotation, a[3]
					// margin (only "1" is true), a[4] MAXPIX defaulting to 1000, and a[5] to a[8]
					// the clips. For "jpeg 3 p.jpg Rotate90 0" that gives page 3, Rotate90, no
					// margin, 1000 and all clips 0.
					bool trimmed = pdf.ExtractPageAsJpeg(Int(0, 1), a[1], Rot(2), Arg(3, "1") == "1", Clip(5), Clip(6), Clip(7), Clip(8), Int(4, 1000));
					Console.WriteLine("ExtractPageAsJpeg: " + trimmed);
					if (call == "trim")
						Console.WriteLine("GetLastJpegPageTrimMargins: " + string.Join(" ", pdf.GetLastJpegPageTrimMargins(Clip(5), Clip(6), Clip(7), Clip(8)).Select(m => m.ToString("0.####"))));
					break;
				case "search":
					Console.WriteLine("SearchPagesForText: " + pdf.SearchPagesForText(a[0], Int(1, 1), Int(2, 1)));
					break;
				case "images":
					Console.WriteLine("GetImageCount: " + pdf.GetImageCount(Int(0, 1)));
					break;
				case "validate":
					Console.WriteLine("ValidateAbsoluteImageNumber: " + pdf.ValidateAbsoluteImageNumber(Int(0, 1)));
					break;
				case "image":
					pdf.ExtractImageAsJpeg(Int(0, 1), Int(1, 1), a[2], Rot(3));
					Console.WriteLine("ExtractImageAsJpeg: " + a[2]);
					break;
				case "metafile":
					// The metafile call takes no MAXPIX, so its clips sit at a[4] to a[7] rather
					// than a[5] to a[8].
					Console.WriteLine("ExtractPageAsMetafile: " + pdf.ExtractPageAsMetafile(Int(0, 1), a[1], Rot(2), Arg(3, "1") == "1", Clip(4), Clip(5), Clip(6), Clip(7)));
					break;
				default:
					throw new ArgumentException("unknown call " + call);
			}
			// Reached only when the call returned; an exception skips Unload and goes straight to
			// the handler in Main.
			pdf.Unload();
		}
	}
}
