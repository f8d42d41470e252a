/*
 * Holds the base name of the Messages resource and the keys of the localized texts for the update
 * check, login, task workbench, field checks, exception dialog, password check, workload
 * statistics, task center, data center and problem report screens. Every member is an internal
 * const string, so the compiler copies each value into every place in the assembly that uses it.
 * Lookups match on the value, not the constant's name. Renaming a constant changes nothing at run
 * time, but changing a value means the resource entry has to be renamed to match. Most values
 * repeat the constant name in mixed case; the TaskCenter_ group near the end stores bare control
 * names instead.
 */
using System;
using System.Resources;
namespace RenmeTix.WorkBench.Resources
{
    /// <summary>
    /// 资源文件(Messages.resx)wbBtnOk.Text等等的名称类
    /// </summary>
    [Serializable()]
    internal static class ResourceNames
    {
        #region 文件名
        /// <summary>
        /// Base name of the message resource: the namespace and folder path followed by the resx
        /// file name, without the .resx extension, which is the form a ResourceManager base name
        /// takes. If the resource file or its namespace moves, this value has to move with it.
        /// Otherwise a ResourceManager built from it throws MissingManifestResourceException on
        /// lookup instead of returning text for any key below.
        /// </summary>
        internal const string MESSAGES = "RenmeTix.WorkBench.Resources.Messages";
        #endregion
        #region 升级更新

        /// <summary>
        /// 正在更新到文言：Update_Content1
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT1 = "CheckForm_lblUpdate_Text1";

        /// <summary>
        /// 当前最新程序文言：Update_Content2
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT2 = "CheckForm_lblUpdate_Text2";

        /// <summary>
        /// 更新说明文言：Update_Content3
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT3 = "CheckForm_lblUpdate_Text3";

        /// <summary>
        /// 点此详细文言：Update_Content4
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT4 = "CheckForm_lblUpdate_Text4";

        /// <summary>
        /// 是否立即更新文言：Update_Content5
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT5 = "CheckForm_lblUpdate_Text5";
        #endregion

        #region 18.1登录界面文言
        /// <summary>
        /// 消息提示框－标题再登陆获取数据库－取得Skill时，对文言－登录异常Login_Ex_Title
        /// </summary>
        internal const string MSG_LOGIN_TITLE = "Msg_Login_Title";

        /// <summary>
        /// 消息提示框－内容再登陆获取数据库－取得Skill时，对文言－登录异常Login_Ex_Content
        /// </summary>
        internal const string MSG_LOGIN_CONTENT = "Msg_Login_Content";

        /// <summary>
        /// 错误信息提示框－登录界面标签－登录标签的内容
        /// </summary>
        internal const string LOGIN_BTNOK_TEXT = "Login_btnOk_Text";

        /// <summary>
        /// 错误信息提示框－登录界面标签－取消标签的内容
        /// </summary>
        internal const string LOGIN_BTNCANCEL_TEXT = "Login_btnCancel_Text";

        /// <summary>
        /// 错误信息提示框－登录界面标签－生产环境标签的内容
        /// </summary>
        internal const string LOGIN_BTNPRODUCTMODEL_TEXT = "Login_btnProductModel_Text";

        /// <summary>
        /// 错误信息提示框－登录界面标签－测试环境标签的内容
        /// </summary>
        internal const string LOGIN_BTNUATMODEL_TEXT = "Login_btnUatModel_Text";


        /// <summary>
        /// 错误信息提示框－登录界面标签－生产环境的用户名的内容
        /// </summary>
        internal const string LOGIN_LBLPROUSERNAME_TEXT = "Login_lblProUserName_Text";

        /// <summary>
        /// 错误信息提示框－登录界面标签－生产环境的密码的内容
        /// </summary>
        internal const string LOGIN_LBLPROPWD_TEXT = "Login_lblProPwd_Text";

        /// <summary>
        /// 错误信息提示框－登录界面标签－选择环境的内容
        /// </summary>
        internal const string LOGIN_LBLUATCUSTOMER_TEXT = "Login_lblUatCustomer_Text";

