using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// ProcessStep.cs
    /// 流程步骤
    /// </summary>
    [Serializable]
    [DataContract]
    public enum ProcessStep
    {
        /// <summary>
        /// The stages a piece of work moves through in order. Export marks it as ready for output,
        /// DoingExport marks output in progress, and Completed is the end.
        /// </summary>
        [EnumMember]
        Entry,      //录入
        [EnumMember]
        Check,      //复核
        [EnumMember]
        Export,      //为导出做准备
        [EnumMember]
        DoingExport,//正在导出
        [EnumMember]
        Completed   //全部完成
    }
}
