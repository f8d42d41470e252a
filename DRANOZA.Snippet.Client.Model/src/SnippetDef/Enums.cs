using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DRANOZA.Snippet.Client.Model.SnippetDef
{
    /// <summary>
    /// 大小写转换
    /// </summary>
    [Serializable]
    [DataContract]
    public enum CharCaseing
    {
        /// <summary>
        /// 不转换
        /// </summary>
        [Description("不转换")]
        [EnumMember]
        None,
        /// <summary>
        /// 小写=>大写
        /// </summary>
        [Description("小写转大写")]
        [EnumMember]
        Upper,
        /// <summary>
        /// 大写=>小写
        /// </summary>
        [Description("大写转小写")]
        [EnumMember]
        Lower
    }
    /// <summary>
    /// 全角半角转换
    /// </summary>
    [Serializable]
    [DataContract]
    public enum EncodeTransform
    {
        /// <summary>
        /// 全角转半角
        /// </summary>
        [Description("全角转半角")]
        [EnumMember]
        SBC2DBC,
        /// <summary>
        /// 半角转全角
        /// </summary>
        [Description("半角转全角")]
        [EnumMember]
        DBC2SBC,
        /// <summary>
        /// 不转换
        /// </summary>
        [Description("不转换")]
        [EnumMember]
        None
    }

    /// <summary>
    /// 录入方式
    /// </summary>
    [Serializable]
    [DataContract]
    public enum EntryType
    {
        /// <summary>
        /// 双录
        /// </summary>
        [Description("双录")]
        [EnumMember]
        Double,
        /// <summary>
        /// 单录
        /// </summary>
        [Description("单录")]
        [EnumMember]
        Single,
        /// <summary>
        /// 关键字双录
        /// </summary>
        [Description("关键字双录")]
        [EnumMember]
        KeyField
    }

    /// <summary>
    /// 字段类型
    /// </summary>
    [Serializable]
    [DataContract]
    public enum FieldType
    {
        /// <summary>
        /// 大写日期
        /// </summary>
        [Description("大写日期")]
        [EnumMember]
        DateUpper,
        /// <summary>
        /// 小写日期
        /// </summary>
        [Description("小写日期")]
        [EnumMember]
        Date,
        /// <summary>
        /// 行号
        /// </summary>
        [Description("行号")]
        [EnumMember]
        BankCode,
        /// <summary>
        /// 卡号
        /// </summary>
        [Description("卡号")]
        [EnumMember]
        CardCode,
        /// <summary>
        /// 复选框
        /// </summary>
        [Description("复选框")]
        [EnumMember]
        CheckBox,
        /// <summary>
        /// 大写金额
        /// </summary>
        [Description("大写金额")]
        [EnumMember]
        AmountUpper,
        /// <summary>
        /// 小写金额
        /// </summary>
        [Description("小写金额")]
        [EnumMember]
        Amount,
        /// <summary>
        /// 数字
        /// </summary>
        [Description("数字")]
        [EnumMember]
        Number,
        /// <summary>
        /// 字母
        /// </summary>
        [Description("字母")]
        [EnumMember]
        Letter,

        /// <summary>
        /// 数字字母
        /// </summary>
        [Description("数字字母")]
        [EnumMember]
        NumberLetter,
        /// <summary>
        /// 数字符号
        /// </summary>
        [Description("数字符号")]
        [EnumMember]
        NumberSymbol,
        /// <summary>
        /// 字母符号
        /// </summary>
        [Description("字母符号")]
        [EnumMember]
        LetterSymbol,
        /// <summary>
        /// 数字字母符号
        /// </summary>
        [Description("数字字母符号")]
        [EnumMember]
        NumberLetterSymbol,
        /// <summary>
        /// 正则
        /// </summary>
        [Description("正则")]
        [EnumMember]
        Regex,
        /// <summary>
        /// 其他、不限
        /// </summary>
        [Description("其他不限")]
        [EnumMember]
        Other
    }
}
