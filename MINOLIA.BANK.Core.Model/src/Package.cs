/*
 * Groups a set of CaseForm forms under one package, together with identifiers that tie the package
 * to its batch, project and customer. Each identifier is stored both as a GUID string and as a
 * business code. All members are plain properties over private fields, serialized through the data
 * contract. Forms starts as an empty list when built with new, but the setter accepts null.
 * DataContractSerializer also skips field initializers, so after deserialization Forms can be null
 * when the data lacks it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using log4net;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// 封包
    /// </summary>
    [Serializable]
    [DataContract]
    public class Package
    {
        #region 字段

        /// <summary>
        /// Identifiers default to empty strings and are never generated or checked for GUID format
        /// here.
        /// </summary>
        private string id=string.Empty;
        private string code = string.Empty;
        private string batchId = string.Empty;
        private string batchCode = string.Empty;
        private string projectCode = string.Empty;
        private string customerCode = string.Empty;
        /// <summary>
        /// Created empty so that callers constructing a package can add forms straight away.
        /// </summary>
        private List<CaseForm> forms = new List<CaseForm>();

        #endregion

        #region 属性

        /// <summary>
        /// GUID标识
        /// </summary>
        [DataMember]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 封包业务标识
        /// </summary>
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        /// <summary>
        /// 批次GUID标识
        /// </summary>
        [DataMember]
        public string BatchId
        {
            get { return batchId; }
            set { batchId = value; }
        }
        /// <summary>
        /// 批次业务标识
        /// </summary>
        [DataMember]
        public string BatchCode
        {
            get { return batchCode; }
            set { batchCode = value; }
        }
        /// <summary>
        /// 项目编码
        /// </summary>
        [DataMember]
        public string ProjectCode
        {
            get { return projectCode; }
            set { projectCode = value; }
        }
        /// <summary>
        /// 机构编码
        /// </summary>
        [DataMember]
        public string CustomerCode
        {
            get { return customerCode; }
            set { customerCode = value; }
        }
        /// <summary>
        /// 表单
        /// </summary>
        [DataMember]
        public List<CaseForm> Forms
        {
            // Returns the stored list itself, so changes made through it change this package.
            get { return forms; }
            set { forms = value; }
        }
        #endregion              
    }
}
