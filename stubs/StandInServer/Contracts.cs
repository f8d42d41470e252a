// Stand-in server: the server side of the service contracts, holding only the operations that the
// program calls (same names and Action strings as the program's generated client contracts).
using System.ServiceModel;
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
}
