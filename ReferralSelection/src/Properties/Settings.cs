/*
 * Stores the main window's location, size and maximized and minimized flags as user-scoped
 * settings, each property reading and writing the base indexer under its own name. Default is a
 * single synchronized instance; ReferralForm fills it on closing and calls Save. Until something
 * is saved the defaults apply: location 0,0, size 820 by 480, neither flag set.
 */
using System.Configuration;
using System.Drawing;

namespace ReferralSelection.Properties
{
    /// <summary>
    /// The main window's place and size, kept per user between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point Location
        {
            get => (Point)this[nameof(Location)];
            set => this[nameof(Location)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("820, 480")]
        public Size Size
        {
            get => (Size)this[nameof(Size)];
            set => this[nameof(Size)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Maximized
        {
            get => (bool)this[nameof(Maximized)];
            set => this[nameof(Maximized)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Minimized
        {
            get => (bool)this[nameof(Minimized)];
            set => this[nameof(Minimized)] = value;
        }
    }
}
