/*
 * Describes one form field as a plain data model: its name, caption and section, how its value is
 * entered and checked (regular expression, rule codes, length bounds, case and width conversion,
 * OCR and lookup flags), and where it sits on the form. Most values are private fields behind
 * plain get/set properties. The length pair is different: each getter and setter clamps against
 * the other. IsNullable and FullName are read-only and computed on each read. Attributes expose
 * the properties to a property grid, to XmlSerializer as attributes and to DataContractSerializer;
 * the two computed properties carry XmlIgnore and no DataMember, so neither serializer writes
 * them.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using log4net;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// 字段类
    /// </summary>
    [Serializable]
    [DataContract]
    public class Field
    {
        #region 字段
        
        /// <summary>
        /// Strings start empty rather than null. DataContractSerializer skips field initializers,
        /// so on that path a member missing from the data stays null.
        /// </summary>
        private string name=string.Empty;
        private string caption= string.Empty;
        private string description= string.Empty;
        private string defaultValue= string.Empty;
        private string sectionName= string.Empty;
        private CharCaseing charCasing=CharCaseing.None;
        private EncodeTransform encodeTransform=EncodeTransform.None;
        private bool isKeyField = false;
        private string regex = string.Empty;
        private string regexDescription = string.Empty;
        /// <summary>
        /// Starts null, not empty, so readers of LstRuleCode must check for null before iterating.
        /// </summary>
        private System.Collections.Generic.List<string> lstRuleCode = null;
        /// <summary>
        /// Upper bound starts at Int16.MaxValue (32767) and lower at 0, so a new field is unbounded
        /// in practice and IsNullable is true.
        /// </summary>
        private int maxLength = Int16.MaxValue;
        private int minLength = 0;
        /// <summary>
        /// Null until assigned; nothing here creates the list.
        /// </summary>
        private System.Collections.Generic.List<Cell> cells = null;
        private bool isOCR = false;
        private FieldType fieldType = FieldType.Other;
        private System.Collections.Generic.List<string> lstFieldTypeValue=null;
        private bool isTips=false;
        private string tipsName = string.Empty;
        private string userName = string.Empty;
        private int valueLength = 0;
        private int order = 0;
        /// <summary>
        /// Defaults to "M"; the summary names M and C as the two tables, but the setter accepts any
        /// string.
        /// </summary>
        private string msTable = "M";
        /// <summary>
        /// Screen and field ordering start at 1, while Order starts at 0.
        /// </summary>
        private int screenNumber = 1;
        private int fieldOrder = 1;
        private string includeInfo = string.Empty;
        private string excludeInfo = string.Empty;

        #endregion

        #region 属性       

        /// <summary>
        /// 字段的名称
        /// </summary>
        /// <value>The name.</value>
        [DisplayName("字段名")]
        [Description("字段的名称")]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public string Name 
        {
            get { return name; }
            set { name= value;}
        }		
        /// <summary>
        /// 字段在表单上的显示名称
        /// </summary>
        /// <value>The caption.</value>
        [DisplayName("字段显示名")]
        [Description("字段在表单上的显示名称")]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public string Caption 
        { 
            get {return caption;}
            set { caption = value;}
        }
        /// <summary>
        /// 字段的描述
        /// </summary>
        /// <value>The description.</value>
        [DisplayName("描述")]
        [Description("字段的描述")]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public string Description
        {
            get {return description;} 
            set {description=value; }
        }

        /// <summary>
        /// 字段的默认值
        /// </summary>
        /// <value>The default value.</value>
        [DisplayName("默认值")]
        [Description("字段的默认值")]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public string DefaultValue 
        {
            get {return defaultValue;}
            set {defaultValue=value; }
        }

        /// <summary>
        /// 字段所归属的表单区域的名称
        /// </summary>
        /// <value>The name of the section.</value>
        [DisplayName("区域名")]
        [Description("字段所归属的表单区域的名称")]
        [System.Xml.Serialization.XmlAttribute]
        [Browsable(true)]
        [DataMember]
        public string SectionName
        {
			get{return sectionName;}
			set{sectionName=value;}
        }
		
		/// <summary>
		/// 设置或获取字段值的大小写转换方式
		/// </summary>
		[DisplayName("大小写转换")]
        [Description("")]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public CharCaseing CharCaseing 
        {
			get{return charCasing;}
			set{charCasing=value;}
        }
		
		/// <summary>
		/// 设置或获取字段值的半角全角转换模式
		/// </summary>
		[DisplayName("半角全角转换模式")]
        [Description("")]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public EncodeTransform EncodeTransform 
        {
			get{return encodeTransform;}
			set{encodeTransform=value;}
		}
		
		/// <summary>
		/// 设置或获取1是否为关键字段
		/// </summary>
		[Category("1.基本属性")]
		[DisplayName("是否关键字段")]
        [Description("")]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public bool IsKeyField 
        {
			get{return isKeyField;}
			set{isKeyField=value;}
        }
		
		/// <summary>
		/// 设置或获取2字段值应遵循的规则,是一个正则表达式,如 含千分位逗点的金额格式(如1,000.00)的正则表达式为 ^-?[0-9]\d{0,2}(,\d{3})*\.\d{1,3}$ 
		/// </summary>
		[Category("2.录入控制")]
		[DisplayName("字段限制规则")]
        [Description("字段值应遵循的规则,是一个正则表达式,如 含千分位逗点的金额格式(如1,000.00)的正则表达式为 ^-?[0-9]\\d{0,2}(,\\d{3})*\\.\\d{1,3}$ ")]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public string Regex  
        {
			// Kept as text only; nothing here compiles or checks the pattern, and the empty
			// default means no pattern is set.
			get{return regex;}
			set{regex=value;}
		}

		/// <summary>
		/// 设置或获取字段限制规则
		/// </summary>
		[Category("2.录入控制")]
		[DisplayName("字段限制规则描述")]
        [Description("字段值应遵循的规则描述,如不符合规则则提示用户此信息,如 金额格式不正确(正确格式如:1,000.00)注意必须包含千分位逗点")]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public string RegexDescription 
        {
			get{return regexDescription;}
			set{regexDescription=value;}
		}
        /// <summary>
        /// 设置或获取字段规则运算文字
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段规则集合")]
        [Description("字段值用正则无法验证，需要使用后台规则验证函数进行验证")]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public System.Collections.Generic.List<string> LstRuleCode
        {
            // Rule codes name checks that a regular expression cannot express, according to the
            // attribute text; this class only stores them.
            get { return lstRuleCode; }
            set { lstRuleCode = value; }
        }
		/// <summary>
		/// 设置或获取3允许输入的最大长度
		/// </summary>
		[Category("2.录入控制")]
		[DisplayName("最大长度(Length_Max)")]
        [Description("允许输入的最大长度")]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public int MaxLength 
        {
			// Returns the larger of the two stored bounds, so MaxLength is never below MinLength
			// even if the fields disagree.
			get{return maxLength>minLength?maxLength:minLength;}
			// Raises any value below the current minLength up to it. The call order matters: with
			// min 10 and max 20, setting MaxLength to 5 stores 10. Setting MinLength to 2
			// afterwards then leaves the maximum at 10. To lower both bounds, set MinLength first;
			// to raise both, set MaxLength first.
			set{maxLength=value>minLength?value:minLength ;}
		}
		
		/// <summary>
		/// 设置或获取4应输入的字符串的最小长度
		/// </summary>
		[Category("2.录入控制")]
		[DisplayName("最小长度(Length_Min)")]
        [Description("应输入的字符串的最小长度")]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public int MinLength 
        {
			// Returns the smaller of the two stored bounds, mirroring the MaxLength getter.
			get{return maxLength>minLength?minLength:maxLength;}
            // Caps the new minimum at the current maxLength; with max 20, setting MinLength to 30
            // stores 20.
            set { minLength = maxLength > value ? value : maxLength; }
        }
		
		/// <summary>
		/// 设置或获取字段值是否必须存在
		/// </summary>
		[Category("2.录入控制")]
		[DisplayName("是否允许为空")]
        [Description("IsNullable,是否允许为空,可通过设置字段最小长度来设置")]
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNullable 
        {
			// Derived from the raw minLength field. There is no setter, so a field becomes
			// required only when MinLength is set above 0.
			get{return minLength==0;}
        }

        /// <summary>
        /// 带区域名的字段名称
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(true)]
        [DisplayName("字段全名")]
        public string FullName 
        {
            // Joins section and name with a pipe, for example section "Head" and name "Amount"
            // give "Head|Amount". An empty section still yields a leading pipe, "|Amount".
            get{return sectionName+"|"+name;}
        }

        /// <summary>
        /// 字段所在区域
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<Cell> Cells
        {
            // Cells belongs only to the data contract, with no XML or grid attributes.
            get { return cells; }
            set { cells = value; }
        }

        /// <summary>
        /// 设置或获取是否进行OCR
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("是否进行OCR")]
        [Description("进行OCR选是，否则选否")]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public bool IsOCR
        {
            get { return isOCR; }
            set { isOCR = value; }
        }

        /// <summary>
        /// 设置或类型
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段类型")]
        [Description("字段类型和字段值设置，用以判断字段类型，进行特殊处理")]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public FieldType FieldType
        {
            // The chosen type works together with LstFieldTypeValue, which holds the values that
            // go with it.
            get { return fieldType; }
            set { fieldType = value; }
        }

        /// <summary>
        /// 设置或获取字段值设置
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段值设置")]
        [Description("字段值设置")]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public System.Collections.Generic.List<string> LstFieldTypeValue
        {
            // Null by default, like the other lists here.
            get { return lstFieldTypeValue; }
            set { lstFieldTypeValue = value; }
        }

        /// <summary>
        /// 设置或获取是否带库
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段是否带库设置")]
        [Description("字段是否带库")]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public bool IsTips
        {
            // This flag pairs with TipsName, which names the lookup library used when the flag is
            // set.
            get { return isTips; }
            set { isTips = value; }
        }

        /// <summary>
        /// 字段带库库名
        /// </summary>
        [Category("2.录入控制")]
        [DisplayName("字段带库名称")]
        [Description("字段带库名称")]
        [Browsable(true)]
        [System.Xml.Serialization.XmlAttribute]
        [DataMember]
        public string TipsName
        {
            get { return tipsName; }
            set { tipsName = value; }
        }

        /// <summary>
        /// 财务数据制作用户
        /// </summary>
        [DataMember]
        public string UserName
        {
            // UserName, ValueLength, Order, MSTable, ScreenNumber, IncludeInfo, ExcludeInfo and
            // FieldOrder carry only DataMember, so XmlSerializer writes them as child elements
            // rather than attributes.
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// 值的长度
        /// </summary>
        [DataMember]
        public int ValueLength
        {
            // Stored apart from MinLength and MaxLength; neither bound is checked against it here.
            get { return valueLength; }
            set { valueLength = value; }
        }

        /// <summary>
        /// 表单上的顺序
        /// </summary>
        [DataMember]
        public int Order
        {
            // Order and FieldOrder are separate values with different defaults (0 and 1); changing
            // one does not change the other.
            get { return order; }
            set { order = value; }
        }

        /// <summary>
        /// 字段所属的输录表(M、C)
        /// </summary>
        [DataMember]
        public string MSTable
        {
            get { return msTable; }
            set { msTable = value; }
        }

        /// <summary>
        /// 第几屏
        /// </summary>
        [DataMember]
        public int ScreenNumber
        {
            get { return screenNumber; }
            set { screenNumber = value; }
        }
        /// <summary>
        /// 信息提示正则包含
        /// </summary>
        [DataMember]
        public string IncludeInfo
        {
            // Stored as a plain string; any regular expression it holds is neither parsed nor
            // checked here.
            get { return includeInfo; }
            set { includeInfo = value; }
        }
        /// <summary>
        /// 信息提示正则排除
        /// </summary>
        [DataMember]
        public string ExcludeInfo
        {
            get { return excludeInfo; }
            set { excludeInfo = value; }
        }

        /// <summary>
        /// 用作字段排序
        /// </summary>
        [DataMember]
        public int FieldOrder
        {
            get { return fieldOrder; }
            set { fieldOrder = value; }
        }
        #endregion
    }
}
