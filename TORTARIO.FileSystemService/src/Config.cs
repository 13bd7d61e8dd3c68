using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;

namespace TORTARIO.FileSystemService
{
	/// <summary>
	/// The configuration section TORTARIO.FileSystemService, read by the service and written by
	/// the configuration editor.
	/// </summary>
	public class Config : ConfigurationSection
	{
		[ConfigurationProperty("ServiceURL")]
		public string ServiceURL
		{
			get { return (string)this["ServiceURL"]; }
			set { this["ServiceURL"] = value; }
		}

		[ConfigurationProperty("ArchiveURL")]
		public string ArchiveURL
		{
			get { return (string)this["ArchiveURL"]; }
			set { this["ArchiveURL"] = value; }
		}

		[ConfigurationProperty("CertificateIssuer")]
		public string CertificateIssuer
		{
			get { return (string)this["CertificateIssuer"]; }
			set { this["CertificateIssuer"] = value; }
		}

		[ConfigurationProperty("CertificateSerial")]
		public string CertificateSerial
		{
			get { return (string)this["CertificateSerial"]; }
			set { this["CertificateSerial"] = value; }
		}

		/// <summary>
		/// The client certificate with CertificateSerial from LocalMachine\My; null when it is not
		/// there. Setting it keeps only its serial.
		/// </summary>
		public X509Certificate2 Certificate
		{
			get
			{
				X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
				store.Open(OpenFlags.ReadOnly);
				try
				{
					X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySerialNumber, CertificateSerial, false);
					return found.Count > 0 ? found[0] : null;
				}
				finally
				{
					store.Close();
				}
			}
			set { CertificateSerial = value.SerialNumber; }
		}

		[ConfigurationProperty("User")]
		public ServiceUser User
		{
			get { return (ServiceUser)this["User"]; }
			set { this["User"] = value; }
		}

		[ConfigurationProperty("ServiceWindow")]
		public ServiceWindow ServiceWindow
		{
			get { return (ServiceWindow)this["ServiceWindow"]; }
			set { this["ServiceWindow"] = value; }
		}

		[ConfigurationProperty("Proxy")]
		public WebProxy Proxy
		{
			get { return (WebProxy)this["Proxy"]; }
			set { this["Proxy"] = value; }
		}

		[ConfigurationProperty("Profiles")]
		[ConfigurationCollection(typeof(Profile), AddItemName = "Profile")]
		public ProfileCollection Profiles
		{
			get { return (ProfileCollection)this["Profiles"]; }
			set { this["Profiles"] = value; }
		}

		public static SecurityIdentifier GetSid(string account)
		{
			return (SecurityIdentifier)new NTAccount(account).Translate(typeof(SecurityIdentifier));
		}

		/// <summary>
		/// The account's full DOMAIN\name, as its SID names it; an account that this machine
		/// cannot map, such as one of a domain it does not reach, keeps the name given.
		/// </summary>
		public static string GetFullLocalAccountName(string name)
		{
			try
			{
				return GetSid(name).Translate(typeof(NTAccount)).Value;
			}
			catch (IdentityNotMappedException)
			{
				return name;
			}
		}
	}

	/// <summary>
	/// The account the service runs under. The password is never written to the file.
	/// </summary>
	public class ServiceUser : ConfigurationElement
	{
		private string password;

		[ConfigurationProperty("UserName")]
		public string UserName
		{
			get { return (string)this["UserName"]; }
			set { this["UserName"] = value; }
		}

		[ConfigurationProperty("IsSystem", DefaultValue = true)]
		public bool IsSystem
		{
			get { return (bool)this["IsSystem"]; }
			set { this["IsSystem"] = value; }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}
	}

	/// <summary>
	/// The weekly window (weekday On, From to To as HH:mm) in which nothing is sent or fetched.
	/// </summary>
	public class ServiceWindow : ConfigurationElement
	{
		[ConfigurationProperty("On")]
		public string On
		{
			get { return (string)this["On"]; }
			set { this["On"] = value; }
		}

		[ConfigurationProperty("From")]
		public string From
		{
			get { return (string)this["From"]; }
			set { this["From"] = value; }
		}

		[ConfigurationProperty("To")]
		public string To
		{
			get { return (string)this["To"]; }
			set { this["To"] = value; }
		}
	}

	/// <summary>
	/// The web proxy for the SDS calls; no Address means no proxy.
	/// </summary>
	public class WebProxy : ConfigurationElement
	{
		[ConfigurationProperty("Address")]
		public string Address
		{
			get { return (string)this["Address"]; }
			set { this["Address"] = value; }
		}

		[ConfigurationProperty("Port", DefaultValue = 8080)]
		public int Port
		{
			get { return (int)this["Port"]; }
			set { this["Port"] = value; }
		}

		[ConfigurationProperty("User")]
		public string User
		{
			get { return (string)this["User"]; }
			set { this["User"] = value; }
		}

		[ConfigurationProperty("Password")]
		public string Password
		{
			get { return (string)this["Password"]; }
			set { this["Password"] = value; }
		}
	}

	public class ProfileCollection : ConfigurationElementCollection
	{
		public void Add(Profile p)
		{
			BaseAdd(p);
		}

		protected override ConfigurationElement CreateNewElement()
		{
			return new Profile();
		}

		protected override object GetElementKey(ConfigurationElement element)
		{
			return ((Profile)element).Id;
		}

		public override ConfigurationElementCollectionType CollectionType
		{
			get { return ConfigurationElementCollectionType.BasicMap; }
		}

		protected override string ElementName
		{
			get { return "Profile"; }
		}
	}
}

/// <summary>
/// One watched directory: every PollingInterval seconds the files in InputDir that match Mask are
/// sent, and their results are written into OutputDir within TimeOut seconds.
/// </summary>
public class Profile : ConfigurationElement
{
	public enum ProfileType { DirMonitor }

	[ConfigurationProperty("Id", IsKey = true, IsRequired = true)]
	public string Id
	{
		get { return (string)this["Id"]; }
		set { this["Id"] = value; }
	}

	[ConfigurationProperty("Type", DefaultValue = ProfileType.DirMonitor)]
	public ProfileType Type
	{
		get { return (ProfileType)this["Type"]; }
		set { this["Type"] = value; }
	}

	[ConfigurationProperty("PollingInterval", DefaultValue = 5)]
	public int PollingInterval
	{
		get { return (int)this["PollingInterval"]; }
		set { this["PollingInterval"] = value; }
	}

	[ConfigurationProperty("TimeOut", DefaultValue = 360)]
	public int TimeOut
	{
		get { return (int)this["TimeOut"]; }
		set { this["TimeOut"] = value; }
	}

	[ConfigurationProperty("InputDir")]
	public string InputDir
	{
		get { return (string)this["InputDir"]; }
		set { this["InputDir"] = value; }
	}

	[ConfigurationProperty("OutputDir")]
	public string OutputDir
	{
		get { return (string)this["OutputDir"]; }
		set { this["OutputDir"] = value; }
	}

	[ConfigurationProperty("Mask", DefaultValue = "*.*")]
	public string Mask
	{
		get { return (string)this["Mask"]; }
		set { this["Mask"] = value; }
	}
}
