using System;
using System.Net;
using TORTARIO.FileSystemService;
using TORTARIO.FileSystemService.net.cylemex.sds.service;

namespace TORTARIO.FileSystemService
{
	/// <summary>
	/// Wraps the original receiver proxy code.
	/// </summary>
    public class ReceiverProxy : Receiver
    {
        private string _lastErrorContent;

        /// <summary>
        /// Gets the content of the last error, if one occured. Otherwise empty string.
        /// </summary>
        public string LastErrorContent
        {
            get { return _lastErrorContent; }
            set { _lastErrorContent = value; }
        }

        #region Web Worker Method Overrides
        /// <summary>
        /// Returns a WebResponse object for a created WebRequest.
        /// </summary>
        /// <param name="request">The WebRequest to retrieve a response from.</param>
        /// <returns>The original WebResponse.</returns>
        protected override WebResponse GetWebResponse(WebRequest request)
        {
            // The header carries this proxy's assembly-qualified type name under the ClientSystem
            // key, so each request names the calling client; it is added before the base call
            // sends the request.
            request.Headers.Add(Program.STR_ClientSystem, GetType().AssemblyQualifiedName);

            HttpWebResponse response = base.GetWebResponse(request) as HttpWebResponse;
            // This is overwritten on every response, so it holds only the outcome of the most
            // recent call.
            _lastErrorContent = WebServiceHelper.GetLastErrorContent(response);

            return response;
        }

        /// <summary>
        /// Returns a WebResponse object for a created WebRequest.
        /// </summary>
        /// <param name="request">The WebRequest to retrieve a response from.</param>
        /// <param name="result">The asynchronous request.</param>
        /// <returns>The original WebResponse.</returns>
        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            // Unlike the synchronous override, this path sends no ClientSystem header and sets the
            // authentication level to None before sending.
            request.AuthenticationLevel = System.Net.Security.AuthenticationLevel.None;
            HttpWebResponse response = base.GetWebResponse(request, result) as HttpWebResponse;
            // This is overwritten on every response, so it holds only the outcome of the most
            // recent call.
            _lastErrorContent = WebServiceHelper.GetLastErrorContent(response);

            return response;
        }
        #endregion Web Worker Method Overrides
    }
}
