using Microsoft.VisualBasic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;

namespace VPCPOS.My
{
    [EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class MySettings : ApplicationSettingsBase
    {
        // Fields
        private static MySettings defaultInstance;

        // Methods
        [DebuggerNonUserCode]
        static MySettings()
        {
            defaultInstance = (MySettings) SettingsBase.Synchronized(new MySettings());
        }

        // Properties
        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
