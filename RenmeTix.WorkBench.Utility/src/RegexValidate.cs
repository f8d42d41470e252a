/*
 * Checks strings against regular expressions, optionally ignoring case, and checks eight-digit
 * yyyyMMdd dates. Every check ends in the four-argument IsMatch, which builds a new Regex on each
 * call.
 */
using System;

using System.Text.RegularExpressions;

namespace RenmeTix.WorkBench.Utility
{
    /// <summary>
    /// 正则表达式工具类
    /// </summary>
    public class RegexValidate
    {
        /// <summary>
        /// 验证输入字符串的合法性
        /// </summary>
        /// <param name="inputStr">需验证的输入字符串</param>
        /// <param name="patternStr">正则表达式</param>
        /// <returns>正确返回true;否则，返回false</returns>
        public static Boolean IsMatch(String inputStr, String patternStr)
        {
            // This check is case-sensitive, and null, empty or whitespace-only input returns false
            // without running the pattern.
            return IsMatch(inputStr, patternStr, false, false);
        }

        /// <summary>
        /// 验证输入字符串的合法性
        /// </summary>
        /// <param name="inputStr">需验证的输入字符串</param>
        /// <param name="patternStr">正则表达式</param>
        /// <param name="ifIgnoreCase">是否忽略大小写</param>
        /// <param name="ifValidateWhiteSpace">是否验证space的有效性(即对空字符串("")是否判定为合法</param>
        /// <returns>正确返回true;否则，返回false</returns>
        public static Boolean IsMatch(String inputStr, String patternStr, Boolean ifIgnoreCase, Boolean ifValidateWhiteSpace)
        {
            // When ifValidateWhiteSpace is true, blank input reaches the regex, so "" passes only
            // if the pattern allows it, and null makes Regex.IsMatch throw.
            if (!ifValidateWhiteSpace && String.IsNullOrWhiteSpace(inputStr)) return false;
            Regex regex = null;
            if (ifIgnoreCase)
                regex = new Regex(patternStr, RegexOptions.IgnoreCase);
            else
                regex = new Regex(patternStr);

            return regex.IsMatch(inputStr);
        }

        #region  校验4位年份/月份的有效性
        /// <summary>
        /// 校验日期(4位年份/月份)的有效性
        /// </summary>
        /// <param name="inputStr">需验证的输入字符串</param>
        /// <returns>合法日期字符串，返回true,否则,返回false</returns>
        public static Boolean ValidateDate(String inputStr)
        {
            // The first branch accepts Feb 29 only in leap years, and a year ending in 00 needs
            // its first two digits divisible by 4; the second branch allows 31, 30 or 28 days by
            // month. So 20000229 and 20240229 pass, while 19000229 and 20230230 fail.
            String patternStr = @"^(((0[048]|[2468][048]|[13579][26])00|\d\d(0[48]|[2468][048]|[13579][26]))0229)$|^\d{4}((0[13578]|10|12)(3[01]|[12]\d|0[1-9])|(0[469]|11)(30|[12]\d|0[1-9])|02(2[0-8]|1\d|0[1-9]))$";
            return IsMatch(inputStr, patternStr);
        }
        #endregion
    }
}
