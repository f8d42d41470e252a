/*
 * A flags enum for sex with bits 1 and 2, so zero has no name and 3 can be stored.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// SexType.cs
    /// 性别
    /// </summary>
    [Serializable]
    [DataContract]
    [Flags]
    public enum SexType : int
    {
        [EnumMember]
        Male = 0x1,
        [EnumMember]
        Female = 0x2
    }
}
