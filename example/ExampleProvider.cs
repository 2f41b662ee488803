/*
 * Describes one fixed firmware-updatable module to a host and performs offline firmware installs
 * by raising the provider events in a set order. The constructor fills the identity properties.
 * OnCreate adds the bay-dependent shortcut, then announces readiness and custom data through
 * events. StartModuleFirmwareInstall is the only update method with a body: it reports progress,
 * adopts the requested version and signals that basic data changed. The check, download, cancel,
 * OnDestroy and Dispose methods have empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Brimeto.Empower.Hub.SDK.Example
{
    /// <summary>
    /// A small content provider for a module that supports offline firmware updates only.
    /// </summary>
    public class ExampleProvider : IEmpowerContentProvider
    {
        // The online and cancel events are never raised: the flags say those updates are not supported.
#pragma warning disable CS0067
        public event Action UnrecoverableErrorOccurred;
        public event Action<NotificationCategory, string> NotifyUser;
        public event Action<string> NewModuleFirmwareAvailable;
        public event Action ModuleFirmwareUpdateCheckStarted;
        public event Action ModuleFirmwareUpdateCheckFailed;
        public event Action<string> ModuleFirmwareUpdateCheckCompleted;
        public event Action ModuleFirmwareDownloadStarted;
        public event Action<int> ModuleFirmwareDownloadProgress;
        public event Action ModuleFirmwareDownloadFailed;
        public event Action ModuleFirmwareDownloadVersionUnavailable;
        public event Action ModuleFirmwareDownloadCancelled;
        public event Action<string> ModuleFirmwareDownloadCompleted;
        public event Action ModuleFirmwareInstallStarted;
        /// <summary>
        /// Carries a percentage and a version string; this class raises it once per install, with
        /// 100 and the requested version.
        /// </summary>
        public event Action<int, string> ModuleFirmwareInstallProgress;
        public event Action ModuleFirmwareInstallFailed;
        public event Action ModuleFirmwareInstallCancelled;
        public event Action ModuleFirmwareInstallCompleted;
        public event Action BasicDataChanged;
        public event Action<IReadOnlyCollection<CustomData>> CustomDataChanged;
#pragma warning restore CS0067

        /// <summary>
        /// DefaultShortcuts stays null until OnCreate, and ProductImage is never assigned, so a
        /// host reading either before OnCreate gets null.
        /// </summary>
        public ExampleProvider()
        {
            Manufacturer = "Example Devices";
            ProductName = "Example Module";
            ModuleFirmwareVersion = "1.0.0";
            ModuleSerialNumber = "EX-0001";
            // Only the offline bit is set, so a host testing HasFlag(SupportsOfflineUpdates), as
            // Program does, goes straight to StartModuleFirmwareInstall without a check or
            // download.
            ModuleFirmwareUpdateFlags = ModuleFirmwareUpdateFlagsType.SupportsOfflineUpdates;
            ModuleVendorID = 0x1234;
            ModuleProductID = 0x0001;
        }

        public string Manufacturer
        {
            get;
            private set;
        }

        public string ProductName
        {
            get;
            private set;
        }

        public string ModuleFirmwareVersion
        {
            get;
            private set;
        }

        public string ModuleSerialNumber
        {
            get;
            private set;
        }

        public ModuleFirmwareUpdateFlagsType ModuleFirmwareUpdateFlags
        {
            get;
            private set;
        }

        public IReadOnlyCollection<DefaultShortcut> DefaultShortcuts
        {
            get;
            private set;
        }

        public Image ProductImage
        {
            get;
            private set;
        }

        public uint ModuleVendorID
        {
            get;
            private set;
        }

        public uint ModuleProductID
        {
            get;
            private set;
        }

        /// <summary>
        /// The bay index goes into both the shortcut name and its parameters; for bay 1 that is
        /// "Example Module (bay 1)" with "--bay 1".
        /// </summary>
        public void OnCreate(uint moduleBayIndex)
        {
            DefaultShortcuts = new[]
            {
                new DefaultShortcut("Example Module (bay " + moduleBayIndex + ")", "example-module", "--bay " + moduleBayIndex, null),
            };

            // These events reach only handlers attached before OnCreate runs, and the
            // null-conditional calls skip them when nobody has subscribed.
            NotifyUser?.Invoke(NotificationCategory.Info, "[" + ProductName + "]: Ready in module bay " + moduleBayIndex);
            CustomDataChanged?.Invoke(new[]
            {
                new CustomData(CustomData.CustomDataType.Text, "Name shown for this module", ProductName),
            });
        }

        public void OnDestroy()
        {
        }

        public void StartModuleFirmwareUpdateCheck()
        {
        }

        public void StartModuleFirmwareDownload(string version)
        {
        }

        public void CancelModuleFirmwareDownload()
        {
        }

        /// <summary>
        /// The version is taken as given, with no comparison or validation, so null or an older
        /// version is installed just the same.
        /// </summary>
        public void StartModuleFirmwareInstall(string version)
        {
            ModuleFirmwareInstallStarted?.Invoke();
            // Progress is raised before ModuleFirmwareVersion changes, so a progress handler still
            // reads the old version from the provider.
            ModuleFirmwareInstallProgress?.Invoke(100, version);
            ModuleFirmwareVersion = version;
            ModuleFirmwareInstallCompleted?.Invoke();
            // Raised last so that handlers reading the properties see the new version.
            BasicDataChanged?.Invoke();
        }

        public void CancelModuleFirmwareInstall()
        {
        }

        public void Dispose()
        {
        }
    }
}
