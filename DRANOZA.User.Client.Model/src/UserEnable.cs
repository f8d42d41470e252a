/*
 * Marks whether a user account is enabled; Disable is 0, which is this enum's default value.
 */
using System;
using System.Runtime.Serialization;
namespace DRANOZA.User.Client.Model
{
    [DataContract]
    [Flags]
    [Serializable]
    public enum UserEnable
    {
        [EnumMember]
        Active = 1,

        [EnumMember]
        Disable = 0
    }
}
