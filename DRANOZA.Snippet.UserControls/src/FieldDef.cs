/*
 * Holds the settings of one entry field, such as labels, length limits, casing and width
 * conversion, validation rule, field type, OCR and suggestion-source options, as properties that
 * XmlSerializer and property-grid attributes describe. Most properties simply pass through to
 * private fields that are initialised near the end of the class, so an object built with no
 * arguments already has usable defaults. MaxLength and MinLength share their two backing fields
 * and clamp each other. IsNullable and FullName are worked out from fields rather than stored.
 * IsValidChar is the one behaviour: it decides for each keystroke whether a character fits
 * FieldType, and falls back to IncludeInfo through CheckIncludeChar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DRANOZA.Snippet.UserControls
{
    /// <summary>
    /// 字段定义类: definition of one entry field, holding its labels, limits, casing, allowed
    /// characters and suggestion-source settings.
    /// </summary>
    [Serializable]
    public class FieldDef
    {
        private bool isVisible = true;
        public bool Visible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }
        

        /// <summary>
        /// The property name is lower-case id as written; its backing field, declared just below,
        /// starts empty.
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _id = string.Empty;

        /// <summary>
        /// OCR识别结果
        /// </summary>
        public string OCRResult
        {
            get { return ocrResult; }
            set { ocrResult = value; }
        }
        /// <summary>
        /// 字段名(不带表单区域名)
        /// </summary>
        [DisplayName("字段名")]
        [Description("字段的名称")]
        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// 字段显示名(不带表单区域名)
        /// </summary>
        [DisplayName("字段显示名")]
        [Description("字段在表单上的显示名称")]
        [XmlAttribute]
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        [DisplayName("描述")]
        [Description("字段的描述")]
        [XmlAttribute]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        [DisplayName("默认值")]
        [Description("字段的默认值")]
        [Browsable(true)]
        [XmlAttribute]
        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }
        /// <summary>
        /// 表单区域编号（不带表单区域名）
        /// </summary>
        [DisplayName("区域编号")]
        [Description("字段所归属的表单区域的编号")]
        [XmlAttribute]
        [Browsable(true)]
        public string SectionCode
        {
            get { return sectionCode; }
            set
            {
                sectionCode = value;
            }
        }

        private string sectionCode = string.Empty;

        /// <summary>
        /// 录入方式（单次录入/双录入）
        /// </summary>
        public EntryType EntryType
        {
            get { return entryType; }
            set { entryType = value; }
        }


        /// <summary>
        /// 字母大小写转换
        /// </summary>
        [DisplayName("大小写转换")]
        [Description("")]
        [XmlAttribute]
        public CharCaseing CharCaseing
        {
            get { return charCasing; }
            set { charCasing = value; }
        }

        /// <summary>
        /// 半角全角转换模式
        /// </summary>
        [DisplayName("半角全角转换模式")]
        [Description("")]
        [XmlAttribute]
        public EncodeTransform EncodeTransform
        {
            get { return encodeTransform; }
            set { encodeTransform = value; }
        }

        [Category("1.基本属性")]
        [DisplayName("是否关键字段")]
        [Description("")]
        [XmlAttribute]
        public bool IsKeyField
        {
            get { return isKeyField; }
            set { isKeyField = value; }
        }

        /// <summary>
        /// 字段限制规则
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段限制规则")]
        [Description("字段值应遵循的规则,是一个正则表达式,如 含千分位逗点的金额格式(如1,000.00)的正则表达式为 ^-?[0-9]\\d{0,2}(,\\d{3})*\\.\\d{1,3}$ ")]
        [ReadOnly(false)]
        [Browsable(true)]
        [XmlAttribute]
        public string Regex
        {
            // Two readers use the same string: IsValidChar applies it to single characters for
            // FieldType.Regex, and the entry control's Valid applies it to the whole value
            // whenever it is non-empty, whatever the FieldType.
            get { return regex; }
            set { regex = value; }
        }

        /// <summary>
        /// 字段规则描述
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段限制规则描述")]
        [Description("字段值应遵循的规则描述,如不符合规则则提示用户此信息,如 金额格式不正确(正确格式如:1,000.00)注意必须包含千分位逗点")]
        [Browsable(true)]
        [XmlAttribute]
        public string RegexDescription
        {
            // The entry control's error provider shows this text as given when the whole value
            // fails Regex.
            get { return regexDescription; }
            set { regexDescription = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("字段规则集合")]
        [Description("字段值用正则无法验证，需要使用后台规则验证函数进行验证")]
        [Browsable(true)]
        [XmlAttribute]
        public List<string> LstRuleCode
        {
            // Starts null, so a list must be assigned before anything is added to it.
            get { return lstRuleCode; }
            set { lstRuleCode = value; }
        }
        /// <summary>
        /// 控件的最大长度
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("最大长度(Length_Max)")]
        [Description("允许输入的最大长度")]
        [XmlAttribute]
        public int MaxLength
        {
            // Returns the larger of the two backing fields, so MaxLength never reads below
            // MinLength.
            get { return maxLength > minLength ? maxLength : minLength; }
            set
            {
                // A value below the current minimum is raised to it, and the two setters clamp
                // against each other, so order matters: from the defaults (max 32767, min 0),
                // MaxLength=5 then MinLength=10 leaves both at 5, while MinLength=10 then
                // MaxLength=5 leaves both at 10.
                maxLength = value > minLength ? value : minLength;
            }
        }


        /// <summary>
        /// 控件的最小长度,亦用于控制是否可以为空
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("最小长度(Length_Min)")]
        [Description("应输入的字符串的最小长度")]
        [XmlAttribute]
        public int MinLength
        {
            // Mirror of MaxLength: returns the smaller backing field.
            get { return maxLength > minLength ? minLength : maxLength; }
            set
            {
                // A value above the current maximum is cut down to it; with the default maximum,
                // MinLength=40000 stores 32767.
                minLength = maxLength > value ? value : maxLength;
            }
        }


        [Category("2.录入控制")]
        [DisplayName("是否允许为空")]
        [Description("IsNullable,是否允许为空,可通过设置字段最小长度来设置")]
        [XmlIgnore]
        public bool IsNullable
        {
            // Reads the stored minimum directly, so a MinLength of zero, the default, means an
            // empty value is allowed.
            get { return minLength == 0; }
        }

        [XmlIgnore]
        [Browsable(true)]
        [DisplayName("字段全名")]
        public string FullName
        {
            // Joins section and name with a bar, so section "A" and name "Amt" give "A|Amt".
            get { return sectionCode + "|" + name; }
        }

        /// <summary>
        /// 进行OCR选是，否则选否
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("是否进行OCR")]
        [Description("进行OCR选是，否则选否")]
        [Browsable(true)]
        [XmlAttribute]
        public bool IsOCR
        {
            get { return isOCR; }
            set { isOCR = value; }
        }

        /// <summary>
        /// 字段类型
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段类型")]
        [Description("字段类型和字段值设置，用以判断字段类型，进行特殊处理")]
        [Browsable(true)]
        [XmlAttribute]
        public FieldType FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        /// <summary>
        /// 字段值设置
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段值设置")]
        [Description("字段值设置")]
        [Browsable(true)]
        [XmlAttribute]
        public List<string> LstFieldTypeValue
        {
            // Starts null, like LstRuleCode.
            get { return lstFieldTypeValue; }
            set { lstFieldTypeValue = value; }
        }

        /// <summary>
        /// 是否带库
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段是否带库设置")]
        [Description("字段是否带库")]
        [Browsable(true)]
        [XmlAttribute]
        public bool IsTips
        {
            get { return isTips; }
            set { isTips = value; }
        }

        /// <summary>
        /// 字段带库名称
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段带库名称")]
        [Description("字段带库名称")]
        [Browsable(true)]
        [XmlAttribute]
        public string TipsName
        {
            get { return tipsName; }
            set { tipsName = value; }
        }

        /// <summary>
        /// 字段带库展示
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段带库展示")]
        [Description("字段带库展示")]
        [Browsable(true)]
        [XmlAttribute]
        public string TipsShowStyle
        {
            // The entry control compares this text with "AutoSource" when deciding what the Enter
            // key does.
            get { return tipsShowStyle; }
            set { tipsShowStyle = value; }
        }

        /// <summary>
        /// 字段带库被带字段
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段带库被带字段")]
        [Description("字段带库被带字段")]
        [Browsable(true)]
        [XmlAttribute]
        public string TipsTargetFields
        {
            get { return tipsTargetFields; }
            set { tipsTargetFields = value; }
        }


        /// <summary>
        /// 字段带库主带字段
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段带库主带字段")]
        [Description("字段带库主带字段")]
        [Browsable(true)]
        [XmlAttribute]
        public string TipsMainFields
        {
            get { return tipsMainFields; }
            set { tipsMainFields = value; }
        }





        /// <summary>
        /// 字段带库被带字段别名
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段带库被带字段别名")]
        [Description("字段带库被带字段别名")]
        [Browsable(true)]
        [XmlAttribute]
        public string TipsTargetFieldAlias
        {
            get { return tipsTargetFieldAlias; }
            set { tipsTargetFieldAlias = value; }
        }

        /// <summary>
        /// 字段顺序
        /// </summary>
        public int Order
        {
            get
            {
                return order;
            }
            set
            {
                order = value;
            }
        }

        /// <summary>
        /// Master-Client
        /// </summary>
        public string MSTable
        {
            get
            {
                return msTable;
            }
            set
            {
                msTable = value;
            }
        }

        /// <summary>
        /// 录入屏
        /// </summary>
        public int ScreenNumber
        {
            get
            {
                return screenNumber;

            }
            set
            {
                screenNumber = value;
            }
        }
        /// <summary>
        /// 字段带库被带的数据表
        /// </summary>
        public System.Data.DataTable TipDataSource
        {
            // An auto-property with no initial value; it stays null until a caller assigns a
            // table.
            get;
            set;
        }

        private string includeInfo = string.Empty;
        /// <summary>
        /// IsValidChar accepts characters listed here even when FieldType rejects them, except for
        /// the Regex type. Matching is exact, so listing 'a' does not admit 'A'.
        /// </summary>
        public string IncludeInfo
        {
            get
            {
                return includeInfo;
            }
            set
            {
                includeInfo = value;
            }
        }

        private string excludeInfo = string.Empty;
        public string ExcludeInfo
        {
            get
            {
                return excludeInfo;
            }
            set
            {
                excludeInfo = value;
            }
        }

        private string ocrResult = string.Empty;

        /// <summary>
        /// Tests one character against the field type, comparing it in upper case. Types that
        /// reject it still accept characters listed in IncludeInfo (looked up as typed), except the
        /// Regex type, which returns before that step.
        /// </summary>
        public bool IsValidChar(char ch)
        {
            // Upper-casing does not change what IsLetter or IsDigit report, but it matters for the
            // Regex case: the pattern "[a-z]" rejects a typed 'a' because 'A' is what gets tested.
            char c = char.ToUpper(ch);
            bool isValid = false;
            switch (this.FieldType)
            {
                // Date has no body of its own and shares the digit test, so separators such as '/'
                // can only pass through IncludeInfo.
                case FieldType.Date:

                case FieldType.CardCode:
                case FieldType.AmountUpper:
                case FieldType.Amount:
                case FieldType.Number:
                    isValid = char.IsDigit(c); break;
                case FieldType.Letter:
                    isValid = char.IsLetter(c); break;
                case FieldType.NumberLetter:
                    isValid = char.IsLetter(c) || char.IsDigit(c); break;
                case FieldType.LetterSymbol:
                    // symbol is the fixed punctuation list declared below it; space is not in the
                    // list, so a space is rejected unless IncludeInfo lists it.
                    isValid = char.IsLetter(c) || symbol.IndexOf(c) != -1; break;
                case FieldType.NumberSymbol:
                    isValid = char.IsDigit(c) || symbol.IndexOf(c) != -1; break;
                case FieldType.NumberLetterSymbol:
                    isValid = char.IsLetter(c) || char.IsDigit(c) || symbol.IndexOf(c) != -1; break;
                case FieldType.Regex:
                    // An empty rule accepts every character and also skips the IncludeInfo step.
                    if (Regex.Length <= 0) return true;
                    // Splits on the whole "<<&>>" marker. The first part is the pattern; if the
                    // first comma-separated item of the second part is "Y", the result is inverted.
                    string[] reg = System.Text.RegularExpressions.Regex.Split(Regex, "<<&>>");
                    bool invert = false;
                    string pattern = reg[0];
                    if (reg.Length > 1)
                    {
                        // Only the text before the first comma is compared, case-sensitively:
                        // "[0-9]<<&>>Y" rejects digits and accepts everything else, while a
                        // lower-case "y" or no marker leaves the match result as it is.
                        invert = reg[1].Split(',')[0] == "Y";
                    }
                    // IsMatch searches within the input, so an unanchored pattern only has to
                    // match this one character.
                    if (System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), pattern))
                        isValid = true;

                    if (invert)
                    {
                        isValid = !isValid;
                    }
                    return isValid;
                // Other and BankCode accept any character, so for them the IncludeInfo step never
                // changes the result.
                case FieldType.Other: isValid = true; break;
                case FieldType.BankCode: isValid = true; break;
            }
            // Every type except Regex reaches this line. For example, a Number field with
            // IncludeInfo "-." accepts '-' and '.'. A FieldType value with no case above also
            // lands here, with isValid still false.
            if (!isValid) isValid = CheckIncludeChar(ch);

            return isValid;
        }

        /// <summary>
        /// Punctuation accepted by the Symbol types; upper-casing leaves these characters
        /// unchanged, so the uppercase comparison does not affect them.
        /// </summary>
        private readonly string symbol = ",.<>?/;:\"[]{}\\|=+-_()*&^%$#@!~";
        /// <summary>
        /// These defaults are what a new field has before deserialization or editing sets other
        /// values.
        /// </summary>
        private EntryType entryType = EntryType.Double;
        private string name = string.Empty;
        private string caption = string.Empty;
        private string description = string.Empty;
        private string defaultValue = string.Empty;
        private CharCaseing charCasing = CharCaseing.None;
        private EncodeTransform encodeTransform = EncodeTransform.None;
        private bool isKeyField = false;
        private string regex = string.Empty;
        private string regexDescription = string.Empty;
        private List<string> lstRuleCode = null;
        /// <summary>
        /// Default upper length limit; the entry control also uses MaxLength as the smallest width
        /// of its text box.
        /// </summary>
        private int maxLength = 32767;
        private int minLength = 0;
        private bool isOCR = false;
        private FieldType fieldType = FieldType.Other;
        private List<string> lstFieldTypeValue = null;
        private bool isTips = false;
        private string tipsName = string.Empty;
        private string tipsShowStyle = string.Empty;
        private string tipsTargetFields = string.Empty;
        private string tipsTargetFieldAlias = string.Empty;
        private string tipsMainFields = string.Empty;
        /// <summary>
        /// Order starts at 0, MSTable at "M" and ScreenNumber at 1.
        /// </summary>
        private int order = 0;
        private string msTable = "M";
        private int screenNumber = 1;

        /// <summary>
        /// 检查是否包含特准数值
        /// </summary>
        /// <returns></returns>
        private bool CheckIncludeChar(char chr)
        {
            // An empty list means no extra characters are allowed.
            if (IncludeInfo.Length <= 0) return false;
            return IncludeInfo.IndexOf(chr) > -1;
        }

    }
}
