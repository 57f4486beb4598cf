using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace TalraLio.Audio.FileConverter.Properties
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
                    resourceMan = new ResourceManager("TalraLio.Audio.FileConverter.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string FileAccessError
        {
            get { return ResourceManager.GetString("FileAccessError", resourceCulture); }
        }

        internal static string GrundigConvLibraryNotFound
        {
            get { return ResourceManager.GetString("GrundigConvLibraryNotFound", resourceCulture); }
        }

        internal static string InputFileError
        {
            get { return ResourceManager.GetString("InputFileError", resourceCulture); }
        }

        internal static string InvalidPassword
        {
            get { return ResourceManager.GetString("InvalidPassword", resourceCulture); }
        }

        internal static string InvalidVendorDSS
        {
            get { return ResourceManager.GetString("InvalidVendorDSS", resourceCulture); }
        }

        internal static string NoDictationParts
        {
            get { return ResourceManager.GetString("NoDictationParts", resourceCulture); }
        }

        internal static string NoInfoParts
        {
            get { return ResourceManager.GetString("NoInfoParts", resourceCulture); }
        }

        internal static string OutputFileAccessError
        {
            get { return ResourceManager.GetString("OutputFileAccessError", resourceCulture); }
        }

        internal static string OutputFreqUnknown
        {
            get { return ResourceManager.GetString("OutputFreqUnknown", resourceCulture); }
        }

        internal static string UnknownConversionError
        {
            get { return ResourceManager.GetString("UnknownConversionError", resourceCulture); }
        }
    }
}
