// Example: a window that paints a device-dependent copy of a picture with its magenta made
// transparent, over a striped background that shows through, and shows Internet's answer.
using System;
using System.Drawing;
using System.Windows.Forms;
using ScreenSaverUtils;

class ExampleForm : Form
{
	readonly Bitmap picture = new Bitmap(120, 120);

	ExampleForm()
	{
		using (Graphics g = Graphics.FromImage(picture))
		{
			g.Clear(Color.Magenta);
			g.FillEllipse(Brushes.Blue, 10, 10, 100, 100);
		}
		using (Internet internet = new Internet())
			Text = "Connected: " + internet.IsConnected();
		Console.WriteLine(Text);
		ClientSize = new Size(200, 200);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		for (int y = 0; y < ClientSize.Height; y += 20)
			e.Graphics.FillRectangle(Brushes.Yellow, 0, y, ClientSize.Width, 10);
		using (OptimizedBitmap optimized = new OptimizedBitmap(e.Graphics, picture, Color.Magenta))
			e.Graphics.DrawImage(optimized.Bitmap, 40, 30);
		e.Graphics.DrawString(Text, Font, Brushes.Black, 10, 170);
	}

	[STAThread]
	static void Main()
	{
		Application.Run(new ExampleForm());
	}
}
