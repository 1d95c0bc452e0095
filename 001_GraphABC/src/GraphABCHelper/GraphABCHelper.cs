using System.Drawing;

namespace GraphABCHelper
{
	/// <summary>
	/// The brush that text is written with and the pen that lines and circles are drawn with.
	/// </summary>
	public static class GraphABCHelper
	{
		public static Brush _CurrentTextBrush;
		
		public static Pen _ColorLinePen;
	}
}
