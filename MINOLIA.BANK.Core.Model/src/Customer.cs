using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// 业务类型(客户)实体
    /// </summary>
    [DataContract, Serializable]
    public class Customer
    {
        /// <summary>
        /// 编号
        /// </summary>
        [DataMember]
        public string ID { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        [DataMember]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [DataMember]
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户简称
        /// </summary>
        [DataMember]
        public string CustomerSummary { get; set; }

        /// <summary>
        /// 第一联系人
        /// </summary>
        [DataMember]
        public string FirstPerson { get; set; }

        /// <summary>
        /// 第一联系人电话
        /// </summary>
        [DataMember]
        public string FirstPhone { get; set; }

        /// <summary>
        /// 第一联系人E-mail
        /// </summary>
        [DataMember]
        public string FirstEmail { get; set; }

        /// <summary>
        /// 第二联系人
        /// </summary>
        [DataMember]
        public string SecondPerson { get; set; }

        /// <summary>
        /// 第二联系人电话
        /// </summary>
        [DataMember]
        public string SecondPhone { get; set; }

        /// <summary>
        /// 第二联系人E-mail
        /// </summary>
        [DataMember]
        public string SecondEmail { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        [DataMember]
        public string CustomerAddress { get; set; }

        /// <summary>
        /// 主管部门
        /// </summary>
        [DataMember]
        public string SupervisorDepartment { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [DataMember]
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime CreateTime { get; set; }
    }
}
