/*
 * Holds the lookup keys for localized text. MESSAGES is the base name that Resources.ResourceMgr
 * uses to load the assembly's Messages resource set. Every other constant is a key passed to
 * Resources.GetMessage, whose value mirrors the constant's name in mixed case, for example
 * "WorkBench_lblEntry_Text". A value must match the entry in the resource file exactly, since
 * lookup is by exact string. If a key is renamed here but not there, ResourceManager.GetString
 * finds no entry and returns null. All members are compile-time constants, so nothing here holds
 * state or needs to be initialized first.
 */
using System;
using System.Resources;

namespace DRANOZA.Snippet.UserControls.Resources
{
    /// <summary>
    /// 资源文件键值
    /// </summary>
    [Serializable]
    static class ResourceNames
    {
        /// <summary>
        /// 消息
        /// </summary>
        /// <remarks>DRANOZA.Snippet.UserControls.Resources.Messages</remarks>
        internal const string MESSAGES = "DRANOZA.Snippet.UserControls.Resources.Messages";

        /// <summary>
        /// 检索事件信息更新窗口（CheckForm）lblUpdate标签的显示文字
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT1 = "CheckForm_lblUpdate_Text1";
        /// <summary>
        /// Second key for the same lblUpdate label as TEXT1. The numbered suffix only keeps the
        /// keys distinct, so each number must have its own entry in the Messages resource.
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT2 = "CheckForm_lblUpdate_Text2";
        /// <summary>
        /// Third lblUpdate key. It is looked up independently of the others, so a missing entry
        /// affects only this text.
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT3 = "CheckForm_lblUpdate_Text3";       
        /// <summary>
        /// Fourth lblUpdate key. Like the rest, its value must match the resource entry character
        /// for character.
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT4 = "CheckForm_lblUpdate_Text4";
        /// <summary>
        /// Fifth lblUpdate key. Adding a sixth would need both a new constant here and a new
        /// resource entry.
        /// </summary>
        internal const string CHECKFORM_LBLUPDATE_TEXT5 = "CheckForm_lblUpdate_Text5";

        /// <summary>
        /// 消息框（Login）窗口标题内容
        /// </summary>
        internal const string MSG_LOGIN_TITLE = "Msg_Login_Title";
        /// <summary>
        /// 显示给用户的登录验证框提示内容（Login.cs）
        /// </summary>
        internal const string MSG_LOGIN_CONTENT = "Msg_Login_Content";

        /// <summary>
        ///  Login窗口btnOk控件的Text显示
        /// </summary>
        internal const string LOGIN_BTNOK_TEXT = "Login_btnOk_Text";
        /// <summary>
        /// Login窗口btnCancel控件的Text显示
        /// </summary>
        internal const string LOGIN_BTNCANCEL_TEXT = "Login_btnCancel_Text";
        /// <summary>
        /// Login窗口btnProductModel控件的Text显示
        /// </summary>
        internal const string LOGIN_BTNPRODUCTMODEL_TEXT = "Login_btnProductModel_Text";
        /// <summary>
        /// Login窗口btnUatModel控件的Text显示
        /// </summary>
        internal const string LOGIN_BTNUATMODEL_TEXT = "Login_btnUatModel_Text";
        /// <summary>
        /// Login窗口lblProUserName控件的Text显示
        /// </summary>
        internal const string LOGIN_LBLPROUSERNAME_TEXT = "Login_lblProUserName_Text";
        /// <summary>
        /// Login窗口lblProPwd控件的Text显示
        /// </summary>
        internal const string LOGIN_LBLPROPWD_TEXT = "Login_lblProPwd_Text";
        /// <summary>
        /// Login窗口lblUatCustomer控件的Text显示
        /// </summary>
        internal const string LOGIN_LBLUATCUSTOMER_TEXT = "Login_lblUatCustomer_Text";
        /// <summary>
        /// Login窗口btnMore控件的Text显示
        /// </summary>
        internal const string LOGIN_BTNMORE_TEXT = "Login_btnMore_Text";



