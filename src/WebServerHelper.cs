/*
 * Checks whether an incoming request carries a valid session token and, if not, builds an XML
 * error body. IsRequestValid calls ValidateToken only when the registry reports authentication as
 * enabled. ValidateToken takes the current token from HttpConnect, sends it as a Cookie2 header in
 * an isSessionValid request and parses the reply as a boolean. A null return from IsRequestValid
 * means no error was found.
 */
using AppMsg;
using CVCoreHttpClient;
using DM2DNXWebBusiness;
using DM2DNXWebLib;
using System;
using XmlManagedMsg;
using Microsoft.AspNetCore.Http;
using System.Collections.Specialized;
using com.pelvevel.biz.legacy;

namespace IndexServer.Controllers
{
    public class WebServerHelper
    {
        /// <summary>
        /// Returns null when the check passes or authentication is disabled; otherwise it returns
        /// XML for error code 1115, wrapped in a CVCentralIndexItemResp when that is the given
        /// type.
        /// </summary>
        public static string IsRequestValid(HttpContext context, Type type)
        {
            const string FUNCTION_NAME = "WebServerCall:IsRequestValid";
            GenericResp resp = null;
            string errorXML = null;
            // The && short-circuits, so the session is only checked when authentication is
            // enabled.
            if (DM2WebLib.CVRegistryWrapper.IsAuthenticationEnabled() && (!ValidateToken(context, out _)))
            {
                resp = new GenericResp()
                {
                    errorCode = 1115,
                    errorMessage = "Invalid Token"
                };
                errorXML = XMLEncoder.encode(resp);
                GlobalInitializer.getLogger().DebugLvl(FUNCTION_NAME, 1, "Failed to validate the token");
            }
            
            if(type == typeof(CVCentralIndexItemResp))
            {
                if (resp != null)
                {
                    CVCentralIndexItemResp cvResp = new CVCentralIndexItemResp();
                    cvResp.error = resp;
                    errorXML = XMLEncoder.encode(cvResp);
                }
            }
            return errorXML;
        }

        /// <summary>
        /// Exceptions are logged and end in false, with token keeping whatever value was read
        /// before the throw.
        /// </summary>
        public static bool ValidateToken(HttpContext context, out string token)
        {
            const string FUNCTION_NAME = "WebServerCall:ValidateToken";
            bool validToken = false;
            token = null;

            try
            {
                token = HttpConnect.GetCurrentToken();
                if (!string.IsNullOrWhiteSpace(token))
                {
                    NameValueCollection headers = new NameValueCollection();
                    headers.Add("Cookie2", token);
                    GlobalInitializer.getLogger().DebugLvl(FUNCTION_NAME, 5, "Found header, calling the session validation");
                    HttpConnect cvCoreConnect = new HttpConnect(string.Empty, false, headers, "application/xml");
                    string response = cvCoreConnect.Get("isSessionValid");
                    if (!string.IsNullOrEmpty(response))
                    {
                        // TryParse accepts only "true" or "false", ignoring case; any other reply
                        // leaves validToken false.
                        bool.TryParse(response, out validToken);
                    }
                }
                else
                {
                    GlobalInitializer.getLogger().DebugLvl(FUNCTION_NAME, 1, "AuthToken or cookie2 not found in header");
                }
            }
            catch (Exception ex)
            {
                GlobalInitializer.getLogger().logException(FUNCTION_NAME, ex);
            }

            return validToken;
        }

        public static int DefaultMonitoringLogLevel => 1;
    }
}
