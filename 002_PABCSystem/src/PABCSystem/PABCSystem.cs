using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;

namespace PABCSystem
{
    /// <summary>
    /// The runtime routines that programs call by name.
    /// </summary>
    public static class PABCSystem
    {
        public static bool IsConsoleApplication;
        public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();

        /// <summary>
        /// Ends the process at once with exit code 0.
        /// </summary>
        public static void Halt()
        {
            Environment.Exit(0);
        }

        public static void TextFileInit(ref Text f)
        {
            f = new Text();
        }

        public static void Assign(Text f, string name)
        {
            f.fi = new FileInfo(name);
        }

        /// <summary>
        /// Opens the file for reading; a missing file throws FileNotFoundException naming it.
        /// </summary>
        public static void Reset(Text f)
        {
            f.sr = new StreamReader(f.fi.FullName);
        }

        /// <summary>
        /// Skips blanks and line ends, then reads one number written with a '.' decimal point,
        /// whatever the current culture.
        /// </summary>
        public static void Read(Text f, ref double x)
        {
            while (f.sr.Peek() >= 0 && char.IsWhiteSpace((char)f.sr.Peek()))
                f.sr.Read();
            string s = "";
            while (f.sr.Peek() >= 0 && !char.IsWhiteSpace((char)f.sr.Peek()))
                s += (char)f.sr.Read();
            x = double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Skips the rest of the current line.
        /// </summary>
        public static void Readln(Text f)
        {
            f.sr.ReadLine();
        }

        public static void Close(Text f)
        {
            f.sr.Close();
        }

        /// <summary>
        /// Halves are rounded away from zero.
        /// </summary>
        public static int Round(double x) => (int)Math.Round(x, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Cuts toward zero.
        /// </summary>
        public static int Trunc(double x) => (int)x;

        public static double Sqrt(double x) => Math.Sqrt(x);

        public static double Sqr(double x) => x * x;
    }
}
