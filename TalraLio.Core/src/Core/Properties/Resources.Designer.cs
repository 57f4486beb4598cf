using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace TalraLio.Core.Properties
{
    /// <summary>
    /// A strongly-typed resource class for looking up localized strings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class Resources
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
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager temp = new ResourceManager("TalraLio.Core.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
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

        public static string Authentication_Account_Disabled
        {
            get { return ResourceManager.GetString("Authentication_Account_Disabled", resourceCulture); }
        }

        public static string Authentication_Account_Locked
        {
            get { return ResourceManager.GetString("Authentication_Account_Locked", resourceCulture); }
        }

        public static string Authentication_CertificateIssue
        {
            get { return ResourceManager.GetString("Authentication_CertificateIssue", resourceCulture); }
        }

        public static string Authentication_Change_Password
        {
            get { return ResourceManager.GetString("Authentication_Change_Password", resourceCulture); }
        }

        public static string Authentication_DatabaseInUse
        {
            get { return ResourceManager.GetString("Authentication_DatabaseInUse", resourceCulture); }
        }

        public static string Authentication_GeneralError
        {
            get { return ResourceManager.GetString("Authentication_GeneralError", resourceCulture); }
        }

        public static string Authentication_Login_AD_Account_Invalid
        {
            get { return ResourceManager.GetString("Authentication_Login_AD_Account_Invalid", resourceCulture); }
        }

        public static string Authentication_Login_Failed
        {
            get { return ResourceManager.GetString("Authentication_Login_Failed", resourceCulture); }
        }

        public static string Authentication_No_SiteId
        {
            get { return ResourceManager.GetString("Authentication_No_SiteId", resourceCulture); }
        }

        public static string Authentication_NotLicensed
        {
            get { return ResourceManager.GetString("Authentication_NotLicensed", resourceCulture); }
        }

        public static string Authentication_Offline
        {
            get { return ResourceManager.GetString("Authentication_Offline", resourceCulture); }
        }

        public static string Authentication_ServerSecurityIssue
        {
            get { return ResourceManager.GetString("Authentication_ServerSecurityIssue", resourceCulture); }
        }

        public static string Authentication_VersionNotSupported
        {
            get { return ResourceManager.GetString("Authentication_VersionNotSupported", resourceCulture); }
        }

        public static string Day
        {
            get { return ResourceManager.GetString("Day", resourceCulture); }
        }

        public static string Days
        {
            get { return ResourceManager.GetString("Days", resourceCulture); }
        }

        public static string ERR_SERVICES_ADDRESS_NOT_CONFIGURED
        {
            get { return ResourceManager.GetString("ERR_SERVICES_ADDRESS_NOT_CONFIGURED", resourceCulture); }
        }

        public static string ERR_SERVICES_ADDRESS_NOT_CONFIGURED_INTERNAL
        {
            get { return ResourceManager.GetString("ERR_SERVICES_ADDRESS_NOT_CONFIGURED_INTERNAL", resourceCulture); }
        }

        public static string FileTypeIsNotAllowed
        {
            get { return ResourceManager.GetString("FileTypeIsNotAllowed", resourceCulture); }
        }

        public static string FormatAtTime
        {
            get { return ResourceManager.GetString("FormatAtTime", resourceCulture); }
        }

        public static string FormatOnDays
        {
            get { return ResourceManager.GetString("FormatOnDays", resourceCulture); }
        }

        public static string FormatPluralFrequency
        {
            get { return ResourceManager.GetString("FormatPluralFrequency", resourceCulture); }
        }

        public static string FormatSingularFrequency
        {
            get { return ResourceManager.GetString("FormatSingularFrequency", resourceCulture); }
        }

        public static string Friday
        {
            get { return ResourceManager.GetString("Friday", resourceCulture); }
        }

        public static string Hour
        {
            get { return ResourceManager.GetString("Hour", resourceCulture); }
        }

        public static string Hours
        {
            get { return ResourceManager.GetString("Hours", resourceCulture); }
        }

        public static string Minute
        {
            get { return ResourceManager.GetString("Minute", resourceCulture); }
        }

        public static string Minutes
        {
            get { return ResourceManager.GetString("Minutes", resourceCulture); }
        }

        public static string Monday
        {
            get { return ResourceManager.GetString("Monday", resourceCulture); }
        }

        public static string Saturday
        {
            get { return ResourceManager.GetString("Saturday", resourceCulture); }
        }

        public static string Sunday
        {
            get { return ResourceManager.GetString("Sunday", resourceCulture); }
        }

        public static string Thursday
        {
            get { return ResourceManager.GetString("Thursday", resourceCulture); }
        }

        public static string Tuesday
        {
            get { return ResourceManager.GetString("Tuesday", resourceCulture); }
        }

        public static string Wednesday
        {
            get { return ResourceManager.GetString("Wednesday", resourceCulture); }
        }

        public static string Week
        {
            get { return ResourceManager.GetString("Week", resourceCulture); }
        }

        public static string Weekdays
        {
            get { return ResourceManager.GetString("Weekdays", resourceCulture); }
        }
    }
}
