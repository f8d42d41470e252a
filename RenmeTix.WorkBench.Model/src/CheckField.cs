/*
 * Describes one field to be checked: its name and the section it belongs to, input rules such as
 * casing, encoding, regex, rule codes and length bounds, and the values two entry passes produced
 * along with who entered them. Almost every member is a plain field-backed property. The
 * exceptions are the length pair, where each bound is clamped against the other, and the derived
 * IsNullable and FullName. No member reads another object, so callers fill the instance and other
 * code interprets it.
 */
using System.Collections.Generic;
using MINOLIA.BANK.Core.Model;

namespace RenmeTix.WorkBench.Model
{
  /// <summary>
    /// 核对字段详细信息实体
    /// </summary>
    public class CheckField
    {
        #region 私有字段

        private string name = string.Empty;
        private string caption = string.Empty;
        private string description = string.Empty;
        private string defaultValue = string.Empty;
        private string sectionName = string.Empty;
        private CharCaseing charCasing = CharCaseing.None;
        private EncodeTransform encodeTransform = EncodeTransform.None;
        private bool isKeyField = false;
        private string regex = string.Empty;
        private string regexDescription = string.Empty;
        /// <summary>
        /// Null until assigned, like the other list fields and Cell, so callers must check before
        /// iterating.
        /// </summary>
        private List<string> lstRuleCode = null;
        /// <summary>
        /// Default upper bound; with minLength at 0, a new instance accepts lengths from 0 to 32767
        /// and reports IsNullable as true.
        /// </summary>
        private int maxLength = 32767;
        private int minLength = 0;
        private Cell cell = null;
        private bool isOCR = false;
        private FieldType fieldType = FieldType.Other;
        private List<string> lstFieldTypeValue = null;
        private bool isTips = false;
        private string tipsName = string.Empty;
        private string userName = string.Empty;
        private string entry2Result = string.Empty;
        private string entry2UserName = string.Empty;
        private string entry1Result = string.Empty;
        private string entry1UserName = string.Empty;
        /// <summary>
        /// Defaults to "M"; ScreenNumber and FieldOrder start at 1, while Order starts at 0.
        /// </summary>
        private string msTable = "M";
        private int screenNumber = 1;
        private int fieldOrder = 1;
        private string includeInfo = string.Empty;
        private string excludeInfo = string.Empty;
        private int order = 0;

        #endregion

        #region 公共属性

        /// <summary>
        /// 核对字段名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 核对字段Caption
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// 核对字段描述
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// 核对字段默认值
        /// </summary>
        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// 核对字段所属Section名称
        /// </summary>
        public string SectionName
        {
            get { return sectionName; }
            set { sectionName = value; }
        }

        /// <summary>
        /// 核对字段大小写属性
        /// </summary>
        public CharCaseing CharCaseing
        {
            // Starts as CharCaseing.None, and EncodeTransform likewise starts as None.
            get { return charCasing; }
            set { charCasing = value; }
        }

        /// <summary>
        /// 核对字段编码转换属性
        /// </summary>
        public EncodeTransform EncodeTransform
        {
            get { return encodeTransform; }
            set { encodeTransform = value; }
        }

        /// <summary>
        /// 核对字段是否为关键字段属性
        /// </summary>
        public bool IsKeyField
        {
            get { return isKeyField; }
            set { isKeyField = value; }
        }

        /// <summary>
        /// 核对字段正则表达式;用于检测核对值是否符合指定格式
        /// </summary>
        public string Regex
        {
            // Held as a plain string; no pattern is compiled or validated when it is set.
            get { return regex; }
            set { regex = value; }
        }

        /// <summary>
        /// 核对字段的正则表达式的描述
        /// </summary>
        public string RegexDescription
        {
            get { return regexDescription; }
            set { regexDescription = value; }
        }

        /// <summary>
        /// 核对字段规则代码
        /// </summary>
        public List<string> LstRuleCode
        {
            // The getter hands out the stored list itself, so changes made through it change this
            // object.
            get { return lstRuleCode; }
            set { lstRuleCode = value; }
        }

        /// <summary>
        /// 核对字段允许输入的最大长度
        /// （数据库中数据长度定义；界面输入框的MaxLength属性值）
        /// </summary>
        public int MaxLength
        {
            // Returns the larger of the two stored bounds; the setters keep maxLength at least
            // minLength, so this is normally just maxLength.
            get { return this.maxLength > this.minLength ? this.maxLength : this.minLength; }
            // A value below the current minimum is raised to it: with min 50, setting 10 stores
            // 50. Each setter clamps against the other bound's present value, so assignment order
            // matters: Max 10 then Min 50 leaves both at 10, while Min 50 then Max 10 leaves both
            // at 50.
            set { this.maxLength = value > this.minLength ? value : this.minLength; }
        }

