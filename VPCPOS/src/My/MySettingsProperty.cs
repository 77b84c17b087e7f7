/*
 * Exposes the single synchronized MySettings instance; the getter returns MySettings.Default on
 * every call, so all callers share the object created in that class's static constructor.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel.Design;
using System.Diagnostics;
using VPCPOS;

namespace VPCPOS.My
{
    [StandardModule, HideModuleName, DebuggerNonUserCode]
    internal sealed class MySettingsProperty
    {
        // Properties
        [HelpKeyword("My.Settings")]
        internal static VPCPOS.My.MySettings Settings
        {
            get
            {
                return VPCPOS.My.MySettings.Default;
            }
        }
    }
}
