/*
 * Records a user's session operation: OperateStatus lists login, pause, continue and logoff, and
 * UserStatus pairs one of them with the user's ID, name and the time it happened.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// OperateStatus.cs
    /// 操作状态
    /// </summary>
    [Serializable]
    [DataContract]
    public enum OperateStatus
    {
        [EnumMember]
        Login,
        [EnumMember]
        Pause,
        [EnumMember]
        Continue,
        [EnumMember]
        Logoff
    }

    /// <summary>
    /// UserStatus.cs
    /// 用户状态信息
    /// </summary>
    public class UserStatus
    {
        [DataMember]
        public string ID
        {
            get;
            set;
        }

        [DataMember]
        public string UserName
        {
            get;
            set;
        }
        
        [DataMember]
        public OperateStatus Status
        {
            get;
            set;
        }
        /// <summary>
        /// OperateTime starts as DateTime.MinValue until set, and Status starts as Login, the zero
        /// member.
        /// </summary>
        [DataMember]
        public DateTime OperateTime
        {
            get;
            set;
        }
    }
}
