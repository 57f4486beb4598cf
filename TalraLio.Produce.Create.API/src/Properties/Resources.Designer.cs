using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace TalraLio.Produce.Create.API.Properties
{
    /// <summary>
    /// A strongly-typed resource class for looking up localized strings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("TalraLio.Produce.Create.API.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Error_Check_Create_Installed
        {
            get { return ResourceManager.GetString("Error_Check_Create_Installed", resourceCulture); }
        }

        internal static string Error_Unable_Create_Document
        {
            get { return ResourceManager.GetString("Error_Unable_Create_Document", resourceCulture); }
        }
    }
}
