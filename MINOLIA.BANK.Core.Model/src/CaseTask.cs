/*
 * Models a task on a case form: its id, the attached CaseForm, skill, task status, effective work
 * time, byte count and activity stage. CheckTask extends it. Only SkillID has logic, deferring to
 * the attached form.
 */
using System;
using System.Runtime.Serialization;

namespace MINOLIA.BANK.Core.Model
{
    /// <summary>
    /// CaseTask实体
    /// </summary>
    [DataContract, Serializable]
    public class CaseTask
    {
        #region 变量

        private string id = string.Empty;
        private CaseForm caseForm = null;
        private string skillID = string.Empty;
        /// <summary>
        /// A new task starts as TaskStatus.New at ActivityType.Entry1.
        /// </summary>
        private TaskStatus taskStatus = TaskStatus.New;
        private double effectiveWorkTime = 0;
        private int byteCount = 0;
        private ActivityType activity = ActivityType.Entry1;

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
        /// SkillID
        /// </summary>
        [DataMember]
        public string SkillID
        {
            // While a form is attached, the getter returns the form's SkillId and ignores the
            // local field, and the setter writes only the local field. Example: set SkillID to
            // "A", then attach a form whose SkillId is "B"; the getter returns "B", and "A" shows
            // again only once CaseForm is set back to null.
            get { return caseForm != null ? caseForm.SkillId : skillID; }
            set { skillID = value; }
        }

        /// <summary>
        /// CaseForm
        /// </summary>
        [DataMember]
        public CaseForm CaseForm
        {
            get { return caseForm; }
            set { caseForm = value; }
        }

        /// <summary>
        /// 任务状态
        /// </summary>
        [DataMember]
        public TaskStatus TaskStatus
        {
            get { return taskStatus; }
            set { taskStatus = value; }
        }

        /// <summary>
        /// 执行Task有效时间
        /// </summary>
        [DataMember]
        public double EffectiveWorkTime
        {
            get { return effectiveWorkTime; }
            set { effectiveWorkTime = value; }
        }

        [DataMember]
        public int ByteCount
        {
            get { return byteCount; }
            set { byteCount = value; }
        }

        /// <summary>
        /// CheckTask的处理阶段
        /// </summary>
        [DataMember]
        public ActivityType Activity
        {
            get { return activity; }
            set { activity = value; }
        }

        #endregion
    }
}
