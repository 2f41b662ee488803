/*
 * xUnit tests that pin down SDK type behaviour. They check that DefaultShortcut rejects a missing
 * display name but accepts null for its other arguments. They fix the bit values of the firmware
 * update flags, including an empty None, and show that CustomData stores its value without
 * checking it against the data type.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Brimeto.Empower.Hub.SDK.Tests
{
    /// <summary>
    /// Checks the rules that providers and the hub rely on in the SDK's own types.
    /// </summary>
    public class SdkTests
    {
        /// <summary>
        /// Null and empty strings fail the same way: same parameter name, and a message that says
        /// null even for "".
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void DefaultShortcutRefusesMissingDisplayName(string displayName)
        {
            var error = Assert.Throws<ArgumentNullException>(() => new DefaultShortcut(displayName, "path", "args", null));

            Assert.Equal("displayName", error.ParamName);
            Assert.Contains("DisplayName cannot be null.", error.Message);
        }

        [Fact]
        public void DefaultShortcutAcceptsNameWithNullPathParametersAndIcon()
        {
            // Only the display name is required; path, parameters and icon may all be null.
            var shortcut = new DefaultShortcut("Module", null, null, null);

            Assert.Equal("Module", shortcut.ShortcutName);
        }

        [Fact]
        public void FirmwareUpdateFlagsCombineAsBits()
        {
            var flags = ModuleFirmwareUpdateFlagsType.SupportsOnlineUpdates | ModuleFirmwareUpdateFlagsType.CanCancelInProgressInstall;

            // Fixes the combined value at 0x0006, and shows that SupportsOfflineUpdates is not
            // within those bits.
            Assert.Equal(0x0006, (int)flags);
            Assert.True(flags.HasFlag(ModuleFirmwareUpdateFlagsType.SupportsOnlineUpdates));
            Assert.True(flags.HasFlag(ModuleFirmwareUpdateFlagsType.CanCancelInProgressInstall));
            Assert.False(flags.HasFlag(ModuleFirmwareUpdateFlagsType.SupportsOfflineUpdates));

            var none = ModuleFirmwareUpdateFlagsType.None;
            // None is zero, so it contains none of the non-zero flags.
            Assert.Equal(0, (int)none);
            Assert.False(none.HasFlag(ModuleFirmwareUpdateFlagsType.SupportsOfflineUpdates));
            Assert.False(none.HasFlag(ModuleFirmwareUpdateFlagsType.SupportsOnlineUpdates));
            Assert.False(none.HasFlag(ModuleFirmwareUpdateFlagsType.CanCancelInProgressInstall));
        }

        [Fact]
        public void CustomDataValueIsNotCheckedAgainstDataType()
        {
            var choices = new List<string> { "A", "B" };

            // A list is accepted as the value of a Text item and stored as the same reference, as
            // Assert.Same confirms.
            var data = new CustomData(CustomData.CustomDataType.Text, "Pick one", choices);

            Assert.Equal(CustomData.CustomDataType.Text, data.DataType);
            Assert.Same(choices, data.Value);
        }
    }
}