        /// <summary>
        /// 当没有输入用户名、密码出错的Label显示(Login.cs)
        /// </summary>
        internal const string LOGIN_LBLERRORLABEL_USER_TEXT = "Login_lblErrorLabel_User_Text";

        /// <summary>
        /// 当没有输入用户名、密码出错的Label显示(Login.cs)
        /// </summary>
        internal const string LOGIN_LBLERRORLABEL_PASSWORD_TEXT = "Login_lblErrorLabel_Password_Text";

        /// <summary>
        /// 当长时间无操作提示未设定技能的消息（Login.cs）
        /// </summary>
        internal const string LOGIN_LBLERRORLABEL_SKILL_TEXT = "Login_lblErrorLabel_Skill_Text";

        /// <summary>
        /// 提示  账号密码不匹配的信息
        /// </summary>
        internal const string LOGIN_LBLERRORLABEL_USERERROR_TEXT = "Login_lblErrorLabel_UserError_Text";
        /// <summary>
        /// 获取登陆用户允许的任务类型，若无任何允许操作的任务类型（Login.cs）
        /// </summary>
        internal const string SHOWMESSAGE_LOGIN_NOSKILL_CONTENT = "ShowMessage_Login_NoSkill_Content";

        /// <summary>
        /// ShowMessage窗口标题内容
        /// </summary>
        internal const string SHOWMESSAGE_TITLE = "ShowMessage_Title";
        /// <summary>
        /// ShowMessage窗口lblTips控件Text显示
        /// </summary>
        internal const string SHOWMESSAGE_LBLTIPS = "ShowMessage_lblTips";
        /// <summary>
        ///ShowMessage窗口Content显示（ShelveCKForm.cs）
        /// </summary>
        internal const string SHOWMESSAGE_CONTENT = "ShowMessage_Content";
        /// <summary>
        /// ShowMessage窗口Content显示(RejectForm.cs)
        /// </summary>
        internal const string SHOWMESSAGE_INITIAL_CONTENT = "ShowMessage_Initial_Content";
        /// <summary>
        /// WorkBench窗口btnOk控件Text显示
        /// </summary>
        internal const string WORKBENCH_BTNOK_TEXT = "WorkBench_btnOk_Text";

        /// <summary>
        /// ShowMessageInfo窗口标题显示
        /// </summary>
        internal const string SHOWMESSAGEINFO_TITLE = "ShowMessageInfo_Title";
        /// <summary>
        /// ShowMessageInfo窗口lblTips控件Text显示
        /// </summary>
        internal const string SHOWMESSAGEINFO_LBLTIPS = "ShowMessageInfo_lblTips";
        /// <summary>
        /// ShowMessageInfo窗口Content显示(RequestTask)
        /// </summary>
        internal const string SHOWMESSAGEINFO_REQUESTTASK_CONTENT = "ShowMessageInfo_RequestTask_Content";
        /// <summary>
        /// WorkBench窗口btnCancel控件Text显示
        /// </summary>
        internal const string WORKBENCH_BTNCANCEL_TEXT = "WorkBench_btnCancel_Text";

      
        /// <summary>
        /// WorkBench测试平台窗口标题
        /// </summary>
        internal const string WORKBENCH_TITLE = "WorkBench_Title";

        /// <summary>
        /// 测试平台界面窗体名称
        /// </summary>
        internal const string TESTWORKBENCH_TITLE = "TestWorkBench_Title";

        /// <summary>
        /// WorkBench窗口toolStripButtonLogin按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONLOGIN_TEXT = "WorkBench_toolStripButtonLogin_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonLogin按钮的Shortcut
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONLOGIN_SHORTCUT = "WorkBench_toolStripButtonLogin_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonLogin按钮的显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONLOGIN_LOGIN = "WorkBench_toolStripButtonLogin_Login";
        
