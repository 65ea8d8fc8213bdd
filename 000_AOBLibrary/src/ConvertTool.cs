using System;

namespace NetTools
{
    /// <summary>
    /// Converts what the user typed, or a table's text, into numbers. Text that is no number of the
    /// type, and null, gives 0 instead of an exception.
    /// </summary>
    public static class ConvertTool
    {
        public static int ToInt32(decimal value)
        {
            return Convert.ToInt32(value);
        }

        public static ushort ToUInt16(string value)
        {
            ushort result;
            return ushort.TryParse(value, out result) ? result : (ushort)0;
        }

        public static uint ToUInt32(string value)
        {
            uint result;
            return uint.TryParse(value, out result) ? result : 0;
        }

        public static ulong ToUInt64(string value)
        {
            ulong result;
            return ulong.TryParse(value, out result) ? result : 0;
        }

        public static float ToSingle(string value)
        {
            float result;
            return float.TryParse(value, out result) ? result : 0;
        }

        public static double ToDouble(string value)
        {
            double result;
            return double.TryParse(value, out result) ? result : 0;
        }
    }
}
