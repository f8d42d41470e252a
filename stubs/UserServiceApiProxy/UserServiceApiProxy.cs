// Stand-in for the user service's client (DRANOZA.User.Client.Service.APIProxy.UserServiceApiProxy).
// The real sign-in service cannot be had here: this one signs users in against the accounts file
// that the UserServiceApiUrl setting names (stubs/accounts.json, copied beside the program).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRANOZA.User.Client.Model;
using Newtonsoft.Json;

namespace DRANOZA.User.Client.Service.APIProxy
{
    public class UserServiceApiProxy
    {
        private readonly List<UserInfo> accounts;

        /// <param name="url">路径：账号文件，相对路径以程序目录为准</param>
        public UserServiceApiProxy(string url)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, url);
            accounts = JsonConvert.DeserializeObject<List<UserInfo>>(File.ReadAllText(path));
        }

        public UserInfo LoginSystem(string userName, string password)
        {
            UserInfo user = accounts.FirstOrDefault(u => u.UserName == userName && u.Password == password);
            if (user != null)
            {
                user.UserLoginStatus.PreStatus = user.UserLoginStatus.CutStatus;
                user.UserLoginStatus.CutStatus = LoginStatus.Online;
                user.UserLoginStatus.LastOperationTime = DateTime.Now;
            }
            return user;
        }

        public UserInfo LoginSystem(string userName, string password, int systemType)
        {
            return LoginSystem(userName, password);
        }

        /// <summary>
        /// 注销：返回被注销的在线账号个数
        /// </summary>
        public long LogOut(string userName, int systemType, string status)
        {
            long count = 0;
            foreach (UserInfo user in accounts.Where(u => u.UserName == userName && u.UserLoginStatus.CutStatus == LoginStatus.Online))
            {
                user.UserLoginStatus.PreStatus = LoginStatus.Online;
                user.UserLoginStatus.CutStatus = LoginStatus.Offline;
                user.UserLoginStatus.LastOperationTime = DateTime.Now;
                count++;
            }
            return count;
        }
    }
}