        /// <summary>
        /// WorkBench窗口toolStripButtonPause按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONPAUSE_TEXT = "WorkBench_toolStripButtonPause_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonPause按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONPAUSE_SHORTCUT = "WorkBench_toolStripButtonPause_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonRelease按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONRELEASE_TEXT = "WorkBench_toolStripButtonRelease_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonRelease按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONRELEASE_SHORTCUT = "WorkBench_toolStripButtonRelease_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonDelay按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONDELAY_TEXT = "WorkBench_toolStripButtonDelay_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonDelay按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONDELAY_SHORTCUT = "WorkBench_toolStripButtonDelay_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonSnippetException按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONSNIPPETEXCEPTION_TEXT = "WorkBench_toolStripButtonSnippetException_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonSnippetException按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONSNIPPETEXCEPTION_SHORTCUT = "WorkBench_toolStripButtonSnippetException_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonCutScale按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONZOOMOUT_TEXT = "WorkBench_toolStripButtonZoomOut_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonCutScale按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONZOOMOUT_SHORTCUT = "WorkBench_toolStripButtonZoomOut_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonAddScale按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONZOOMIN_TEXT = "WorkBench_toolStripButtonZoomIn_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonAddScale按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONZOOMIN_SHORTCUT = "WorkBench_toolStripButtonZoomIn_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonReset按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONRESET_TEXT = "WorkBench_toolStripButtonReset_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonReset按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONRESET_SHORTCUT = "WorkBench_toolStripButtonReset_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonRotate按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONROTATE_TEXT = "WorkBench_toolStripButtonRotate_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonRotate按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONROTATE_SHORTCUT = "WorkBench_toolStripButtonRotate_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonRotate2按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONROTATE2_TEXT = "WorkBench_toolStripButtonRotate2_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonRotate2按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONROTATE2_SHORTCUT = "WorkBench_toolStripButtonRotate2_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonCapture按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONCAPTURE_TEXT = "WorkBench_toolStripButtonCapture_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonReport按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONREPORT_TEXT = "WorkBench_toolStripButtonReport_Text";
        /// <summary>
        /// WorkBench窗口toolStripSubmit按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPSUBMIT_TEXT = "WorkBench_toolStripSubmit_Text";
        /// <summary>
        /// WorkBench窗口toolStripSubmit按钮的Shortcut显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPSUBMIT_SHORTCUT = "WorkBench_toolStripSubmit_Shortcut";
        /// <summary>
        /// WorkBench窗口toolStripButtonHelp按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONHELP_TEXT = "WorkBench_toolStripButtonHelp_Text";
        /// <summary>
        /// WorkBench窗口toolStripButtonWorkload按钮的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONWORKLOAD_TEXT = "WorkBench_toolStripButtonWorkload_Text";
        /// <summary>
        /// WorkBench窗口lblCountdown标签的Text显示
        /// </summary>
        internal const string WORKBENCH_LBLCOUNTDOWN_TEXT = "WorkBench_lblCountdown_Text";
        /// <summary>
        /// WorkBench窗口lblCheck标签的Text显示
        /// </summary>
        internal const string WORKBENCH_LBLCHECK_TEXT = "WorkBench_lblCheck_Text";
        /// <summary>
        /// WorkBench窗口lblEntry标签的Text显示
        /// </summary>
        internal const string WORKBENCH_LBLENTRY_TEXT = "WorkBench_lblEntry_Text";
        /// <summary>
        /// WorkBench窗口lblError标签的Text显示
        /// </summary>
        internal const string WORKBENCH_LBLERROR_TEXT = "WorkBench_lblError_Text";
        /// <summary>
        /// WorkBench窗口toolStripStatusUserInfo标签的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERNNAME_TEXT = "WorkBench_toolStripStatusUsernName_Text";
        /// <summary>
        /// WorkBench窗口toolStripStatusUserStatus标签的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERSTATUS_TEXT = "WorkBench_toolStripStatusUserStatus_Text";
        /// <summary>
        /// 在线状态。
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERSTATUS_ONLINE = "WorkBench_toolStripStatusUserStatus_Online";
        /// <summary>
        /// 暂停状态
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERSTATUS_PAUSE = "WorkBench_toolStripStatusUserStatus_Pause";
        /// <summary>
        /// 离线状态
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPSTATUSUSERSTATUS_OFFLINE = "WorkBench_toolStripStatusUserStatus_Offline";
        /// <summary>
        /// WorkBench窗口toolStripStatusImageNumber标签的Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPSTATUSIMAGENUMBER_TEXT = "WorkBench_toolStripStatusImageNumber_Text";

