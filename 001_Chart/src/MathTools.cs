using System;

namespace Chart
{
    /// <summary>
    /// Axis sequences and conversion of prices written in a tail system: the fraction of such a
    /// price counts in units of the tail, so with tail 0.32 the price 101.16 means 101 + 16/32.
    /// </summary>
    public static class MathTools
    {
        /// <summary>count values evenly from from to to, both included.</summary>
        public static void CreateSequence(double from, int count, double to, ref double[] values)
        {
            values = new double[count];
            for (int i = 0; i < count; i++)
                values[i] = count == 1 ? from : from + (to - from) * i / (count - 1);
        }

        /// <summary>count values evenly from from to to, both included.</summary>
        public static void CreateSequence(int from, int count, int to, ref uint[] values)
        {
            values = new uint[count];
            for (int i = 0; i < count; i++)
                values[i] = (uint)Math.Max(0, count == 1 ? from : from + (long)(to - from) * i / (count - 1));
        }

        /// <summary>count values from start on, step apart.</summary>
        public static void CreateSequence(int start, float step, int count, ref uint[] values)
        {
            values = new uint[count];
            for (int i = 0; i < count; i++)
                values[i] = (uint)Math.Max(0, Math.Round(start + step * i));
        }

        /// <summary>A tail-system price as a decimal: 101.16 with tail 0.32 gives 101.5.</summary>
        public static double TailToDecimalSystem(double value, double tick, double tail)
        {
            double whole = Math.Floor(value);
            return whole + Math.Round(value - whole, 10) / tail;
        }

        /// <summary>A decimal price in the tail system, on whole ticks: 101.5 with tail 0.32 gives 101.16.</summary>
        public static double TailToCustomSystem(double value, double tick, double tail)
        {
            double whole = Math.Floor(value);
            double fraction = (value - whole) * tail;
            if (tick > 0)
                fraction = Math.Round(fraction / tick) * tick;
            return Math.Round(whole + fraction, 10);
        }

        /// <summary>Whether the fraction of a tail-system price is below the tail.</summary>
        public static bool IsACorrectTail(double value, double tail)
        {
            return Math.Round(value - Math.Floor(value), 10) < tail;
        }
    }
}
