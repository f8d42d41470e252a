// Stand-in server for the dispatch and management servers that the program talks to over WCF.
// It reads its users from accounts.json (the sign-in stand-in's accounts) and its cases from
// data.json, hands each case to at most two different users for double entry and keeps what they
// submit, stamped with the user's name; a case with two entries is then handed to one checker, whose
// result is kept as the case's final values. Exception notes, tips tables and practice cases also
// come from data.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using DRANOZA.Snippet.Client.Model;
using DRANOZA.User.Client.Model;
using MINOLIA.BANK.Core.Model;
using Newtonsoft.Json;

namespace StandInServer
{
    /// <summary>
    /// 替身服务的数据文件
    /// </summary>
    public class ServerData
    {
        public List<EntryTask> Cases { get; set; }
        /// <summary>
        /// 练习案件，按序号（从1开始）取得
        /// </summary>
        public List<EntryTask> PracticeCases { get; set; }
        public List<ExceptionCase> Exceptions { get; set; }
        /// <summary>
        /// 带库表：表名 → 键 → 内容
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> Tips { get; set; }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single, UseSynchronizationContext = false)]
    public class Server : IManagementService, IEntryDispatchService, ICheckDispatchService, ITipsService, ICachePoolService
    {
        private readonly List<UserInfo> accounts;
        private readonly ServerData data;

        /// <summary>
        /// 每个案件已分配的录入用户
        /// </summary>
        private readonly Dictionary<string, List<string>> handedTo = new Dictionary<string, List<string>>();

        /// <summary>
        /// 每个案件已提交的录入：案件 → 用户 → 字段
        /// </summary>
        public readonly Dictionary<string, Dictionary<string, List<Field>>> Entries = new Dictionary<string, Dictionary<string, List<Field>>>();

        /// <summary>
        /// 每个案件的核对用户
        /// </summary>
        private readonly Dictionary<string, string> checkedBy = new Dictionary<string, string>();

        /// <summary>
        /// 每个案件核对后的最终结果
        /// </summary>
        public readonly Dictionary<string, List<Field>> Results = new Dictionary<string, List<Field>>();

        public Server(string accountsFile, string dataFile)
        {
            accounts = JsonConvert.DeserializeObject<List<UserInfo>>(File.ReadAllText(accountsFile));
            data = JsonConvert.DeserializeObject<ServerData>(File.ReadAllText(dataFile));
        }

        /// <summary>
        /// 开放中的服务（保持引用，以免被回收而停止监听）
        /// </summary>
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();

        /// <summary>
        /// 在 http://127.0.0.1:port/服务名 上开放各服务（每个服务一个 ServiceHost）
        /// </summary>
        public void Open(int port)
        {
            foreach (Type contract in GetType().GetInterfaces())
            {
                ServiceHost host = new ServiceHost(this, new Uri("http://127.0.0.1:" + port + "/" + contract.Name.Substring(1)));
                host.AddServiceEndpoint(contract, new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
                host.Open();
                hosts.Add(host);
            }
        }

        /// <summary>
        /// 关闭各服务
        /// </summary>
        public void Close()
        {
            foreach (ServiceHost host in hosts)
            {
                host.Close();
            }
        }

        public User GetUserByUserName(string userName)
        {
            UserInfo account = accounts.FirstOrDefault(a => a.UserName == userName);
            return account == null ? null : new User { Id = account.Id, UserName = account.UserName, Name = account.Name };
        }

        EntryTask IEntryDispatchService.RequestAutoTask(User user)
        {
            foreach (EntryTask task in data.Cases)
            {
                List<string> users;
                if (!handedTo.TryGetValue(task.Id, out users))
                {
                    handedTo[task.Id] = users = new List<string>();
                }
                if (users.Count < 2 && !users.Contains(user.UserName))
                {
                    users.Add(user.UserName);
                    Console.WriteLine("RequestAutoTask: case {0} to {1}", task.Id, user.UserName);
                    return task;
                }
            }
            Console.WriteLine("RequestAutoTask: no case left for {0}", user.UserName);
            return null;
        }

        int IEntryDispatchService.Submit(User user, EntryTask task)
        {
            List<string> users;
            if (!handedTo.TryGetValue(task.Id, out users) || !users.Contains(user.UserName))
            {
                return 0;
            }
            foreach (Field field in task.EntryField)
            {
                field.UserName = user.UserName;
            }
            if (!Entries.ContainsKey(task.Id))
            {
                Entries[task.Id] = new Dictionary<string, List<Field>>();
            }
            Entries[task.Id][user.UserName] = task.EntryField;
            Console.WriteLine("Submit: case {0} by {1}: {2}", task.Id, user.UserName,
                string.Join(", ", task.EntryField.Select(f => f.Name + "=" + f.Cells[0].Value)));
            return task.EntryField.Count;
        }
   
        CheckTask ICheckDispatchService.RequestAutoTask(User user)
        {
            foreach (EntryTask entry in data.Cases)
            {
                Dictionary<string, List<Field>> entries;
                string checker;
                if (Entries.TryGetValue(entry.Id, out entries) && entries.Count == 2 && !Results.ContainsKey(entry.Id)
                    && (!checkedBy.TryGetValue(entry.Id, out checker) || checker == user.UserName))
                {
                    checkedBy[entry.Id] = user.UserName;
                    entry.CaseForm.IsExceptionCase = data.Exceptions.Any(e => e.TaskID == entry.Id) ? CaseException.Y : CaseException.N;
                    List<List<Field>> twoEntries = entries.Values.ToList();
                    Console.WriteLine("RequestAutoTask (check): case {0} to {1}", entry.Id, user.UserName);
                    return new CheckTask { Id = entry.Id, CaseForm = entry.CaseForm, SectionName = entry.CaseForm.Name, FieldCheck1 = twoEntries[0], FieldCheck2 = twoEntries[1] };
                }
            }
            Console.WriteLine("RequestAutoTask (check): no case to check for {0}", user.UserName);
            return null;
        }

        int ICheckDispatchService.Submit(User user, CheckTask task)
        {
            string checker;
            if (!checkedBy.TryGetValue(task.Id, out checker) || checker != user.UserName)
            {
                return 0;
            }
            Results[task.Id] = task.FieldCheckResult;
            Console.WriteLine("Submit (check): case {0} by {1}: {2}", task.Id, user.UserName,
                string.Join(", ", task.FieldCheckResult.Select(f => f.Name + "=" + f.Cells[0].Value)));
            return task.FieldCheckResult.Count;
        }

        public List<ExceptionCase> GetExceptionCase(string productId)
        {
            return data.Exceptions.Where(e => e.TaskID == productId).ToList();
        }

        public string GetTipsByKey(string tableName, string key)
        {
            Dictionary<string, string> table;
            string content;
            return data.Tips.TryGetValue(tableName, out table) && table.TryGetValue(key, out content) ? content : null;
        }
   
        public EntryTask RequestManualTask(int seq)
        {
            Console.WriteLine("RequestManualTask: practice case {0}", seq);
            return seq >= 1 && seq <= data.PracticeCases.Count ? data.PracticeCases[seq - 1] : null;
        }
    }
}
