using System;
using System.Text;
using System.Collections.Generic;

namespace CommonClassLib.Tools
{
    /// <summary>
    /// 数值处理扩展
    /// </summary>
    public static class NumberEx
    {
        #region 取数值的整数或者小数部分

        /// <summary>
        /// 取得double数值的小数部分
        /// </summary>
        public static double Tail(this double value)
        {
            // Truncation is toward zero, so 3.75 gives a tail of 0.75 and -1.5 gives a tail
            // of -0.5.
            double i = System.Math.Truncate(value);
            return value - i;
        }
        /// <summary>
        /// 取得decimal数值的小数部分
        /// </summary>
        public static decimal Tail(this decimal value)
        {
            // Truncation is toward zero, so -1.5 gives a tail of -0.5.
            decimal i = decimal.Truncate(value);
            return value - i;
        }

        #endregion

        #region 浮点数相等判断（考虑了处理精度的问题）

        /// <summary>
        /// 两个double数值是否相等
        /// </summary>
        public static bool IsEqualWith(this double value, double otherDouble)
        {
            // The tolerance is 1e-10 absolute, not relative, so very large values that differ only
            // by rounding may still compare unequal.
            if (System.Math.Abs(value - otherDouble) < 0.0000000001)
                return true;
            return false;
        }

        #endregion

        #region double有效精度位数计算

        /// <summary>
        /// 指定double数据的小数有效位数（最多10位）
        /// </summary>
        public static int Follow(this double value)
        {
            // The value is scaled by 1e10 and trailing zero digits are counted. For example, 1.25
            // gives 12500000000, which is divisible by 1e8, so the result is 2. Double scaling can
            // leave values like 0.57 just below the exact multiple, so the product is rounded.
            // Results are capped at 10, and values above about 9.2e8 overflow long.
            long longval = (long)System.Math.Round(value * 10000000000);
            if (longval % 10000000000 == 0)
                return 0;
            if (longval % 1000000000 == 0)
                return 1;
            if (longval % 100000000 == 0)
                return 2;
            if (longval % 10000000 == 0)
                return 3;
            if (longval % 1000000 == 0)
                return 4;
            if (longval % 100000 == 0)
                return 5;
            if (longval % 10000 == 0)
                return 6;
            if (longval % 1000 == 0)
                return 7;
            if (longval % 100 == 0)
                return 8;
            if (longval % 10 == 0)
                return 9;
            return 10;
        }
        /// <summary>
        /// 指定decimal数据的小数有效位数（最多10位）
        /// </summary>
        public static int Follow(this decimal value)
        {
            // Decimal scaling is exact, but the cast to long throws OverflowException for |value|
            // above about 9.2e8.
            long longval = (long)(value * 10000000000M);
            if (longval % 10000000000 == 0)
                return 0;
            if (longval % 1000000000 == 0)
                return 1;
            if (longval % 100000000 == 0)
                return 2;
            if (longval % 10000000 == 0)
                return 3;
            if (longval % 1000000 == 0)
                return 4;
            if (longval % 100000 == 0)
                return 5;
            if (longval % 10000 == 0)
                return 6;
            if (longval % 1000 == 0)
                return 7;
            if (longval % 100 == 0)
                return 8;
            if (longval % 10 == 0)
                return 9;
            return 10;
        }

        #endregion

