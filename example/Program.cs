/*
 * Acts as a console host for ExampleProvider and prints each event and property. It attaches
 * handlers first, then creates the module for bay 1. It prints the module's description and
 * installs the requested firmware when the offline flag allows it. It then calls OnDestroy, and
 * the using block disposes the provider.
 */
using System;

namespace Brimeto.Empower.Hub.SDK.Example
{
    /// <summary>
    /// Plays the hub's part: loads the example provider, shows what it describes and installs firmware.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Only the first argument is used, and "1.1.0" is installed when none is given.
            var version = args.Length > 0 ? args[0] : "1.1.0";

            using (var provider = new ExampleProvider())
            {
                // Handlers must be attached before OnCreate, or its notification and custom data
                // would not be printed.
                provider.NotifyUser += (category, message) => Console.WriteLine("Notification (" + category + "): " + message);
                provider.CustomDataChanged += items =>
                {
                    foreach (var item in items)
                    {
                        Console.WriteLine("Custom data (" + item.DataType + "): " + item.Prompt + " [" + item.Value + "]");
                    }
                };
                provider.ModuleFirmwareInstallProgress += (percent, installing) => Console.WriteLine("Installing " + installing + ": " + percent + "%");
                provider.ModuleFirmwareInstallCompleted += () => Console.WriteLine("Firmware install completed");
                provider.BasicDataChanged += () => Console.WriteLine("Basic data changed");

                provider.OnCreate(1);

                Console.WriteLine("Manufacturer: " + provider.Manufacturer);
                Console.WriteLine("Product: " + provider.ProductName);
                Console.WriteLine("Firmware version: " + provider.ModuleFirmwareVersion);
                Console.WriteLine("Update flags: " + provider.ModuleFirmwareUpdateFlags);
                // Must follow OnCreate; before it, DefaultShortcuts is null and the foreach would
                // throw.
                foreach (var shortcut in provider.DefaultShortcuts)
                {
                    Console.WriteLine("Shortcut: " + shortcut.ShortcutName + " -> " + shortcut.ShortcutPath + " " + shortcut.CommandlineParameters);
                }

                if (provider.ModuleFirmwareUpdateFlags.HasFlag(ModuleFirmwareUpdateFlagsType.SupportsOfflineUpdates))
                {
                    // With the default argument this prints "Installing 1.1.0: 100%", "Firmware
                    // install completed" and "Basic data changed", and then the line below prints
                    // version 1.1.0.
                    provider.StartModuleFirmwareInstall(version);
                    Console.WriteLine("Firmware version: " + provider.ModuleFirmwareVersion);
                }

                provider.OnDestroy();
            }
        }
    }
}
