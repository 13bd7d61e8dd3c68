using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using TORTARIO.FileSystemService.net.cylemex.sds.archive;
using TORTARIO.FileSystemService.net.cylemex.sds.service;

namespace TORTARIO.FileSystemService
{
	/// <summary>
	/// Watches the input directories of the configured profiles, sends each file to the SDS
	/// receiver and writes its results from the SDS archive into the profile's output directory.
	/// </summary>
	public class Service : ServiceBase
	{
		/// <summary>
		/// Every timer of the service: the profiles' polling timers, the result retries and the
		/// statistics' expiry timers. Stopping the service disposes them all.
		/// </summary>
		public static TimerList Timers = new TimerList();

		private static readonly Statistics statistics = new Statistics();
		private readonly List<string> filesInHand = new List<string>();
		private Config config;
		private bool isStarted;

		public Service()
		{
			ServiceName = "TORTARIO.FileSystemService";
		}

		public bool IsStarted
		{
			get { return isStarted; }
		}

		protected override void OnStart(string[] args)
		{
			StartService();
		}

		protected override void OnStop()
		{
			List<Timer> timers = new List<Timer>(Timers);
			foreach (Timer t in timers)
			{
				Timers.Remove(t);
				t.Dispose();
			}
			isStarted = false;
			Program.Logger.Info("Service stopped.");
		}

		/// <summary>
		/// Reads the section TORTARIO.FileSystemService and log4net from the service's exe.config
		/// and starts a polling timer for each DirMonitor profile.
		/// </summary>
		public void StartService()
		{
			Configuration conf = ConfigurationManager.OpenExeConfiguration(typeof(Service).Assembly.Location);
			log4net.Config.XmlConfigurator.Configure(new FileInfo(conf.FilePath));
			config = (Config)conf.GetSection("TORTARIO.FileSystemService");

			foreach (Profile p in config.Profiles)
			{
				if (p.Type != Profile.ProfileType.DirMonitor)
					continue;
				Timers.Add(new Timer(Poll, p, 0, p.PollingInterval * 1000));
				Program.Logger.InfoFormat("Profile {0}: watching {1} for {2}", p.Id, p.InputDir, p.Mask);
			}
			isStarted = true;
			Program.Logger.Info("Service started.");
		}

		/// <summary>
		/// True while the service window is open: on its weekday from From up to To.
		/// </summary>
		private bool InServiceWindow(DateTime now)
		{
			ServiceWindow sw = config.ServiceWindow;
			if (string.IsNullOrEmpty(sw.On) || !now.DayOfWeek.ToString().Equals(sw.On))
				return false;
			TimeSpan from = DateTime.ParseExact(sw.From, "HH:mm", CultureInfo.InvariantCulture).TimeOfDay;
			TimeSpan to = DateTime.ParseExact(sw.To, "HH:mm", CultureInfo.InvariantCulture).TimeOfDay;
			return now.TimeOfDay >= from && now.TimeOfDay < to;
		}

		private void Poll(object state)
		{
			Profile profile = (Profile)state;
			try
			{
				if (InServiceWindow(DateTime.Now))
					return;
				foreach (string file in Directory.GetFiles(profile.InputDir, profile.Mask))
				{
					lock (filesInHand)
					{
						if (filesInHand.Contains(file))
							continue;
						filesInHand.Add(file);
					}
					CurrentFileVO current = new CurrentFileVO();
					current.Profile = profile;
					current.FileName = file;
					ThreadPool.QueueUserWorkItem(Send, current);
				}
			}
			catch (Exception ex)
			{
				Program.Logger.ErrorFormat("Profile {0}: error while reading {1}: {2}", profile.Id, profile.InputDir, ex.Message);
			}
		}

		private void Prepare(System.Web.Services.Protocols.SoapHttpClientProtocol client, string url)
		{
			client.Url = url;
			System.Security.Cryptography.X509Certificates.X509Certificate2 cert = config.Certificate;
			if (cert != null)
				client.ClientCertificates.Add(cert);
			WebProxy proxy = config.Proxy;
			if (!string.IsNullOrEmpty(proxy.Address))
			{
				System.Net.WebProxy webProxy = new System.Net.WebProxy(proxy.Address, proxy.Port);
				if (!string.IsNullOrEmpty(proxy.User))
					webProxy.Credentials = new System.Net.NetworkCredential(proxy.User, proxy.Password);
				else
					webProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
				client.Proxy = webProxy;
			}
		}

