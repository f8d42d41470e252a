namespace RenmeTix.WorkBench.ManagementService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ManagementService.IManagementService")]
    public interface IManagementService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/ExistSkill", ReplyAction="http://tempuri.org/IManagementService/ExistSkillResponse")]
        bool ExistSkill(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetEmployeeWorkloadStatistics", ReplyAction="http://tempuri.org/IManagementService/GetEmployeeWorkloadStatisticsResponse")]
        System.Collections.Generic.Dictionary<string, RenmeTix.WorkBench.ManagementService.MyWorkloadModel> GetEmployeeWorkloadStatistics(string username, string judge);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/InsertUserCustomer", ReplyAction="http://tempuri.org/IManagementService/InsertUserCustomerResponse")]
        bool InsertUserCustomer(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/DisableUserSkill", ReplyAction="http://tempuri.org/IManagementService/DisableUserSkillResponse")]
        bool DisableUserSkill(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/Login", ReplyAction="http://tempuri.org/IManagementService/LoginResponse")]
        int Login(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/SaveUserStatus", ReplyAction="http://tempuri.org/IManagementService/SaveUserStatusResponse")]
        bool SaveUserStatus(MINOLIA.BANK.Core.Model.UserStatus uesrStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetUserByUserName", ReplyAction="http://tempuri.org/IManagementService/GetUserByUserNameResponse")]
        MINOLIA.BANK.Core.Model.User GetUserByUserName(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetUserByCustomers", ReplyAction="http://tempuri.org/IManagementService/GetUserByCustomersResponse")]
        MINOLIA.BANK.Core.Model.User GetUserByCustomers(string userName, System.Collections.Generic.List<string> projectIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/RegisterPackage", ReplyAction="http://tempuri.org/IManagementService/RegisterPackageResponse")]
        bool RegisterPackage(MINOLIA.BANK.Core.Model.Package package, int priority, int generateEntryTaskAuto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetServerByProjectID", ReplyAction="http://tempuri.org/IManagementService/GetServerByProjectIDResponse")]
        RenmeTix.WorkBench.ManagementService.ServerModel GetServerByProjectID(string projectID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/LogRegisterError", ReplyAction="http://tempuri.org/IManagementService/LogRegisterErrorResponse")]
        bool LogRegisterError(string customerCode, string projectCode, string description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/LogExportError", ReplyAction="http://tempuri.org/IManagementService/LogExportErrorResponse")]
        bool LogExportError(string projectID, string productCaseID, string description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetProductProjectID", ReplyAction="http://tempuri.org/IManagementService/GetProductProjectIDResponse")]
        string GetProductProjectID(string caseFormID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetProductProjectByPackageId", ReplyAction="http://tempuri.org/IManagementService/GetProductProjectByPackageIdResponse")]
        bool GetProductProjectByPackageId(string packageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetUnCompletedTaskCount", ReplyAction="http://tempuri.org/IManagementService/GetUnCompletedTaskCountResponse")]
        int GetUnCompletedTaskCount(string customerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/StartExportProductProjectForm", ReplyAction="http://tempuri.org/IManagementService/StartExportProductProjectFormResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.CaseForm> StartExportProductProjectForm(string customerCode, string projectCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/StartExportProductProject", ReplyAction="http://tempuri.org/IManagementService/StartExportProductProjectResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.CaseForm> StartExportProductProject(string customerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetProductProject", ReplyAction="http://tempuri.org/IManagementService/GetProductProjectResponse")]
        System.Collections.Generic.List<string> GetProductProject(string customerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetCaseFormByProductProjectId", ReplyAction="http://tempuri.org/IManagementService/GetCaseFormByProductProjectIdResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.CaseForm> GetCaseFormByProductProjectId(string productProjectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/FinishExportProductProjectForm", ReplyAction="http://tempuri.org/IManagementService/FinishExportProductProjectFormResponse")]
        bool FinishExportProductProjectForm(string productProjectId, string machineId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/StartExportCaseForm", ReplyAction="http://tempuri.org/IManagementService/StartExportCaseFormResponse")]
        MINOLIA.BANK.Core.Model.CaseForm StartExportCaseForm(string customerCode, string projectCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/FinishExportCaseForm", ReplyAction="http://tempuri.org/IManagementService/FinishExportCaseFormResponse")]
        bool FinishExportCaseForm(string caseFormID, string machineId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/StartExportCaseFormEC", ReplyAction="http://tempuri.org/IManagementService/StartExportCaseFormECResponse")]
        MINOLIA.BANK.Core.Model.CaseFormEC StartExportCaseFormEC(string customerCode, string projectCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetAllCustomers", ReplyAction="http://tempuri.org/IManagementService/GetAllCustomersResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.Customer> GetAllCustomers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetProjectsByCustomer", ReplyAction="http://tempuri.org/IManagementService/GetProjectsByCustomerResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.Project> GetProjectsByCustomer(string customerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetCaseFormDefsByProject", ReplyAction="http://tempuri.org/IManagementService/GetCaseFormDefsByProjectResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.CaseFormDef> GetCaseFormDefsByProject(string projectID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetCaseFormDefsByCustomerCode", ReplyAction="http://tempuri.org/IManagementService/GetCaseFormDefsByCustomerCodeResponse")]
        System.Data.DataTable GetCaseFormDefsByCustomerCode(string customerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/SubmitCaseFormDefPosition", ReplyAction="http://tempuri.org/IManagementService/SubmitCaseFormDefPositionResponse")]
        string SubmitCaseFormDefPosition(MINOLIA.BANK.Core.Model.CaseFormDef def);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetSampleImages", ReplyAction="http://tempuri.org/IManagementService/GetSampleImagesResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.SampleImage> GetSampleImages(string projectID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/AddSampleImage", ReplyAction="http://tempuri.org/IManagementService/AddSampleImageResponse")]
        bool AddSampleImage(string id, string projectID, string imageName, byte[] content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/DeleteSampleImage", ReplyAction="http://tempuri.org/IManagementService/DeleteSampleImageResponse")]
        bool DeleteSampleImage(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetNeedCheckCount", ReplyAction="http://tempuri.org/IManagementService/GetNeedCheckCountResponse")]
        int GetNeedCheckCount(MINOLIA.BANK.Core.Model.User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetNeedEntryCount", ReplyAction="http://tempuri.org/IManagementService/GetNeedEntryCountResponse")]
        int GetNeedEntryCount(MINOLIA.BANK.Core.Model.User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetAllCustomerLeaveCount", ReplyAction="http://tempuri.org/IManagementService/GetAllCustomerLeaveCountResponse")]
        int GetAllCustomerLeaveCount(string customerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetMistakeCount", ReplyAction="http://tempuri.org/IManagementService/GetMistakeCountResponse")]
        int GetMistakeCount(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetUserSkills", ReplyAction="http://tempuri.org/IManagementService/GetUserSkillsResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.Skill> GetUserSkills(string userName, string activityType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/SubmitIntersections", ReplyAction="http://tempuri.org/IManagementService/SubmitIntersectionsResponse")]
        bool SubmitIntersections(string smpleImageID, System.Collections.Generic.List<RenmeTix.WorkBench.ManagementService.Intersection> intersections);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetIntersections", ReplyAction="http://tempuri.org/IManagementService/GetIntersectionsResponse")]
        System.Collections.Generic.List<RenmeTix.WorkBench.ManagementService.Intersection> GetIntersections(string sampleImageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetIntersectionsByProjectCodeAndOrder", ReplyAction="http://tempuri.org/IManagementService/GetIntersectionsByProjectCodeAndOrderResponse")]
        System.Collections.Generic.List<RenmeTix.WorkBench.ManagementService.Intersection> GetIntersectionsByProjectCodeAndOrder(string projectCode, int order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetEffectiveImageCount", ReplyAction="http://tempuri.org/IManagementService/GetEffectiveImageCountResponse")]
        int GetEffectiveImageCount(string projectCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetRuleByCustomerCode", ReplyAction="http://tempuri.org/IManagementService/GetRuleByCustomerCodeResponse")]
        System.Data.DataTable GetRuleByCustomerCode(string customerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetFunctionInfoByID", ReplyAction="http://tempuri.org/IManagementService/GetFunctionInfoByIDResponse")]
        System.Data.DataTable GetFunctionInfoByID(string customerCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetCaseFormDefsByBusinessType", ReplyAction="http://tempuri.org/IManagementService/GetCaseFormDefsByBusinessTypeResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.CaseFormDef> GetCaseFormDefsByBusinessType(string projectCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetMarkupTemplateByBusinessType", ReplyAction="http://tempuri.org/IManagementService/GetMarkupTemplateByBusinessTypeResponse")]
        System.Data.DataTable GetMarkupTemplateByBusinessType(string projectCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/IsUpdateCaseFormDef", ReplyAction="http://tempuri.org/IManagementService/IsUpdateCaseFormDefResponse")]
        bool IsUpdateCaseFormDef(string createtime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/SelectCaseFormDefAll", ReplyAction="http://tempuri.org/IManagementService/SelectCaseFormDefAllResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.CaseFormDefCache> SelectCaseFormDefAll();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetCaseFormDef_Template", ReplyAction="http://tempuri.org/IManagementService/GetCaseFormDef_TemplateResponse")]
        System.Data.DataTable GetCaseFormDef_Template(string Type, string CompanyName, string StyleName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetAllCompanyName_Template", ReplyAction="http://tempuri.org/IManagementService/GetAllCompanyName_TemplateResponse")]
        System.Data.DataTable GetAllCompanyName_Template();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetCaseFormDefByStyle", ReplyAction="http://tempuri.org/IManagementService/GetCaseFormDefByStyleResponse")]
        System.Collections.Generic.List<MINOLIA.BANK.Core.Model.CaseFormDef> GetCaseFormDefByStyle(string styleName, string ProjectID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetStaticTemplateAll", ReplyAction="http://tempuri.org/IManagementService/GetStaticTemplateAllResponse")]
        System.Data.DataTable GetStaticTemplateAll();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetStaticTemplateByCreateTime", ReplyAction="http://tempuri.org/IManagementService/GetStaticTemplateByCreateTimeResponse")]
        System.Data.DataTable GetStaticTemplateByCreateTime(System.DateTime CreateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetTempalteKeyPoint", ReplyAction="http://tempuri.org/IManagementService/GetTempalteKeyPointResponse")]
        System.Data.DataTable GetTempalteKeyPoint();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetKeyWordBatch", ReplyAction="http://tempuri.org/IManagementService/GetKeyWordBatchResponse")]
        System.Data.DataSet GetKeyWordBatch();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetKeyWordFax", ReplyAction="http://tempuri.org/IManagementService/GetKeyWordFaxResponse")]
        System.Data.DataSet GetKeyWordFax();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetTop5News", ReplyAction="http://tempuri.org/IManagementService/GetTop5NewsResponse")]
        System.Data.DataTable GetTop5News();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementService/GetTop5Train", ReplyAction="http://tempuri.org/IManagementService/GetTop5TrainResponse")]
        System.Data.DataTable GetTop5Train();
    }
}