        #region 数值到字符串的转换（转换时进行指定精度格式化）
        /// <summary>
        /// 将指定的浮点数转换为保留小数位数的文本
        /// </summary>
        /// <param name="follow">要保留小数点后的位数</param>
        /// <param name="isKeepEnd">是否保留小数点后的0值个数由follow参数值决定</param>
        public static string ToText(this float value, int follow, bool isKeepEnd = false)
        {
            StringBuilder formatContent = new StringBuilder();
            // When follow is 0 the format is "0.", so the value is rounded to a whole number. With
            // isKeepEnd false, "#" drops trailing zeros: 1.50 with follow 2 gives "1.5", and with
            // isKeepEnd true it gives "1.50".
            formatContent.Append("0.");
            for (int i = 0; i < follow; i++) { formatContent.Append(isKeepEnd ? "0" : "#"); }
            string formatString = formatContent.ToString();
            return value.ToString(formatString);
        }
        /// <summary>
        /// 将指定的双精度浮点数转换为保留小数位数的文本
        /// </summary>
        /// <param name="follow">要保留小数点后的位数</param>
        /// <param name="isKeepEnd">是否保留小数点后的0值个数由follow参数值决定</param>
        public static string ToText(this double value, int follow, bool isKeepEnd = false)
        {
            StringBuilder formatContent = new StringBuilder();
            formatContent.Append("0.");
            for (int i = 0; i < follow; i++) { formatContent.Append(isKeepEnd ? "0" : "#"); }
            string formatString = formatContent.ToString();
            return value.ToString(formatString);
        }
        /// <summary>
        /// 将指定的定点小数转换为保留小数位数的文本
        /// </summary>
        /// <param name="follow">要保留小数点后的位数</param>
        /// <param name="isKeepEnd">是否保留小数点后的0值个数由follow参数值决定</param>
        public static string ToText(this decimal value, int follow, bool isKeepEnd = false)
        {
            StringBuilder formatContent = new StringBuilder();
            formatContent.Append("0.");
            for (int i = 0; i < follow; i++) { formatContent.Append(isKeepEnd ? "0" : "#"); }
            string formatString = formatContent.ToString();
            return value.ToString(formatString);
        }

        #endregion

        /// <summary>
        /// 求指定数值按multiplier取整后的整数倍值（最小为multiplier）
        /// </summary>
        public static double ToMultiple(this double value, double multiplier, bool? round = null)
        {
            // For example, value 23 with multiplier 5 gives multi 4.6. The default rounding gives
            // 25, round true gives 25, and round false gives 20. Any multi of 1 or less, including
            // zero and negatives, returns the multiplier itself.
            double multi = value / multiplier;
            if (multi <= 1) return multiplier;
            // The uint cast assumes multi is below uint.MaxValue.
            uint less = (uint)multi;
            double tail = multi - less;

            if (!round.HasValue && tail >= 0.5) less++;//按照四舍五入
            // round false never rounds up, so the result is always truncated.
            if (round.HasValue && round.Value && tail > 0) less++; //尽量取高值

            return less * multiplier;
        }
        /// <summary>
        /// 返回表示指定数值的数字字节序列（高位在前）
        /// </summary>
        public static byte[] ToNumberSeq(this int value)
        {
            return ((long)value).ToNumberSeq();
        }
        /// <summary>
        /// 返回表示指定数值的数字字节序列
        /// </summary>
        public static byte[] ToNumberSeq(this long value)
        {
            // Digits are collected lowest first and reversed at the end, so 305 gives {3,0,5}.
            // Negative input throws.
            if (value < 0)
                throw new ArgumentException();
            List<byte> tempBuffer = new List<byte>();
            // The do-while always emits at least one digit, so 0 gives {0} and Unit(0) is 1. The
            // final digit is added only when it is not zero, and after the loop it is 1 to 9
            // whenever the input was 10 or more.
            do
            {
                byte low = (byte)(value % 10);
                tempBuffer.Add(low);
                value = value / 10;
            }
            while (value >= 10);
            if (value != 0)
                tempBuffer.Add((byte)value);
            tempBuffer.Reverse(0, tempBuffer.Count);
            return tempBuffer.ToArray();
        }

        /// <summary>
        /// 返回指定value的位数
        /// </summary>
        public static int Unit(this long value)
        {
            return value.ToNumberSeq().Length;
        }
        /// <summary>
        /// 返回指定value的位数
        /// </summary>
        public static int Unit(this int value)
        {
            return ((long)value).Unit();
        }

    }
}
