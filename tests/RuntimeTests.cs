/*
 * Calls the runtime routines directly: reading numbers from a text file, rounding, and the
 * expected comparing, clipping, copying and printing of the set and vector types. InCommaCulture
 * runs the culture-sensitive steps under a culture whose decimal separator is a comma. Results
 * that still use '.' show that parsing and printing ignore the current culture.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using PABCSystem;
using Xunit;
using спутник_трётся_интересно;
using static PABCSystem.PABCSystem;

public class RuntimeTests
{
    static T InCommaCulture<T>(Func<T> f)
    {
        var old = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
        try
        {
            return f();
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = old;
        }
    }

    [Fact]
    public void ReadTakesPointNumbersAcrossLineEndsAndReadlnSkipsTheLine()
    {
        string path = Path.GetTempFileName();
        // Read takes 1.5, then skips the line end and blanks and takes -2e3 as -2000. Readln drops
        // " 3,5 rest", and the last Read skips the tab and takes 7.25E-1 as 0.725.
        File.WriteAllText(path, "1.5\n  -2e3 3,5 rest\n\t7.25E-1\n");
        Text f = null;
        TextFileInit(ref f);
        Assign(f, path);
        Reset(f);
        double a = 0, b = 0, c = 0;
        InCommaCulture(() =>
        {
            Read(f, ref a);
            Read(f, ref b);
            Readln(f);
            Read(f, ref c);
            return 0;
        });
        Close(f);
        File.Delete(path);
        Assert.Equal(new[] { 1.5, -2000, 0.725 }, new[] { a, b, c });

        Assign(f, "no_such_file.txt");
        // FileNotFoundException derives from IOException, so ThrowsAny accepts it.
        Assert.Contains("no_such_file.txt", Assert.ThrowsAny<IOException>(() => Reset(f)).Message);
    }

    [Fact]
    public void RoundTakesHalvesAwayFromZeroAndTruncCutsTowardZero()
    {
        // Rounding away from zero gives 3 and -3, where Math.Round's default to-even rule would
        // give 2 and -2.
        Assert.Equal(new[] { 3, -3, 2 }, new[] { Round(2.5), Round(-2.5), Round(2.4) });
        Assert.Equal(new[] { 2, -2 }, new[] { Trunc(2.9), Trunc(-2.9) });
    }

    static TypedSet Set(object low, object high, int len, params object[] elems)
    {
        var s = new TypedSet { ht = new Hashtable(), low_bound = low, upper_bound = high, len = len };
        foreach (var e in elems)
            s.ht[e] = e;
        return s;
    }

    [Fact]
    public void SetsMatchAcrossTypesClipAndPrintSorted()
    {
        Assert.True(Set(null, null, 0, 1, 2).Contains((byte)2));
        Assert.True(Set(null, null, 0, "a").Contains('a'));

        // With len 2, Clip is expected to cut "abc" and "abd" to a single "ab" and keep "d".
        var strings = Set(null, null, 2, "abc", "abd", "d");
        strings.Clip();
        Assert.Equal("[ab,d]", strings.ToString());

        var target = Set(1, 10, 0);
        target.AssignSetFrom(Set(null, null, 0, 0, 5, 11, 7));
        Assert.Equal("[5,7]", target.ToString());
        var copy = target.CloneSet();
        copy.AssignSetFrom(Set(null, null, 0, 3, 20));
        Assert.Equal(new[] { "[5,7]", "[3]" }, new[] { target.ToString(), copy.ToString() });

        // Elements print in order of value, not text; as text, "10" would come before "2.5".
        Assert.Equal("[1.25,2.5,10]", InCommaCulture(() => Set(null, null, 0, 2.5, 10.0, 1.25).ToString()));
        Assert.Equal("[]", Set(null, null, 0).ToString());
    }

    [Fact]
    public void VectorsAreOneBasedIndependentCopiesComparedElementByElement()
    {
        var a = new NullBasedVector1();
        a[1] = 5;
        a[17] = 7;
        var b = a.Clone();
        b[1] = 6;
        Assert.Equal(new double[] { 5 }.Concat(new double[15]).Concat(new double[] { 7 }), a);
        Assert.Throws<IndexOutOfRangeException>(() => a[0]);
        Assert.True(a != b && !(a == b));
        b[1] = 5;
        b[2] = -0.0;
        Assert.True(a == b && !(a != b));
        // NaN never equals NaN, so a vector holding it must differ from its own clone.
        a[3] = double.NaN;
        b = a.Clone();
        Assert.True(a != b && !(a == b));
    }
}