        /// <summary>
        /// KeyFieldCheckForm窗口标题显示
        /// </summary>
        internal const string KEYFIELDCHECKFORM_TITLE  = "KeyFieldCheckForm_Title";
        /// <summary>
        /// KeyFieldCheckForm窗口lblFieldNameCK控件的Text显示
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLFIELDNAMECK_TEXT = "KeyFieldCheckForm_lblFieldNameCK_Text";
        /// <summary>
        /// KeyFieldCheckForm窗口lblFirst控件的Text显示
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLFIRST_TEXT = "KeyFieldCheckForm_lblFirst_Text";
        /// <summary>
        /// KeyFieldCheckForm窗口lblSecond控件的Text显示
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLSECOND_TEXT = "KeyFieldCheckForm_lblSecond_Text";
        /// <summary>
        /// KeyFieldCheckForm窗口lblResult控件的Text显示
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLRESULT_TEXT = "KeyFieldCheckForm_lblResult_Text";
        /// <summary>
        /// KeyFieldCheckForm窗口lblTips控件的Text显示
        /// </summary>
        internal const string KEYFIELDCHECKFORM_LBLTIPS_TEXT = "KeyFieldCheckForm_lblTips_Text";

        /// <summary>
        /// KeyFieldCheckForm窗口lblTips的提交消息框标题显示(KeyFieldCheckForm.cs)
        /// </summary>
        internal const string MSG_SUBMITMULTIFIELD_TITLE = "Msg_SubmitMultiField_Title";
        /// <summary>
        /// KeyFieldCheckForm窗口lblTips的的提交消息框内容显示(KeyFieldCheckForm.cs)
        /// </summary>
        internal const string MSG_SUBMITMULTIFIELD_CONTENT = "Msg_SubmitMultiField_Content";

        /// <summary>
        /// WorkBench窗口的toolStripButtonContinue控件Text显示
        /// </summary>
        internal const string WORKBENCH_TOOLSTRIPBUTTONCONTINUE_TEXT = "WorkBench_toolStripButtonContinue_Text";
        /// <summary>
        /// ShowMessage窗口的Content显示（ContinueForm.cs）
        /// </summary>
        internal const string SHOWMESSAGE_CONTINUE_CONTENT = "ShowMessage_Continue_Content";
        /// <summary>
        /// ShowMessageInfo窗口的Content显示（Release.cs）
        /// </summary>
        internal const string SHOWMESSAGEINFO_RELEASE_CONTENT = "ShowMessageInfo_Release_Content";
        /// <summary>
        /// ShowMessage窗口的Content显示（Delay.cs）
        /// </summary>
        internal const string SHOWMESSAGE_DELAY_CONTENT = "ShowMessage_Delay_Content"; 

        /// <summary>
        /// ExceptionForm窗口的标题
        /// </summary>
        internal const string EXCEPTIONFORM_TITLE = "ExceptionForm_Title";          
        /// <summary>
        /// ExceptionForm窗口lblException控件Text显示
        /// </summary>
        internal const string EXCEPTIONFORM_LBLEXCEPTION_TEXT = "ExceptionForm_lblException_Text";
        /// <summary>
        /// ExceptionForm窗口cmbException控件模糊选项显示
        /// </summary>
        internal const string EXCEPTIONFORM_CMBEXCEPTION_BLUR = "ExceptionForm_cmbException_Blur";
        /// <summary>
        ///ExceptionForm窗口cmbException控件偏移选项显示
        /// </summary>
        internal const string EXCEPTIONFORM_CMBEXCEPTION_OFFSET = "ExceptionForm_cmbException_Offset";
        /// <summary>
        ///ExceptionForm窗口cmbException控件变形选项显示
        /// </summary>
        internal const string EXCEPTIONFORM_CMBEXCEPTION_IRREGULAR = "ExceptionForm_cmbException_Irregular";
        /// <summary>
        ///ExceptionForm窗口cmbException控件其他选项显示
        /// </summary>
        internal const string EXCEPTIONFORM_CMBEXCEPTION_OTHER = "ExceptionForm_cmbException_Other";


