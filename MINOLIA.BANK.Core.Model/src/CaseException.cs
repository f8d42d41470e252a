/*
 * Marks whether an entry task is exceptional; the zero value, and so an unset field, is Y.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// CaseException.cs
    /// 录入员逻辑上的异常任务标记
    /// </summary>
    [Serializable]
    [DataContract]
    public enum CaseException
    {
        [EnumMember]
        Y,  //是异常任务
        [EnumMember]
        N   //非异常任务
    }
}
