/*
 * Describes the outcome of a validation rule: ValidateResult holds the rule code and a
 * description, and lists ErrorField entries naming the section, field and cell indexes involved.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// ErrorField.cs
    /// 错误信息
    /// </summary>
    [Serializable]
    [DataContract]
    public class ErrorField
    {
        [DataMember]
        public string Section
        {
            get;
            set;
        }

        [DataMember]
        public string Field
        {
            get;
            set;
        }

        /// <summary>
        /// CellIndex is null until assigned, so callers must create the list before adding indexes.
        /// </summary>
        [DataMember]
        public List<int> CellIndex
        {
            get;
            set;
        }
    }
    /// <summary>
    /// ValidateResult.cs
    /// 验证结果
    /// </summary>
    [Serializable]
    [DataContract]
    public class ValidateResult
    {
        [DataMember]
        public string RuleCode
        {
            get { return ruleCode; }
            set { ruleCode = value; }
        }

        [DataMember]
        public List<ErrorField> ErrorFields
        {
            get { return errorFields; }
            set { errorFields = value; }
        }

        [DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private string ruleCode = string.Empty;
        /// <summary>
        /// Constructed instances can add errors at once, but data contract deserialization skips
        /// this initializer, so an absent ErrorFields comes back null.
        /// </summary>
        private List<ErrorField> errorFields = new List<ErrorField>();
        private string description = string.Empty;
    }
}