        /// <summary>
        ///PasswordForm窗口lblError标签输入密码显示
        /// </summary>
        internal const string PASSWORDFORM_LBLERROR_ENTERPASSWORD_TEXT = "PasswordForm_lblError_EnterPassword_Text";
        /// <summary>
        ///PasswordForm窗口lblError标签输入密码显示()
        /// </summary>
        internal const string PASSWORDFORM_LBLERROR_ENTERPASSWORD_TEXT2 = "PasswordForm_lblError_EnterPassword_Text2";
        /// <summary>
        ///PasswordForm窗口lblError标签输入密码错误显示
        /// </summary>
        internal const string PASSWORDFORM_LBLERROR_PASSWORDERROR_TEXT = "PasswordForm_lblError_PasswordError_Text";
        /// <summary>
        /// 获取PAUSE中Content内容用于显示消息框（Pause.cs）
        /// </summary>
        internal const string SHOWMESSAGE_PAUSE_CONTENT = "ShowMessage_Pause_Content";
        /// <summary>
        /// 获取Logout中Content 内容用于显示消息框（Logout.cs）
        /// </summary>
        internal const string SHOWMESSAGEINFO_LOGOUT_CONTENT = "ShowMessageInfo_Logout_Content";
        /// <summary>
        /// 获取在工作平台点击退出时，用户未进行任何操作时弹出提示语
        /// </summary>
        internal const string SHOWMESSAGEINFO_NOTASKOPERATE_CONTENT = "ShowMessageInfo_NoTaskOperate_Content";
        /// <summary>
        /// WorkBench窗口lblMsg控件的Text在申请到任务信息时的显示
        /// </summary>
        internal const string WORKBENCH_LBLMSG_WAITTASK_TEXT = "WorkBench_lblMsg_WaitTask_Text";
        /// <summary>
        /// WorkBench窗口lblMsg控件的Text点击暂停按钮触发的显示
        /// </summary>
        internal const string WORKBENCH_LBLMSG_PAUSE_TEXT = "WorkBench_lblMsg_Pause_Text";

        /// <summary>
        /// 非业务相关的变化，比例变化等 CheckUC的label显示
        /// </summary>
        internal const string CHECKUC_LBLFIRST_TEXT = "CheckUC_lblFirst_Text";
        /// <summary>
        /// 非业务相关的变化，比例变化等 CheckUC的label显示
        /// </summary>
        internal const string CHECKUC_LBLSECOND_TEXT = "CheckUC_lblSecond_Text";
        /// <summary>
        /// 非业务相关的变化，比例变化等 CheckUC的label显示
        /// </summary>
        internal const string CHECKUC_LBLRESULT_TEXT = "CheckUC_lblResult_Text";
        /// <summary>
        /// 非业务相关的变化，比例变化等 CheckUC的label显示
        /// </summary>
        internal const string CHECKUC_LBLFIELDNAMECK_TEXT = "CheckUC_lblFieldNameCK_Text";
        /// <summary>
        /// 非业务相关的变化，比例变化等 CheckUC的label显示
        /// </summary>
        internal const string CHECKUC_LBLTIPS_TEXT = "CheckUC_lblTips_Text";

