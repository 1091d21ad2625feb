namespace VcardViwer.Properties
{
    using System.Configuration;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;


    #pragma warning disable 1591

    [CompilerGenerated]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Settings()
        {
        }

        public static Settings Default
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return defaultInstance;
            }
        }
        private static Settings defaultInstance;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Settings()
        {
            defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        }
    }
}

#pragma warning restore 1591
