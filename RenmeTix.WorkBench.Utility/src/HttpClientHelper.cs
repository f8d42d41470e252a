using System;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Threading;

namespace RenmeTix.WorkBench.Utility
{
    /// <summary>
    /// HttpClient Helper class
    /// </summary>
    public class HttpClientHelper
    {
        private static HttpClientHelper clientHelper;
        /// <summary>
        /// HttpClient对象
        /// </summary>
        public HttpClient client;

        private HttpClientHelper()
        {

        }

        public static HttpClientHelper CreateInstance(string url)
        {
            // Only the first call builds the client; later calls return the same instance and
            // ignore url.
            if (clientHelper == null)
            {
                clientHelper = new HttpClientHelper();
                clientHelper.client = new HttpClient();
                clientHelper.client.BaseAddress = new Uri(url);
                clientHelper.client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            }

            return clientHelper;
        }


        /// <summary>
        /// 获取Http请求的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static Task<T> GetResponse<T>(Task<HttpResponseMessage> t)
        {
            // FromCurrentSynchronizationContext throws when the thread has no context. The
            // calling thread's own context is put back once the scheduler is made.
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(previous);

            // A failed request yields default(T) instead of an exception, so first wait for the
            // request to finish (WaitAny does not throw). Reading Exception marks it observed.
            Task.WaitAny(t);
            if (t.IsFaulted)
            {
                AggregateException ae = t.Exception;

                return Task.Factory.StartNew<T>(() => { return default(T); });
            }

            HttpResponseMessage response = t.Result;

            // A non-success status also gives default(T), so callers cannot tell a failure from a
            // default result.
            if (response.IsSuccessStatusCode)
            {
                return response.Content.ReadAsAsync<T>().ContinueWith(t2 =>
                {
                    if (t2.IsFaulted)
                    {
                        AggregateException ae = t2.Exception;

                        return default(T);
                    }

                    return t2.Result;
                }, scheduler);
            }
            else
            {
                return Task.Factory.StartNew<T>(() => { return default(T); });
            }
        }
    }
}
