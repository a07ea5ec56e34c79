// Stand-in for the outside HTTP client library: GET from the web service with the given headers.
using System.Collections.Specialized;

namespace CVCoreHttpClient
{
    public class HttpConnect
    {
        private readonly string url;
        private readonly HttpClient client = new HttpClient();

        public HttpConnect(string url, bool secure, NameValueCollection headers, string contentType)
        {
            this.url = url == string.Empty ? Environment.GetEnvironmentVariable("WEBSERVICE_URL") : url;
            foreach (string name in headers)
            {
                client.DefaultRequestHeaders.TryAddWithoutValidation(name, headers[name]);
            }
            client.DefaultRequestHeaders.Accept.ParseAdd(contentType);
        }

        public static string GetCurrentToken()
        {
            IHeaderDictionary headers = new HttpContextAccessor().HttpContext.Request.Headers;
            return (string)headers["Authtoken"] ?? headers["Cookie2"];
        }

        public string Get(string path) => client.GetStringAsync(url + path).Result;
    }
}
