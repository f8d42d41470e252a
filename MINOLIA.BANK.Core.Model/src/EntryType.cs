using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// EntryType.cs
    /// 录入方式
    /// </summary>
    [Serializable]
    [DataContract]
    public enum EntryType
    {
        /// <summary>
        /// 双录入
        /// </summary>
        [System.ComponentModel.Description("双录")]
        [EnumMember]
        Double,

        /// <summary>
        /// 单录入
        /// </summary>
        [System.ComponentModel.Description("单录")]
        [EnumMember]
        Single,

        /// <summary>
        /// 关键字双录入
        /// </summary>
        [System.ComponentModel.Description("关键字双录")]
        [EnumMember]
        KeyField
    }
}
