/*
 * Reads localized strings from the assembly's Messages resources and chooses one half of bilingual
 * strings written as "Chinese@@other". The CultureInfo property decides both, so it should be set
 * before text is fetched. GetMessage, GetCurrentCultureString and GetHelpfile all read it.
 * GetCurrentCultureDataTable and GetFieldList run GetCurrentCultureString over column names,
 * string cells and FieldDef text properties in place, and they return the very objects they were
 * given.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DRANOZA.Snippet.UserControls.Resources
{
    /// <summary>
    /// 读取资源文件 
    /// </summary>
    [Serializable]
    static class Resources
    {
        static CultureInfo _cultureInfo;
        internal static CultureInfo CultureInfo
        {
            get
            {
                // The current culture is used only while no value is stored. Assigning null makes
                // the next read pick up CurrentCulture again.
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

        static ResourceManager _resourceManager;
        internal static System.Resources.ResourceManager ResourceMgr
        {
            get
            {
                if (_resourceManager == null)
                {
                    // The manager is created once, on first use, from the MESSAGES base name and
                    // this class's assembly.
                    _resourceManager = new ResourceManager(ResourceNames.MESSAGES, typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static string GetMessage(string name)
        {
            // ResourceManager.GetString returns null when the name has no entry.
            return ResourceMgr.GetString(name, CultureInfo);
        }

        /// <summary>
        /// 将字符串转换为当前语言显示字符串
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetCurrentCultureString(string input)
        {
            string output = null;
            if (!string.IsNullOrEmpty(input))
            {
                // For example, "甲@@A" gives "甲" under zh-CN and "A" under any other culture. Parts
                // after the second one are ignored.
                if (input.Contains("@@"))
                {
                    string[] newStr = Regex.Split(input, "@@");
                    if (CultureInfo.Name == "zh-CN")
                    {
                        output = newStr[0];
                    }
                    else
                    {
                        output = newStr[1];
                    }
                }
                else
                {
                    output = input;
                }
            }
            else
            {
                output = input;
            }
            return output;
        }

        /// <summary>
        /// 将DataTable转换为当前语言显示DataTable
        /// </summary>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public static DataTable GetCurrentCultureDataTable(DataTable dtInput)
        {
            if (dtInput != null)
            {
                foreach (DataColumn dc in dtInput.Columns)
                {
                    // The column is renamed first, so the row indexer below must use the new name.
                    // Two columns that translate to the same name make DataTable throw a
                    // DuplicateNameException.
                    dc.ColumnName = GetCurrentCultureString(dc.ColumnName);

                    foreach (DataRow dr in dtInput.Rows)
                    {
                        if (dr[dc.ColumnName] is string)
                        {
                            dr[dc.ColumnName] = GetCurrentCultureString(dr[dc.ColumnName] as string);
                        }
                    }
                }
            }
            return dtInput;
        }

        /// <summary>
        /// 将输入的字段信息转换为字段列表格式
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static List<FieldDef> GetFieldList(List<FieldDef> fields)
        {
            // A null or empty list is returned unchanged. Otherwise each FieldDef is modified in
            // place.
            if (fields != null && fields.Count > 0)
            {
                foreach (FieldDef field in fields)
                {
                    field.Caption = GetCurrentCultureString(field.Caption);
                    field.Description = GetCurrentCultureString(field.Description);
                    field.IncludeInfo = GetCurrentCultureString(field.IncludeInfo);
                    field.Name = GetCurrentCultureString(field.Name);
                    field.RegexDescription = GetCurrentCultureString(field.RegexDescription);
                }
            }
            return fields;
        }

        /// <summary>
        /// 获取帮助文件名
        /// </summary>
        /// <returns></returns>
        public static string GetHelpfile()
        {
            string output = null;
            // Only the exact name "zh-CN" selects help.chm. Every other culture, including other
            // Chinese ones, gets the English file.
            if (CultureInfo.Name == "zh-CN")
            {
                output = "help.chm";
            }
            else
            {
                output = "help - en.chm";
            }
            return output;
        }
    }
}
