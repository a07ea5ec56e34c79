/*
 * Base controller that turns an XML request body into a typed request and passes it to a handler,
 * which builds the response stream. WebServerHelper checks the request first, and a non-null error
 * XML string is returned UTF-8 encoded without calling the handler. GetQueryParams gives derived
 * controllers the query string.
 */
using System.Text;
using System.Xml.Serialization;
using DM2DNXWebLib;
using Microsoft.AspNetCore.Mvc;

namespace IndexServer.Controllers
{
    public class IndexingController : ControllerBase
    {
        protected IQueryCollection GetQueryParams()
        {
            return Request.Query;
        }

        protected async Task<Stream> ProcessRequestStream<T>(ProcessHandlerStream<T> handler)
        {
            string errorXML = WebServerHelper.IsRequestValid(HttpContext, typeof(Stream));
            if (errorXML != null)
            {
                return new MemoryStream(Encoding.UTF8.GetBytes(errorXML));
            }
            // Kestrel allows no synchronous read, which XmlSerializer would do on the body itself.
            string inXML = await new StreamReader(Request.Body).ReadToEndAsync();
            // XmlSerializer throws InvalidOperationException when the body is empty or its root
            // does not match T, and nothing here catches it.
            return handler((T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(inXML)));
        }
    }
}
