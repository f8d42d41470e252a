/*
 * Registers a process-wide TLS server certificate check through ServicePointManager and creates
 * WCF client channels from named endpoint configurations.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;

namespace RenmeTix.WorkBench.Utility
{
    /// <summary>
    /// 服务帮助类
    /// </summary>
    public class ServerHelper
    {
        /// <summary>
        /// 服务帮助类初始化
        /// </summary>
        public static void Init()
        {
            // Removing before adding keeps repeated Init calls from attaching the handler twice;
            // delegates built from the same static method compare equal, so the removal matches.
            ServicePointManager.ServerCertificateValidationCallback -=
                new RemoteCertificateValidationCallback(ValidateServerCertificate);
            ServicePointManager.ServerCertificateValidationCallback +=
                new RemoteCertificateValidationCallback(ValidateServerCertificate);
        }

        /// <summary>
        /// 客户端校验服务端证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private static Boolean ValidateServerCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // A certificate is accepted only when the platform reported no policy errors, such as
            // a name mismatch or an untrusted chain.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary> 
        /// 创建一个数据服务对象
        /// </summary> 
        /// <typeparam name="T"></typeparam> 
        /// <param name="endpointConfigurationName">在 "app.config" 中配置的 终结点 的标识符</param> 
        /// <returns></returns>  
        public static T CreateRemoteObject<T>(string endpointConfigurationName)
        {
            // The name must match an endpoint in the application configuration, and a new factory
            // is made on every call.
            ChannelFactory<T> soapFactory = new ChannelFactory<T>(endpointConfigurationName);
            return soapFactory.CreateChannel();
        }
    }

}