        /// <summary>
        /// 错误信息提示框－登录界面标签－UAT环境的内容
        /// </summary>
        internal const string LOGIN_BTNMORE_TEXT = "Login_btnMore_Text";
        //-内容再登陆检查歌用户名是否为空时－user被输入入力用户名请输入用户名。
        internal const string LOGIN_LBLERRORLABEL_USER_TEXT = "Login_lblErrorLabel_User_Text";
        //－内容再登陆检查密码是否为空时－密码被输入入力密码请输入密码
        internal const string LOGIN_LBLERRORLABEL_PASSWORD_TEXT = "Login_lblErrorLabel_Password_Text";
        //－内容再登陆后用户没有权限时－登入异常您没有登陆权限，您可以通过修改登陆权限来获得权限
        internal const string LOGIN_LBLERRORLABEL_SKILL_TEXT = "Login_lblErrorLabel_Skill_Text";
        //－内容再登陆验证用户时－登入异常您输入的用户名或密码不正确，请检查。
        internal const string LOGIN_LBLERRORLABEL_USERERROR_TEXT = "Login_lblErrorLabel_UserError_Text";

        /// <summary>
        /// 错误信息提示框－再登陆后用户不能获取技能列表中取得技能时错时的文言－用户没有技能中文内容再登陆获取数据库－取得Skill
        /// </summary>
        internal const string SHOWMESSAGE_LOGIN_NOSKILL_CONTENT = "ShowMessage_Login_NoSkill_Content";
        #endregion

        #region 21.3任务界面文言
        /// <summary>
        /// 端－11 消息提示框－标题 － 21.3.1（１）错误信息提示框－标题再21.3任务界面中的对文言显示 - 消息提示誆
        /// </summary>
        internal const string SHOWMESSAGE_TITLE = "ShowMessage_Title";
        //－再21.3任务界面中的对文言显示 - 消息提示誆retips提示
        internal const string SHOWMESSAGE_LBLTIPS = "ShowMessage_lblTips";
        //－再21.3任务界面中的对文言显示 - 消息提示誆rcontent消息提示正在登陆中，请稍等
        internal const string SHOWMESSAGE_CONTENT = "ShowMessage_Content";
        /// <summary>
        /// 端－17 发生错误时初期化再页面中未跳转时的文言
        /// </summary>
        internal const string SHOWMESSAGE_INITIAL_CONTENT = "ShowMessage_Initial_Content";
        //－21.3任务界面中的对文言显示 -Button确定按钮的内容
        internal const string WORKBENCH_BTNOK_TEXT = "WorkBench_btnOk_Text";
        //－［11-2］ 消息提示框－标题再21.3任务界面中的对文言显示 - 消息提示誆
        internal const string SHOWMESSAGEINFO_TITLE = "ShowMessageInfo_Title";
        //－［11-2］ 再21.3任务界面中的对文言显示 - 消息提示誆retips提示
        internal const string SHOWMESSAGEINFO_LBLTIPS = "ShowMessageInfo_lblTips";
        //－［11-2］ 再21.3任务界面中的对文言显示 - 消息提示誆r你当前审核的图片已超时，重新为你分配了一张图片系统提示
        internal const string SHOWMESSAGEINFO_REQUESTTASK_CONTENT = "ShowMessageInfo_RequestTask_Content";
        //－21.3任务界面中的对文言显示 -Button取消按钮的内容
        internal const string WORKBENCH_BTNCANCEL_TEXT = "WorkBench_btnCancel_Text";



