/*
 * Defines the sex values a user record carries, serialized by data contract as Male 1 and Female
 * 2.
 */
using System;
using System.Runtime.Serialization;
namespace DRANOZA.User.Client.Model
{
    /// <summary>
    /// 性别
    /// </summary>
    [DataContract]
    [Flags]
    [Serializable]
    public enum SexType
    {
        [EnumMember]
        Male = 1,

        [EnumMember]
        Female = 2,
    }
}
