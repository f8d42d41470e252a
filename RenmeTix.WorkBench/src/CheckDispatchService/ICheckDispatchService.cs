namespace RenmeTix.WorkBench.CheckDispatchService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CheckDispatchService.ICheckDispatchService")]
    public interface ICheckDispatchService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICheckDispatchService/RequestAutoTask", ReplyAction="http://tempuri.org/ICheckDispatchService/RequestAutoTaskResponse")]
        MINOLIA.BANK.Core.Model.CheckTask RequestAutoTask(MINOLIA.BANK.Core.Model.User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICheckDispatchService/RequestManualTask", ReplyAction="http://tempuri.org/ICheckDispatchService/RequestManualTaskResponse")]
        MINOLIA.BANK.Core.Model.CheckTask RequestManualTask(MINOLIA.BANK.Core.Model.User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICheckDispatchService/Submit", ReplyAction="http://tempuri.org/ICheckDispatchService/SubmitResponse")]
        int Submit(MINOLIA.BANK.Core.Model.User user, MINOLIA.BANK.Core.Model.CheckTask task);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICheckDispatchService/SubmitException", ReplyAction="http://tempuri.org/ICheckDispatchService/SubmitExceptionResponse")]
        int SubmitException(MINOLIA.BANK.Core.Model.User user, MINOLIA.BANK.Core.Model.CheckTask task, DRANOZA.Snippet.Client.Model.ExceptionCase exception);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICheckDispatchService/ReleaseTask", ReplyAction="http://tempuri.org/ICheckDispatchService/ReleaseTaskResponse")]
        int ReleaseTask(MINOLIA.BANK.Core.Model.User user, MINOLIA.BANK.Core.Model.CheckTask task, string returnType, System.DateTime taskRequestTime, System.DateTime taskReturnTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICheckDispatchService/RequestDelay", ReplyAction="http://tempuri.org/ICheckDispatchService/RequestDelayResponse")]
        int RequestDelay(MINOLIA.BANK.Core.Model.User user, MINOLIA.BANK.Core.Model.CheckTask task, System.DateTime taskRequestTime, int delayTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICheckDispatchService/GetExceptionCase", ReplyAction="http://tempuri.org/ICheckDispatchService/GetExceptionCaseResponse")]
        System.Collections.Generic.List<DRANOZA.Snippet.Client.Model.ExceptionCase> GetExceptionCase(string productId);
    }
}
