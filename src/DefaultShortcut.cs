/*
 * Describes a shortcut by display name, path, command-line parameters and icon. The constructor
 * validates only the name, then stores all four values, which are read-only outside the class.
 */
using System.Drawing;
using System;

namespace Brimeto.Empower.Hub.SDK
{
    /// <summary>
    /// Represents the structure of the default shortcut for easy link
    /// </summary>
    public class DefaultShortcut
    {
        public DefaultShortcut(string displayName, string shortcutPath, string commandlineParameters, Icon displayIcon)
        {
            // An empty name is rejected too, reported as ArgumentNullException; path, parameters
            // and icon are stored unchecked and may be null.
            if (string.IsNullOrEmpty(displayName))
            {
                throw new ArgumentNullException("displayName", "DisplayName cannot be null.");
            }

            ShortcutName = displayName;
            ShortcutPath = shortcutPath;
            CommandlineParameters = commandlineParameters;
            DisplayIcon = displayIcon;
        }

        public string ShortcutName
        {
            get;
            private set;
        }

        public string ShortcutPath
        {
            get;
            private set;
        }

        public string CommandlineParameters
        {
            get;
            private set;
        }

        public Icon DisplayIcon
        {
            get;
            private set;
        }
    }
}
