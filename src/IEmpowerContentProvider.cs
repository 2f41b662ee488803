using System;
using System.Collections.Generic;
using System.Drawing;

namespace Brimeto.Empower.Hub.SDK
{
    /// <summary>
    /// Flags which indicate which forms of module firmware update are supported by a module.
    /// </summary>
    [Flags]
    public enum ModuleFirmwareUpdateFlagsType
    {
        /// <summary>
        /// Updating firmware online is not supported.
        /// </summary>
        None = 0x0000,

        /// <summary>
        /// Indicates if the module supports updating firmware offline (e.g. via downloaded files)
        /// </summary>
        SupportsOfflineUpdates = 0x0001,

        /// <summary>
        /// Indicates if the module supports updating firmware online (e.g. via internet)
        /// </summary>
        SupportsOnlineUpdates = 0x0002,

        /// <summary>
        /// Indicates if an in-progress (download or install) update can be cancelled
        /// </summary>
        CanCancelInProgressInstall = 0x0004,
    }

    /// <summary>
    /// Expected usage is for content provider to send notification structured as:
    /// "[Module Name]: brief but user-centric message"
    /// e.g. "[Breadboard]: Firmware installation completed, please restart your module"
    /// </summary>
    public enum NotificationCategory
    {
        /// <summary>
        /// Informational message, e.g. a phase of operation has started or completed
        /// </summary>
        Info = 0,

        /// <summary>
        /// Warning, e.g. an operation that is taking unusually long, or problems
        /// such as recoverable communications errors that warrant attention
        /// </summary>
        Warning = 1,

        /// <summary>
        /// Error, e.g. a specific situation such as inability to connect to servers,
        /// or an unrecoverable error (see also UnrecoverableErrorOccurred event for
        /// a fatal error condition)
        /// </summary>
        Error = 2,
    }