        #region 21.3任务界面中的对文言显示
        //－21.3任务界面中的对文言显示 -WorkBench的文言的内容
        internal const string WORKBENCH_TITLE = "WorkBench_Title";
        /// <summary>
        /// A window title key kept apart from WorkBench_Title just above. The two are independent
        /// resource entries, so editing the text of one leaves the other unchanged.
        /// </summary>
        internal const string TESTWORKBENCH_TITLE = "TestWorkBench_Title";
        //－21.3任务界面中的对文言显示 -toolStripButtonLogin的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONLOGIN_TEXT = "WorkBench_toolStripButtonLogin_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonLogin的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONLOGIN_SHORTCUT = "WorkBench_toolStripButtonLogin_Shortcut";
        //－21.3任务界面中-l登陆中－toolStripButtonLogin的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONLOGIN_LOGIN = "WorkBench_toolStripButtonLogin_Login";
        //－21.3任务界面中的对文言显示 -toolStripButtonPause的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONPAUSE_TEXT = "WorkBench_toolStripButtonPause_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonPause的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONPAUSE_SHORTCUT = "WorkBench_toolStripButtonPause_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonRelease的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONRELEASE_TEXT = "WorkBench_toolStripButtonRelease_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonRelease的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONRELEASE_SHORTCUT = "WorkBench_toolStripButtonRelease_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonDelay的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONDELAY_TEXT = "WorkBench_toolStripButtonDelay_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonDelay的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONDELAY_SHORTCUT = "WorkBench_toolStripButtonDelay_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonSnippetException的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONSNIPPETEXCEPTION_TEXT = "WorkBench_toolStripButtonSnippetException_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonSnippetException的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONSNIPPETEXCEPTION_SHORTCUT = "WorkBench_toolStripButtonSnippetException_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonZoomOut的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONZOOMOUT_TEXT = "WorkBench_toolStripButtonZoomOut_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonZoomOut的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONZOOMOUT_SHORTCUT = "WorkBench_toolStripButtonZoomOut_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonZoomIn的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONZOOMIN_TEXT = "WorkBench_toolStripButtonZoomIn_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonZoomIn的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONZOOMIN_SHORTCUT = "WorkBench_toolStripButtonZoomIn_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonReset的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONRESET_TEXT = "WorkBench_toolStripButtonReset_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonReset的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONRESET_SHORTCUT = "WorkBench_toolStripButtonReset_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonRotate的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONROTATE_TEXT = "WorkBench_toolStripButtonRotate_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonRotate的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONROTATE_SHORTCUT = "WorkBench_toolStripButtonRotate_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonRotate2的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONROTATE2_TEXT = "WorkBench_toolStripButtonRotate2_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonRotate2的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONROTATE2_SHORTCUT = "WorkBench_toolStripButtonRotate2_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonCapture的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONCAPTURE_TEXT = "WorkBench_toolStripButtonCapture_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonReport的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONREPORT_TEXT = "WorkBench_toolStripButtonReport_Text";
        //－21.3任务界面中的对文言显示 -toolStripSubmit的文言的内容
        internal const string WORKBENCH_TOOLSTRIPSUBMIT_TEXT = "WorkBench_toolStripSubmit_Text";
        //－21.3任务界面中的对文言显示 -toolStripSubmit的快捷键的内容
        internal const string WORKBENCH_TOOLSTRIPSUBMIT_SHORTCUT = "WorkBench_toolStripSubmit_Shortcut";
        //－21.3任务界面中的对文言显示 -toolStripButtonHelp的文言的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONHELP_TEXT = "WorkBench_toolStripButtonHelp_Text";
        //－21.3任务界面中的对文言显示 -toolStripButtonWorkload数据统计的内容
        internal const string WORKBENCH_TOOLSTRIPBUTTONWORKLOAD_TEXT = "WorkBench_toolStripButtonWorkload_Text";
        //－21.3任务界面中的对文言显示 -倒计时间的文言
        internal const string WORKBENCH_LBLCOUNTDOWN_TEXT = "WorkBench_lblCountdown_Text";
        //－21.3任务界面中的对文言显示 -初审的文言
        internal const string WORKBENCH_LBLCHECK_TEXT = "WorkBench_lblCheck_Text";
        //－21.3任务界面中的对文言显示 -项目录入的文言
        internal const string WORKBENCH_LBLENTRY_TEXT = "WorkBench_lblEntry_Text";
        //－21.3任务界面中的对文言显示 -项目错误的文言
        internal const string WORKBENCH_LBLERROR_TEXT = "WorkBench_lblError_Text";
        //－21.3任务界面中的对文言显示 -toolStripStatusUsernName的文言
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERNNAME_TEXT = "WorkBench_toolStripStatusUsernName_Text";
        //－21.3任务界面中的对文言显示 -toolStripStatusUserStatus的文言的内容
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERSTATUS_TEXT = "WorkBench_toolStripStatusUserStatus_Text";
        //－21.3用户在线时－toolStripStatusUserStatus的文言的内容
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERSTATUS_ONLINE = "WorkBench_toolStripStatusUserStatus_Online";
        //－21.3用户暂停时－toolStripStatusUserStatus的文言的内容
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERSTATUS_PAUSE = "WorkBench_toolStripStatusUserStatus_Pause";
        //－21.3用户离线－toolStripStatusUserStatus的文言的内容
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERSTATUS_OFFLINE = "WorkBench_toolStripStatusUserStatus_Offline";
        //－21.3任务界面中的对文言显示 -toolStripStatusImageNumber的文言的内容
        internal const string WORKBENCH_TOOLSTRIPSTATUSIMAGENUMBER_TEXT = "WorkBench_toolStripStatusImageNumber_Text";
        #endregion
        #endregion

