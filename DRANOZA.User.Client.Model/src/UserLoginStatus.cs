/*
 * Tracks a user's login state as three LoginStatus slots plus a last-operation time, all starting
 * at Offline and the construction time. The type is a data contract, but Id and LastOperationTime
 * have no DataMember, so data-contract serialization skips them, while binary serialization, which
 * follows fields, keeps them.
 */
using System;
using System.Runtime.Serialization;
namespace DRANOZA.User.Client.Model
{
    [DataContract]
    [Serializable]
    public class UserLoginStatus
    {
        private string id = string.Empty;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string userName = string.Empty;
        [DataMember]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// Offline is 0, so a status missing from incoming data also reads as Offline.
        /// </summary>
        private LoginStatus preStatus = LoginStatus.Offline;
        [DataMember]
        public LoginStatus PreStatus
        {
            get { return preStatus; }       
            set { preStatus = value; }
        }
        private LoginStatus cutStatus = LoginStatus.Offline;
        [DataMember]
        public LoginStatus CutStatus
        {
            get { return cutStatus; }
            set { cutStatus = value; }
        }
        private LoginStatus otherStatus = LoginStatus.Offline;
        [DataMember]
        public LoginStatus OtherStatus
        {
            get { return otherStatus; }
            set { otherStatus = value; }
        }

        /// <summary>
        /// Set to the local time at construction; nothing here updates it when the status
        /// properties change, so callers must refresh it themselves.
        /// </summary>
        private DateTime lastOperationTime = DateTime.Now;
        public DateTime LastOperationTime
        {
            get { return lastOperationTime; }
            set { lastOperationTime = value; }
        }
    }

    /// <summary>
    /// Marked Flags, but None is -1, which has every bit set, so combining values with bitwise
    /// operators does not yield a meaningful status.
    /// </summary>
    [DataContract]
    [Flags]
    [Serializable]
    public enum LoginStatus
    {
        //注销
        [EnumMember]
        None = -1,
        //离线
        [EnumMember]
        Offline = 0, 
        //上线
        [EnumMember]
        Online = 1,  
        //暂停
        [EnumMember]
        Pause = 2,
    }
}
