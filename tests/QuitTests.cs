/*
 * Runs the program under mono on a private Xvfb display and clicks it with xdotool. A right click
 * at (800, 680) and a left click at (300, 300) must leave it running. A left click at (800, 680)
 * must end it with exit code 0.
 */
using System.Diagnostics;
using System.Threading;
using Xunit;

public class QuitTests
{
    const string Display = ":97";

    static Process Start(string file, string args)
    {
        var p = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
        p.EnvironmentVariables["DISPLAY"] = Display;
        return Process.Start(p);
    }

    static string Xdotool(string args)
    {
        var p = Start("xdotool", args);
        // Output is read to its end before WaitForExit, so a full pipe cannot leave both processes
        // waiting.
        string s = p.StandardOutput.ReadToEnd().Trim();
        p.WaitForExit();
        return s;
    }

    [Fact]
    public void OnlyALeftClickInTheQuitBoxEndsTheProgram()
    {
        // A display of its own, so the window of the other tests is not in the way.
        var xvfb = Start("Xvfb", Display + " -screen 0 1280x1024x24");
        try
        {
            Thread.Sleep(1000);
            var app = Start("mono", "Security.exe");
            string w = "";
            // Polls for up to 60 seconds until xdotool finds the window by its title and reports a
            // size of 1000x780.
            WindowTests.WaitFor(() => (w = Xdotool("search --name GraphABC.NET")) != "" && Xdotool("getwindowgeometry " + w).Contains("1000x780"), 60);
            Xdotool($"mousemove --window {w} 800 680 click 3");
            Xdotool($"mousemove --window {w} 300 300 click 1");
            Assert.False(app.WaitForExit(2000));
            Xdotool($"mousemove --window {w} 800 680 click 1");
            Assert.True(app.WaitForExit(10000));
            Assert.Equal(0, app.ExitCode);
        }
        finally
        {
            xvfb.Kill();
        }
    }
}
