using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using impl = GraphABC_implementation______.GraphABC_implementation______;

namespace GraphABC
{
	/// <summary>
	/// Only the height of the drawing area is asked of the window.
	/// </summary>
	public class GraphABCWindow
	{
		public int Height => impl.GraphicsControl.Height;
	}
	
	public class GraphABCPen
	{
	}
	
	public class GraphABCBrush
	{
	}
	
	public class GraphABCFont
	{
		internal Font NETFont = new Font(FontFamily.GenericSansSerif, 10);
	}
	
	/// <summary>
	/// The graphics window's routines. The program thread draws into the back buffer; the form's
	/// thread shows it.
	/// </summary>
	public static class GraphABC
	{
		/// <summary>
		/// Called on the form's thread for a mouse press on the drawing area with x, y and the
		/// button: 1 left, 2 right, 0 any other.
		/// </summary>
		public static Action<int, int, int> OnMouseDown;
		
		public static Form MainForm() => impl._MainForm;
		
		public static GraphABCWindow Window() => impl._Window;
		
		public static int ScreenWidth() => Screen.PrimaryScreen.Bounds.Width;
		
		public static int ScreenHeight() => Screen.PrimaryScreen.Bounds.Height;
		
		/// <summary>
		/// Starts the form's thread and returns once the form takes Invoke calls.
		/// </summary>
		public static void InitGraphABC()
		{
			impl.MainFormThread = new Thread(impl.InitForm0);
			impl.MainFormThread.Start();
			// Under Mono the form gets its handle inside Application.Run, and a call invoked while the
			// form is still being shown can be undone by the showing, so this waits for the loop.
			while (!impl.StartIsComplete || !MainForm().IsHandleCreated || !(bool)MainForm().Invoke(new Func<bool>(() => Application.MessageLoop)))
				Thread.Sleep(10);
		}
		
		public static void SetWindowSize(int w, int h)
		{
			MainForm().Invoke(new Action<int, int>(impl.ChangeFormClientSize), w, h);
		}
		
		public static Color RGB(byte r, byte g, byte b) => Color.FromArgb(r, g, b);
		
		public static void SetPenColor(Color c)
		{
			GraphABCHelper.GraphABCHelper._ColorLinePen.Color = c;
		}
		
		public static void SetPenWidth(int w)
		{
			GraphABCHelper.GraphABCHelper._ColorLinePen.Width = w;
		}
		
		public static int TextHeight(string s)
		{
			lock (impl.GraphicsControl)
				return (int)impl.BackGraphics.MeasureString(s, impl._Font.NETFont).Height;
		}
		
		public static void Circle(int x, int y, int r)
		{
			Draw(g => g.DrawEllipse(GraphABCHelper.GraphABCHelper._ColorLinePen, x - r, y - r, 2 * r, 2 * r));
		}
		
		/// <summary>
		/// The corners are quarters of a w by h ellipse.
		/// </summary>
		public static void DrawRoundRect(int x1, int y1, int x2, int y2, int w, int h)
		{
			var p = new GraphicsPath();
			p.AddArc(x1, y1, w, h, 180, 90);
			p.AddArc(x2 - w, y1, w, h, 270, 90);
			p.AddArc(x2 - w, y2 - h, w, h, 0, 90);
			p.AddArc(x1, y2 - h, w, h, 90, 90);
			p.CloseFigure();
			Draw(g => g.DrawPath(GraphABCHelper.GraphABCHelper._ColorLinePen, p));
		}
		
		/// <summary>
		/// The text's background is painted white, so a new text covers the old one.
		/// </summary>
		public static void TextOut(int x, int y, string s)
		{
			Draw(g =>
			{
				// One pixel more than the measured width, since the last glyph's edge reaches it.
				var sz = g.MeasureString(s, impl._Font.NETFont);
				g.FillRectangle(Brushes.White, x, y, sz.Width + 1, sz.Height);
				g.DrawString(s, impl._Font.NETFont, GraphABCHelper.GraphABCHelper._CurrentTextBrush, x, y);
			});
		}
		
		public static void TextOut(int x, int y, int n)
		{
			TextOut(x, y, n.ToString());
		}
		
		/// <summary>
		/// Draws into the back buffer under the lock that ResizeHelper takes, then has the form's
		/// thread repaint the control from it.
		/// </summary>
		static void Draw(Action<Graphics> d)
		{
			lock (impl.GraphicsControl)
				d(impl.BackGraphics);
			MainForm().BeginInvoke(new MethodInvoker(impl.GraphicsControl.Invalidate));
		}
	}
}
