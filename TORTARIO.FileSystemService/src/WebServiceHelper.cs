using System.Net;
using System.IO;

namespace TORTARIO.FileSystemService
{
	/// <summary>
	/// Methods for simplified handling of the underlying web service.
	/// </summary>
	public static class WebServiceHelper
	{
		/// <summary>
		/// Gets the error content, if any has occured.
		/// </summary>
		/// <param name="response">The web response.</param>
		/// <returns></returns>
		public static string GetLastErrorContent(HttpWebResponse response)
		{
			string errorContent = string.Empty;
			// Success and informational codes yield an empty string, and so does 500, which is
			// treated as no error content here.
			if (response != null &&
				(response.StatusCode != HttpStatusCode.SwitchingProtocols
				&& response.StatusCode != HttpStatusCode.ResetContent
				&& response.StatusCode != HttpStatusCode.PartialContent
				&& response.StatusCode != HttpStatusCode.OK
				&& response.StatusCode != HttpStatusCode.NoContent
				&& response.StatusCode != HttpStatusCode.Created
				&& response.StatusCode != HttpStatusCode.Continue
				&& response.StatusCode != HttpStatusCode.Accepted
				&& response.StatusCode != HttpStatusCode.InternalServerError)
				)
			{
				Stream stream = response.GetResponseStream();
				// The stream must be seekable so its position can be restored after reading; a
				// non-seekable stream is skipped and the result stays empty.
				if (stream != null && stream.CanRead && stream.CanSeek)
				{
					// The position is saved before reading so the caller can read the body again
					// afterwards.
					long orignalPosition = stream.Position;
					using (StreamReader sr = new StreamReader(stream))
					{
						errorContent = sr.ReadToEnd();
					}
					// Reset stream position, in case a caller still needs it.
					if (stream.CanSeek) stream.Position = orignalPosition;
				}
			}

			return errorContent;
		}
	}
}