        #region 20.17关键项检查文言
        //－20.3去重检查文言
        internal const string KEYFIELDCHECKFORM_TITLE = "KeyFieldCheckForm_Title";
        /// <summary>
        /// The key-field check form has its own field-name, first, second, result and tips label
        /// keys. CheckUC and MultiFieldCheckControl further down use the same label suffixes under
        /// their own prefixes, so one shared wording has to be edited in each prefixed resource
        /// entry separately.
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLFIELDNAMECK_TEXT = "KeyFieldCheckForm_lblFieldNameCK_Text";
        /// <summary>
        /// Each value here follows the pattern of form prefix, then control name, then _Text,
        /// matching the constant name except for letter case.
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLFIRST_TEXT = "KeyFieldCheckForm_lblFirst_Text";
        internal const string KEYFIELDCHECKFORM_LBLSECOND_TEXT = "KeyFieldCheckForm_lblSecond_Text";
        /// <summary>
        /// Result label key for this form; CHECKUC_LBLRESULT_TEXT and
        /// MULTIFIELDCHECKCONTROL_LBLRESULT_TEXT below are separate entries with their own text.
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLRESULT_TEXT = "KeyFieldCheckForm_lblResult_Text";
        /// <summary>
        /// Tips label key; its value differs from CheckUC_lblTips_Text only by the prefix, so each
        /// needs its own resource entry.
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLTIPS_TEXT = "KeyFieldCheckForm_lblTips_Text";
        /// <summary>
        /// 消息－21.9 消息提示框－标题
        /// </summary>
        internal const string MSG_SUBMITMULTIFIELD_TITLE = "Msg_SubmitMultiField_Title";

        /// <summary>
        /// 消息－21.10 消息提示框－内容
        /// </summary>
        internal const string MSG_SUBMITMULTIFIELD_CONTENT = "Msg_SubmitMultiField_Content";

        /// <summary>
        /// 7 继续文言
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONCONTINUE_TEXT = "WorkBench_toolStripButtonContinue_Text";

        /// <summary>
        /// 4 消息提示框－内容
        /// </summary>
        internal const string SHOWMESSAGE_CONTINUE_CONTENT = "ShowMessage_Continue_Content";

        /// <summary>
        /// 6 消息提示框－内容
        /// </summary>
        internal const string SHOWMESSAGEINFO_RELEASE_CONTENT = "ShowMessageInfo_Release_Content";

        /// <summary>
        /// 2.2 消息提示框－内容
        /// </summary>
        internal const string SHOWMESSAGE_DELAY_CONTENT = "ShowMessage_Delay_Content";

        /// <summary>
        /// 1.1异常标题文言
        /// </summary>
        internal const string EXCEPTIONFORM_TITLE = "ExceptionForm_Title";

        /// <summary>
        /// 1.2异常发生原因文言
        /// </summary>
        internal const string EXCEPTIONFORM_LBLEXCEPTION_TEXT = "ExceptionForm_lblException_Text";

        /// <summary>
        /// 1.3模糊文言
        /// </summary>
        internal const string EXCEPTIONFORM_CMBEXCEPTION_BLUR = "ExceptionForm_cmbException_Blur";

        /// <summary>
        /// 1.4偏移文言
        /// </summary>
        internal const string EXCEPTIONFORM_CMBEXCEPTION_OFFSET = "ExceptionForm_cmbException_Offset";

        /// <summary>
        /// 1.5不规则文言
        /// </summary>
        internal const string EXCEPTIONFORM_CMBEXCEPTION_IRREGULAR = "ExceptionForm_cmbException_Irregular";

        /// <summary>
        /// 1.6其他文言
        /// </summary>
        internal const string EXCEPTIONFORM_CMBEXCEPTION_OTHER = "ExceptionForm_cmbException_Other";
        #endregion

        #region 20.19密码对照
        /// <summary>
        /// 14.1 异常信息提示框－内容
        /// </summary>
        internal const string PASSWORDFORM_LBLERROR_ENTERPASSWORD_TEXT = "PasswordForm_lblError_EnterPassword_Text";

        /// <summary>
        /// 14.4 错误信息提示框－Label－InputPassword的文言的内容
        /// </summary>
        internal const string PASSWORDFORM_LBLERROR_ENTERPASSWORD_TEXT2 = "PasswordForm_lblError_EnterPassword_Text2";

        /// <summary>
        /// b14.5 错误信息提示框－Label－InputPassword的文言的内容
        /// </summary>
        internal const string PASSWORDFORM_LBLERROR_PASSWORDERROR_TEXT = "PasswordForm_lblError_PasswordError_Text";
        #endregion

        /// <summary>
        /// 工作台.4 消息提示框－内容
        /// </summary>
        internal const string SHOWMESSAGE_PAUSE_CONTENT = "ShowMessage_Pause_Content";

        /// <summary>
        /// 工作台.8 消息提示框－内容
        /// </summary>
        internal const string SHOWMESSAGEINFO_LOGOUT_CONTENT = "ShowMessageInfo_Logout_Content";

