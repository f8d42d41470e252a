/*
 * Carries one work task: ids, skill, project and customer codes, assigned user, status, parent id,
 * workflow, priority, timing fields, delay markers, a data-size score and the Snippet holding its
 * data. It has only settable properties and no logic.
 */
using System;
using System.Runtime.Serialization;

namespace DRANOZA.Snippet.Client.Model
{
    /// <summary>
    /// Uses a plain DataContract without IsReference, unlike Snippet and FieldInfo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Task
    {
        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string Skill { get; set; }

        [DataMember]
        public string ProjectCode { get; set; }

        [DataMember]
        public string CustomerCode { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Status { get; set; }
        
        [DataMember]
        public string ParentID { get; set; }

        [DataMember]
        public string WorkFlow { get; set; }

        [DataMember]
        public int Priority { get; set; }

        /// <summary>
        /// Held as a string, not a DateTime, so its format is whatever the sender writes.
        /// </summary>
        [DataMember]
        public string LastModifyDate { get; set; }

        /// <summary>
        /// Not nullable, unlike the three times below, so an unset value is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime HopeFinishTime { get; set; }

        /// <summary> 
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime? CreateTime { get; set; }

        /// <summary> 
        /// 下载时间
        /// </summary>
        [DataMember]
        public DateTime? RequestTime { get; set; }

        /// <summary> 
        /// 完成时间
        /// </summary>
        [DataMember]
        public DateTime? FinishTime { get; set; }

        /// <summary>
        /// Held as a string rather than a bool; the code here fixes no allowed values.
        /// </summary>
        [DataMember]
        public string IsDelay { get; set; }

        [DataMember]
        public string WhoDelay { get; set; }

        /// <summary> 
        /// 切片
        /// </summary>
        [DataMember]
        public Snippet Snippet { get; set; }

        #region 数据量评估设置
        /// <summary>
        /// 任务数据量评估得分
        /// </summary>
        [DataMember]
        public int ByteCount { get; set; }

        /// <summary>
        /// 校验任务数据
        /// </summary>
        [DataMember]
        public string CheckTaskData { get; set; }
        #endregion
    }
}
