/*
 * Models a batch: its id, code, project and customer codes, plus the CaseForm entries grouped
 * under it. Each property is a plain get/set over a private field and is marked [DataMember] for
 * data-contract serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// 批次
    /// </summary>
    [DataContract, Serializable]
    public class Batch
    {
        #region 变量

        /// <summary>
        /// Strings start empty rather than null for an object built with new.
        /// </summary>
        private string id = string.Empty;
        private string code = string.Empty;
        private string projectCode = string.Empty;
        private string customerCode = string.Empty;
        /// <summary>
        /// Starts as an empty list so forms can be added at once; the setter replaces the whole
        /// list and accepts null.
        /// </summary>
        private List<CaseForm> forms = new List<CaseForm>();

        #endregion

        #region 属性

        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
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
        /// 客户编码
        /// </summary>
        [DataMember]
        public string CustomerCode
        {
            get { return customerCode; }
            set { customerCode = value; }
        }

        /// <summary>
        /// 案件表单
        /// </summary>
        [DataMember]
        public List<CaseForm> Forms
        {
            // Hands out the stored list itself, so adding to it changes this batch.
            get { return forms; }
            set { forms = value; }
        }

        #endregion
    }
}