        /// <summary>
        /// 工作台.11 消息提示框－内容
        /// </summary>
        internal const string SHOWMESSAGEINFO_NOTASKOPERATE_CONTENT = "ShowMessageInfo_NoTaskOperate_Content";

        /// <summary>
        /// 工作台.13 Label提示信息文言
        /// </summary>
        internal const string WORKBENCH_LBLMSG_WAITTASK_TEXT = "WorkBench_lblMsg_WaitTask_Text";

        /// <summary>
        /// 工作台.15 Label提示信息文言
        /// </summary>
        internal const string WORKBENCH_LBLMSG_PAUSE_TEXT = "WorkBench_lblMsg_Pause_Text";

        /// <summary>
        /// 20.1.14上一条名称文言
        /// </summary>
        internal const string CHECKUC_LBLFIRST_TEXT = "CheckUC_lblFirst_Text";

        /// <summary>
        /// 20.1.15下一条名称文言
        /// </summary>
        internal const string CHECKUC_LBLSECOND_TEXT = "CheckUC_lblSecond_Text";

        /// <summary>
        /// )20.1.12结果预留名称文言
        /// </summary>
        internal const string CHECKUC_LBLRESULT_TEXT = "CheckUC_lblResult_Text";

        /// <summary>
        /// 20.1.11.录入项文言
        /// </summary>
        internal const string CHECKUC_LBLFIELDNAMECK_TEXT = "CheckUC_lblFieldNameCK_Text";

        /// <summary>
        /// 20.1.1请选择文言
        /// </summary>
        internal const string CHECKUC_LBLTIPS_TEXT = "CheckUC_lblTips_Text";

        /// <summary>
        /// 多项录入检查.3 多项录入检查列明文言
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_DATAGRIDVIEWCOLUMNSNAME_TEXT = "MultiFieldCheckControl_dataGridViewColumnsName_Text";

        /// <summary>
        /// 20.14.3.2左栏标签文言
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_LBLFIRST_TEXT = "MultiFieldCheckControl_lblFirst_Text";

        /// <summary>
        /// 20.14.3.3右栏标签文言
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_LBLSECOND_TEXT = "MultiFieldCheckControl_lblSecond_Text";

        /// <summary>
        /// 20.14.3.1预留字段文言
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_LBLRESULT_TEXT = "MultiFieldCheckControl_lblResult_Text";

        /// <summary>
        /// 20.14.1.1任务的选择文言
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_LBLTIPS_TEXT = "MultiFieldCheckControl_lblTips_Text";

        #region 20.20数据统计
        /// <summary>
        /// 14.1 异常信息提示框－内容
        /// </summary>
        internal const string WORKLOADSTATISTICS_FORM_TEXT = "WorkloadStatistics_Form_Text";

        /// <summary>
        /// 15 标题文言
        /// </summary>
        internal const string WORKLOADSTATISTICS_TITLE = "WorkloadStatistics_Title";

        /// <summary>
        /// 15.3任务名称文言
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLFIELDNAME_TEXT = "WorkloadStatistics_lblFieldName_Text";

        /// <summary>
        /// 15.6用户名文言
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLUSERNAMEDES_TEXT = "WorkloadStatistics_lblUserNameDes_Text";

        /// <summary>
        /// 15.5角色文言
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLSTATUSDES_TEXT = "WorkloadStatistics_lblStatusDes_Text";

        /// <summary>
        /// 15.4技能名称文言
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLSKILL_TEXT = "WorkloadStatistics_lblSkill_Text";

        /// <summary>
        /// 15.2总字符数文言
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLTOTALBYTECOUNTDES_TEXT = "WorkloadStatistics_lblTotalByteCountDes_Text";

        /// <summary>
        /// 15.1总文本框数文言
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLTOTALSNIPPETCOUNTDES_TEXT = "WorkloadStatistics_lblTotalSnippetCountDes_Text";

        /// <summary>
        /// 文言15.12 标签的文言－错误字符数（控件名：lblMistakeByteCountDesTotal）
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLMISTAKEBYTECOUNTDES_TEXT = "WorkloadStatistics_lblMistakeByteCountDes_Text";

        /// <summary>
        /// 文言15.14 标签的文言－错误的文本框数（控件名：lblMistakeSnippetCountDesTotal）
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLMISTAKESNIPPETCOUNTDES_TEXT = "WorkloadStatistics_lblMistakeSnippetCountDes_Text";

