/*
 * Data contract for an entry task: a CaseTask that also carries the fields to be entered, in entry
 * order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// Entry实体
    /// </summary>
    [DataContract, Serializable]
    public class EntryTask : CaseTask
    {
        #region 变量
        /// <summary>
        /// Null until assigned, so a deserialized or new task may have no field list.
        /// </summary>
        private List<Field> entryField = null;
        #endregion

        #region 属性
        /// <summary>
        /// 录入项（按录入顺序）
        /// </summary>
        [DataMember]
        public List<Field> EntryField
        {
            get { return entryField; }
            set { entryField = value; }
        }
        #endregion
    }
}
