using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// Section.cs
    /// 影像分割区域的定义
    /// </summary>
    [Serializable]
    [DataContract]
    public class Section
    {
        /// <summary>
        /// 区域名称
        /// </summary>
        [XmlAttribute]
        [DisplayName("区域名称")]
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        [XmlAttribute]
        [DisplayName("描述")]
        [DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// 字段定义
        /// </summary>
        [DisplayName("字段定义")]
        [DataMember]
        public List<Field> Fields
        {
            get { return fields; }
            // Each field in a newly assigned list is stamped with the section's current name.
            // Reassigning the same list instance skips the stamping. Fields added to the list
            // later, or a later change to Name, do not update SectionName. While the name is
            // still null (the data contract serializer reads Fields before Name) the fields keep
            // the SectionName they were read with.
            set
            {
                if (fields != value)
                {
                    fields = value;
                    // A null list is accepted and stored without being walked.
                    if (fields != null && name != null)
                    {
                        foreach (Field f in fields)
                        {
                            f.SectionName = name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 区域页面上的位置
        /// </summary>
        [XmlElement]
        [DisplayName("区域位置信息")]
        [DataMember]
        public Position SecPosition
        {
            // This can be null because the backing field starts as null. Callers must check it
            // before reading coordinates.
            get
            {
                return secPosition;
            }
            set
            {
                secPosition = value;
            }
        }

        [XmlAttribute]
        [DisplayName("切片值信息")]
        [DataMember]
        public String SecValue
        {
            get { return secValue; }
            set { secValue = value; }
        }

        /// <summary>
        /// True means the region is keyed as a table. ErrorField.CellIndex can then locate a cell
        /// within it.
        /// </summary>
        [DisplayName("是否表格录入")]
        [XmlAttribute]
        [DataMember]
        public bool SectionIsTable
        {
            get { return sectionIsTable; }
            set { sectionIsTable = value; }
        }

        /// <summary>
        /// The strings start empty rather than null, so a section built in code can be compared and
        /// displayed without null checks.
        /// </summary>
        private string name = string.Empty;
        private string description = string.Empty;
        private List<Field> fields = null;
        private Position secPosition = null;
        private string secValue = string.Empty;
        private bool sectionIsTable = false;
    }
}