        /// <summary>
        /// 文言15.16 标签的文言－错误字符率（控件名：lblMistakeByteRateDesTotal)
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLMISTAKEBYTERATEDES_TEXT = "WorkloadStatistics_lblMistakeByteRateDes_Text";

        /// <summary>
        /// 文言15.18 标签的文言－文本框错误率（控件名：lblMistakeSnippetRateDesTotal）
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLMISTAKESNIPPETRATEDES_TEXT = "WorkloadStatistics_lblMistakeSnippetRateDes_Text";

        /// <summary>
        /// 文言15.13 标签的文言－错误列表
        /// </summary>
        internal const string WORKLOADSTATISTICS_DGVMISTAKELISTCOLUMNSNAME_TEXT = "WorkloadStatistics_dgvMistakeListColumnsName_Text";

        /// <summary>
        /// 文言15.11 标签的文言－正确
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLRIGHT_TEXT = "WorkloadStatistics_lblRight_Text";

        /// <summary>
        /// 文言15.10 标签的文言－录入条数
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLENTRY_TEXT = "WorkloadStatistics_lblEntry_Text";

        /// <summary>
        /// 文言15.9 标签的文言－及格
        /// </summary>
        internal const string WORKLOADSTATISTICS_PASS = "WorkloadStatistics_Pass";

        /// <summary>
        /// 文言15.8 标签的文言－不及格
        /// </summary>
        internal const string WORKLOADSTATISTICS_NOPASS = "WorkloadStatistics_NoPass";
        #endregion

        #region 异常
        /// <summary>
        /// Every key from here to the end of the region ends in _Error, and most have the shape
        /// Msg_Exception_&lt;step&gt;_Error, which gives each failing step its own message text. A
        /// search on the Msg_Exception_ prefix finds all of them.
        /// </summary>
        internal const string MSG_EXCEPTION_UPDATECONFIG_ERROR = "Msg_Exception_UpdateConfig_Error";
        /// <summary>
        /// Two separate keys split a failed download of the update description XML from a failed
        /// download of the update file, so each failure can show its own text.
        /// </summary>
        internal const string MSG_EXCEPTION_DOWNLOADUPDATEXMLFILE_ERROR = "Msg_Exception_DownloadUpdateXMLFile_Error";
        /// <summary>
        /// Failure text for the update file download, distinct from the XML download key above and
        /// from the general update failure key below.
        /// </summary>
        internal const string MSG_EXCEPTION_DOWNLOADUPDATEFILE_ERROR = "Msg_Exception_DownloadUpdateFile_Error";
        /// <summary>
        /// Key for an unusable update address; only the key name is defined here, the wording
        /// itself lives in the resource.
        /// </summary>
        internal const string MSG_EXCEPTION_UPDATEURL_ERROR = "Msg_Exception_UpdateURL_Error";
        /// <summary>
        /// General update failure text, separate from the config, download and address failures
        /// listed just before it.
        /// </summary>
        internal const string MSG_EXCEPTION_UPDATE_ERROR = "Msg_Exception_Update_Error";
        /// <summary>
        /// Key for a failure while the workbench initializes; SHOWMESSAGE_INITIAL_CONTENT in the
        /// task region is a different entry with its own text.
        /// </summary>
        internal const string MSG_EXCEPTION_WORKBENCHINITIAL_ERROR = "Msg_Exception_WorkBenchInitial_Error";
        /// <summary>
        /// Failure text for requesting a task. SHOWMESSAGEINFO_REQUESTTASK_CONTENT earlier is an
        /// informational entry, not this error.
        /// </summary>
        internal const string MSG_EXCEPTION_REQUESTTASK_ERROR = "Msg_Exception_RequestTask_Error";
        /// <summary>
        /// Failure text for clearing controls.
        /// </summary>
        internal const string MSG_EXCEPTION_CLEARCONTROLS_ERROR = "Msg_Exception_ClearControls_Error";
        /// <summary>
        /// Failure text for validating a result value.
        /// </summary>
        internal const string MSG_EXCEPTION_VALIDATERESULTVALUE_ERROR = "Msg_Exception_ValidateResultValue_Error";
        /// <summary>
        /// Failure text for binding practice skill information.
        /// </summary>
        internal const string MSG_EXCEPTION_BINDINGPRACTICESKILLINFO_ERROR = "Msg_Exception_BindingPracticeSkillInfo_Error";
        /// <summary>
        /// Failure text for drawing a rectangle. MSG_EXCEPTION_DRAWRECT_CONTENT below carries a
        /// second, separate text for the same operation, so the two keys must not be swapped.
        /// </summary>
        internal const string MSG_EXCEPTION_DRAWRECT_ERROR = "Msg_Exception_DrawRect_Error";
        /// <summary>
        /// Failure text for setting up the pass rate.
        /// </summary>
        internal const string MSG_EXCEPTION_INITIALPASSRATE_ERROR = "Msg_Exception_InitialPassRate_Error";
        /// <summary>
        /// 13.19.1 错误信息提示框－内容
        /// </summary>
        internal const string MSG_GETPASSSKILL_CONTENT = "Msg_GetPassSkill_Content";

