using System;
using System.ComponentModel;

namespace DRANOZA.Snippet.UserControls
{
    /// <summary>
    /// 录入方式，双录、单录、关键字段双录、边录边校
    /// </summary>
    [Serializable]
    public enum EntryType
    {
        /// <summary>
        /// 双录
        /// </summary>
        [Description("双录")]
        Double = 0,
        /// <summary>
        /// 单录
        /// </summary>
        [Description("单录")]
        Single = 1,
        /// <summary>
        /// 关键字段双录
        /// </summary>
        [Description("关键字双录")]
        KeyField = 2,
        /// <summary>
        /// 边录边校
        /// </summary>
        [Description("边录边校")]
        EC = 3
    }
    /// <summary>
    /// 字段转换方式,全角转半角、半角转全角、不转换
    /// </summary>
    [Serializable]
    public enum EncodeTransform
    {
        /// <summary>
        /// SBC2DBC
        /// </summary>  
        [Description("全角转半角")]
        SBC2DBC,
        /// <summary>
        /// DBC2SBC
        /// </summary>
        [Description("半角转全角")]
        DBC2SBC,
        /// <summary>
        /// None
        /// </summary>
        [Description("不转换")]
        None
    }
    /// <summary>
    /// 字母大小写转换方式,不转换、小写转大写、大写转小写
    /// </summary>
    [Serializable]
    public enum CharCaseing
    {
        /// <summary>
        /// None
        /// </summary>
        [Description("不转换")]
        None,
        /// <summary>
        /// Upper
        /// </summary>
        [Description("小写转大写")]
        Upper,
        /// <summary>
        /// Lower
        /// </summary>
        [Description("大写转小写")]
        Lower
    }
    /// <summary>
    /// 字段类型
    /// </summary>
    [Serializable]
    public enum FieldType
    {
        /// <summary>
        /// 大写日期
        /// </summary>
        [Description("大写日期")]
        DateUpper,
        /// <summary>
        /// 小写日期
        /// </summary>
        [Description("小写日期")]
        Date,
        /// <summary>
        /// 行号
        /// </summary>
        [Description("行号")]
        BankCode,
        /// <summary>
        /// 卡号
        /// </summary>
        [Description("卡号")]
        CardCode,
        /// <summary>
        /// 复选框
        /// </summary>
        [Description("复选框")]
        CheckBox,
        /// <summary>
        /// 大写金额
        /// </summary>
        [Description("大写金额")]
        AmountUpper,
        /// <summary>
        /// 小写金额
        /// </summary>
        [Description("小写金额")]
        Amount,
        /// <summary>
        /// 数字
        /// </summary>
        [Description("数字")]
        Number,
        /// <summary>
        /// 字母
        /// </summary>
        [Description("字母")]
        Letter,
        /// <summary>
        /// 数字字母
        /// </summary>
        [Description("数字字母")]
        NumberLetter,
        /// <summary>
        /// 数字符号
        /// </summary>
        [Description("数字符号")]
        NumberSymbol,
        /// <summary>
        /// 字母符号
        /// </summary>
        [Description("字母符号")]
        LetterSymbol,
        /// <summary>
        /// 数字字母符号
        /// </summary>
        [Description("数字字母符号")]
        NumberLetterSymbol,
        /// <summary>
        /// 正则
        /// </summary>
        [Description("正则")]
        Regex,
        /// <summary>
        /// 其他不限
        /// </summary>
        [Description("其他不限")]
        Other
    }
}
