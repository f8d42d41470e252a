/*
 * Carries a project's record: code, name and description, a customer ID with customer-side and
 * inner contact details, a pause status, two target figures and creation data. All members are
 * auto-properties with no checks, so strings start null and CreateTime starts at
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// Project.cs
    /// 项目
    /// </summary>
    [Serializable]
    [DataContract]
    public class Project
    {
        [DataMember]
        public string ID { get; set; }
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string CustomerID { get; set; }
        [DataMember]
        public string CName { get; set; }
        [DataMember]
        public string CProjectPhone { get; set; }
        /// <summary>
        /// CPojectEmail is also the data member name, so renaming the property changes the
        /// serialized contract.
        /// </summary>
        [DataMember]
        public string CPojectEmail { get; set; }
        [DataMember]
        public string InnerName { get; set; }
        [DataMember]
        public string InnerProjectPhone { get; set; }
        [DataMember]
        public string InnerProjectEmail { get; set; }
        [DataMember]
        public ProjectStatusType Status { get; set; }
        [DataMember]
        public int HopeTime {get;set;}
        [DataMember]
        public float HopePrecision { get; set; }
        [DataMember]
        public string Creator { get; set; }
        [DataMember]
        public DateTime CreateTime { get; set; }
    }
}
