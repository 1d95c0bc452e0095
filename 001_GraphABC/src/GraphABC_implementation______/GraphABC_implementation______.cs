/*
 * Holds the static state of a graphics window and builds it: a WinForms form with a 640x480
 * ABCControl, a Graphics that draws straight onto that control, a screen-sized white back bitmap
 * and a hidden input panel. __InitLib starts up once, recording the calling thread as MainThread.
 * InitForm0 builds the form and then blocks in Application.Run. SetIOPanelVisible shows the panel;
 * Enter or the button puts the typed text plus a newline in readbuffer, hides the panel through
 * Invoke and resumes MainThread.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using PABCSystem;

public class NamespaceCountAttribute: Attribute
{
	public string NamespaceName;
	
	public int count;
	
	
	public NamespaceCountAttribute(int count, string name) => (this.count, NamespaceName) = (count, name);
	
}

namespace GraphABC_implementation______
{
public class MarkerAttribute: Attribute
{
}

public delegate void HideIOPanelAction();

public delegate void HideIOPanelOnReturnAction();

[MarkerAttribute]
public partial class GraphABC_implementation______
{
	[System.Runtime.InteropServices.DllImport("user32.dll",EntryPoint="SetProcessDPIAware",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern bool SetProcessDPIAware();
	
	/// <summary>
	/// After the client area changes, ResizeHelper rebuilds MainGraphics from the control's handle,
	/// carrying over its transform and smoothing mode.
	/// </summary>
	public static void ChangeFormClientSize(int w, int h)
	{
		GraphABC.GraphABC.MainForm().ClientSize = new Size(w, h);
		ResizeHelper();
		
	}
	
	public static Thread MainThread;
	
	/// <summary>
	/// EnterButtonClick and ReadlnTextBoxKeyDown fill this with the typed text plus
	/// Environment.NewLine, so a submitted value ends in a line break.
	/// </summary>
	public static string readbuffer = "";
	
	public static GraphABC.GraphABCWindow _Window = new GraphABC.GraphABCWindow();
	
	public static Form _MainForm;
	
	public static GraphABC.ABCControl _GraphABCControl;
	
	public static GraphABC.GraphABCPen _Pen = new GraphABC.GraphABCPen();
	
	public static GraphABC.GraphABCBrush _Brush = new GraphABC.GraphABCBrush();
	
	public static GraphABC.GraphABCFont _Font = new GraphABC.GraphABCFont();
	
	public static Bitmap __buffer;
	
	public static Bitmap BackBitmap;
	
	public static Graphics MainGraphics;
	
	public static Graphics BackGraphics;
	
	public static GraphABC.ABCControl GraphicsControl;
	
	public static TextBox InputTextBox;
	
	public static Panel IOPanel;
	
	public static Button EnterButton;
	
	public static SolidBrush CurrentSolidBrush;
	
	public static System.Drawing.Drawing2D.HatchBrush CurrentHatchBrush;
	
	public static System.Drawing.Drawing2D.LinearGradientBrush CurrentGradientBrush;
	
	public static SolidBrush PixelBrush;
	
	public static int x_coord;
	
	public static int y_coord;
	
	public static bool NotLockDrawing;
	
	public static bool StartIsComplete;
	
	public static Thread MainFormThread;
	
	
	
	public static Point writecoords = new Point(1, 1);
	
	public static StringFormat TextFormat;
	
	public static object[] ObjectSlot1;
	
	public static object[] ObjectSlot2;
	
	public static object[] ObjectSlot3;
	
	public static object[] ObjectSlot4;
	
	public static object[] ObjectSlot5;
	
	public static object[] ObjectSlot6;
	
	public static bool firstcall = true;
	
	/// <summary>
	/// Swaps MainGraphics while holding the GraphicsControl monitor, so code that locks the same
	/// object doesn't draw through the disposed instance. Transform and smoothing mode are read
	/// before Dispose; the Transform getter returns a copy, so that matrix is disposed once the new
	/// Graphics has taken it.
	/// </summary>
	public static void ResizeHelper()
	{
		Monitor.Enter(GraphicsControl);
		var sm = MainGraphics.SmoothingMode;
		var matr = MainGraphics.Transform;
		MainGraphics.Dispose();
		MainGraphics = Graphics.FromHwnd(GraphicsControl.Handle);
		MainGraphics.Transform = matr;
		matr.Dispose();
		MainGraphics.SmoothingMode = sm;
		Monitor.Exit(GraphicsControl);
		
	}
	
	public static bool __inited;
	
	/// <summary>
	/// Starts the module once; a second call does nothing.
	/// </summary>
	public static void __InitLib()
	{
		// The flag is raised before StartModule runs, so a call made during startup also returns
		// at once.
		if (__inited) return;
		__inited = true;
		StartModule();
	}
	
	public static void __Finalizing()
	{
		CleanupModule();
	}
	
	public static void StartModule()
	{
		__InitModule();
		
	}
	
	public static void __InitModule()
	{
		MainThread = Thread.CurrentThread;
		GraphABC.GraphABC.InitGraphABC();
		
	}
	
	/// <summary>
	/// StartIsComplete turns true once the form and bitmap exist, before Application.Run shows the
	/// form and blocks here until it closes.
	/// </summary>
	public static void InitForm0()
	{
		InitForm();
		StartIsComplete = true;
		Application.Run(GraphABC.GraphABC.MainForm());
		
	}
	
	public static void InitForm()
	{
		GraphABCHelper.GraphABCHelper._CurrentTextBrush = new SolidBrush(Color.Black);
		GraphABCHelper.GraphABCHelper._ColorLinePen = new Pen(Color.Black);
		GraphicsControl = new GraphABC.ABCControl(640, 480);
		_MainForm = new Form();
		_MainForm.Text = "GraphABC.NET";
		_MainForm.ClientSize = new Size(640, 480);
		_MainForm.BackColor = Color.White;
		_MainForm.Controls.Add(GraphicsControl);
		_MainForm.TopMost = true;
		_MainForm.StartPosition = FormStartPosition.CenterScreen;
		_MainForm.FormClosing += new FormClosingEventHandler(GraphicsControl.OnClosing);
		
		IOPanel = new Panel();
		IOPanel.Dock = DockStyle.Bottom;
		InputTextBox = new TextBox();
		InputTextBox.Dock = DockStyle.Fill;
		InputTextBox.Top = 480;
		EnterButton = new Button();
		EnterButton.Text = "Ввести";
		EnterButton.Dock = DockStyle.Right;
		EnterButton.Click += new EventHandler(EnterButtonClick);
		
		// The panel is one text box high and stays hidden until SetIOPanelVisible.
		IOPanel.Visible = false;
		IOPanel.Size = new Size(640, InputTextBox.Height);
		IOPanel.Controls.Add(InputTextBox);
		IOPanel.Controls.Add(EnterButton);
		
		
		// KeyPreview lets the form's KeyDown handler see keys typed into InputTextBox, which is
		// how Enter submits input.
		_MainForm.KeyPreview = true;
		_MainForm.KeyDown += new KeyEventHandler(ReadlnTextBoxKeyDown);
		_MainForm.Controls.Add(IOPanel);
		MainGraphics = Graphics.FromHwnd(GraphicsControl.Handle);
		if(Environment.OSVersion.Version.Major >= 6)
			SetProcessDPIAware();
		InitBMP();
		
	}
	
	/// <summary>
	/// Clicks while the panel is hidden are ignored. Invoke runs SetIOPanelInVisible on the panel's
	/// thread and waits for it, so the panel is already hidden when MainThread resumes; typing 42
	/// leaves 42 plus a newline in readbuffer.
	/// </summary>
	public static void EnterButtonClick(object Sender, EventArgs e)
	{
		if (!IOPanel.Visible)
			return;
		readbuffer = InputTextBox.Text + System.Environment.NewLine;
		IOPanel.Invoke(new HideIOPanelAction(SetIOPanelInVisible));
		MainThread.Resume();
		
	}
	
	public static void SetIOPanelInVisible()
	{
		IOPanel.Visible = false;
		GraphABC.GraphABC.MainForm().ActiveControl = GraphicsControl;
		// Shrinking by the text box height undoes the growth added by SetIOPanelVisible.
		GraphABC.GraphABC.MainForm().Height = GraphABC.GraphABC.MainForm().Height - InputTextBox.Height;
	}
	
	public static void ReadlnTextBoxKeyDown(object Sender, KeyEventArgs e)
	{
		if (!IOPanel.Visible)
			return;
		if (e.KeyCode == Keys.Enter)
		{
			readbuffer = InputTextBox.Text + System.Environment.NewLine;
			IOPanel.Invoke(new HideIOPanelOnReturnAction(SetIOPanelInVisible));
			MainThread.Resume();
		}
	}
	
	/// <summary>
	/// The bitmap covers the whole screen rather than the 640x480 client area and takes its
	/// resolution from MainGraphics; it is filled white to match the form's BackColor.
	/// </summary>
	public static void InitBMP()
	{
		int w = GraphABC.GraphABC.ScreenWidth();
		int h = GraphABC.GraphABC.ScreenHeight();
		BackBitmap = new Bitmap(w, h, MainGraphics);
		BackGraphics = Graphics.FromImage(BackBitmap);
		__buffer = BackBitmap;
		BackGraphics.FillRectangle(Brushes.White, 0, 0, w, h);

	}
	
	public static void CleanupModule()
	{
	}
	
	/// <summary>
	/// Y steps by the height of "a" minus one, so with a height of 16 it goes 1, 16, 31; once Y
	/// passes the window height it wraps back to 1.
	/// </summary>
	public static void NextLine()
	{
		writecoords.X = 1;
		writecoords.Y = writecoords.Y + GraphABC.GraphABC.TextHeight("a") - 1;
		if (writecoords.Y > GraphABC.GraphABC.Window().Height)
		{
			writecoords.Y = 1;
		}
	}
	
	/// <summary>
	/// Clears the previous text, shows the panel, enlarges the form by the text box height and
	/// moves focus into the box so typing lands there.
	/// </summary>
	public static void SetIOPanelVisible()
	{
		InputTextBox.Text = "";
		IOPanel.Visible = true;
		GraphABC.GraphABC.MainForm().Height = GraphABC.GraphABC.MainForm().Height + InputTextBox.Height;
		GraphABC.GraphABC.MainForm().ActiveControl = InputTextBox;
		
	}
	
	public static void ChangeFormPos(int l, int t)
	{
		GraphABC.GraphABC.MainForm().Left = l;
		GraphABC.GraphABC.MainForm().Top = t;
	}
	
	public static void ChangeFormTitle(string s)
	{
		GraphABC.GraphABC.MainForm().Text = s;
	}
	
	public static void SetMaximizeBoxInternal(bool b)
	{
		GraphABC.GraphABC.MainForm().MaximizeBox = b;
		
	}
	
	public static void SetBorderStyleInternal(FormBorderStyle st)
	{
		GraphABC.GraphABC.MainForm().FormBorderStyle = st;
		
	}
	
}
}
