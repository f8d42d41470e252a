/*
 * Looks up tips content for check-entry result boxes. BindTipsContentCheck reads the box's field
 * info. Only for a tips field that has a table name and non-blank text does it ask the tips
 * service to look up the trimmed text in that table. When content comes back, it replaces the
 * text. The service given to the constructor is reused; when none was given, a client is created
 * from endpoint configuration on each call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Controls;
using RenmeTix.WorkBench.TipsService;
using RenmeTix.WorkBench.Utility;

namespace RenmeTix.WorkBench.Tips
{
    /// <summary>
    /// 带库提示：带库字段按带库表名和录入值向带库服务取得提示内容
    /// </summary>
    public class TipsController
    {
        /// <summary>
        /// Logger named after the declaring type. It is used only to record failures of the tips
        /// lookup.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ITipsService tipsService;

        /// <param name="screenNumber">录入屏号（核对时为0）</param>
        /// <param name="tipsService">带库服务，为空时按终结点配置创建</param>
        /// <param name="tipsHost">显示带库列表的容器（核对时不用）</param>
        /// <param name="tipsLabel">显示提示的标签（核对时不用）</param>
        /// <param name="fields">案件的录入项（核对时不用）</param>
        public TipsController(int screenNumber, ITipsService tipsService, Control tipsHost, Label tipsLabel, List<Field> fields)
        {
            this.tipsService = tipsService;
        }

        /// <summary>
        /// 核对时绑定带库内容：带库字段的录入值在带库中有内容时，以该内容作为结果
        /// </summary>
        /// <param name="control">结果录入控件</param>
        /// <param name="tipsLabel">显示提示的标签（核对时不用）</param>
        /// <param name="fields">案件的录入项（核对时不用）</param>
        public void BindTipsContentCheck(FieldEntryControlCheck control, Label tipsLabel, List<Field> fields)
        {
            EntryFieldInfo field = control.FieldInfo;
            // Returns without calling the service when the box has no field info, the field is not
            // a tips field, no table name is set, or the text is blank after trimming (for example
            // "  " trims to length 0).
            if (field == null || !field.IsTips || string.IsNullOrEmpty(field.TipsName) || control.Text.Trim().Length == 0)
            {
                return;
            }
            try
            {
                // A null service from the constructor means a new remote client is built from the
                // BasicHttpBinding_ITipsService endpoint configuration on every call.
                ITipsService service = tipsService ?? ServerHelper.CreateRemoteObject<ITipsService>("BasicHttpBinding_ITipsService");
                string content = service.GetTipsByKey(field.TipsName, control.Text.Trim());
                // Null or empty content leaves the typed text as it is, so an unknown key such as
                // "999" stays in the box.
                if (!string.IsNullOrEmpty(content))
                {
                    control.Text = content;
                }
            }
            catch (Exception ex)
            {
                // A failure to create or call the service is logged and swallowed, so the box
                // keeps its text and the caller sees no exception.
                log.Error("取得带库内容出错，" + ex.Message);
            }
        }
    }
}
