/*
 * Record of a task's request and release times, along with user, activity type, task id and the
 * record's creation time; it holds data only, with no logic.
 */
using System;
using System.Runtime.Serialization;

namespace DRANOZA.Snippet.Client.Model
{
    public class Release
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
        public DateTime TaskReleaseTime { get; set; }
        [DataMember]
        public DateTime CreateTime { get; set; }
    }
}
