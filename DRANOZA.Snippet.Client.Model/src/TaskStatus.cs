/*
 * Lists task lifecycle states with fixed integer values 0 to 5. Each is marked as an enum member,
 * so it is carried by name in data contracts.
 */
using System;
using System.Runtime.Serialization;

namespace DRANOZA.Snippet.Client.Model
{
    #region [DataEntryBaseStruct]

    [DataContract]
    public enum TaskStatus
    {
        [EnumMember]
        New = 0,
        [EnumMember]
        Doing = 1,
        [EnumMember]
        Complete = 2,
        [EnumMember]
        Final = 3,
        [EnumMember]
        Exception = 4,
        [EnumMember]
        ExceptionFinal = 5
    }
    #endregion

}
