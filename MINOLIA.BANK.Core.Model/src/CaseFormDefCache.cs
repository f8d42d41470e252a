/*
 * Keeps a cached copy of a workflow case form definition: id, code, name, description, project,
 * skill, entry type and priority, the full CaseFormDef schema, and when the cache entry was made.
 * Unlike the other model classes here, it carries no DataContract or Serializable attribute. All
 * members are plain get/set pairs.
 */
namespace MINOLIA.BANK.Core.Model
{
    using System;

    /// <summary>
    /// 缓存的工作流Case格式定义
    /// </summary>
    public class CaseFormDefCache
    {
        /// <summary>
        /// new Guid() does not generate an id, unlike the Guid.NewGuid used in Cell, so ID,
        /// ProjectID and SkillID keep the default value until assigned.
        /// </summary>
        private System.Guid _ID = new Guid();
        private string _Code = "";
        private string _Name = "";
        private string _Description = "";
        private System.Guid _ProjectID = new Guid();
        private System.Guid _SkillID = new Guid();
        /// <summary>
        /// Entry type is a string here, not the EntryType enum used on CaseFormDef.
        /// </summary>
        private string _EntryType = "";
        /// <summary>
        /// Priority starts at 0, whereas CaseFormDef starts at 1.
        /// </summary>
        private int _Priority = 0;
        /// <summary>
        /// Null until a schema is assigned.
        /// </summary>
        private CaseFormDef _defSchema;
        /// <summary>
        /// Has no initializer, so it holds DateTime.MinValue until set.
        /// </summary>
        private System.DateTime _CreateTime;


        public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }


        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }


        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }


        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }


        public Guid ProjectID
        {
            get { return _ProjectID; }
            set { _ProjectID = value; }
        }


        public Guid SkillID
        {
            get { return _SkillID; }
            set { _SkillID = value; }
        }

        /// <summary>
        /// 数据录入时，可选的数据录入方式
        /// </summary>
        public string EntryType
        {
            get { return _EntryType; }
            set { _EntryType = value; }
        }


        public int Priority
        {
            get { return _Priority; }
            set { _Priority = value; }
        }

        /// <summary>
        /// 案件表单结构定义
        /// </summary>
        public CaseFormDef defSchema
        {
            get { return _defSchema; }
            set { _defSchema = value; }
        }

        /// <summary>
        /// 这个缓存更新的时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
    }
}