    /// <summary>
    /// Interface each EMPOWER content provider is expected to implement
    /// </summary>
    public interface IEmpowerContentProvider
        : IDisposable
    {
        /*
         * Common events to be triggered by module provider:
         */

        /// <summary>
        /// Occurs when an unrecoverable error has occurred within module's processing.
        /// EMPOWER Hub will take whatever action is necessary to close down the displaying
        /// window and inform the user such that the user can start up the module again.
        /// </summary>
        event Action UnrecoverableErrorOccurred;

        /// <summary>
        /// Display notification to user - same contract as existing Platform Management Tool
        /// (i.e., notifications are displayed one at a time; duration controlled within display)
        /// </summary>
        event Action<NotificationCategory, string> NotifyUser;

        /*
         * Module firmware update events to be triggered by module provider:
         */

        /// <summary>
        /// Occurs when a new version of firmware for the module is available (online; UWP version only)
        /// </summary>
        event Action<string> NewModuleFirmwareAvailable;

        /// <summary>
        /// Occurs when a module firmware update check process starts (online; UWP version only)
        /// </summary>
        event Action ModuleFirmwareUpdateCheckStarted;

        /// <summary>
        /// Occurs when a module firmware update check process fails (online; UWP version only)
        /// </summary>
        event Action ModuleFirmwareUpdateCheckFailed;

        /// <summary>
        /// Occurs when a module firmware update check process completes (online; UWP version only)
        /// </summary>
        event Action<string> ModuleFirmwareUpdateCheckCompleted;

        /// <summary>
        /// Occurs when a module firmware update download starts (online; UWP version only)
        /// </summary>
        event Action ModuleFirmwareDownloadStarted;

        /// <summary>
        /// Occurs when a module firmware update download progresses
        /// </summary>
        event Action<int> ModuleFirmwareDownloadProgress;

        /// <summary>
        /// Occurs when a module firmware update download fails (online; UWP version only)
        /// </summary>
        event Action ModuleFirmwareDownloadFailed;

        /// <summary>
        /// Occurs when a module firmware update download cannot locate requested version (online; UWP version only)
        /// </summary>
        event Action ModuleFirmwareDownloadVersionUnavailable;

        /// <summary>
        /// Occurs when a module firmware update download is cancelled (online; UWP version only)
        /// </summary>
        event Action ModuleFirmwareDownloadCancelled;

        /// <summary>
        /// Occurs when a new module firmware update has been downloaded (online; UWP version only)
        /// </summary>
        event Action<string> ModuleFirmwareDownloadCompleted;

        /// <summary>
        /// Occurs when a module firmware update install starts
        /// </summary>
        event Action ModuleFirmwareInstallStarted;

        /// <summary>
        /// Occurs when a module firmware update install progresses
        /// </summary>
        event Action<int, string> ModuleFirmwareInstallProgress;

        /// <summary>
        /// Occurs when a module firmware update install fails
        /// </summary>
        event Action ModuleFirmwareInstallFailed;

        /// <summary>
        /// Occurs when a module firmware update install is cancelled
        /// </summary>
        event Action ModuleFirmwareInstallCancelled;

        /// <summary>
        /// Occurs when a module firmware update install completes
        /// </summary>
        event Action ModuleFirmwareInstallCompleted;

        /*
         * Shortcut menu item event to be triggered by module provider:
         */

        /// <summary>
        /// Occurs when the content of a shortcut menu item has changed and should
        /// be refreshed; in case of more than one event, the last one wins.
        /// </summary>
        event Action BasicDataChanged;

        /// <summary>
        /// Occurs when the need is identified to obtain custom data from the user
        /// (i.e. in the PMT) rather than embed that step into the shortcut used
        /// to start up the module / content provider
        /// </summary>
        event Action<IReadOnlyCollection<CustomData>> CustomDataChanged;

        /*
         * Common properties to be supplied by module provider:
         */

        /// <summary>
        /// Manufacturer of module (e.g. name of company)
        /// </summary>
        string Manufacturer
        {
            // Expected to be non-empty because it names the module in user notifications.
            get;
        }

        /// <summary>
        /// User-friendly product name (e.g. "Android Client")
        /// </summary>
        string ProductName
        {
            // Read again when BasicDataChanged is raised, so it may change over the provider's
            // lifetime.
            get;
        }

        /*
         * Module firmware update definition properties:
         */

        /// <summary>
        /// Current installed firmware version
        /// </summary>
        string ModuleFirmwareVersion
        {
            // Compared by the hub against versions reported by NewModuleFirmwareAvailable and
            // update checks, so it should use the same string format.
            get;
        }

        /// <summary>
        /// Current module serial number (if applicable)
        /// </summary>
        string ModuleSerialNumber
        {
            // May be empty or null for modules without a serial number.
            get;
        }

        /// <summary>
        /// Distinguishes if module firmware update capabilities are supported, and if so any limitations from particular methods.
        /// </summary>
        ModuleFirmwareUpdateFlagsType ModuleFirmwareUpdateFlags
        {
            // Bits combine, e.g. SupportsOnlineUpdates | CanCancelInProgressInstall gives 0x0006;
            // None means no update methods should be called.
            get;
        }

        /// <summary>
        /// Indicates the top-level and standalone shortcuts that should be installed for this module provider
        /// </summary>
        IReadOnlyCollection<DefaultShortcut> DefaultShortcuts
        {
            // Read after OnCreate; re-read when BasicDataChanged is raised.
            get;
        }

        /// <summary>
        /// Image to display in gallery or equivalent for the product
        /// </summary>
        Image ProductImage
        {
            // Returned image is read by the hub for display; ownership and disposal are not
            // defined by this contract.
            get;
        }

        /// <summary>
        /// Numeric vendor identifier of the module; no range or uniqueness is enforced here.
        /// </summary>
        uint ModuleVendorID
        {
            get;
        }

        /// <summary>
        /// Numeric product identifier, read alongside ModuleVendorID.
        /// </summary>
        uint ModuleProductID
        {
            get;
        }

        /*
         * Shortcut menu item methods to be implemented by module provider:
         */

        /// <summary>
        /// Provided by Empower Hub. Method will be called once during parsing of the shortcut item
        /// which allows the module to perform initial setup and subscribe to events
        /// </summary>
        void OnCreate(uint moduleBayIndex);

        /// <summary>
        /// Provided by Empower Hub. Method will be called immediately prior to shutting down Empower Hub
        /// </summary>
        void OnDestroy();

        /// <summary>
        /// Request that the module load any lists pertinent to obtaining firmware updates
        /// </summary>
        void StartModuleFirmwareUpdateCheck();

        /// <summary>
        /// Request that the module obtain a specific version of the module's firmware defined by the argument passed in
        /// (will only raise ModuleFirmwareDownloadProgress events; resulting in either a
        /// ModuleFirmwareDownloadCompleted or ModuleFirmwareDownloadFailed)
        /// </summary>
        void StartModuleFirmwareDownload(string version);

        /// <summary>
        /// Request that any in-progress module firmware update download be cancelled
        /// (Contract: module implementations being canceled MUST respond to each uncancelled operation with either
        /// ModuleFirmwareDownloadCompleted or ModuleFirmwareDownloadCancelled, which allows for an operation which
        /// is being cancelled to resolve before calls to its cancellation do)
        /// </summary>
        void CancelModuleFirmwareDownload();


        /// <summary>
        /// Request that an already downloaded module firmware update version be installed defined by the argument passed in
        /// (will only raise ModuleFirmwareInstallProgress events; resulting in either a
        /// ModuleFirmwareInstallCompleted or ModuleFirmwareInstallFailed)
        /// </summary>
        void StartModuleFirmwareInstall(string version);

        /// <summary>
        /// Request that any in-progress module firmware update install be cancelled
        /// (Contract: module implementations being canceled MUST respond to each uncancelled operation with either
        /// ModuleFirmwareInstallCompleted or ModuleFirmwareInstallCancelled, which allows for an operation which
        /// is being cancelled to resolve before calls to its cancellation do)
        /// </summary>
        void CancelModuleFirmwareInstall();
    }
}
