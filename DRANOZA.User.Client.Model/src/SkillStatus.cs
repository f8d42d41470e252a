/*
 * Lists a skill's two states, Active as 1 and Disable as 2, as serializable enum members.
 */
using System;
using System.Runtime.Serialization;
namespace DRANOZA.User.Client.Model
{
    [DataContract]
    [Flags]
    [Serializable]
    public enum SkillStatus
    {
        [EnumMember]
        Active = 1,

        [EnumMember]
        Disable = 2
    }
}
