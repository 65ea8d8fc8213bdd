using System;

namespace NetTools
{
    /// <summary>
    /// Moves floating-point values to and from their raw IEEE 754 bits (1.0f is 3F800000).
    /// </summary>
    public static class FloatingTool
    {
        public static uint FloatToUint(float value)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
        }

        public static float UintToFloat(uint value)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
        }

        public static ulong DoubleToUlong(double value)
        {
            return (ulong)BitConverter.DoubleToInt64Bits(value);
        }

        public static double UlongToDouble(ulong value)
        {
            return BitConverter.Int64BitsToDouble((long)value);
        }
    }
}
