/*
 * Tests OptimizedBitmap and Internet from ScreenSaverUtils. The bitmap tests build a 3x2 source
 * from Pixels and make a copy against a screen Graphics. They check that the copy keeps the
 * source's size and colours, and that it zeroes alpha only for the transparent colour. They also
 * check that the copy's own Graphics draws onto its Bitmap. The Internet test compares IsConnected
 * with the system routing table.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using ScreenSaverUtils;
using Xunit;

public class OptimizedBitmapTests
{
	// Magenta is the colour made transparent; the other pixels must keep their colour.
	static readonly Color[] Pixels = { Color.Magenta, Color.Red, Color.Blue, Color.Green, Color.Magenta, Color.White };

	static Bitmap Source()
	{
		Bitmap source = new Bitmap(3, 2);
		for (int i = 0; i < Pixels.Length; i++)
			source.SetPixel(i % 3, i / 3, Pixels[i]);
		return source;
	}

	[Fact]
	public void CopyHasTheSourcesSizeAndPixelsAndItsGraphicsDrawsOnIt()
	{
		// The Graphics of a 1x1 bitmap serves as the device that the copy is made for.
		using (Bitmap screen = new Bitmap(1, 1))
		using (Graphics g = Graphics.FromImage(screen))
		{
			OptimizedBitmap copy = new OptimizedBitmap(g, Source());
			Assert.Equal(new Size(3, 2), copy.Bitmap.Size);
			for (int i = 0; i < Pixels.Length; i++)
				Assert.Equal(Pixels[i].ToArgb(), copy.Bitmap.GetPixel(i % 3, i / 3).ToArgb());
			copy.Graphics.FillRectangle(Brushes.Yellow, 0, 0, 1, 1);
			Assert.Equal(Color.Yellow.ToArgb(), copy.Bitmap.GetPixel(0, 0).ToArgb());
			copy.Dispose();
		}
	}

	[Fact]
	public void CopyWithATransparentColourClearsTheAlphaOfThatColourOnly()
	{
		using (Bitmap screen = new Bitmap(1, 1))
		using (Graphics g = Graphics.FromImage(screen))
		{
			OptimizedBitmap copy = new OptimizedBitmap(g, Source(), Color.Magenta);
			Assert.Equal(new Size(3, 2), copy.Bitmap.Size);
			for (int i = 0; i < Pixels.Length; i++)
			{
				Color pixel = copy.Bitmap.GetPixel(i % 3, i / 3);
				if (Pixels[i] == Color.Magenta)
					Assert.Equal(0, pixel.A);
				else
					Assert.Equal(Pixels[i].ToArgb(), pixel.ToArgb());
			}
			copy.Graphics.FillRectangle(Brushes.Yellow, 0, 0, 1, 1);
			Assert.Equal(Color.Yellow.ToArgb(), copy.Bitmap.GetPixel(0, 0).ToArgb());
			copy.Dispose();
		}
	}
}

public class InternetTests
{
	[Fact]
	public void ConnectionCheckAgreesWithTheDefaultRoute()
	{
		// This reads the Linux /proc/net/route table, so the test needs that file. Skip(1) drops
		// the header row, and a route counts when its second tab-separated field equals 00000000.
		bool defaultRoute = File.ReadLines("/proc/net/route").Skip(1).Any(line => line.Split('\t')[1] == "00000000");
		using (Internet internet = new Internet())
			Assert.Equal(defaultRoute, internet.IsConnected());
	}
}
