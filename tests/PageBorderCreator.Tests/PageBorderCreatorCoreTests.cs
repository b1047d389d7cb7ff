/*
 * Tests PageBorderCreatorCore directly. One core of width 40 with two columns and fixed colors
 * draws top, background and bottom images, and their sizes, formats and pixels are checked. xUnit
 * makes a new instance for each test, so each test gets its own temp folder, created in the
 * constructor and deleted recursively in Dispose. It also checks that the extension picks the
 * saved format and that an unwritable path gives false instead of an exception.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Pelrerio.Tools.PageBorderCreator;
using Xunit;

namespace PageBorderCreator.Tests
{
	public class PageBorderCreatorCoreTests : IDisposable
	{
		/// <summary>
		/// Two distinct colors so each pixel can be told apart as border or background.
		/// </summary>
		private static readonly Color Border = Color.FromArgb(0x12, 0x34, 0x56);
		private static readonly Color Bg = Color.FromArgb(0x33, 0x66, 0x99);

		private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		public PageBorderCreatorCoreTests()
		{
			Directory.CreateDirectory(this.dir);
		}

		public void Dispose()
		{
			Directory.Delete(this.dir, true);
		}

		// 两列：5 到 15，20 到 35
		private PageBorderCreatorCore NewCore()
		{
			// The edges are start and end pairs; every pixel coordinate below is derived from 5,
			// 15, 20 and 35.
			return new PageBorderCreatorCore(40, new ArrayList { 5, 15, 20, 35 }, Border, Bg);
		}

		private static void AssertPixels(Bitmap bitmap, Color color, params int[] xy)
		{
			for (int i = 0; i < xy.Length; i += 2)
			{
				// ToArgb compares only the values, because Color equality also compares names and
				// GetPixel returns unnamed colors.
				Assert.True(color.ToArgb() == bitmap.GetPixel(xy[i], xy[i + 1]).ToArgb(), "pixel " + xy[i] + "," + xy[i + 1]);
			}
		}

		[Fact]
		public void CreatesTopBackgroundAndBottomImages()
		{
			string top = Path.Combine(this.dir, "top.png");
			string bg = Path.Combine(this.dir, "bg.bmp");
			string bottom = Path.Combine(this.dir, "bottom.png");

			Assert.True(this.NewCore().CreateBorder(top, bg, bottom));

			using (Bitmap image = new Bitmap(top))
			{
				Assert.Equal(ImageFormat.Png, image.RawFormat);
				Assert.Equal(new Size(40, 3), image.Size);
				// 边线在第 2 行，圆角在第 1 行，顶线在第 0 行
				AssertPixels(image, Border, 4, 2, 5, 1, 6, 0, 12, 0, 13, 1, 14, 2, 19, 2, 20, 1, 21, 0, 32, 0, 33, 1, 34, 2);
				// Pixels outside the corner curves, between the columns (16) and past the last
				// column (38) stay background.
				AssertPixels(image, Bg, 4, 0, 5, 0, 13, 0, 14, 0, 4, 1, 6, 1, 16, 0, 17, 2, 38, 2);
			}
			using (Bitmap image = new Bitmap(bg))
			{
				Assert.Equal(ImageFormat.Bmp, image.RawFormat);
				Assert.Equal(new Size(40, 1), image.Size);
				// Each side line is one pixel wide at start minus one and end minus one: 4 and 14,
				// 19 and 34.
				AssertPixels(image, Border, 4, 0, 14, 0, 19, 0, 34, 0);
				AssertPixels(image, Bg, 5, 0, 13, 0, 17, 0, 35, 0);
			}
			using (Bitmap image = new Bitmap(bottom))
			{
				Assert.Equal(new Size(40, 3), image.Size);
				// 上下翻转的上边框
				AssertPixels(image, Border, 4, 0, 5, 1, 6, 2, 12, 2, 13, 1, 14, 0, 19, 0, 20, 1, 21, 2, 32, 2, 33, 1, 34, 0);
				AssertPixels(image, Bg, 4, 2, 5, 2, 13, 2, 14, 2, 4, 1, 6, 1, 16, 2, 17, 0, 38, 0);
			}
		}

		[Fact]
		public void ExtensionPicksFormatAndOthersGiveGif()
		{
			string bmp = Path.Combine(this.dir, "a.BMP");
			string jpg = Path.Combine(this.dir, "b.jpg");
			string other = Path.Combine(this.dir, "c.img");

			Assert.True(this.NewCore().CreateBorder(bmp, jpg, other));

			// The uppercase BMP still gives a bitmap, and the unknown .img extension falls back to
			// GIF.
			using (Image image = Image.FromFile(bmp)) Assert.Equal(ImageFormat.Bmp, image.RawFormat);
			using (Image image = Image.FromFile(jpg)) Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
			using (Image image = Image.FromFile(other)) Assert.Equal(ImageFormat.Gif, image.RawFormat);
		}

		[Fact]
		public void MissingFolderGivesFalse()
		{
			string missing = Path.Combine(this.dir, "missing");

			// Only the top image's folder is missing; the call reports this by returning false.
			Assert.False(this.NewCore().CreateBorder(Path.Combine(missing, "top.gif"), Path.Combine(this.dir, "bg.gif"), Path.Combine(this.dir, "bottom.gif")));
		}
	}
}
