using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// CharCaseing.cs
    /// 英文字符大小写转换
    /// </summary>
    [Serializable]
    [DataContract]
    public enum CharCaseing
    {
        /// <summary>
        /// 不转换
        /// </summary>
        [System.ComponentModel.Description("不转换")]
        [EnumMember]
        None,

        /// <summary>
        /// 小写转大写
        /// </summary>
        [System.ComponentModel.Description("小写转大写")]
        [EnumMember]
        Upper,

        /// <summary>
        /// 大写转小写
        /// </summary>
        [System.ComponentModel.Description("大写转小写")]
        [EnumMember]
        Lower
    }
}
