/*
 * Builds the uppercase Chinese date text used on bills. Years are spelled digit by digit. Months
 * and days share NumberToUpper, and a flag adds a leading 零 to the values the bill rule requires.
 */
using System;

namespace RenmeTix.WorkBench.BLL
{
    /// <summary>
    /// 日期转换为中文大写（票据日期写法：月为壹、贰、壹拾，日为壹至玖及壹拾、贰拾、叁拾时前加"零"）
    /// </summary>
    public class ConvertDateService
    {
        private static readonly string[] Digits = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };

        /// <summary>
        /// 年份逐位转换，如 2024 为 "贰零贰肆"
        /// </summary>
        public string YearToUpper(int year)
        {
            string result = string.Empty;
            foreach (char ch in year.ToString())
            {
                result += Digits[ch - '0'];
            }
            return result;
        }

        /// <summary>
        /// 月份转换，如 1 为 "零壹"，11 为 "壹拾壹"
        /// </summary>
        public string MonthToUpper(int month)
        {
            // Only months 1, 2 and 10 get the leading 零: 10 becomes 零壹拾, while 11 becomes 壹拾壹.
            return NumberToUpper(month, month < 3 || month == 10);
        }

        /// <summary>
        /// 整个日期转换，如 2024-01-15 为 "贰零贰肆年零壹月壹拾伍日"
        /// </summary>
        public string DateToUpper(DateTime date)
        {
            // Days 1 to 9, 10, 20 and 30 get the leading 零: 20 becomes 零贰拾, while 15 becomes 壹拾伍.
            return YearToUpper(date.Year) + "年" + MonthToUpper(date.Month) + "月"
                + NumberToUpper(date.Day, date.Day < 10 || date.Day % 10 == 0) + "日";
        }

        private static string NumberToUpper(int number, bool leadingZero)
        {
            // Covers 0 to 99: the tens digit plus 拾, then the units digit unless it is zero, so 30
            // becomes 叁拾. The optional 零 is prepended afterwards.
            string result = number < 10
                ? Digits[number]
                : Digits[number / 10 % 10] + "拾" + (number % 10 == 0 ? string.Empty : Digits[number % 10]);
            return (leadingZero ? Digits[0] : string.Empty) + result;
        }
    }
}
