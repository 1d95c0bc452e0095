using System;
using System.Globalization;

namespace PABCSystem_implementation______
{
    /// <summary>
    /// The runtime module: nothing to start or end; it lends TypedSet its element helpers.
    /// </summary>
    public static class PABCSystem_implementation______
    {
        public static void __InitLib()
        {
        }

        public static void __Finalizing()
        {
        }

        /// <summary>
        /// Byte, sbyte, short and ushort become int, so numeric elements compare equal; other
        /// values stay as they are.
        /// </summary>
        public static object convert_elem(object elem)
        {
            if (elem is byte || elem is sbyte || elem is short || elem is ushort)
                return Convert.ToInt32(elem);
            return elem;
        }

        /// <summary>
        /// One element as text; numbers have a '.' decimal point whatever the culture.
        /// </summary>
        public static string FormatStr(object elem)
        {
            return Convert.ToString(elem, CultureInfo.InvariantCulture);
        }
    }
}
