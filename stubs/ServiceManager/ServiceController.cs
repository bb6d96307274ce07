// Stand-in for the Windows service control manager behind System.ServiceProcess.ServiceController,
// which Mono does not implement (GetServices and every member of an instance throw
// NotImplementedException). The installed services are the keys of
// HKLM\SYSTEM\CurrentControlSet\Services in Mono's registry (MONO_REGISTRY_PATH, under the product
// home), with the values Windows keeps there (DisplayName, Description, Start, ImagePath) and three
// of the stand-in's own: ServiceName (Mono's registry lower-cases key names), Status (a
// ServiceControllerStatus) and CanPauseAndContinue (1 or 0). Start, Stop, Pause and Continue change
// Status at once, so the state lasts from one run to the next; no process is started or stopped.
// The keys are laid out by this project's build (ServiceManager.csproj) when they are missing.
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;

namespace Mitanor.Stubs.ServiceManager
{
    /// <summary>
    /// One installed service: its state, and the commands of the service control manager.
    /// </summary>
    public class ServiceController
    {
        private const string SERVICES_KEY = @"SYSTEM\CurrentControlSet\Services";

        private readonly string keyName;

        private ServiceController(string keyName)
        {
            this.keyName = keyName;
        }

        /// <summary>
        /// The services of this machine, in the order of their keys.
        /// </summary>
        public static ServiceController[] GetServices()
        {
            List<ServiceController> services = new List<ServiceController>();
            using (RegistryKey root = Registry.LocalMachine.OpenSubKey(SERVICES_KEY))
            {
                if (root != null)
                {
                    foreach (string name in root.GetSubKeyNames())
                        services.Add(new ServiceController(name));
                }
            }
            return services.ToArray();
        }

        public string ServiceName
        {
            get { return Convert.ToString(Read("ServiceName") ?? keyName); }
        }

        public string DisplayName
        {
            get { return Convert.ToString(Read("DisplayName") ?? ServiceName); }
        }

        public bool CanPauseAndContinue
        {
            get { return Convert.ToInt32(Read("CanPauseAndContinue") ?? 0) != 0; }
        }

        /// <summary>
        /// A service that never ran reads as stopped.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get { return (ServiceControllerStatus)Convert.ToInt32(Read("Status") ?? (int)ServiceControllerStatus.Stopped); }
        }

        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
                throw Refused("start", "An instance of the service is already running.");
            // Start 4 is the disabled start mode.
            if (Convert.ToInt32(Read("Start") ?? 3) == 4)
                throw Refused("start", "The service cannot be started, either because it is disabled or because it has no enabled devices associated with it.");
            Write(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            if (Status == ServiceControllerStatus.Stopped)
                throw Refused("stop", "The service has not been started.");
            Write(ServiceControllerStatus.Stopped);
        }

        public void Pause()
        {
            if (!CanPauseAndContinue)
                throw Refused("pause", "The requested control is not valid for this service.");
            if (Status == ServiceControllerStatus.Stopped)
                throw Refused("pause", "The service has not been started.");
            Write(ServiceControllerStatus.Paused);
        }

        public void Continue()
        {
            if (!CanPauseAndContinue)
                throw Refused("resume", "The requested control is not valid for this service.");
            if (Status == ServiceControllerStatus.Stopped)
                throw Refused("resume", "The service has not been started.");
            Write(ServiceControllerStatus.Running);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
                Thread.Sleep(250);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now >= end)
                    throw new System.ServiceProcess.TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
            }
        }

        private object Read(string valueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SERVICES_KEY + "\\" + keyName))
                return key == null ? null : key.GetValue(valueName);
        }

        private void Write(ServiceControllerStatus status)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SERVICES_KEY + "\\" + keyName))
                key.SetValue("Status", (int)status);
        }

        private InvalidOperationException Refused(string action, string reason)
        {
            return new InvalidOperationException(string.Format("Cannot {0} service {1} on computer '.'. {2}", action, ServiceName, reason));
        }
    }
}
