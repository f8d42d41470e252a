/*
 * Registers a process-wide server certificate callback that accepts a TLS connection only when
 * there are no SSL policy errors, and builds WCF client proxies from endpoint names found in the
 * client configuration.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Net.Security;

namespace MINOLIA.BANK.Common
{
    public class ServerHelper
    {
        public static void Init()
        {
            // Removing the handler before adding it keeps repeated Init calls from registering it
            // twice.
            ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// 通过终结点配置名创建远程服务代理
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <returns></returns>
        public static T CreateRemoteObject<T>(string endpointConfigurationName)
        {
            // The name must match a client endpoint in the configuration, or this constructor
            // throws.
            ChannelFactory<T> factory = new ChannelFactory<T>(endpointConfigurationName);
            return factory.CreateChannel();
        }
    }
}
