namespace RenmeTix.WorkBench.EntryDispatchService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EntryDispatchService.IEntryDispatchService")]
    public interface IEntryDispatchService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEntryDispatchService/RequestAutoTask", ReplyAction="http://tempuri.org/IEntryDispatchService/RequestAutoTaskResponse")]
        MINOLIA.BANK.Core.Model.EntryTask RequestAutoTask(MINOLIA.BANK.Core.Model.User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEntryDispatchService/RequestManualTask", ReplyAction="http://tempuri.org/IEntryDispatchService/RequestManualTaskResponse")]
        MINOLIA.BANK.Core.Model.EntryTask RequestManualTask(MINOLIA.BANK.Core.Model.User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEntryDispatchService/Submit", ReplyAction="http://tempuri.org/IEntryDispatchService/SubmitResponse")]
        int Submit(MINOLIA.BANK.Core.Model.User user, MINOLIA.BANK.Core.Model.EntryTask task);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEntryDispatchService/SubmitException", ReplyAction="http://tempuri.org/IEntryDispatchService/SubmitExceptionResponse")]
        int SubmitException(MINOLIA.BANK.Core.Model.User user, MINOLIA.BANK.Core.Model.EntryTask task, DRANOZA.Snippet.Client.Model.ExceptionCase exception);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEntryDispatchService/ReleaseTask", ReplyAction="http://tempuri.org/IEntryDispatchService/ReleaseTaskResponse")]
        int ReleaseTask(MINOLIA.BANK.Core.Model.User user, MINOLIA.BANK.Core.Model.EntryTask task, string returnType, System.DateTime taskRequestTime, System.DateTime taskReturnTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEntryDispatchService/RequestDelay", ReplyAction="http://tempuri.org/IEntryDispatchService/RequestDelayResponse")]
        int RequestDelay(MINOLIA.BANK.Core.Model.User user, MINOLIA.BANK.Core.Model.EntryTask task, System.DateTime taskRequestTime, int delayTime);
    }
}
