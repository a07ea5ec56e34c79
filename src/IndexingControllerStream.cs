/*
 * Exposes a POST endpoint on the stream route that builds an indexing service, gives it the
 * request's query parameters, and returns the exported search results as a stream.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using IndexServer.Controllers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using AppMsg;
using DM2DNXWebLib;
using DM2ContentIndexingMsg;
using DM2DNXWebBusiness;
using CVCoreHttpClient;

namespace IndexServer.Controllers
{
    [Route("api/CVWebService.svc/stream")]
    public class IndexingControllerStream : IndexingController
    {
        [Route("ExportSearchResults") ]
        [HttpPost ]
        public async Task<Stream> Export()
        {
            var service = IndexingServiceFactory.CreateService();
            // Parameters are assigned before ProcessRequestStream invokes service.Export, so they
            // are in place when the export runs.
            service.QueryParams = GetQueryParams();
            return await ProcessRequestStream<CVSearchReq>(service.Export);
        }
    }
}
