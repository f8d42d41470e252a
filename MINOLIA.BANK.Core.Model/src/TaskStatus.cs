/*
 * Lists the states of a task from New through the automatic and manual entry states to Completed;
 * New is zero and the default.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// TaskStatus.cs
    /// 任务状态
    /// </summary>
    [Serializable]
    [DataContract]
    public enum TaskStatus
    {
        [EnumMember]
        New,        //新任务，即还没有进行任何操作的
        [EnumMember]
        AutoDoing,  //录入员自动进行的
        [EnumMember]
        ManualDoing,//录入员手工进行的
        [EnumMember]
        Manual,     //需要复核员进行人工处理的
        [EnumMember]
        Completed   //己完成的
    }
}
