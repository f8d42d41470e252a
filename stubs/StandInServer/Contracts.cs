// Stand-in server: the server side of the service contracts, holding only the operations that the
// program calls (same names and Action strings as the program's generated client contracts).
using System.Collections.Generic;
using System.ServiceModel;
using DRANOZA.Snippet.Client.Model;
using MINOLIA.BANK.Core.Model;

namespace StandInServer
{
    [ServiceContract(Name = "IManagementService")]
    public interface IManagementService
    {
        [OperationContract(Action = "http://tempuri.org/IManagementService/GetUserByUserName", ReplyAction = "http://tempuri.org/IManagementService/GetUserByUserNameResponse")]
        User GetUserByUserName(string userName);
    }

    [ServiceContract(Name = "IEntryDispatchService")]
    public interface IEntryDispatchService
    {
        [OperationContract(Action = "http://tempuri.org/IEntryDispatchService/RequestAutoTask", ReplyAction = "http://tempuri.org/IEntryDispatchService/RequestAutoTaskResponse")]
        EntryTask RequestAutoTask(User user);

        [OperationContract(Action = "http://tempuri.org/IEntryDispatchService/Submit", ReplyAction = "http://tempuri.org/IEntryDispatchService/SubmitResponse")]
        int Submit(User user, EntryTask task);
    }

    [ServiceContract(Name = "ICheckDispatchService")]
    public interface ICheckDispatchService
    {
        [OperationContract(Action = "http://tempuri.org/ICheckDispatchService/RequestAutoTask", ReplyAction = "http://tempuri.org/ICheckDispatchService/RequestAutoTaskResponse")]
        CheckTask RequestAutoTask(User user);

        [OperationContract(Action = "http://tempuri.org/ICheckDispatchService/Submit", ReplyAction = "http://tempuri.org/ICheckDispatchService/SubmitResponse")]
        int Submit(User user, CheckTask task);

        [OperationContract(Action = "http://tempuri.org/ICheckDispatchService/GetExceptionCase", ReplyAction = "http://tempuri.org/ICheckDispatchService/GetExceptionCaseResponse")]
        List<ExceptionCase> GetExceptionCase(string productId);
    }

    [ServiceContract(Name = "ITipsService")]
    public interface ITipsService
    {
        [OperationContract(Action = "http://tempuri.org/ITipsService/GetTipsByKey", ReplyAction = "http://tempuri.org/ITipsService/GetTipsByKeyResponse")]
        string GetTipsByKey(string tableName, string key);
    }

    [ServiceContract(Name = "ICachePoolService")]
    public interface ICachePoolService
    {
        [OperationContract(Action = "http://tempuri.org/ICachePoolService/RequestManualTask", ReplyAction = "http://tempuri.org/ICachePoolService/RequestManualTaskResponse")]
        EntryTask RequestManualTask(int seq);
    }
}
