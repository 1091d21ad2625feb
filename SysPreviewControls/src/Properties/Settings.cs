using System.Configuration;

namespace SysPreviewControls.Properties
{
    /// <summary>
    /// Settings of the preview controls, read from the program's configuration.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Name of the product the controls are shown in.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string PRODUCT
        {
            get { return (string)this["PRODUCT"]; }
        }
    }
}
