/*
 * Converts an amount given in fen (hundredths of a yuan) into uppercase Chinese money text;
 * InputString must be set before the call. ConvertToChineseNum splits the number into yuan, jiao
 * and fen. The yuan are spelled by IntegerToUpper, which walks four-digit sections from the
 * lowest, and each section is spelled by SectionToUpper. The zero flags in both loops decide where
 * a single 零 goes between non-zero digits.
 */
using System;
using System.Globalization;

namespace RenmeTix.WorkBench.BLL
{
    /// <summary>
    /// 金额转换为中文大写
    /// </summary>
    public class ConvertMoneyService
    {
        private static readonly string[] Digits = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] SectionUnits = { "", "万", "亿", "万亿", "亿亿" };

        /// <summary>
        /// 输入金额（以分为单位的数字串，"1,234.56" 去掉分隔符后为 "123456"）
        /// </summary>
        public string InputString
        {
            get;
            set;
        }

        /// <summary>
        /// 转换为中文大写金额，如 "壹仟贰佰叁拾肆元伍角陆分"；输入不是数字时返回空串
        /// </summary>
        public string ConvertToChineseNum()
        {
            long fen;
            // NumberStyles.None accepts digits only, so a sign, separator, space, decimal point,
            // null or empty string, or a value beyond long's range returns an empty string.
            if (!long.TryParse(InputString, NumberStyles.None, CultureInfo.InvariantCulture, out fen))
            {
                return string.Empty;
            }
            long yuan = fen / 100;
            int jiao = (int)(fen / 10 % 10);
            int cent = (int)(fen % 10);

            // The yuan part is dropped when it is zero and jiao or fen is present, so 56 gives
            // 伍角陆分, while 0 gives 零元整.
            string result = yuan > 0 || (jiao == 0 && cent == 0) ? IntegerToUpper(yuan) + "元" : string.Empty;
            if (jiao == 0 && cent == 0)
            {
                return result + "整";
            }
            if (jiao > 0)
            {
                result += Digits[jiao] + "角";
            }
            else if (yuan > 0)
            {
                // With yuan and fen but no jiao, 零 bridges the gap: 10005 gives 壹佰元零伍分.
                result += Digits[0];
            }
            if (cent > 0)
            {
                result += Digits[cent] + "分";
            }
            return result;
        }

        /// <summary>
        /// 整数部分按每四位（万、亿）分节转换
        /// </summary>
        private static string IntegerToUpper(long number)
        {
            if (number == 0)
            {
                return Digits[0];
            }
            string result = string.Empty;
            bool zero = false;
            for (int unit = 0; number > 0; unit++)
            {
                int section = (int)(number % 10000);
                if (section != 0)
                {
                    // SectionToUpper never starts with 零, so any needed 零 between sections is
                    // added here from the flag set by the lower section.
                    result = SectionToUpper(section) + SectionUnits[unit] + (zero ? Digits[0] : string.Empty) + result;
                }
                // 本节不足四位或整节为零时，与更高一节之间读"零"
                zero = section != 0 ? section < 1000 : result.Length > 0;
                number /= 10000;
            }
            return result;
        }

        private static string SectionToUpper(int section)
        {
            string result = string.Empty;
            bool zero = false;
            for (int i = 3; i >= 0; i--)
            {
                // Reads the thousands, hundreds, tens and units digits in turn. A zero sets the
                // flag only after some digit has been written, so 1005 gives 壹仟零伍 and 50 gives 伍拾.
                int digit = section / (int)Math.Pow(10, i) % 10;
                if (digit == 0)
                {
                    zero = result.Length > 0;
                }
                else
                {
                    result += (zero ? Digits[0] : string.Empty) + Digits[digit] + Units[i];
                    zero = false;
                }
            }
            return result;
        }
    }
}
