/*
 * Keeps runtime data for text files, binary files, value ranges and typed sets. TypedSet stores
 * its elements as the keys of a Hashtable. Its optional bounds or string length limit are applied
 * by Clip, and AssignSetFrom runs Clip after copying another set's table. Contains normalises an
 * element before looking it up. ToString lists the elements with one group of same-typed
 * comparable values sorted.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace PABCSystem
{
    /// <summary>
    /// Holds the open state of one text file: its FileInfo plus a writer and a reader. The fields
    /// are internal, so only code in this assembly sets them.
    /// </summary>
    public sealed class Text
    {
        internal System.IO.FileInfo fi;
        internal System.IO.StreamWriter sw;
        internal System.IO.StreamReader sr;
    };

    /// <summary>
    /// A range that holds either integer bounds (low/high) or object bounds (clow/chigh), depending
    /// on the constructor used.
    /// </summary>
    public struct Diapason
    {
        public int low;
        public int high;
        public object clow;
        public object chigh;
        /// <summary>
        /// The call to this() zeroes every field first, so this constructor leaves clow and chigh
        /// null.
        /// </summary>
        public Diapason(int _low, int _high) : this()
        {
            low=_low;
            high=_high;
        }
        /// <summary>
        /// Through this(), low and high stay 0 here; only the object bounds are set.
        /// </summary>
        public Diapason(object _low, object _high) : this()
        {
            clow=_low;
            chigh=_high;
        }
    }

    /// <summary>
    /// A set whose elements are the keys of a Hashtable. Enumerating the set returns only those
    /// keys, so the stored values are never read by GetEnumerator.
    /// </summary>
    public sealed class TypedSet : System.Collections.IEnumerable
    {
        internal System.Collections.Hashtable ht;
        /// <summary>
        /// Inclusive bounds on allowed elements. When either bound is null, IsInDiapason accepts
        /// everything.
        /// </summary>
        internal object low_bound;
        internal object upper_bound;
        /// <summary>
        /// Maximum string length for elements. A value above 0 makes Clip() truncate the elements
        /// instead of range-filtering them.
        /// </summary>
        internal int len;

        [System.Diagnostics.DebuggerStepThrough]
        public TypedSet CloneSet()
        {
            // The copy gets its own Hashtable through Clone, so adding or removing elements in
            // either set leaves the other unchanged. Bounds and length are copied as they are.
            TypedSet res = new TypedSet();
            res.ht = ht.Clone() as System.Collections.Hashtable;
            res.low_bound = low_bound;
            res.upper_bound = upper_bound;
            res.len = len;
            return res;
        }

        public bool Contains(object elem)
        {
            bool res;
            // Enum elements skip convert_elem and are looked up through the indexer. This counts
            // as found only when the stored value is non-null.
            if (elem.GetType().IsEnum)
                res = ht[elem]!=null;
            else
            {
                elem = PABCSystem_implementation______.PABCSystem_implementation______.convert_elem(elem);
                res = ht.ContainsKey(elem);
                // A char can also match the same character stored as a one-character string key,
                // so 'a' is found in a set holding "a".
                if (!res && elem is char)
                    res = ht.ContainsKey(System.Convert.ToString(elem));
            }  
            return res;
        }

        /// <summary>
        /// Cuts every key to at most len characters; two keys that become equal after cutting merge
        /// into one.
        /// </summary>
        public void Clip(int len)
        {
            System.Collections.Hashtable new_ht = new System.Collections.Hashtable();
            string s;
            // Every key becomes a string through Convert.ToString, so a set holding the int 42
            // ends up holding "42" even when it is shorter than len.
            foreach (object e in ht.Keys)
            {
                s = System.Convert.ToString(e);
                if (s.Length > len)
                {
                    string s1 = s.Substring(0, len);
                    new_ht[s1] = s1;
                }
                else
                    new_ht[s] = s;
            }
            ht = new_ht;
        }

        public bool IsInDiapason(object elem)
        {
            // Returns true without checking when a bound is missing or elem is not IComparable.
            // Otherwise both bounds are converted to elem's own type and compared inclusively.
            // With bounds 1 and 10, elem 10 gives CompareTo results ≥0 and ≤0, so the result is
            // true, while 11 gives false.
            if (low_bound!=null && upper_bound!=null && elem is IComparable)
                switch (System.Type.GetTypeCode(elem.GetType()))
                {
                    case TypeCode.Char:
                        if ((elem as IComparable).CompareTo(System.Convert.ToChar(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToChar(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    // Type.GetTypeCode reports an enum by its underlying type, so an int-based
                    // enum arrives here and is converted to int before the comparison.
                    case TypeCode.Int32:
                        if (!(elem is int))
                            elem = System.Convert.ToInt32(elem);
                        if ((elem as IComparable).CompareTo(System.Convert.ToInt32(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToInt32(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    case TypeCode.Byte:
                        if ((elem as IComparable).CompareTo(System.Convert.ToByte(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToByte(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    case TypeCode.SByte:
                        if ((elem as IComparable).CompareTo(System.Convert.ToSByte(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToSByte(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    case TypeCode.Int16:
                        if ((elem as IComparable).CompareTo(System.Convert.ToInt16(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToInt16(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    case TypeCode.UInt16:
                        if ((elem as IComparable).CompareTo(System.Convert.ToUInt16(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToUInt16(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    case TypeCode.UInt32:
                        if ((elem as IComparable).CompareTo(System.Convert.ToUInt32(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToUInt32(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    case TypeCode.Int64:
                        if ((elem as IComparable).CompareTo(System.Convert.ToInt64(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToInt64(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    case TypeCode.UInt64:
                        if ((elem as IComparable).CompareTo(System.Convert.ToUInt64(low_bound)) >= 0 && (elem as IComparable).CompareTo(System.Convert.ToUInt64(upper_bound)) <= 0)
                            return true;
                        else
                            return false;
                    // Type codes not listed, such as Double, Decimal or String, are accepted
                    // without a range check. Only an enum reaching this branch is compared, using
                    // its Int32 value.
                    default:
                        if(elem.GetType().IsEnum)
                            if (System.Convert.ToInt32(elem).CompareTo(System.Convert.ToInt32(low_bound))>=0 && System.Convert.ToInt32(elem).CompareTo(System.Convert.ToInt32(upper_bound)) <= 0)
                                return true;
                            else
                                return false;
                        return true;
                }
            return true;
        }

        public void Clip()
        {
            // A positive len selects string truncation. Otherwise the table is rebuilt, keeping
            // only keys inside the bounds.
            if (len > 0)
                Clip(len);
            else
            {
                System.Collections.Hashtable new_ht = new System.Collections.Hashtable();
                foreach (object e in ht.Keys)
                    if (IsInDiapason(e))
                        if (low_bound != null)
                        {
                            object ee = PABCSystem_implementation______.PABCSystem_implementation______.convert_elem(e);
                            new_ht.Add(ee, ee);
                        }
                        else
                            new_ht.Add(e, e);
                ht = new_ht;
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        public void AssignSetFrom(TypedSet s)
        {
            // The copied elements are filtered by this set's own bounds and len, not by those of
            // s. Values outside this set's range are therefore dropped.
            ht = s.ht.Clone() as System.Collections.Hashtable;
            Clip();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Hashtable key order is unspecified, so enumeration order can differ from insertion
            // order.
            return ht.Keys.GetEnumerator();
        }

        public override string ToString()
        {

            // The set is printed as "[a,b,...]". Non-comparable elements, and comparable elements
            // whose type differs from the first comparable type seen, are written at once in
            // enumeration order. Elements of that first comparable type are gathered into l,
            // sorted, and appended last. An empty set gives "[]".
            bool ok = true;
            string s = "";
            var iter = GetEnumerator();
            var l = new ArrayList();
            Type t = null;
            bool printed = false;
            if (iter.MoveNext())
            {
                if (!(iter.Current is IComparable))
                {
                    s += PABCSystem_implementation______.PABCSystem_implementation______.FormatStr(iter.Current);
                    printed = true;
                }
                else
                {
                    l.Add(iter.Current);
                    t = iter.Current.GetType();
                }
            }
            while (iter.MoveNext())
            {
                if (!(iter.Current is IComparable))
                {
                    s = s + (printed ? "," : "") + PABCSystem_implementation______.PABCSystem_implementation______.FormatStr(iter.Current);
                    printed = true;
                }
                else if (t != null && ok && t != iter.Current.GetType())
                {
                    s = s +(printed ? "," : "") + PABCSystem_implementation______.PABCSystem_implementation______.FormatStr(iter.Current);
                    printed = true;
                }
                else
                {
                    t = iter.Current.GetType();
                    l.Add(iter.Current);
                }
            }
            if (l.Count > 0)
            {
                l.Sort();
                int start = 1;
                // If nothing was printed yet, l[0] opens the list without a comma and the loop
                // starts at 1. Otherwise each sorted element needs a leading comma. Example:
                // enumeration 3, 'x', 1 prints 'x' first, then the sorted 1,3 follow.
                if (!printed)
                    s += PABCSystem_implementation______.PABCSystem_implementation______.FormatStr(l[0]);
                else
                    start = 0;
                for (int i = start; i < l.Count; i++)
                    s += "," + PABCSystem_implementation______.PABCSystem_implementation______.FormatStr(l[i]);
            }
            s = "[" + s + "]";
            return s;
        }
    };

    /// <summary>
    /// Holds the open state of one binary file: its FileInfo, FileStream, and a BinaryReader and
    /// BinaryWriter over it.
    /// </summary>
    public class AbstractBinaryFile
    {
        internal System.IO.FileInfo fi;
        internal System.IO.FileStream fs;
        internal System.IO.BinaryReader br;
        internal System.IO.BinaryWriter bw;
    };
}
