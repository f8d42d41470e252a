/*
 * Record of a problem raised on a task: user, activity type, task id, a free-text description, and
 * three times (task request, when the problem was raised, record creation); properties only.
 */
using System;
using System.Runtime.Serialization;

namespace DRANOZA.Snippet.Client.Model
{
    public class ExceptionCase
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
        public string QuestionDescription { get; set; }
        [DataMember]
        public DateTime TaskRequestTime { get; set; }
        [DataMember]
        public DateTime QuestionTime { get; set; }
        [DataMember]
        public DateTime CreateTime { get; set; }
    }
}
