/*
 * Converts loosely typed values, such as database fields that may be null or DBNull, into dates,
 * strings, numbers, booleans, enums and string lists. Most converters fall back to null, false or
 * 0 instead of throwing when the value is missing or unparseable. The enum helpers use reflection
 * to map between member names and the text of their Description attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace MINOLIA.BANK.Common
{
    public class StringHelper
    {
        /// <summary>
        /// 通用类型转换，将Object转换为DateTime类型，如果为空则返回null
        /// </summary>
        /// <param name="obj">Object</param>
        /// <returns>DateTime?</returns>
        public static DateTime? ConvertToDateTime(object obj)
        {
            if (obj == null)
                return null;
            DateTime dt;
            DateTime.TryParse(obj.ToString(), out dt);
            // A failed TryParse leaves DateTime.MinValue, whose year is 1, so unparseable text
            // returns null.
            if (dt.Year == 1)
            {
                return null;
            }
            return dt;
        }

        public static DateTime? ConvertToDateTime2(object obj)
        {
            if (obj == null || obj.ToString().Length < 4)
                return null;

            string s = obj.ToString();
            // Both offsets use the original length: for an eight-digit input the first insert
            // gives nine characters and the second lands at index 7, producing groups of four, two
            // and two digits.
            s = s.Insert(4, "-").Insert(s.Length - 1, "-");

            DateTime dt;
            DateTime.TryParse(s, out dt);
            if (dt.Year == 1)
            {
                return null;
            }
            return dt;
        }

        public static string ConvertToString(object obj)
        {
            if (obj == System.DBNull.Value || obj == null)
                return null;
            return obj.ToString();
        }

        public static bool ConvertToBool(object obj)
        {
            if (obj == System.DBNull.Value || obj == null)
                return false;
            // Convert.ToBoolean accepts booleans, numbers (nonzero is true) and the strings
            // "True"/"False" in any case; any other string throws FormatException.
            return Convert.ToBoolean(obj);
        }

        public static int ConvertToInt(object obj)
        {
            if (obj == System.DBNull.Value || obj == null)
                return 0;
            int i = 0;
            // A failed parse sets i to 0, so invalid text and missing values both return 0.
            int.TryParse(obj.ToString(), out i);
            return i;
        }

        public static decimal ConvertToDecimal(object obj)
        {
            if (obj == System.DBNull.Value || obj == null)
                return 0;
            decimal d = 0;
            decimal.TryParse(obj.ToString(), out d);
            return d;
        }

        public static T ConvertToEnum<T>(object obj)
        {
            // obj must be non-null, since ToString is called on it directly.
            return GetEnumValueByDesc<T>(obj.ToString());
        }

        public static T GetEnumValueByDesc<T>(string desc)
        {
            // For an enum this also returns the value__ instance field, which has no Description
            // and is skipped; the first member whose description matches wins.
            FieldInfo[] fieldinfos = typeof(T).GetFields();
            string res = string.Empty;
            foreach (FieldInfo fieldinfo in fieldinfos)
            {
                Attribute[] attributes = (Attribute[])fieldinfo.GetCustomAttributes(typeof(DescriptionAttribute), false);   //获取描述属性
                if (attributes != null && attributes.Length > 0)
                {
                    DescriptionAttribute descriptionAttribute = (DescriptionAttribute)attributes[0];
                    if (descriptionAttribute.Description == desc)
                    {
                        res = fieldinfo.Name;
                        break;
                    }
                }
            }

            // When no description matches, res stays empty and Enum.Parse throws
            // ArgumentException; the name match ignores case.
            return (T)Enum.Parse(typeof(T), res, true);
        }

        public static string GetEnumDescByValue<T>(string value)
        {
            FieldInfo fieldinfo = typeof(T).GetField(value);
            // value is a member name, not a number: an unknown name returns null, while a known
            // member without a Description returns an empty string.
            if (fieldinfo == null)
                return null;

            Attribute[] attributes = (Attribute[])fieldinfo.GetCustomAttributes(typeof(DescriptionAttribute), false);   //获取描述属性
            if (attributes != null && attributes.Length > 0)
            {
                DescriptionAttribute descriptionAttribute = (DescriptionAttribute)attributes[0];
                return descriptionAttribute.Description;
            }
            return string.Empty;
        }

        public static List<string> GetFieldTypeValue(object obj)
        {
            List<string> lst = null;
            if (obj != null && obj != System.DBNull.Value && !string.IsNullOrEmpty(obj.ToString()))
            {
                lst = new List<string>();
                // Empty segments are dropped, so "a;;b;" yields two items, "a" and "b"; null,
                // DBNull or empty input returns null rather than an empty list.
                lst.AddRange(obj.ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return lst;
        }
    }
}
