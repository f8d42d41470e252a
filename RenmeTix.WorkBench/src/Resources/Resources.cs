/*
 * Localizes text for a workbench UI. Message lookup goes through a lazily created culture and
 * resource manager. Bilingual strings of the form "Chinese@@English" are split, and the part
 * matching the current culture is kept. Extension methods apply this to single strings, to the
 * column names and string cells of a DataTable, and to the text properties of a list of Field
 * objects, changing them in place. The culture can be assigned before use; otherwise the thread's
 * current culture at first read is cached and kept.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;

using MINOLIA.BANK.Core.Model;

namespace RenmeTix.WorkBench.Resources
{
    [Serializable]
    static class Resources
    {
        /// <summary>
        /// Backing field for CultureInfo; a null value means the next read caches
        /// CultureInfo.CurrentCulture again.
        /// </summary>
        private static CultureInfo _cultureInfo;
        internal static CultureInfo CultureInfo
        {
            get
            {
                if (_cultureInfo == null)
                {
                    _cultureInfo = CultureInfo.CurrentCulture;
                }
                return _cultureInfo;
            }
            set
            {
                _cultureInfo = value;
            }
        }

        private static ResourceManager _resourceManager;
        internal static ResourceManager ResourceMgr
        {
            get
            {
                if (_resourceManager == null)
                {
                    // Created once on first use, reading the embedded "Messages" resources of this
                    // assembly.
                    _resourceManager = new ResourceManager("RenmeTix.WorkBench.Resources.Messages", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// 获取字符串值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static string GetMessage(string name)
        {
            // Looks the name up for the cached culture; ResourceManager returns null when no
            // resource has that name.
            return ResourceMgr.GetString(name, CultureInfo);
        }

        /// <summary>
        /// 按当前环境获得输入的字段信息
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetCurrentCultureString(this string input)
        {
            string returnValue = null;
            if (!string.IsNullOrEmpty(input))
            {
                // Input contains multilanguage info, only support langage set with zh-Cn|en-US
                if (input.Contains("@@"))
                {
                    // "@@" holds no regex metacharacters, so it splits literally, e.g. "名称@@Name"
                    // gives ["名称", "Name"]; only the first two parts are ever used.
                    string[] parts = Regex.Split(input, "@@");
                    // Only the exact name "zh-CN" takes the first part; every other culture, such
                    // as "en-US" or "zh-TW", takes the second.
                    if (CultureInfo.Name == "zh-CN")
                    {
                        returnValue = parts[0];
                    }
                    else
                    {
                        returnValue = parts[1];
                    }
                }
                else
                {
                    returnValue = input;
                }
            }
            else
            {
                // Null or empty input comes back unchanged.
                returnValue = input; // Input could be numeric value or other attribute
            }
            return returnValue;
        }

        /// <summary>
        /// 替换datatable的列名及字符串值
        /// </summary>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public static DataTable GetCurrentCultureDataTable(this DataTable dtInput)
        {
            if (dtInput != null)
            {
                foreach (DataColumn dc in dtInput.Columns)
                {
                    // The column is renamed before its rows are read, so the cell lookups below
                    // use the new name.
                    dc.ColumnName = GetCurrentCultureString(dc.ColumnName);
                    foreach (DataRow dr in dtInput.Rows)
                    {
                        // Only string cells are split; numbers, dates and DBNull are left as they
                        // are.
                        if (dr[dc.ColumnName] is string)
                            dr[dc.ColumnName] = GetCurrentCultureString(dr[dc.ColumnName] as string);
                    }
                }
            }
            // The same table instance is returned, already modified in place.
            return dtInput;
        }

        /// <summary>
        /// 获得fieldlist的多语化处理
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static List<Field> GetFieldList(List<Field> fields)
        {
            // A null or empty list is returned untouched; otherwise each Field object is mutated
            // directly.
            if (fields != null && fields.Count > 0)
            {
                foreach (Field field in fields)
                {
                    field.Caption = GetCurrentCultureString(field.Caption);
                    field.Description = GetCurrentCultureString(field.Description);
                    field.IncludeInfo = GetCurrentCultureString(field.IncludeInfo);
                    field.Name = GetCurrentCultureString(field.Name);
                    field.RegexDescription = GetCurrentCultureString(field.RegexDescription);
                    field.SectionName = GetCurrentCultureString(field.SectionName);
                    field.UserName = GetCurrentCultureString(field.UserName);
                }
            }
            return fields;
        }

        /// <summary>
        /// 获取帮助文档名称
        /// </summary>
        /// <returns></returns>
        public static string GetHelpfile()
        {
            string helpfile = null;
            // Any culture other than "zh-CN" gets the English help file.
            if (CultureInfo.Name == "zh-CN")
            {
                helpfile = "help.chm";
            }
            else
            {
                helpfile = "help - en.chm";
            }
            return helpfile;
        }
        
    }
}
