/*
 * Lists the kinds of input field, each with a Chinese Description label for display and an
 * EnumMember so data contracts carry it by name. Members are numbered from zero in declared order,
 * so DateUpper is the default and any member's numeric value changes if the list is reordered.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// FieldType.cs
    /// 字段类型
    /// </summary>
    [Serializable]
    [DataContract]
    public enum FieldType
    {
        [System.ComponentModel.Description("大写日期")]
        [EnumMember]
        DateUpper,
        [System.ComponentModel.Description("小写日期")]
        [EnumMember]
        Date,
        [System.ComponentModel.Description("行号")]
        [EnumMember]
        BankCode,
        [System.ComponentModel.Description("卡号")]
        [EnumMember]
        CardCode,
        [System.ComponentModel.Description("复选框")]
        [EnumMember]
        CheckBox,
        [System.ComponentModel.Description("大写金额")]
        [EnumMember]
        AmountUpper,
        [System.ComponentModel.Description("小写金额")]
        [EnumMember]
        Amount,
        [System.ComponentModel.Description("数字")]
        [EnumMember]
        Number,
        [System.ComponentModel.Description("字母")]
        [EnumMember]
        Letter,
        [System.ComponentModel.Description("数字字母")]
        [EnumMember]
        NumberLetter,
        [System.ComponentModel.Description("数字符号")]
        [EnumMember]
        NumberSymbol,
        [System.ComponentModel.Description("字母符号")]
        [EnumMember]
        LetterSymbol,
        [System.ComponentModel.Description("数字字母符号")]
        [EnumMember]
        NumberLetterSymbol,
        /// <summary>
        /// Regex only names the kind of field; no pattern is held here.
        /// </summary>
        [System.ComponentModel.Description("正则")]
        [EnumMember]
        Regex,
        /// <summary>
        /// Other is the last member and its label marks a field with no restriction.
        /// </summary>
        [EnumMember]
        [System.ComponentModel.Description("其他不限")]
        Other
    }
}