        /// <summary>
        /// 13.21.1错误信息提示框－内容
        /// </summary>
        internal const string MSG_EXCEPTION_INSERTUSERCUSTOMER_ERROR = "Msg_Exception_InsertUserCustomer_Error";

        /// <summary>
        /// 错误信息提示框－内容（传JSON格式数据错误时）
        /// </summary>
        internal const string MSG_EXCEPTION_DRAWRECT_CONTENT = "Msg_Exception_DrawRect_Content";

        /// <summary>
        /// Failure text for getting entry data. Its value keeps the
        /// Msg_Exception_&lt;step&gt;_Error shape used across this region.
        /// </summary>
        internal const string MSG_EXCEPTION_GETENTRYDATAPROCESS_ERROR = "Msg_Exception_GetEntryDataProcess_Error";

        /// <summary>
        /// 错误信息提示框－内容（提交时，录入项为空验证）
        /// </summary>
        internal const string MSG_EXCEPTION_FIELDSUBMITEMPTY_ERROR = "Msg_Exception_FieldSubmitEmpty_Error";

        /// <summary>
        /// 错误信息提示框－内容（银行代码验证）
        /// </summary>
        internal const string MSG_EXCEPTION_BANKCODE_ERROR = "Msg_Exception_BankCode_Error";
        /// <summary>
        /// Date validation failure text. It sits next to the empty-field and bank-code validation
        /// keys above, and the three separate keys let each check report its own message.
        /// </summary>
        internal const string MSG_EXCEPTION_DATE_ERROR = "Msg_Exception_Date_Error";

        #endregion


        /// <summary>
        /// From here on the TaskCenter_ constants store bare control names as keys. The value drops
        /// the TaskCenter_ prefix, so the resource entry must be named exactly
        /// lblTodayByteCountTitle. Any other code that looks up the same bare text reads this same
        /// entry.
        /// </summary>
        internal const string TaskCenter_lblTodayByteCountTitle = "lblTodayByteCountTitle";
        /// <summary>
        /// Bare control-name key for the user name title, named lblUserNameTitle in the resource
        /// with no prefix.
        /// </summary>
        internal const string TaskCenter_lblUserNameTitle = "lblUserNameTitle";

        /// <summary>
        /// Numbered customer label keys with suffixes 02 to 05. The suffix is part of the key text,
        /// so a further numbered label needs both a new constant and a resource entry with the
        /// matching suffix.
        /// </summary>
        internal const string TaskCenter_lblCustomer_02 = "lblCustomer_02";
        /// <summary>
        /// Same bare-name pattern as the 02 key, with suffix 03.
        /// </summary>
        internal const string TaskCenter_lblCustomer_03 = "lblCustomer_03";
        internal const string TaskCenter_lblCustomer_04 = "lblCustomer_04";
        internal const string TaskCenter_lblCustomer_05 = "lblCustomer_05";

        /// <summary>
        /// Customer name keys use the same 02 to 05 suffixes as the customer label keys above. Each
        /// label and name pair is still two separate resource entries.
        /// </summary>
        internal const string TaskCenter_lblCustomerName_02 = "lblCustomerName_02";
        /// <summary>
        /// Suffix 03 key in the customer name series.
        /// </summary>
        internal const string TaskCenter_lblCustomerName_03 = "lblCustomerName_03";
        internal const string TaskCenter_lblCustomerName_04 = "lblCustomerName_04";
        internal const string TaskCenter_lblCustomerName_05 = "lblCustomerName_05";

        /// <summary>
        /// btnPro_02 has a single numeric suffix while btnUat_02_01 has a double one. Keys are
        /// matched as whole strings, so each suffix pattern has to be copied exactly into the
        /// resource entry.
        /// </summary>
        internal const string TaskCenter_btnPro_02 = "btnPro_02";
        /// <summary>
        /// First of two UAT button keys; the second, btnUat_02_02, is declared further down and
        /// differs only in the last number.
        /// </summary>
        internal const string TaskCenter_btnUat_02_01 = "btnUat_02_01";
        /// <summary>
        /// The value is lbltrends with a lower-case t. ResourceManager matches keys
        /// case-sensitively unless its IgnoreCase is set, so the resource entry must use this exact
        /// casing.
        /// </summary>
        internal const string TaskCenter_lbltrends = "lbltrends";
        /// <summary>
        /// Bare control-name key for the training label, with the same no-prefix rule as the rest
        /// of this group.
        /// </summary>
        internal const string TaskCenter_lblTraining = "lblTraining";

