/*
 * Gives access to the assembly's embedded resources. ResourceManager is built on its first read
 * and returned from then on, and Culture holds a culture that stays null until assigned.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace VPCPOS.My.Resources
{
    [HideModuleName, StandardModule, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal sealed class Resources
    {
        // Fields
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        // Properties
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created only when resourceMan is still null, so later reads return the same
                // cached manager.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // Resources are looked up under the base name VPCPOS.Resources in the assembly
                    // that contains this class.
                    ResourceManager manager = new ResourceManager("VPCPOS.Resources", typeof(VPCPOS.My.Resources.Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