		/// <summary>
		/// Sends the file with SignCompressArchive and removes it from the input directory; a file
		/// that could not be sent stays and is taken again at the next poll.
		/// </summary>
		private void Send(object state)
		{
			CurrentFileVO current = (CurrentFileVO)state;
			DateTime sent = DateTime.Now;
			Guid docId;
			using (ReceiverProxy receiver = new ReceiverProxy())
			{
				try
				{
					Prepare(receiver, config.ServiceURL);
					FileVO file = new FileVO();
					file.FileName = Path.GetFileName(current.FileName);
					file.Data = File.ReadAllBytes(current.FileName);
					ArchiveVO archive = new ArchiveVO();
					archive.ArchiveName = net.cylemex.sds.service.ArchiveNameType.Invoices;
					archive.Document = new Document();
					archive.Document.DocumentType = net.cylemex.sds.service.DocumentTypeType.Document;
					archive.Document.ArchiSig = ArchiSigType.@false;
					archive.Document.Archivable = ArchivableType.@false;
					docId = receiver.SignCompressArchive(file, signatureProfileType.Qualified, archive);
					File.Delete(current.FileName);
					Program.Logger.InfoFormat("Profile {0}: sent {1} as {2}", current.Profile.Id, current.FileName, docId);
				}
				catch (Exception ex)
				{
					Program.Logger.ErrorFormat("Profile {0}: sending {1} failed: {2} {3}", current.Profile.Id, current.FileName, ex.Message, receiver.LastErrorContent);
					Release(current);
					return;
				}
			}
			ScheduleFetch(current, docId, sent, 0);
		}

		private void ScheduleFetch(CurrentFileVO current, Guid docId, DateTime sent, int dueTime)
		{
			Timer timer = null;
			timer = new Timer(delegate
			{
				Timers.Remove(timer);
				timer.Dispose();
				Fetch(current, docId, sent);
			}, null, Timeout.Infinite, Timeout.Infinite);
			Timers.Add(timer);
			timer.Change(dueTime, Timeout.Infinite);
		}

		/// <summary>
		/// Writes the document's results into the output directory; while the archive has none
		/// yet, tries again after the statistics' retry interval until the profile's TimeOut.
		/// </summary>
		private void Fetch(CurrentFileVO current, Guid docId, DateTime sent)
		{
			if (!isStarted)
				return;
			string error;
			using (ArchiveProxy archive = new ArchiveProxy())
			{
				try
				{
					if (InServiceWindow(DateTime.Now))
						throw new InvalidOperationException("service window");
					Prepare(archive, config.ArchiveURL);
					FileVO3[] files = archive.GetDocumentList(docId, net.cylemex.sds.archive.ArchiveNameType.Invoices, net.cylemex.sds.archive.DocumentTypeType.Document, 20, 0, true);
					foreach (FileVO3 file in files)
						File.WriteAllBytes(Path.Combine(current.Profile.OutputDir, file.FileName), file.Data);
					statistics.Insert(DateTime.Now - sent);
					Program.Logger.InfoFormat("Profile {0}: {1} results of {2} written to {3}", current.Profile.Id, files.Length, current.FileName, current.Profile.OutputDir);
					Release(current);
					return;
				}
				catch (Exception ex)
				{
					error = ex.Message + " " + archive.LastErrorContent;
				}
			}
			if ((DateTime.Now - sent).TotalSeconds >= current.Profile.TimeOut)
			{
				Program.Logger.ErrorFormat("Profile {0}: job {1} ({2}) failed, no result after {3} s: {4}", current.Profile.Id, docId, current.FileName, current.Profile.TimeOut, error);
				Release(current);
				return;
			}
			ScheduleFetch(current, docId, sent, statistics.GetRetryInterval());
		}

		private void Release(CurrentFileVO current)
		{
			lock (filesInHand)
			{
				filesInHand.Remove(current.FileName);
			}
		}
	}
}
