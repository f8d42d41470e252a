/*
 * Validation helpers that return true when the value passes. One tests a value against a rule
 * string holding a regex and optional flags; the other checks for an exact yyyyMMdd date.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DRANOZA.Snippet.UserControls.Service
{
    /// <summary>
    /// 字段值校验（返回true表示校验通过）
    /// </summary>
    public class RegexMatch
    {
        /// <summary>
        /// 按字段限制规则校验整个值，规则格式为 正则表达式&lt;&lt;&amp;&gt;&gt;标志，第一个标志为Y时取反
        /// </summary>
        /// <param name="regex">字段限制规则</param>
        /// <param name="value">字段值</param>
        /// <returns>符合规则返回true，否则返回false</returns>
        public bool IsRegexMatch(string regex, string value)
        {
            // Example: a rule "^\d+$<<&>>Y,..." splits into the pattern and "Y,..."; the first
            // comma-separated flag Y inverts the result, so digit-only values then fail. Without
            // the separator there is one element and no inversion. Regex.IsMatch accepts a match
            // anywhere in value unless the pattern is anchored.
            string[] regs = Regex.Split(regex.Trim(), "<<&>>");
            bool isMatch = Regex.IsMatch(value, regs[0]);
            if (regs.Length > 1 && regs[1].Split(',')[0] == "Y")
            {
                isMatch = !isMatch;
            }
            return isMatch;
        }

        /// <summary>
        /// 校验日期（yyyyMMdd）
        /// </summary>
        /// <param name="value">日期字符串</param>
        /// <returns>是有效日期返回true，否则返回false</returns>
        public bool DateValidate(string value)
        {
            DateTime date;
            // Exact format in the invariant culture: "20240230" fails because that day does not
            // exist, and "2024-01-15" fails on format.
            return DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}
