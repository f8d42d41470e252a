/*
 * Says whether a project runs normally or is paused; Normal is zero and so the default.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// ProjectStatusType.cs
    /// 项目暂停状态
    /// </summary>
    [Serializable]
    [DataContract]
    public enum ProjectStatusType
    {
        [EnumMember]
        Normal,
        [EnumMember]
        Pause
    }
}
