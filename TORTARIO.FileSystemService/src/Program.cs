/*
 * Hosts the Service: Main hands it to the service controller and, if it still reports not started,
 * starts it directly and blocks the thread forever; startup exceptions are logged.
 */
using System;
using System.Web.Services.Protocols;
using System.Threading;
using System.ServiceProcess;

namespace TORTARIO.FileSystemService
{
	public static class Program
	{
		/// <summary>
		/// Header name under which both proxies send their assembly-qualified type name.
		/// </summary>
		public const string STR_ClientSystem = "ClientSystem";
		private static readonly log4net.ILog _logger = log4net.LogManager
			.GetLogger(typeof(Program).FullName);

		public static log4net.ILog Logger
		{
			get { return Program._logger; }
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				using (Service service = new Service())
				{
					ServiceBase.Run(service);
					if (!service.IsStarted)
					{
						service.StartService();
						Thread.Sleep(-1); // hold the thread
					}
				}
			}
			catch (Exception ex)
			{
				Logger.ErrorFormat("Error while starting service: {0}", ex);
			}
		}
	}
}
