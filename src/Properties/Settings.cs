/*
 * Keeps the main window's position and size as per-user settings, which default to 0, 0 and 868 by
 * 487. They are read and written through the single synchronized Default instance, and each value
 * is stored under its property's name.
 */
using System.Configuration;
using System.Drawing;

namespace ArcClientUi.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point MainFormLocation
        {
            get { return (Point)this["MainFormLocation"]; }
            set { this["MainFormLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("868, 487")]
        public Size MainFormSize
        {
            get { return (Size)this["MainFormSize"]; }
            set { this["MainFormSize"] = value; }
        }
    }
}
