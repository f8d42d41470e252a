/*
 * Carries one case form: its identity and project, priority and score, entry and skill settings,
 * workflow step, sections, validation results, due time, position, image bytes and path, exception
 * marker and product project id. Every property reads or writes its field directly with no checks,
 * and each is marked [DataMember] for data-contract serialization. Defaults come from the field
 * initializers, which apply when the object is built with new.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// 案件表单实体
    /// </summary>
    [DataContract, Serializable]
    public class CaseForm
    {
        #region 变量

        private string id = string.Empty;
        private string projectId = string.Empty;
        private string code = string.Empty;
        private string name = string.Empty;
        private string description = string.Empty;
        /// <summary>
        /// Priority and score both start at 1, not 0.
        /// </summary>
        private int priority = 1;
        private int score = 1;
        /// <summary>
        /// A new form defaults to EntryType.Double and starts at ProcessStep.Entry.
        /// </summary>
        private EntryType entryType = EntryType.Double;
        private string skillId = string.Empty;
        private ProcessStep status = ProcessStep.Entry;
        /// <summary>
        /// Both lists start null, unlike the forms list in Batch, so code must assign a list before
        /// adding to it.
        /// </summary>
        private List<Section> sections = null;
        private List<ValidateResult> validateResults = null;
        /// <summary>
        /// Takes the local clock time at the moment each instance is built, so an unset due time
        /// equals the creation time rather than an empty date.
        /// </summary>
        private DateTime hopeFinishTime = DateTime.Now;
        /// <summary>
        /// Location and image bytes stay null until assigned, while the image path starts empty.
        /// </summary>
        private Position location = null;
        private byte[] byteImage = null;
        private string imagePath = string.Empty;

        /// <summary>
        /// Starts at CaseException.N.
        /// </summary>
        private CaseException isExceptionCase = CaseException.N;

        /// <summary>
        /// The one member CaseForm has that CaseFormDef lacks; starts empty.
        /// </summary>
        private string productProjectID = string.Empty;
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
            // Returns the stored list or null; nothing here creates a list on demand.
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
            // Null unless a Position was assigned.
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// 单张图片数据
        /// </summary>
        [DataMember]
        public byte[] ByteImage
        {
            // Returns the array itself, so writes into it change this form.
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

        [DataMember]
        public CaseException IsExceptionCase
        {
            get { return isExceptionCase; }
            set { isExceptionCase = value; }
        }

        /// <summary>
        /// Serialized like the other members; an empty string when never set.
        /// </summary>
        [DataMember]
        public string ProductProjectID
        {
            get { return productProjectID; }
            set { productProjectID = value; }
        }
        #endregion
    }
}
