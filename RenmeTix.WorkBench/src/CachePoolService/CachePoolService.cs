namespace RenmeTix.WorkBench.CachePoolService {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Implementation Type: System.Int32
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldTypePreProcess", Namespace="http://schemas.datacontract.org/2004/07/MINOLIA.BANK.PreProcess.Model")]
    public enum FieldTypePreProcess : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateUpper = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Date = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BankCode = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CardCode = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckBox = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AmountUpper = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Amount = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Number = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Letter = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NumberLetter = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NumberSymbol = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LetterSymbol = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NumberLetterSymbol = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Regex = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 14,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CachePoolService.ICachePoolService")]
    public interface ICachePoolService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/RequestManualTask", ReplyAction="http://tempuri.org/ICachePoolService/RequestManualTaskResponse")]
        MINOLIA.BANK.Core.Model.EntryTask RequestManualTask(int seq);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/RequestListTask", ReplyAction="http://tempuri.org/ICachePoolService/RequestListTaskResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.EntryTask> RequestListTask(string finalNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/Login", ReplyAction="http://tempuri.org/ICachePoolService/LoginResponse")]
        int Login(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetNeedEntryCount", ReplyAction="http://tempuri.org/ICachePoolService/GetNeedEntryCountResponse")]
        int GetNeedEntryCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/UpdateUserInfo", ReplyAction="http://tempuri.org/ICachePoolService/UpdateUserInfoResponse")]
        bool UpdateUserInfo(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GePassRate", ReplyAction="http://tempuri.org/ICachePoolService/GePassRateResponse")]
        decimal GePassRate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetCustomerInfo", ReplyAction="http://tempuri.org/ICachePoolService/GetCustomerInfoResponse")]
        System.Data.DataTable GetCustomerInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetUserByUserName", ReplyAction="http://tempuri.org/ICachePoolService/GetUserByUserNameResponse")]
        MINOLIA.BANK.Core.Model.User GetUserByUserName(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/InsertUserCustomer", ReplyAction="http://tempuri.org/ICachePoolService/InsertUserCustomerResponse")]
        bool InsertUserCustomer(MINOLIA.BANK.Core.Model.User user, string practiceSkillID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetIsPass", ReplyAction="http://tempuri.org/ICachePoolService/GetIsPassResponse")]
        bool GetIsPass(string UserName, string PracticeSkillID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetPracticeSkillInfo", ReplyAction="http://tempuri.org/ICachePoolService/GetPracticeSkillInfoResponse")]
        System.Data.DataTable GetPracticeSkillInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetPracticeSkillInfoByID", ReplyAction="http://tempuri.org/ICachePoolService/GetPracticeSkillInfoByIDResponse")]
        System.Data.DataTable GetPracticeSkillInfoByID(string practiceSkillID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/ExistSkill", ReplyAction="http://tempuri.org/ICachePoolService/ExistSkillResponse")]
        int ExistSkill(string UserName, string CustomerCode, string BusinessType, string ActivityType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/AddUserskill", ReplyAction="http://tempuri.org/ICachePoolService/AddUserskillResponse")]
        int AddUserskill(string UserName, string CustomerCode, string BusinessType, string ActivityType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetProjectsByCustomerCode", ReplyAction="http://tempuri.org/ICachePoolService/GetProjectsByCustomerCodeResponse")]
        System.Collections.Generic.List<RenmeTix.WorkBench.CachePoolService.DataListItem> GetProjectsByCustomerCode(string customerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetProjectId", ReplyAction="http://tempuri.org/ICachePoolService/GetProjectIdResponse")]
        string GetProjectId(string customerCode, string businessType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetTemplateTaskByTop", ReplyAction="http://tempuri.org/ICachePoolService/GetTemplateTaskByTopResponse")]
        System.Collections.Generic.List<string> GetTemplateTaskByTop(string projectCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetMarkupTaskData", ReplyAction="http://tempuri.org/ICachePoolService/GetMarkupTaskDataResponse")]
        RenmeTix.WorkBench.CachePoolService.Task GetMarkupTaskData(string taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetAllSkillsByUserName", ReplyAction="http://tempuri.org/ICachePoolService/GetAllSkillsByUserNameResponse")]
        System.Data.DataTable GetAllSkillsByUserName(string UserName, string CustomerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetAllSkillsByUserNameActivityType", ReplyAction="http://tempuri.org/ICachePoolService/GetAllSkillsByUserNameActivityTypeResponse")]
        System.Data.DataTable GetAllSkillsByUserNameActivityType(string UserName, string CustomerCode, string ActivityType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetLookupTasks", ReplyAction="http://tempuri.org/ICachePoolService/GetLookupTasksResponse")]
        System.Collections.Generic.List<string> GetLookupTasks(string CustomerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetLookupTasksByBusinessType", ReplyAction="http://tempuri.org/ICachePoolService/GetLookupTasksByBusinessTypeResponse")]
        System.Collections.Generic.List<string> GetLookupTasksByBusinessType(string CustomerCode, string BusinessType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetLookupTaskBySwiftNumber", ReplyAction="http://tempuri.org/ICachePoolService/GetLookupTaskBySwiftNumberResponse")]
        RenmeTix.WorkBench.CachePoolService.Task GetLookupTaskBySwiftNumber(string SwiftNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/UpdateLookupTask", ReplyAction="http://tempuri.org/ICachePoolService/UpdateLookupTaskResponse")]
        int UpdateLookupTask(RenmeTix.WorkBench.CachePoolService.Task task);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/DeleteLookupTask", ReplyAction="http://tempuri.org/ICachePoolService/DeleteLookupTaskResponse")]
        int DeleteLookupTask(string SwiftNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetFormListByTop", ReplyAction="http://tempuri.org/ICachePoolService/GetFormListByTopResponse")]
        System.Collections.Generic.List<string> GetFormListByTop(string customerCode, string businessType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetFormListByAdmin", ReplyAction="http://tempuri.org/ICachePoolService/GetFormListByAdminResponse")]
        System.Collections.Generic.List<string> GetFormListByAdmin(string customerCode, string businessType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/RequestBusinessFormBySwiftNumber", ReplyAction="http://tempuri.org/ICachePoolService/RequestBusinessFormBySwiftNumberResponse")]
        RenmeTix.WorkBench.CachePoolService.BusinessForm RequestBusinessFormBySwiftNumber(string swiftNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/UpdateCacheBusinessFormData", ReplyAction="http://tempuri.org/ICachePoolService/UpdateCacheBusinessFormDataResponse")]
        bool UpdateCacheBusinessFormData(RenmeTix.WorkBench.CachePoolService.BusinessForm form);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/DeleteForms", ReplyAction="http://tempuri.org/ICachePoolService/DeleteFormsResponse")]
        bool DeleteForms(string swiftNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetAllMistakeTaskID_Markup", ReplyAction="http://tempuri.org/ICachePoolService/GetAllMistakeTaskID_MarkupResponse")]
        System.Collections.Generic.List<string> GetAllMistakeTaskID_Markup(string CustomerCode, string UserName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetMistakeTask_Markup", ReplyAction="http://tempuri.org/ICachePoolService/GetMistakeTask_MarkupResponse")]
        RenmeTix.WorkBench.CachePoolService.MistakeTask GetMistakeTask_Markup(string TaskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/UpdateMistakeTask_Markup", ReplyAction="http://tempuri.org/ICachePoolService/UpdateMistakeTask_MarkupResponse")]
        int UpdateMistakeTask_Markup(string TaskID, string Status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetAllMistakeTaskID_Subjective", ReplyAction="http://tempuri.org/ICachePoolService/GetAllMistakeTaskID_SubjectiveResponse")]
        System.Collections.Generic.List<string> GetAllMistakeTaskID_Subjective(string CustomerCode, string UserName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/GetMistakeTask_Subjective", ReplyAction="http://tempuri.org/ICachePoolService/GetMistakeTask_SubjectiveResponse")]
        RenmeTix.WorkBench.CachePoolService.MistakeTask GetMistakeTask_Subjective(string TaskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICachePoolService/UpdateMistakeTask_Subjective", ReplyAction="http://tempuri.org/ICachePoolService/UpdateMistakeTask_SubjectiveResponse")]
        int UpdateMistakeTask_Subjective(string TaskID, string Status);
    }
    
    /// <summary>
    /// Implementation Type: System.Int32
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImageProperty", Namespace="http://schemas.datacontract.org/2004/07/MINOLIA.BANK.PreProcess.Model")]
    public enum ImageProperty : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Black = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Arrow = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BarType = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 5,
    }
    
    /// <summary>
    /// Implementation Type: System.Int32
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LookupFieldType", Namespace="http://schemas.datacontract.org/2004/07/MINOLIA.BANK.PreProcess.Model")]
    public enum LookupFieldType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextBox = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DropDownList = 1,
    }
    
    /// <summary>
    /// Implementation Type: System.Int32
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LookupType", Namespace="http://schemas.datacontract.org/2004/07/MINOLIA.BANK.PreProcess.Model")]
    public enum LookupType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        File = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Page = 1,
    }
    
    /// <summary>
    /// Implementation Type: System.Int32
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OwnerType", Namespace="http://schemas.datacontract.org/2004/07/MINOLIA.BANK.PreProcess.Model")]
    public enum OwnerType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auto = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manual = 2,
    }
}
