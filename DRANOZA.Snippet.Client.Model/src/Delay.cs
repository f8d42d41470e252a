/*
 * Record of a task's delay: user, activity type, task id, the task's request time, an integer
 * DelayTime and the record's creation time; it holds data only, with no logic.
 */
using System;
using System.Runtime.Serialization;

namespace DRANOZA.Snippet.Client.Model
{
    public class Delay
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string ActivitiType { get; set; }
        [DataMember]
        public string TaskID { get; set; }
        [DataMember]
        public DateTime TaskRequestTime { get; set; }
        [DataMember]
        public int DelayTime { get; set; }
        [DataMember]
        public DateTime CreateTime { get; set; }
    }
}