        /// <summary>
        /// 多字段校错窗体（MultiFieldCheckControl.cs）datagridview listName列的标题显示为
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_DATAGRIDVIEWCOLUMNSNAME_TEXT = "MultiFieldCheckControl_dataGridViewColumnsName_Text";
        /// <summary>
        /// 多字段校错窗体二录输入框前标签的Text为（中文）（初录录入）
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_LBLFIRST_TEXT = "MultiFieldCheckControl_lblFirst_Text";
        /// <summary>
        /// 多字段校错窗体终录输入框前标签的Text为（中文）（终录录入）
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_LBLSECOND_TEXT = "MultiFieldCheckControl_lblSecond_Text";
        /// <summary>
        /// 多字段校错窗体校验结果输入框前标签的Text为（中文）（校验结果）
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_LBLRESULT_TEXT = "MultiFieldCheckControl_lblResult_Text";
        /// <summary>
        /// 多字段校错窗体提示文字标签lblTips的Text显示为（中文）
        /// </summary>
        internal const string MULTIFIELDCHECKCONTROL_LBLTIPS_TEXT = "MultiFieldCheckControl_lblTips_Text";
        
        /// <summary>
        /// WorkloadStatistics窗口Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_FORM_TEXT = "WorkloadStatistics_Form_Text";
        /// <summary>
        /// WorkloadStatistics窗口标题显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_TITLE = "WorkloadStatistics_Title";
        /// <summary>
        /// WorkloadStatistics窗口lblFieldName控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLFIELDNAME_TEXT = "WorkloadStatistics_lblFieldName_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblUserNameDes控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLUSERNAMEDES_TEXT = "WorkloadStatistics_lblUserNameDes_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblStatusDes控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLSTATUSDES_TEXT = "WorkloadStatistics_lblStatusDes_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblSkill控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLSKILL_TEXT = "WorkloadStatistics_lblSkill_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblTotalByteCountDes控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLTOTALBYTECOUNTDES_TEXT = "WorkloadStatistics_lblTotalByteCountDes_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblTotalSnippetCountDes控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLTOTALSNIPPETCOUNTDES_TEXT = "WorkloadStatistics_lblTotalSnippetCountDes_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblMistakeByteCountDes控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLMISTAKEBYTECOUNTDES_TEXT = "WorkloadStatistics_lblMistakeByteCountDes_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblMistakeSnippetCountDes控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLMISTAKESNIPPETCOUNTDES_TEXT = "WorkloadStatistics_lblMistakeSnippetCountDes_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblMistakeByteRateDes控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLMISTAKEBYTERATEDES_TEXT = "WorkloadStatistics_lblMistakeByteRateDes_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblMistakeSnippetRateDes控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLMISTAKESNIPPETRATEDES_TEXT = "WorkloadStatistics_lblMistakeSnippetRateDes_Text";
        /// <summary>
        /// WorkloadStatistics窗口dgvMistakeList控件的ColumnsName1 name显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_DGVMISTAKELISTCOLUMNSNAME_TEXT = "WorkloadStatistics_dgvMistakeListColumnsName_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblRight控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLRIGHT_TEXT = "WorkloadStatistics_lblRight_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblEntry控件的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_LBLENTRY_TEXT = "WorkloadStatistics_lblEntry_Text";
        /// <summary>
        /// WorkloadStatistics窗口lblJudgment控件通过率的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_PASS = "WorkloadStatistics_Pass";
        /// <summary>
        /// WorkloadStatistics窗口lblJudgment控件未通过的Text显示
        /// </summary>
        internal const string WORKLOADSTATISTICS_NOPASS = "WorkloadStatistics_NoPass";