        /// <summary>
        /// Skill label keys carry two numbers. The first covers the same 02 to 05 range as the
        /// customer keys above, and the second counts from 01 within it; for example,
        /// lblSkill_02_02 is the second entry under 02.
        /// </summary>
        internal const string TaskCenter_lblSkill_02_01 = "lblSkill_02_01";
        internal const string TaskCenter_lblSkill_02_02 = "lblSkill_02_02";

        /// <summary>
        /// Only index 01 is declared under 03 here, so a lookup of lblSkill_03_02 has no constant
        /// to go through.
        /// </summary>
        internal const string TaskCenter_lblSkill_03_01 = "lblSkill_03_01";

        /// <summary>
        /// Under 04 there are two keys, 01 and 02, mirroring the pair declared under 02.
        /// </summary>
        internal const string TaskCenter_lblSkill_04_01 = "lblSkill_04_01";
        internal const string TaskCenter_lblSkill_04_02 = "lblSkill_04_02";

        /// <summary>
        /// Single skill key under 05, the highest first number used by the customer and skill
        /// series.
        /// </summary>
        internal const string TaskCenter_lblSkill_05_01 = "lblSkill_05_01";

        /// <summary>
        /// Unlike the TaskCenter_ group around it, this constant's name and its value are the same
        /// text.
        /// </summary>
        internal const string No_Content_Tips = "No_Content_Tips";

        /// <summary>
        /// The value is spelled TaskCenter_TITLE with an upper-case suffix, unlike mixed-case title
        /// keys such as WorkBench_Title, and the resource entry must match that spelling.
        /// </summary>
        internal const string TaskCenter_TITLE = "TaskCenter_TITLE";

        /// <summary>
        /// DataCenter_ keys keep their prefix inside the value, so they cannot collide with the
        /// bare control-name keys of the TaskCenter_ group.
        /// </summary>
        internal const string DataCenter_TaskCount = "DataCenter_TaskCount";
        /// <summary>
        /// UAT tips text key for the data center screen, prefixed in its value like the other
        /// DataCenter_ keys.
        /// </summary>
        internal const string DataCenter_lblUatTips = "DataCenter_lblUatTips";
        /// <summary>
        /// Key for the report-problem label on the data center screen; the ReportProblem_ keys
        /// below are separate entries.
        /// </summary>
        internal const string DataCenter_lblReportProblem = "DataCenter_lblReportProblem";

        /// <summary>
        /// Data center headings for the task center and the task skill, each a separate prefixed
        /// entry.
        /// </summary>
        internal const string DataCenter_TaskCenter = "DataCenter_TaskCenter";
        internal const string DataCenter_TaskSkill = "DataCenter_TaskSkill";

        /// <summary>
        /// Second UAT button key, declared apart from btnUat_02_01 but following the same bare-name
        /// pattern; the pair differ only in the final number.
        /// </summary>
        internal const string TaskCenter_btnUat_02_02 = "btnUat_02_02";

        /// <summary>
        /// Data center text for the case with no skills, separate from the login-side no-skill
        /// message key earlier.
        /// </summary>
        internal const string DataCenter_NoSkills = "DataCenter_NoSkills";


        /// <summary>
        /// Report-problem keys: the title, the service e-mail text and the remark each get their
        /// own entry, so the three texts are edited separately.
        /// </summary>
        internal const string ReportProblem_Title = "ReportProblem_Title";
        /// <summary>
        /// Key for the service e-mail line; only the key name is here, and the text shown is
        /// whatever the resource entry holds.
        /// </summary>
        internal const string ReportProblem_ServiceEmail = "ReportProblem_ServiceEmail";
        internal const string ReportProblem_Remark = "ReportProblem_Remark";

        /// <summary>
        /// Title and remark keys for the task center tips, prefixed in their values so they stay
        /// distinct from the TaskCenter_ bare-name keys.
        /// </summary>
        internal const string TaskCenterTips_Title = "TaskCenterTips_Title";
        /// <summary>
        /// Remark text key for the task center tips, paired with the title key above.
        /// </summary>
        internal const string TaskCenterTips_Remark = "TaskCenterTips_Remark";


    }
}
