/*
 * Holds one region's definition: identifying codes, entry mode, skill, position, table flag and a
 * list of field definitions, all carried by data contracts that keep object references. Assigning
 * the field list stamps each definition with the region's Code as it is at that moment, so Code
 * should be set first. The query methods read that list to collect screen numbers, select fields
 * by screen, by MSTable or by name. GenerateSnippetFields compares it against a Snippet's fields
 * and asks each unmatched definition to add itself. All these methods expect the list to have been
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DRANOZA.Snippet.Client.Model.SnippetDef
{
    /// <summary>
    /// 区域定义
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    public class SnippetDef
    {
        private string _id = string.Empty;
        [DataMember]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string name = string.Empty;
        /// <summary>
        /// 区域名称
        /// </summary>
        [DisplayName(@"区域名称")]
        [XmlAttribute]
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string code = string.Empty;
        /// <summary>
        /// 区域编号
        /// </summary>
        [DisplayName(@"区域编号")]
        [XmlAttribute]
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private string description = string.Empty;
        /// <summary>
        /// 描述
        /// </summary>
        [XmlAttribute]
        [DisplayName(@"描述")]
        [DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// New regions default to double entry.
        /// </summary>
        private EntryType entryType = EntryType.Double;
        /// <summary>
        /// 录入方式
        /// </summary>
        [DataMember]
        public EntryType EntryType
        {
            get { return entryType; }
            set { entryType = value; }
        }

        private string skillId=string.Empty;
        /// <summary>
        /// 使用技能
        /// </summary>
        [DataMember]
        public string SkillId
        {
            get { return skillId; }
            set { skillId = value; }
        }

        /// <summary>
        /// Stays null until FieldDefs is assigned, and every query method below dereferences it.
        /// </summary>
        private List<FieldDef> fields = null;
        /// <summary>
        /// 字段
        /// </summary>
        [DisplayName(@"字段定义")]
        [DataMember]
        public List<FieldDef> FieldDefs
        {
            get { return fields; }
            set
            {
                // This is a reference comparison. Re-assigning the same list skips the loop, so
                // SectionCode is not refreshed even if Code changed since.
                if (value != fields)
                {
                    fields = value;
                    foreach (FieldDef def in fields)
                    {
                        // Only a snapshot: a later change to Code does not reach definitions
                        // already stamped.
                        def.SectionCode = code;
                    }
                }
            }
        }

        private PositionDef secPosition = null;
        /// <summary>
        /// 位置信息
        /// </summary>
        [XmlElement]
        [DisplayName(@"区域位置信息")]
        [DataMember]
        public PositionDef SecPosition
        {
            get { return secPosition; }
            set { secPosition = value; }
        }

        private bool sectionIsTable = false;
        /// <summary>
        /// 该区域是否为表格区
        /// </summary>
        [DisplayName(@"是否表格录入")]
        [XmlAttribute]
        [DataMember]
        public bool SectionIsTable
        {
            get { return sectionIsTable; }
            set { sectionIsTable = value; }
        }

        private string customerCode = string.Empty;
        [DataMember]
        public string CustomerCode
        {
            get { return customerCode; }
            set { customerCode = value; }
        }

        private string projectCode = string.Empty;
        [DataMember]
        public string ProjectCode
        {
            get { return projectCode; }
            set { projectCode = value; }
        }

        #region [获取当前区域所有画面号]
        public List<int> GetScreenIDs()
        {
            // Duplicates collapse, so fields on screens 1, 1 and 2 give [1, 2].
            return fields.Select(a => a.ScreenNumber).Distinct().ToList();
        }
        #endregion

        /// <summary>
        /// 构造字段定义
        /// </summary>
        /// <param name="snippet"></param>
        public void GenerateSnippetFields(Snippet snippet)
        {
            foreach (FieldDef fieldDef in fields)
            {
                // Upper-casing both sides makes the match case-insensitive, so "amount" matches an
                // existing "AMOUNT".
                List<FieldInfo> list = snippet.Fields.FindAll(a => (a.FieldName.ToUpper()).Equals(fieldDef.Name.ToUpper()));
                // AddField is called only when no existing entry has this name, so a second run
                // leaves already matched names alone.
                if (list.Count() < 1)
                {
                    fieldDef.AddField(snippet);
                }
            }
        }
        #region [根据画面号获取字段集合]
        public List<FieldDef> GetFieldInfosByScreenNumber(int screenNumber)
        {
            // Returns a new list, which is empty when no field is on that screen.
            return this.fields.FindAll(a => (a.ScreenNumber.Equals(screenNumber)));
        }
        #endregion

        /// <summary>
        /// With no argument it selects fields whose MSTable is "S1". The comparison is exact and
        /// case-sensitive, and an empty list comes back when nothing matches.
        /// </summary>
        public List<FieldDef> GetAllSubFieldsByKeyWords(string subTableName="S1")
        {
            List<FieldDef> list = new List<FieldDef>();
            foreach (FieldDef def in this.FieldDefs)
            {
                if (def.MSTable == subTableName)
                {
                    list.Add(def);
                }
            }
            return list;
        }

        #region [根据字段的名称获取字段的定义]
        public FieldDef GetFieldDefByName(string fieldInfoName)
        {
            // Matches case-sensitively, unlike GenerateSnippetFields, and returns the first match
            // or null when no name is equal.
            return this.FieldDefs.Find(a => (a.Name == fieldInfoName));
        }
        #endregion

    }
}