        /// <summary>
        /// requestTask中异常时显示更新配置失败(WorkLoadForm)
        /// </summary>
        internal const string MSG_EXCEPTION_UPDATECONFIG_ERROR = "Msg_Exception_UpdateConfig_Error";
        /// <summary>
        /// GetRemoteFile异常时的显示内容，下载更新XML文件失败DownloadUpdateXMLFile_Error
        /// </summary>
        internal const string MSG_EXCEPTION_DOWNLOADUPDATEXMLFILE_ERROR = "Msg_Exception_DownloadUpdateXMLFile_Error";
        /// <summary>
        /// GetRemoteFile异常时的显示内容，下载更新文件失败
        /// </summary>
        internal const string MSG_EXCEPTION_DOWNLOADUPDATEFILE_ERROR = "Msg_Exception_DownloadUpdateFile_Error";
        /// <summary>
        /// GetRemoteFile异常时的显示内容，URL异常
        /// </summary>
        internal const string MSG_EXCEPTION_UPDATEURL_ERROR = "Msg_Exception_UpdateURL_Error";
        /// <summary>
        /// Release显示更新任务失败(workloadForm)
        /// </summary>
        internal const string MSG_EXCEPTION_UPDATE_ERROR = "Msg_Exception_Update_Error";
        /// <summary>
        /// Release显示获取任务信息失败(workloadForm)
        /// </summary>
        internal const string MSG_EXCEPTION_WORKBENCHINITIAL_ERROR = "Msg_Exception_WorkBenchInitial_Error";
        /// <summary>
        /// Release显示申请任务失败(workloadForm)
        /// </summary>
        internal const string MSG_EXCEPTION_REQUESTTASK_ERROR = "Msg_Exception_RequestTask_Error";

        /// <summary>
        /// 清除工作面板上一些信息失败
        /// </summary>
        internal const string MSG_EXCEPTION_CLEARCONTROLS_ERROR = "Msg_Exception_ClearControls_Error";
        /// <summary>
        /// 根据任务编码获取任务信息发生异常：
        /// </summary>
        internal const string MSG_EXCEPTION_VALIDATERESULTVALUE_ERROR = "Msg_Exception_ValidateResultValue_Error";
        /// <summary>
        /// 技能绑定失败
        /// </summary>
        internal const string MSG_EXCEPTION_BINDINGPRACTICESKILLINFO_ERROR = "Msg_Exception_BindingPracticeSkillInfo_Error";
        /// <summary>
        /// Key for the DrawRect error message. It is separate from MSG_EXCEPTION_DRAWRECT_CONTENT
        /// further down, and the two values differ only in their last word, so each must map to its
        /// own resource entry.
        /// </summary>
        internal const string MSG_EXCEPTION_DRAWRECT_ERROR = "Msg_Exception_DrawRect_Error";
        /// <summary>
        /// 显示允许的最低通过率失败
        /// </summary>
        internal const string MSG_EXCEPTION_INITIALPASSRATE_ERROR = "Msg_Exception_InitialPassRate_Error";
        /// <summary>
        /// 获取技能考核中的技能信息数据异常：
        /// </summary>
        internal const string MSG_GETPASSSKILL_CONTENT = "Msg_GetPassSkill_Content";

        /// <summary>
        /// 处理被补录任务时，登记客户与任务绑定关系异常：
        /// </summary>
        internal const string MSG_EXCEPTION_INSERTUSERCUSTOMER_ERROR = "Msg_Exception_InsertUserCustomer_Error";

        /// <summary>
        /// 图片缩放比失败
        /// </summary>
        internal const string MSG_EXCEPTION_DRAWRECT_CONTENT = "Msg_Exception_DrawRect_Content";

        /// <summary>
        /// 获取录入数据处理配置
        /// </summary>
        internal const string MSG_EXCEPTION_GETENTRYDATAPROCESS_ERROR = "Msg_Exception_GetEntryDataProcess_Error";
        /// <summary>
        /// 提交的字段为空
        /// </summary>
        internal const string MSG_EXCEPTION_FIELDSUBMITEMPTY_ERROR = "Msg_Exception_FieldSubmitEmpty_Error";
        /// <summary>
        /// 行号有误
        /// </summary>
        internal const string MSG_EXCEPTION_BANKCODE_ERROR = "Msg_Exception_BankCode_Error";
        /// <summary>
        /// 日期数据有误
        /// </summary>
        internal const string MSG_EXCEPTION_DATE_ERROR = "Msg_Exception_Date_Error";
    }
}
