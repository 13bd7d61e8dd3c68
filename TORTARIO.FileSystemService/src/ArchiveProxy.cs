using System;
using System.Net;

namespace TORTARIO.FileSystemService
{
	/// <summary>
	/// Wraps the original archive proxy code.
	/// </summary>
	public class ArchiveProxy : TORTARIO.FileSystemService.net.cylemex.sds.archive.Archive
	{
		private string m_LastErrorContent;

        /// <summary>
        /// Gets the content of the last error, if one occured. Otherwise empty string.
        /// </summary>
		public string LastErrorContent
		{
			get { return m_LastErrorContent; }
			set { m_LastErrorContent = value; }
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
			// recent call and is empty whenever that call's status was not one the helper reads.
			m_LastErrorContent = WebServiceHelper.GetLastErrorContent(response);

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
			// The asynchronous path adds the same header, so both sync and async calls identify
			// the client the same way.
			request.Headers.Add(Program.STR_ClientSystem, GetType().AssemblyQualifiedName);

			HttpWebResponse response = base.GetWebResponse(request, result) as HttpWebResponse;
			m_LastErrorContent = WebServiceHelper.GetLastErrorContent(response);

			return response;
		}
		#endregion Web Worker Method Overrides
	}
}
