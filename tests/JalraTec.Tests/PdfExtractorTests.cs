/*
 * Drives one PdfExtractor over the PDFs in the Data folder and checks both its results and the
 * files it writes: access flags after loading, pages rendered turned and trimmed, trim margins,
 * text search, image counts and order, metafile export and assembly loading from a folder. xUnit
 * builds a new instance for every test, so each test has its own extractor and temp folder, and
 * Dispose unloads the extractor and deletes the folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;
using R = JalraTec.PdfExtractor.PdfRotation;

namespace JalraTec.Tests
{
	// Data/sample.pdf (made with PdfPig's PdfDocumentBuilder): four 612 x 792 pt pages.
	// 1: "Alpha page one" (Helvetica 24 at 72,700); a 40x40 blue PNG drawn first at (300,300)-(380,380),
	//    then an 80x40 red JPEG at (72,560)-(232,640); each image has a white top-left quarter.
	// 2: "Alpha and Beta"; a 60x30 green PNG at (100,400)-(220,460).   3: blank.   4: "Beta then alpha".
	// Data/restricted.pdf: the same through `qpdf --allow-weak-crypto --encrypt user owner 128
	// --print=low --extract=n --use-aes=n`.
	public class PdfExtractorTests : IDisposable
	{
		/// <summary>
		/// Resolved beside the built test assembly, so the PDFs must be copied to the build output.
		/// </summary>
		static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(PdfExtractorTests).Assembly.Location), "Data");
		static readonly string Sample = Path.Combine(Data, "sample.pdf"), Restricted = Path.Combine(Data, "restricted.pdf");
		const PdfExtractor.PdfAccess All = PdfExtractor.PdfAccess.PdfMayCopy | PdfExtractor.PdfAccess.PdfMayPrint | PdfExtractor.PdfAccess.PdfMayPrintLoRes;
		readonly string tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "jalratec-" + Guid.NewGuid().ToString("N"))).FullName;
		readonly PdfExtractor pdf = new PdfExtractor();

		public void Dispose()
		{
			pdf.Unload();
			Directory.Delete(tmp, true);
		}

		string Out(string name) => Path.Combine(tmp, name);

		/// <summary>
		/// Copies the picture into a new Bitmap and disposes the one from Image.FromFile, which
		/// keeps its file locked, so that Dispose can delete the folder.
		/// </summary>
		static Bitmap Read(string file)
		{
			using (var img = Image.FromFile(file))
				return new Bitmap(img);
		}

		static bool IsRed(Color c) => c.R > 200 && c.G < 60 && c.B < 60;

		[Fact]
		public void LoadFileAndLoadBytesWithAndWithoutPassword()
		{
			Assert.Equal(All, pdf.LoadFile(Sample, null, false));
			Assert.Equal(4, pdf.PageCount);
			byte[] bytes = File.ReadAllBytes(Sample);
			Assert.Equal(All, pdf.LoadBytes(ref bytes, null));
			// With the user password only low-resolution printing is granted, as the qpdf options
			// set; the owner password below restores all three flags.
			Assert.Equal(PdfExtractor.PdfAccess.PdfMayPrintLoRes, pdf.LoadFile(Restricted, "user", true));
			bytes = File.ReadAllBytes(Restricted);
			Assert.Equal(PdfExtractor.PdfAccess.PdfMayPrintLoRes, pdf.LoadBytes(ref bytes, "user"));
			Assert.Equal(4, pdf.PageCount);
			Assert.Equal(2, pdf.GetImageCount(1));
			Assert.Equal(All, pdf.LoadFile(Restricted, "owner", false));
			// Loading with no password, or with a wrong one, fails with an IOException or a
			// subclass of it.
			Assert.ThrowsAny<IOException>(() => pdf.LoadFile(Restricted, null, false));
			Assert.ThrowsAny<IOException>(() => pdf.LoadBytes(ref bytes, "wrong"));
		}

		// The red image's centre is at (76, 96) of the unrotated 306 x 396 render.
		[Theory]
		[InlineData(R.NoRotate, 306, 396, 76, 96)]
		[InlineData(R.Right90, 396, 306, 299, 76)]
		[InlineData(R.Flip180, 306, 396, 229, 299)]
		[InlineData(R.LeftToLandscape, 396, 306, 96, 229)]
		[InlineData(R.RightToPortrait, 306, 396, 76, 96)]
		public void ExtractPageAsJpegRotates(R rotate, int w, int h, int redX, int redY)
		{
			pdf.LoadFile(Sample, null, false);
			// 396 is the render's long side, so the 612 x 792 pt page is drawn at half scale. From
			// the centre (76, 96), Right90 moves red to (396 - 96 - 1, 76) = (299, 76), Flip180 to
			// (229, 299) and LeftToLandscape to (96, 229), while RightToPortrait leaves a portrait
			// page as it is.
			Assert.False(pdf.ExtractPageAsJpeg(1, Out("p.jpg"), rotate, true, 0, 0, 0, 0, 396));
			using (var b = Read(Out("p.jpg")))
			{
				Assert.Equal(new Size(w, h), b.Size);
				Assert.True(IsRed(b.GetPixel(redX, redY)));
			}
		}

		// Content of page 1 at 396 px: x 36..189, y 37..245 of 306 x 396. Data/edge.pdf (ps2pdf, A4):
		// `0 setgray 0 822 150 20 rectfill 400 400 60 60 rectfill showpage`, a bar on the top row
		// left of the clip and a 60 pt square (29 px at 396) right of it.
		[Theory]
		[InlineData("sample.pdf", 1, R.NoRotate, false, 0, 0, 0, 0, 154, 209)]
		[InlineData("sample.pdf", 1, R.NoRotate, false, 0.2f, 0, 0, 0, 154, 167)]
		[InlineData("sample.pdf", 1, R.NoRotate, true, 0.1f, 0.2f, 0.3f, 0.1f, 215, 238)]
		[InlineData("sample.pdf", 3, R.NoRotate, false, 0, 0, 0, 0, 1, 1)]
		[InlineData("edge.pdf", 1, R.NoRotate, false, 0, 0, 0, 0.5f, 29, 29)]
		public void ExtractPageAsJpegTrims(string file, int page, R rotate, bool margin, float t, float r, float b, float l, int w, int h)
		{
			pdf.LoadFile(Path.Combine(Data, file), null, false);
			// The content box gives 189 - 36 + 1 = 154 by 245 - 37 + 1 = 209. A 0.2 top clip
			// removes 0.2 x 396 = 79 rows, leaving 245 - 79 + 1 = 167. The blank page shrinks to 1
			// x 1, and on edge.pdf a 0.5 left clip drops the bar and keeps only the 29 px square.
			Assert.True(pdf.ExtractPageAsJpeg(page, Out("p.jpg"), rotate, margin, t, r, b, l, 396));
			using (var bmp = Read(Out("p.jpg")))
				Assert.Equal(new Size(w, h), bmp.Size);
		}

		[Theory]
		[InlineData(R.NoRotate, 0, 37 / 396f, 116 / 306f, 150 / 396f, 36 / 306f)]
		[InlineData(R.NoRotate, 0.2f, 79 / 396f, 116 / 306f, 150 / 396f, 36 / 306f)]
		public void GetLastJpegPageTrimMarginsOfTheRenderedPage(R rotate, float clipTop, float top, float right, float bottom, float left)
		{
			pdf.LoadFile(Sample, null, false);
			pdf.ExtractPageAsJpeg(1, Out("p.jpg"), rotate, true, 0, 0, 0, 0, 396);
			// The margins come back as fractions of the rendered sides, in the order top, right,
			// bottom, left: 37/396, (306 - 190)/306, (396 - 246)/396 and 36/306. A 0.2 top clip
			// passed here moves the top margin to 79/396.
			float[] m = pdf.GetLastJpegPageTrimMargins(clipTop, 0, 0, 0);
			Assert.Equal(new[] { top, right, bottom, left }, m, (x, y) => Math.Abs(x - y) < 0.001f);
		}

		[Fact]
		public void SearchPagesForTextCountsMatchingPages()
		{
			pdf.LoadFile(Sample, null, false);
			// The assertions expect the n-th page from the start page whose text holds the string
			// in any case (the first match when no n is given), or minus the number of matching
			// pages when fewer match. Alpha is on pages 1, 2 and 4, so n = 4 gives -3.
			Assert.Equal(1, pdf.SearchPagesForText("Alph", 1));
			Assert.Equal(1, pdf.SearchPagesForText("Alpha", 1));
			Assert.Equal(4, pdf.SearchPagesForText("Alpha", 1, 3));
			Assert.Equal(-3, pdf.SearchPagesForText("Alpha", 1, 4));
			Assert.Equal(2, pdf.SearchPagesForText("alpha", 1, 2));
			Assert.Equal(4, pdf.SearchPagesForText("Alpha", 3));
			Assert.Equal(-2, pdf.SearchPagesForText("Beta", 0, 3));
			Assert.Equal(0, pdf.SearchPagesForText("Gamma", 1));
			Assert.Equal(0, pdf.SearchPagesForText("Gammas", 1));
			Assert.Equal(0, pdf.SearchPagesForText("", 1));
		}

		[Fact]
		public void ImagesCountAndExtractInReadingOrder()
		{
			pdf.LoadFile(Sample, null, false);
			Assert.Equal(new[] { 2, 1, 0, 0 }, new[] { 1, 2, 3, 4 }.Select(pdf.GetImageCount));
			// Absolute image numbers run over the whole document from 1 to 3, so 0 and 4 are
			// rejected.
			Assert.Equal(new[] { false, true, true, false }, new[] { 0, 1, 3, 4 }.Select(pdf.ValidateAbsoluteImageNumber));
			// Page 1 yields the red JPEG as image 1 although the blue PNG is drawn first, because
			// it lies higher on the page. Page 0 selects by absolute number: blue is 2 and page
			// 2's green is 3.
			pdf.ExtractImageAsJpeg(1, 1, Out("1.jpg"), R.NoRotate);
			pdf.ExtractImageAsJpeg(0, 2, Out("2.jpg"), R.NoRotate);
			pdf.ExtractImageAsJpeg(0, 3, Out("3.jpg"), R.NoRotate);
			// Turned right, the 80 x 40 red image becomes 40 x 80 and its white top-left quarter
			// moves to the top right, which the pixels at (35, 5) and (5, 5) check.
			pdf.ExtractImageAsJpeg(1, 1, Out("r.jpg"), R.Right90);
			using (Bitmap red = Read(Out("1.jpg")), blue = Read(Out("2.jpg")), green = Read(Out("3.jpg")), turned = Read(Out("r.jpg")))
			{
				Assert.Equal(new Size(80, 40), red.Size);
				Assert.True(IsRed(red.GetPixel(60, 30)) && red.GetPixel(5, 5).G > 200);
				Assert.Equal(new Size(40, 40), blue.Size);
				Assert.True(blue.GetPixel(30, 30).B > 200 && blue.GetPixel(30, 30).R < 60);
				Assert.Equal(new Size(60, 30), green.Size);
				Assert.True(green.GetPixel(40, 20).G > 200 && green.GetPixel(40, 20).R < 60);
				Assert.Equal(new Size(40, 80), turned.Size);
				Assert.True(turned.GetPixel(35, 5).G > 200 && IsRed(turned.GetPixel(5, 5)));
			}
			// Page 2 holds one image, and there is no page 5.
			Assert.Throws<ArgumentOutOfRangeException>(() => pdf.ExtractImageAsJpeg(2, 2, Out("x.jpg"), R.NoRotate));
			Assert.Throws<ArgumentOutOfRangeException>(() => pdf.ExtractImageAsJpeg(5, 1, Out("x.jpg"), R.NoRotate));
		}

		[Theory]
		[InlineData(R.NoRotate, 0)]
		[InlineData(R.Right90, 0.1f)]
		public void ExtractPageAsMetafileOfABlankPageIsOneWhitePixel(R rotate, float clip)
		{
			pdf.LoadFile(Sample, null, false);
			// A blank page exports as one white pixel whether or not it is turned and clipped.
			Assert.True(pdf.ExtractPageAsMetafile(3, Out("m.gif"), rotate, false, clip, clip, clip, clip));
			using (var b = Read(Out("m.gif")))
			{
				Assert.Equal(new Size(1, 1), b.Size);
				Color c = b.GetPixel(0, 0); // libgdiplus's GIF palette holds 248 grey, not 255
				Assert.True(c.R > 240 && c.G > 240 && c.B > 240);
			}
		}

		[Fact]
		public void AssemblyResolverLoadsFromDllPath()
		{
			string name = "JalraTecProbe" + Guid.NewGuid().ToString("N");
			var ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, tmp);
			ab.DefineDynamicModule(name, name + ".dll").DefineType("Probe", TypeAttributes.Public).CreateType();
			ab.Save(name + ".dll");
			// The resolver is not kept, so Assembly.Load finds the freshly saved probe only if
			// setting DllPath is enough to hook resolution to that folder.
			new AssemblyResolver { DllPath = tmp };
			Assembly loaded = Assembly.Load(name);
			Assert.Equal(Path.Combine(tmp, name + ".dll"), loaded.Location);
			Assert.NotNull(loaded.GetType("Probe"));
		}
	}
}
