/*
 * Two enums name the fill styles a brush can take and each combination of bold, italic and
 * underline for a font.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GraphABC
{
	public enum BrushStyleType
	{
		bsSolid,
		
		bsClear,
		
		bsHatch,
		
		bsGradient,
		
		bsNone,
	}
	
	public enum FontStyleType
	{
		fsNormal,
		
		fsBold,
		
		fsItalic,
		
		fsBoldItalic,
		
		fsUnderline,
		
		fsBoldUnderline,
		
		fsItalicUnderline,
		
		fsBoldItalicUnderline,
	}
}
