/*
 * Bundles one task: the process step it belongs to, the case itself, any exception cases and a
 * skill name. ActivityType starts as ProcessStep.Entry, while CaseTask, ExceptionCaseCollection
 * and SkillName start null until a caller assigns them.
 */
using System.Collections.Generic;
using MINOLIA.BANK.Core.Model;
using DRANOZA.Snippet.Client.Model;

namespace RenmeTix.WorkBench.Model
{
  public  class ClientTask
    {

      /// <summary>
      /// 案件类型
      /// </summary>
      private ProcessStep activityType = ProcessStep.Entry;

      /// <summary>
      /// 案件类型
      /// </summary>
      public ProcessStep ActivityType
      {
          get { return activityType; }
          set { activityType = value; }
      }

      /// <summary>
      /// 案件
      /// </summary>
      private CaseTask caseTask = null;
      /// <summary>
      /// 案件
      /// </summary>
      public CaseTask CaseTask
      {
          get { return caseTask; }
          set { caseTask = value; }
      }

      /// <summary>
      /// 异常案件集合
      /// </summary>
      private List<ExceptionCase> exceptionCaseCollection = null;
      /// <summary>
      /// 异常案件集合
      /// </summary>
      public List<ExceptionCase> ExceptionCaseCollection
      {
          // Returns the stored list itself, so adding to it changes this task; check for null
          // first.
          get { return exceptionCaseCollection; }
          set { exceptionCaseCollection = value; }
      }

      /// <summary>
      /// 技能名称
      /// </summary>
      public string SkillName
      {
          get;
          set;
      }
    }
}
