/*
 * Describes the structure of a case form with the same members, types and defaults as CaseForm,
 * except that it has no ProductProjectID. Each property reads or writes its private field directly
 * and carries [DataMember], so the class goes through data-contract serialization.
 * CaseFormDefCache holds one of these as its defSchema.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// 案件表单结构实体
    /// </summary>
    [DataContract, Serializable]
    public class CaseFormDef
    {
        #region 变量

        private string id = string.Empty;
        private string projectId = string.Empty;
        private string code = string.Empty;
        private string name = string.Empty;
        private string description = string.Empty;
        /// <summary>
        /// Priority and score start at 1; the Priority on CaseFormDefCache starts at 0 and is a
        /// separate value.
        /// </summary>
        private int priority = 1;
        private int score = 1;
        /// <summary>
        /// Entry type is the EntryType enum here, defaulting to Double, whereas CaseFormDefCache
        /// keeps its entry type as a string.
        /// </summary>
        private EntryType entryType = EntryType.Double;
        private string skillId = string.Empty;
        /// <summary>
        /// Starts at ProcessStep.Entry, as in CaseForm.
        /// </summary>
        private ProcessStep status = ProcessStep.Entry;
        /// <summary>
        /// Section and validation lists start null, so a list must be assigned before anything is
        /// added.
        /// </summary>
        private List<Section> sections = null;
        private List<ValidateResult> validateResults = null;
        /// <summary>
        /// Set from the local clock when the instance is built with new.
        /// </summary>
        private DateTime hopeFinishTime = DateTime.Now;
        /// <summary>
        /// Location and image bytes are null until assigned.
        /// </summary>
        private Position location = null;
        private byte[] byteImage = null;
        /// <summary>
        /// The image path starts empty rather than null.
        /// </summary>
        private string imagePath = string.Empty;
        /// <summary>
        /// Starts at CaseException.N.
        /// </summary>
        private CaseException isExceptionCase = CaseException.N;
        #endregion

        #region 构造函数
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
        /// ProjectId
        /// </summary>
        [DataMember]
        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        /// <summary>
        /// 表单编码
        /// </summary>
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// 表单名称
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 表单描述
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// 表单优先级
        /// </summary>
        [DataMember]
        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        /// <summary>
        /// 表单得分
        /// </summary>
        [DataMember]
        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        /// <summary>
        /// 录入校验方式
        /// </summary>
        [DataMember]
        public EntryType EntryType
        {
            get { return entryType; }
            set { entryType = value; }
        }

        /// <summary>
        /// 工种
        /// </summary>
        [DataMember]
        public string SkillId
        {
            get { return skillId; }
            set { skillId = value; }
        }

        /// <summary>
        /// 表单进行到哪一步
        /// </summary>
        [DataMember]
        public ProcessStep Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Section
        /// </summary>
        [DataMember]
        public List<Section> Sections
        {
            // Returns the stored reference, which may be null.
            get { return sections; }
            set { sections = value; }
        }

        /// <summary>
        /// 案件百分比校验
        /// </summary>
        [DataMember]
        public List<ValidateResult> ValidateResults
        {
            get { return validateResults; }
            set { validateResults = value; }
        }

        /// <summary>
        /// 造成时效延误的截止日期
        /// </summary>
        [DataMember]
        public DateTime HopeFinishTime
        {
            get { return hopeFinishTime; }
            set { hopeFinishTime = value; }
        }

        /// <summary>
        /// 案件在Web系统中的排序
        /// </summary>
        [DataMember]
        public Position Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// 单张图片数据
        /// </summary>
        [DataMember]
        public byte[] ByteImage
        {
            // Returns the array itself, so changes to its bytes show through this property.
            get { return byteImage; }
            set { byteImage = value; }
        }

        /// <summary>
        /// 文件
        /// </summary>
        [DataMember]
        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }

        /// <summary>
        /// Like every other member, serialized under its property name.
        /// </summary>
        [DataMember]
        public CaseException IsExceptionCase
        {
            get { return isExceptionCase; }
            set { isExceptionCase = value; }
        }
        #endregion
    }
}
