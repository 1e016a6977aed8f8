using System.CodeDom.Compiler;
using System.Configuration;

namespace BrameLinViewer.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default
        {
            get
            {
                return Settings.defaultInstance;
            }
        }

        public Settings()
        {
        }

        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
    }
}
