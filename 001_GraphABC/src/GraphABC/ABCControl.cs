using System.Drawing;
using System.Windows.Forms;

namespace GraphABC
{
	/// <summary>
	/// The drawing area: it fills the form, repaints from the back buffer and hands mouse presses
	/// to GraphABC.OnMouseDown.
	/// </summary>
	public class ABCControl: Control
	{
		public ABCControl(int w, int h)
		{
			Size = new Size(w, h);
			Dock = DockStyle.Fill;
			DoubleBuffered = true;
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			lock (this)
				e.Graphics.DrawImageUnscaled(GraphABC_implementation______.GraphABC_implementation______.BackBitmap, 0, 0);
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			GraphABC.OnMouseDown?.Invoke(e.X, e.Y, e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 0);
		}
		
		/// <summary>
		/// Closing the window ends the program, since the program thread never returns on its own.
		/// </summary>
		public void OnClosing(object sender, FormClosingEventArgs e)
		{
			PABCSystem.PABCSystem.Halt();
		}
	}
}
