/*
 * Registers the service with the Windows installer tooling and adds a description after
 * installation. The constructor sets up a process installer that runs the service under the
 * LocalSystem account and a service installer that starts it automatically. Install lets the base
 * installers create the service first, then writes the description into that service's registry
 * key. The ServiceName field names both the installed service and the registry key, so the two
 * always agree.
 */
#region Using Directives

using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using Microsoft.Win32;

#endregion Using Directives

namespace TORTARIO.FileSystemService
{
    /// <summary>
    /// RunInstaller(true) lets InstallUtil find and run this installer when it loads the assembly.
    /// </summary>
    [RunInstaller(true)]
    public class ServiceInstaller : Installer
    {
        private IContainer components = null;
        private string ServiceDescription = "Sends files for processing to SDS and retrieves the results.";
        private string ServiceName = "TORTARIO.FileSystemService";


        #region Constructors

        public ServiceInstaller()
        {
            ServiceProcessInstaller processInstaller = new ServiceProcessInstaller();
            System.ServiceProcess.ServiceInstaller serviceInstaller = new System.ServiceProcess.ServiceInstaller();

            //set the privileges
            processInstaller.Account = ServiceAccount.LocalSystem;
            serviceInstaller.StartType = ServiceStartMode.Automatic;
            serviceInstaller.ServiceName = ServiceName;
            // The service installer is added before the process installer, so the base Install
            // call runs them in that order.
            Installers.Add(serviceInstaller);
            Installers.Add(processInstaller);
            InitializeComponent();
        }

        #endregion Constructors

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Install/Uninstall Methods

        public override void Install(System.Collections.IDictionary stateSaver)
        {
            // The base call creates the service's registry key, so it must come before the key is
            // opened below.
            base.Install(stateSaver);
            RegistryKey System;
            RegistryKey CurrentControlSet;
            RegistryKey Services;
            RegistryKey SDSFileSystemService;
            // If any key on this path is absent, OpenSubKey returns null and the next call throws
            // a NullReferenceException.
            System = Registry.LocalMachine.OpenSubKey("System");
            CurrentControlSet = System.OpenSubKey("CurrentControlSet");
            Services = CurrentControlSet.OpenSubKey("Services");
            SDSFileSystemService = Services.OpenSubKey(ServiceName, true); // true -> we want write access
            SDSFileSystemService.SetValue("Description", ServiceDescription);
            SDSFileSystemService.Close();
            Services.Close();
            CurrentControlSet.Close();
            System.Close();
        }

        #endregion Install/Uninstall Methods

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code

    }
}
