/*
 * Static wrappers over one user-service proxy, which is built once for the class from the
 * "UserServiceApiUrl" app setting. Each method catches any exception from the proxy, logs the user
 * name and the message, and returns a default value instead of throwing, so callers test the
 * result rather than catch.
 */
using System;
using DRANOZA.User.Client.Service.APIProxy;
using DRANOZA.User.Client.Model;
using System.Configuration;
using System.Reflection;
using log4net;

namespace RenmeTix.WorkBench.APIService
{
    public class UserServiceAPI
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static UserServiceApiProxy userServiceApiProxy = new UserServiceApiProxy(ConfigurationManager.AppSettings["UserServiceApiUrl"]);

        public static UserInfo LoginSystem(String userName, String password)
        {
            // Stays null when the proxy throws, so a null return marks a failed login.
            UserInfo loginInfo = null;

            try
            {               
                loginInfo = userServiceApiProxy.LoginSystem(userName, password,2);
            }
            catch (Exception ex)
            {
                log.Error(userName + " 登录失败," + ex.Message);
            }

            return loginInfo;
        }

        public static UserInfo LoginSystemPractice(String userName, String password)
        {
            UserInfo loginInfo = null;

            try
            {
                // Unlike LoginSystem, this calls the proxy overload without the extra argument 2.
                loginInfo = userServiceApiProxy.LoginSystem(userName, password);
            }
            catch (Exception ex)
            {
                log.Error(userName + " 登录失败," + ex.Message);
            }

            return loginInfo;
        }

        public static long Logout(String userName, String status)
        {
            // Returned as 0 when the proxy call throws.
            long logoutInfo = 0;
            try
            {
                logoutInfo = userServiceApiProxy.LogOut(userName, 2, status);
            }
            catch (Exception ex)
            {
                log.Error(userName + " 登录失败," + ex.Message);
            }

            return logoutInfo;
        }
    }
}
