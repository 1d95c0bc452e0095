/*
 * Drives the graphics window inside the test process: Up starts the form once, and each test then
 * works on the form's thread through Invoke and reads the back buffer under the control's lock.
 * One test runs the program's Main on a background thread and looks for its drawing in BackBitmap.
 * One checks that submitting a line in the input panel resumes a suspended thread, and one checks
 * window settings and the text cursor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ЕДЕМ_В_КАЗАХСТАН_00_;
using static GraphABC_implementation______.GraphABC_implementation______;

// The window tests share one form, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WindowTests
{
    /// <summary>
    /// Brings the window up once, as the program's start does, and lets the test host end with
    /// the window still open.
    /// </summary>
    static Form Up()
    {
        __InitLib();
        MainFormThread.IsBackground = true;
        return GraphABC.GraphABC.MainForm();
    }

    internal static void WaitFor(Func<bool> done, int seconds)
    {
        // Polls every 100 ms, so 180 seconds means up to 1800 checks; the last Assert fails the
        // test if the condition never held.
        for (int k = 0; k < seconds * 10 && !done(); k++)
            Thread.Sleep(100);
        Assert.True(done());
    }

    static T OnForm<T>(Func<T> f) => (T)GraphABC.GraphABC.MainForm().Invoke(f);

    /// <summary>
    /// Looks in a 9 by 9 square centred on the point and compares ARGB values, since Color equality
    /// also weighs whether a color is named.
    /// </summary>
    static bool Near(int x, int y, Color c) =>
        Enumerable.Range(-4, 9).Any(dx => Enumerable.Range(-4, 9).Any(dy => BackBitmap.GetPixel(x + dx, y + dy).ToArgb() == c.ToArgb()));

    /// <summary>
    /// Any non-white pixel in the 30 by 12 box to the right of and below the point counts, as
    /// TextOut paints a white background under its text.
    /// </summary>
    static bool Printed(int x, int y) =>
        Enumerable.Range(x, 30).Any(px => Enumerable.Range(y, 12).Any(py => BackBitmap.GetPixel(px, py).ToArgb() != Color.White.ToArgb()));

    [Fact]
    public void SimulationDrawsTheDashboardAndBothCraftDriftApart()
    {
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Up();
        var main = new Thread(Program.Main) { IsBackground = true };
        main.Start();
        // Waits until the two positions differ by at least 9 in summed x and y distance.
        WaitFor(() => Math.Abs(Program.xto - Program.xto2) + Math.Abs(Program.yto - Program.yto2) >= 9, 180);
        // Craft 1 out of bounds ends the loop, and Main finishes.
        for (int k = 0; k < 500 && !main.Join(10); k++)
            Program.xs = 0;
        Assert.False(main.IsAlive);

        Assert.Equal(new[] { 50000000.0, 40000000.0 }, new[] { Program.xe[16], Program.ye[16] });
        Assert.Equal(5.97e24, Program.me.Sum(), 1e20);
        Assert.Equal(new Size(1000, 780), GraphicsControl.ClientSize);
        Assert.True(Program.S > 500);
        // Draw holds the same lock while it draws into the back buffer, so pixels are not read in
        // the middle of a draw.
        lock (GraphicsControl)
        {
            Assert.True(Near(Program.xto, Program.yto, Color.FromArgb(0, 150, 0)));
            Assert.True(Near(Program.xto2, Program.yto2, Color.FromArgb(255, 0, 0)));
            Assert.True(Printed(255, 110) && Printed(705, 110) && Printed(490, 235));
        }
    }

    [Fact]
    public void ALineTypedInThePanelResumesTheProgramThread()
    {
        var form = Up();
        int height = OnForm(() => form.Height);
        readbuffer = "";
        form.Invoke(new EventHandler(EnterButtonClick), null, EventArgs.Empty);
        Assert.Equal("", readbuffer);
        foreach (var enter in new Action[] { () => ReadlnTextBoxKeyDown(null, new KeyEventArgs(Keys.Enter)), () => EnterButtonClick(null, EventArgs.Empty) })
        {
            var program = new Thread(() =>
            {
                MainThread = Thread.CurrentThread;
                form.Invoke(new MethodInvoker(SetIOPanelVisible));
                Thread.CurrentThread.Suspend();
            }) { IsBackground = true };
            program.Start();
            // The Enter must not arrive before the thread has suspended itself.
            WaitFor(() => (program.ThreadState & ThreadState.Suspended) != 0, 10);
            // While the panel is shown, the form is taller by the text box's height.
            Assert.Equal(height + InputTextBox.Height, OnForm(() => form.Height));
            form.Invoke(new MethodInvoker(() => { InputTextBox.Text = "12 ab"; enter(); }));
            Assert.True(program.Join(5000));
            // The typed line reaches readbuffer with a line end appended.
            Assert.Equal("12 ab" + Environment.NewLine, readbuffer);
            Assert.False(OnForm(() => IOPanel.Visible));
            Assert.Equal(height, OnForm(() => form.Height));
        }
    }

    [Fact]
    public void WindowSettingsAndTheTextCursorChangeOnTheFormsThread()
    {
        var form = Up();
        form.Invoke(new MethodInvoker(() =>
        {
            MainGraphics.TranslateTransform(3, 4);
            MainGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            SetBorderStyleInternal(FormBorderStyle.FixedSingle);
            SetMaximizeBoxInternal(false);
            ChangeFormClientSize(700, 500);
            ChangeFormPos(10, 20);
            ChangeFormTitle("title");
        }));
        Assert.Equal(new Size(700, 500), OnForm(() => form.ClientSize));
        Assert.Equal(new Point(10, 20), OnForm(() => form.Location));
        Assert.Equal("title", OnForm(() => form.Text));
        Assert.False(OnForm(() => form.MaximizeBox));
        Assert.Equal(FormBorderStyle.FixedSingle, OnForm(() => form.FormBorderStyle));
        Assert.Equal(SmoothingMode.AntiAlias, MainGraphics.SmoothingMode);
        // This is the identity matrix with the offset (3, 4) from TranslateTransform.
        Assert.Equal(new float[] { 1, 0, 0, 1, 3, 4 }, MainGraphics.Transform.Elements);

        form.Invoke(new MethodInvoker(() => { writecoords = new Point(50, 1); NextLine(); }));
        // From (50, 1), NextLine returns X to 1 and puts Y at one text height.
        Assert.Equal(new Point(1, GraphABC.GraphABC.TextHeight("a")), writecoords);
        form.Invoke(new MethodInvoker(() => { writecoords.Y = GraphABC.GraphABC.Window().Height; NextLine(); }));
        // At the window's bottom edge, NextLine brings Y back to 1.
        Assert.Equal(1, writecoords.Y);
    }
}
