/*
 * Extends CaseTask with the section name of a check and three field lists: first check, second
 * check and the corrected result. CheckTaskCount is a separate plain row of business type, skill
 * and task count, with no serialization attributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// Check实体
    /// </summary>
    [DataContract, Serializable]
    public class CheckTask : CaseTask
    {
        #region 变量

        private string sectionName = string.Empty;
        /// <summary>
        /// All three lists start null, so callers must assign them before use.
        /// </summary>
        private List<Field> fieldCheck1 = null;
        private List<Field> fieldCheck2 = null;
        private List<Field> fieldCheckResult = null;

        #endregion

        #region 构造函数
        #endregion

        #region 属性

        /// <summary>
        /// Check的Section名称
        /// </summary>
        [DataMember]
        public string SectionName
        {
            get { return sectionName; }
            set { sectionName = value; }
        }

        /// <summary>
        /// 第一次Check检查项
        /// </summary>
        [DataMember]
        public List<Field> FieldCheck1
        {
            // Returns the stored list reference, so changes to it affect this task.
            get { return fieldCheck1; }
            set { fieldCheck1 = value; }
        }

        /// <summary>
        /// 第二次Check检查项
        /// </summary>
        [DataMember]
        public List<Field> FieldCheck2
        {
            get { return fieldCheck2; }
            set { fieldCheck2 = value; }
        }

        /// <summary>
        /// 修正过后的Check检查项结果
        /// </summary>
        [DataMember]
        public List<Field> FieldCheckResult
        {
            get { return fieldCheckResult; }
            set { fieldCheckResult = value; }
        }

        #endregion
    }

    /// <summary>
    /// Auto-properties that default to null and 0.
    /// </summary>
    public class CheckTaskCount
    {
        public string BusinessType { get; set; }

        public string Skill { get; set; }

        public int TaskCount { get; set; }
    }
}
