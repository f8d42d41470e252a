using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// ActivityType.cs
    /// 活动类型
    /// </summary>
    [Serializable]
    [DataContract]
    public enum ActivityType
    {
        /// <summary>
        /// Entry1 and Entry2 key the same data independently for double entry. Entry covers both
        /// roles in one person. Check reviews the results.
        /// </summary>
        [EnumMember]
        Entry1,     //一录员
        [EnumMember]
        Entry2,     //二录员
        [EnumMember]
        Entry,      //一二录合并的录入员
        [EnumMember]
        Check       //复核员
    }
}