        public int MinLength
        {
            // Returns the smaller of the two stored bounds, mirroring MaxLength.
            get { return this.maxLength > this.minLength ? this.minLength : this.maxLength; }
            // A value above the current maximum is lowered to it: with max 32767, setting 40000
            // stores 32767. Values below zero pass through unchanged.
            set { this.minLength = this.maxLength > value ? value : this.maxLength; }
        }

        public bool IsNullable
        {
            // Reads the raw minimum, so only exactly 0 counts; a negative MinLength, which the
            // setter accepts, makes this false.
            get { return this.minLength == 0; }
        }

        /// <summary>
        /// 核对字段全限定名：所属Section+"|"+核对字段名
        /// </summary>
        public string FullName
        {
            // Joins section and name with a bar: section "Header" and name "Amount" give
            // "Header|Amount", and an empty section still yields a leading bar, "|Amount".
            get { return this.sectionName + "|" + this.name; }
        }

        /// <summary>
        /// 核对字段所属Cell
        /// </summary>
        public Cell Cell
        {
            // Stores the reference as given; nothing here checks that it is set.
            get { return cell; }
            set { cell = value; }
        }

        /// <summary>
        /// 构成ocr关键字的词
        /// </summary>
        public bool IsOCR
        {
            get { return isOCR; }
            set { isOCR = value; }
        }

        /// <summary>
        /// 业务字段数据类型
        /// </summary>
        public FieldType FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        /// <summary>
        /// 此核对字段所拥有的数据类型值
        /// </summary>
        public List<string> LstFieldTypeValue
        {
            // Shares the stored list like LstRuleCode: it is returned by reference and starts
            // null.
            get { return lstFieldTypeValue; }
            set { lstFieldTypeValue = value; }
        }

        /// <summary>
        /// tips
        /// </summary>
        public bool IsTips
        {
            get { return isTips; }
            set { isTips = value; }
        }

        /// <summary>
        /// tips名称
        /// </summary>
        public string TipsName
        {
            get { return tipsName; }
            set { tipsName = value; }
        }

        /// <summary>
        /// 核对字段用户名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        #region 增加案件中清单明细数据

        /// <summary>
        /// 标识信息存放的数据表
        /// </summary>
        public string MSTable
        {
            get { return msTable; }
            set { msTable = value; }
        }
        /// <summary>
        /// 当前所属页面
        /// </summary>
        public int ScreenNumber
        {
            get { return screenNumber; }
            set { screenNumber = value; }
        }
        /// <summary>
        /// 含信息
        /// </summary>
        public string IncludeInfo
        {
            get { return includeInfo; }
            set { includeInfo = value; }
        }
        /// <summary>
        /// 差异信息
        /// </summary>
        public string ExcludeInfo
        {
            get { return excludeInfo; }
            set { excludeInfo = value; }
        }
        /// <summary>
        /// 录入顺序
        /// </summary>
        public int Order
        {
            get { return order; }
            set { order = value; }
        }
        #endregion

        #region 当前面板显示字段在整个案件中的序号
        /// <summary>
        /// 当前面板显示字段在整个案件中的序号
        /// </summary>
        public int FieldOrder
        {
            get { return fieldOrder; }
            set { fieldOrder = value; }
        } 
        #endregion

        #region 最终结果及结果所属人员
        /// <summary>
        /// Entry2结果值
        /// </summary>
        public string Entry2Result
        {
            // The Entry1 and Entry2 values and their user names are stored independently; nothing
            // here compares the two results or ties a result to its user name.
            get { return entry2Result; }
            set { entry2Result = value; }
        }
        /// <summary>
        /// Entry2结果值所属人员
        /// </summary>
        public string Entry2UserName
        {
            get { return entry2UserName; }
            set { entry2UserName = value; }
        }
        /// <summary>
        /// Entry1结果值
        /// </summary>
        public string Entry1Result
        {
            get { return entry1Result; }
            set { entry1Result = value; }
        }
        /// <summary>
        /// Entry1结果值所属人员
        /// </summary>
        public string Entry1UserName
        {
            get { return entry1UserName; }
            set { entry1UserName = value; }
        }
        #endregion

        #endregion
    }
}
