// Stand-in for the Windows service manager, which this machine lacks, in two parts:
// - System.Management (WMI) for the members that the tray icon and the configuration editor
//   call: a query for a Win32_Service by Name, its State, and StartService / StopService.
// - Its service database: "ServiceManager.exe create NAME binPath= PATH" registers a service
//   (like "sc create") under HKLM\System\CurrentControlSet\Services\NAME with its ImagePath;
//   "ServiceManager.exe delete NAME" removes it.
// A started service runs as "mono ImagePath"; its process id is kept in a file in the temp
// folder, so that every program sees the same state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        /// <summary>
        /// One record while the service named in the query is registered, none otherwise.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection records = new ManagementObjectCollection();
            string name = Regex.Match(query, @"Name\s*=\s*'([^']*)'", RegexOptions.IgnoreCase).Groups[1].Value;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServiceDatabase.KeyPath + name))
            {
                if (key != null && key.GetValue("ImagePath") != null)
                    records.Add(new ManagementObject(name, (string)key.GetValue("ImagePath")));
            }
            return records;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> records = new List<ManagementObject>();

        internal void Add(ManagementObject record)
        {
            records.Add(record);
        }

        public int Count
        {
            get { return records.Count; }
        }

        public object SyncRoot
        {
            get { return records; }
        }

        public IEnumerator GetEnumerator()
        {
            return records.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        readonly string name;
        readonly string imagePath;

        internal ManagementObject(string name, string imagePath)
        {
            this.name = name;
            this.imagePath = imagePath;
        }

        string PidFile
        {
            get { return Path.Combine(Path.GetTempPath(), name + ".service.pid"); }
        }

        Process RunningProcess()
        {
            if (!File.Exists(PidFile))
                return null;
            try
            {
                Process p = Process.GetProcessById(int.Parse(File.ReadAllText(PidFile).Trim()));
                return p.HasExited ? null : p;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public object GetPropertyValue(string propertyName)
        {
            if (propertyName != "State")
                throw new ArgumentException("Not found: " + propertyName);
            return RunningProcess() != null ? "Running" : "Stopped";
        }

        /// <summary>
        /// StartService and StopService, answering 0 on success as Win32_Service does.
        /// </summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            Process running = RunningProcess();
            switch (methodName)
            {
                case "StartService":
                    if (running != null)
                        return 10u; // already running
                    ProcessStartInfo start = new ProcessStartInfo("/bin/sh", "-c 'exec mono \"$0\" >/dev/null 2>&1' \"" + imagePath + "\"");
                    start.UseShellExecute = false;
                    start.WorkingDirectory = Path.GetDirectoryName(imagePath);
                    File.WriteAllText(PidFile, Process.Start(start).Id.ToString());
                    return 0u;
                case "StopService":
                    if (running == null)
                        return 5u; // cannot accept control
                    running.Kill();
                    running.WaitForExit(5000);
                    File.Delete(PidFile);
                    return 0u;
                default:
                    throw new ArgumentException("Not found: " + methodName);
            }
        }
    }

    static class ServiceDatabase
    {
        internal const string KeyPath = @"System\CurrentControlSet\Services\";

        static int Main(string[] args)
        {
            if (args.Length == 4 && args[0] == "create" && args[2] == "binPath=")
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyPath + args[1]))
                    key.SetValue("ImagePath", Path.GetFullPath(args[3]));
                Console.WriteLine("[SC] CreateService SUCCESS");
                return 0;
            }
            if (args.Length == 2 && args[0] == "delete")
            {
                Registry.LocalMachine.DeleteSubKeyTree(KeyPath + args[1], false);
                Console.WriteLine("[SC] DeleteService SUCCESS");
                return 0;
            }
            Console.Error.WriteLine("usage: ServiceManager.exe create NAME binPath= PATH | delete NAME");
            return 1;
        }
    }
}
