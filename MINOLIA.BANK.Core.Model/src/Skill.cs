/*
 * Describes a skill by ID, code, name and description, each a string property over a private
 * field.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// Skill.cs
    /// 技能
    /// </summary>
    [Serializable]
    [DataContract]
    public class Skill
    {
        [DataMember]
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        [DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// These start as empty strings rather than null when constructed, but data contract
        /// deserialization skips initializers, so absent members come back null.
        /// </summary>
        private string id = string.Empty;
        private string code = string.Empty;
        private string name = string.Empty;
        private string description = string.Empty;

    }
}
