/*
 * Describes one form field as a serializable definition. It holds the field's labels, entry rules
 * (pattern, rule codes, length limits, casing, width conversion, OCR, field type),
 * suggestion-source settings and the cells that place it on a page. Most properties pass straight
 * through to private fields whose initializers supply the defaults. MaxLength and MinLength clamp
 * against each other, and IsNullable and FullName are computed from stored values. AddField turns
 * the definition into a FieldInfo: it copies the name, order and MSTable, lets each CellDef attach
 * its cell, and then hands the result to the Snippet.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace DRANOZA.Snippet.Client.Model.SnippetDef
{
    /// <summary> 
    /// 字段定义
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class FieldDef
    {
        /// <summary>
        /// Backs the id property. That property has no XmlAttribute, so XmlSerializer writes it as
        /// a child element rather than an attribute.
        /// </summary>
        string _id = string.Empty;
        string name = string.Empty;
        string caption = string.Empty;
        string description = string.Empty;
        string defaultValue = string.Empty;
        /// <summary>
        /// Combined with name in FullName. With the empty default, a field named "Amount" gets the
        /// full name "|Amount".
        /// </summary>
        string sectionCode = string.Empty;
        /// <summary>
        /// Defaults describe an unconstrained field: no case or width conversion, not a key, no
        /// pattern, and main table "M".
        /// </summary>
        CharCaseing charCasing = CharCaseing.None;
        EncodeTransform encodeTransform = EncodeTransform.None;
        bool isKeyField = false;
        string regex = string.Empty;
        string regexDescription = string.Empty;
        List<string> lstRuleCode = null;
        /// <summary>
        /// The default maximum is Int16.MaxValue (32767), even though the type is int.
        /// </summary>
        private int maxLength = Int16.MaxValue;
        /// <summary>
        /// Zero is what makes IsNullable true, so a new definition allows an empty value until
        /// MinLength is raised.
        /// </summary>
        private int minLength = 0;
        List<CellDef> cellDefs = null;
        private bool isOCR = false;
        private FieldType fieldType = FieldType.Other;
        private List<string> lstFieldTypeValue = null;
        private bool isTips = false;
        private string tipsName = string.Empty;
        private string tipsShowStyle = string.Empty;
        private string tipsTargetFields = string.Empty;
        private string tipsTargetFieldAlias = string.Empty;
        private string tipsMainFields = string.Empty;
        private int order = 0;
        /// <summary>
        /// Copied unchanged into FieldInfo.MSTable by AddField.
        /// </summary>
        private string msTable ="M";
        /// <summary>
        /// Stored and serialized only. AddField does not copy it into the FieldInfo.
        /// </summary>
        private int screenNumber = 1;
        private string includeInfo = string.Empty;
        private string excludeInfo = string.Empty;

        /// <summary>
        /// 字段ID
        /// </summary>
        [DataMember]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// DisplayName and Description label the property in property-grid editors. XmlAttribute
        /// writes it as an XML attribute, and DataMember includes it in data-contract
        /// serialization. The same pattern repeats on the properties below.
        /// </summary>
        [DisplayName("字段名")]
        [Description("字段的名称")]
        [XmlAttributeAttribute()]
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DisplayName("字段显示名")]
        [Description("字段在表单上的显示名称")]
        [XmlAttributeAttribute()]
        [DataMember]
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        [DisplayName("描述")]
        [Description("字段的描述")]
        [XmlAttributeAttribute()]
        [DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [DisplayName("默认值")]
        [Description("字段的默认值")]
        [Browsable(true)]
        [XmlAttributeAttribute]
        [DataMember]
        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// 表字段所归属的 Section Code
        /// </summary>
        [DisplayName("区域编号")]
        [Description("字段所归属的表单区域的编号")]
        [XmlAttributeAttribute()]
        [Browsable(true)]
        [DataMember]
        public string SectionCode
        {
            get { return sectionCode; }
            set { sectionCode = value; }
        }

        /// <summary>
        /// The empty Description means a property grid shows no help text for this property.
        /// </summary>
        [DisplayName("大小写转换")]
        [Description("")]
        [XmlAttributeAttribute()]
        [DataMember]
        public CharCaseing CharCaseing
        {
            get { return charCasing; }
            set { charCasing = value; }
        }

        [DisplayName("半角全角转换模式")]
        [Description("")]
        [XmlAttributeAttribute()]
        [DataMember]
        public EncodeTransform EncodeTransform
        {
            get { return encodeTransform; }
            set { encodeTransform = value; }
        }

        [Category("1.基本属性")]
        [DisplayName("是否关键字段")]
        [Description("")]
        [XmlAttributeAttribute()]
        [DataMember]
        public bool IsKeyField
        {
            get { return isKeyField; }
            set { isKeyField = value; }
        }

        /// <summary>
        /// The pattern is only stored and serialized here. Nothing in this class runs it against a
        /// value.
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段限制规则")]
        [Description("字段值应遵循的规则,是一个正则表达式,如 含千分位逗点的金额格式(如1,000.00)的正则表达式为 ^-?[0-9]\\d{0,2}(,\\d{3})*\\.\\d{1,3}$ ")]
        [ReadOnly(false)]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public string Regex
        {
            get { return regex; }
            set { regex = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("字段限制规则描述")]
        [Description("字段值应遵循的规则描述,如不符合规则则提示用户此信息,如 金额格式不正确(正确格式如:1,000.00)注意必须包含千分位逗点")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public string RegexDescription
        {
            get { return regexDescription; }
            set { regexDescription = value; }
        }
        /// <summary>
        /// 字段规则集合
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段规则集合")]
        [Description("字段值用正则无法验证，需要使用后台规则验证函数进行验证")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public List<string> LstRuleCode
        {
            // No default; null until assigned.
            get { return lstRuleCode; }
            set { lstRuleCode = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("最大长度(Length_Max)")]
        [Description("允许输入的最大长度")]
        [XmlAttributeAttribute()]
        [DataMember]
        public int MaxLength
        {
            // Both getters and setters clamp so that the minimum never exceeds the maximum. A
            // maximum set below the minimum becomes the minimum. With a maximum of 10, setting the
            // minimum to 20 stores 10.
            get { return maxLength > minLength ? maxLength : minLength; }//最大长度必须大于 最小长度
            // Setting order matters: raising the minimum above the current maximum is clamped, so
            // set MaxLength first. Deserialisation order can clamp the same way.
            set { maxLength = value > minLength ? value : minLength; }
        }

        [Category("2.录入控制")]
        [DisplayName("最小长度(Length_Min)")]
        [Description("应输入的字符串的最小长度")]
        [XmlAttributeAttribute()]
        [DataMember]
        public int MinLength
        {
            // When the maximum equals the minimum, the getter returns the maximum.
            get { return maxLength > minLength ? minLength : maxLength; }//最大长度必须大于 最小长度
            // Stores the value only when it is below the current maximum, otherwise the maximum
            // itself. With the default maximum of 32767, setting 5 stores 5. With a maximum of 8,
            // setting 12 stores 8.
            set { minLength = maxLength > value ? value : maxLength; }
        }

        /// <summary>
        /// Has no DataMember, so data-contract serialization skips it as well. It is recomputed
        /// from minLength whenever it is read.
        /// </summary>
        [XmlIgnore]
        [Category("2.录入控制")]
        [DisplayName("是否允许为空")]
        [Description("IsNullable,是否允许为空,可通过设置字段最小长度来设置")]
        public bool IsNullable
        {
            // Derived only from the minimum length; there is no setter, so it is not serialised by
            // XML.
            get { return this.minLength == 0; }
        }

        /// <summary>
        /// Reads the raw fields, so an empty section still yields a leading "|".
        /// </summary>
        [XmlIgnore]
        [Browsable(true)]
        [DisplayName("字段全名")]
        public String FullName
        {
            // Joined with "|". For example, section "A1" and name "Amount" give "A1|Amount".
            get { return this.sectionCode + "|" + this.name; }
        }

        /// <summary>
        /// 字段位置定义
        /// </summary>
        [DataMember]
        public List<CellDef> CellDefs
        {
            // Unlike FieldInfo.Cells, this stays null until assigned; AddField checks for that.
            get { return cellDefs; }
            // Stores the caller's list itself rather than a copy. Items added to that list later
            // are picked up by the next AddField call.
            set
            {
                cellDefs = value;
            }
        }

        [Category("2.录入控制")]
        [DisplayName("是否进行OCR")]
        [Description("进行OCR选是，否则选否")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public bool IsOCR
        {
            get { return isOCR; }
            set { isOCR = value; }
        }

        /// <summary>
        /// The field type defaults to Other, so a definition with no type set carries no special
        /// handling.
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段类型")]
        [Description("字段类型和字段值设置，用以判断字段类型，进行特殊处理")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public FieldType FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("字段值设置")]
        [Description("字段值设置")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public List<string> LstFieldTypeValue
        {
            get { return lstFieldTypeValue; }
            set { lstFieldTypeValue = value; }
        }

        /// <summary>
        /// This flag and the Tips properties below are stored and serialized only. AddField copies
        /// none of them into the FieldInfo.
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段是否带库设置")]
        [Description("字段是否带库")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public bool IsTips
        {
            get { return isTips; }
            set { isTips = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("字段带库名称")]
        [Description("字段带库名称")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public string TipsName
        {
            get { return tipsName; }
            set { tipsName = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("字段带库展示")]
        [Description("字段带库展示")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public string TipsShowStyle
        {
            get { return tipsShowStyle; }
            set { tipsShowStyle = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("字段带库被带字段")]
        [Description("字段带库被带字段")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public string TipsTargetFields
        {
            get { return tipsTargetFields; }
            set { tipsTargetFields = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("字段带库主带字段")]
        [Description("字段带库主带字段")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public string TipsMainFields
        {
            get { return tipsMainFields; }
            set { tipsMainFields = value; }
        }

        [Category("2.录入控制")]
        [DisplayName("字段带库被带字段别名")]
        [Description("字段带库被带字段别名")]
        [Browsable(true)]
        [XmlAttributeAttribute()]
        [DataMember]
        public string TipsTargetFieldAlias
        {
            get { return tipsTargetFieldAlias; }
            set { tipsTargetFieldAlias = value; }
        }

        /// <summary>
        /// Copied into FieldInfo.FieldOrder, which orders columns in Snippet.GetDataTable.
        /// </summary>
        [DataMember]
        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        /// <summary>
        /// This property and the ones after it lack XmlAttribute, so XmlSerializer writes them as
        /// child elements rather than attributes.
        /// </summary>
        [DataMember]
        public string MSTable
        {
            get { return msTable; }
            set { msTable = value; }
        }

        [DataMember]
        public int ScreenNumber
        {
            get { return screenNumber; }
            set { screenNumber = value; }
        }

        [DataMember]
        public string IncludeInfo
        {
            get { return includeInfo; }
            set { includeInfo = value; }
        }

        [DataMember]
        public string ExcludeInfo
        {
            get { return excludeInfo; }
            set { excludeInfo = value; }
        }

        /// <summary>
        /// Builds a FieldInfo from this definition and appends it to the snippet. A FieldInfo is
        /// appended even when no cells are defined. Calling this twice adds the field twice.
        /// </summary>
        public void AddField(Snippet snippet)
        {
            //创建字段信息
            FieldInfo fieldInfo = new FieldInfo();
            // Only Name, Order and MSTable are carried over. Captions, rules, limits and the other
            // settings stay on the definition.
            fieldInfo.FieldName = Name;
            fieldInfo.FieldOrder = Order;
            fieldInfo.MSTable = MSTable;

            //创建单元信息
            if (CellDefs != null && CellDefs.Count > 0)
            {
                // Cells are attached in list order, so the first CellDef adds its cell to the
                // FieldInfo first.
                foreach (CellDef ct in CellDefs)
                {
                    // Each CellDef adds its own cell to this FieldInfo, which is not yet part of
                    // the snippet at this point.
                    ct.AddCell(fieldInfo);
                }
            }
            // The FieldInfo is handed over only after all of its cells are attached. A null
            // snippet is not checked and throws here, after the cells have already been built.
            snippet.AddFieldInfo(fieldInfo);
        }
    }
}
