using System;
using System.Collections.Generic;

namespace RenmeTix.WorkBench.Model
{
   /// <summary>
   /// Links a customer to a skill and to the projects it owns. Every member is an auto-property
   /// that stays null until assigned.
   /// </summary>
   public class CustomerRefSkill
    {
       /// <summary>
       /// 客户ID
       /// </summary>
       public string CustomerID { get; set; }

       /// <summary>
       /// 客户代码
       /// </summary>
       public string CustomerCode { get; set; }

       /// <summary>
       /// 客户名称
       /// </summary>
       public string CustomerName { get; set; }

       /// <summary>
       /// 所属项目列表
       /// </summary>
       public List<ProjectInfo> ProjectInfos { get; set; }

       /// <summary>
       /// 技能名称
       /// </summary>
       public string SkillName { get; set; }
    }

    /// <summary>
    /// Holds a single project id. The id is a Guid, so when unset it is Guid.Empty, not null.
    /// </summary>
    public class ProjectInfo
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public Guid projectId { get; set; }
    }
}
