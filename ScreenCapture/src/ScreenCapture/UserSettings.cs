/*
 * Keeps the capture hotkey per user through ApplicationSettingsBase. Each property reads and
 * writes the settings indexer under its own name, and each getter casts the stored object back to
 * the property's type.
 */
using System.Configuration;

namespace ScreenCapture;

/// <summary>
/// The capture hotkey, kept per user. The default is Control + PrintScreen
/// (MOD_CONTROL | MOD_NOREPEAT with VK_SNAPSHOT).
/// </summary>
internal sealed class UserSettings : ApplicationSettingsBase
{
    [UserScopedSetting]
    [DefaultSettingValue(nameof(Keys.Control))]
    public Keys ConfiguredModifierKeys
    {
        get => (Keys)this[nameof(ConfiguredModifierKeys)];
        set => this[nameof(ConfiguredModifierKeys)] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue(nameof(Keys.PrintScreen))]
    public Keys ConfiguredKey
    {
        get => (Keys)this[nameof(ConfiguredKey)];
        set => this[nameof(ConfiguredKey)] = value;
    }

    /// <summary>
    /// This is a uint in the form of RegisterHotKey's modifier flags, stored apart from the
    /// Keys-typed modifier above. Nothing here keeps the two entries in step.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("16386")]
    public uint ConfiguredModifier
    {
        get => (uint)this[nameof(ConfiguredModifier)];
        set => this[nameof(ConfiguredModifier)] = value;
    }
}
