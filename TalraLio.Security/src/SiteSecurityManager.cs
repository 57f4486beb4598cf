/*
 * Fetches the site's encryption settings from the security data provider and stores them,
 * encrypted, in the registry. Initialise must run first: it records the calling mode, which
 * selects the registry hive. It also creates a current-user DPAPI protector and the secure
 * registry accessor that uses it. UpdateSiteSecurity then writes the encryption mode, the site id
 * and, in department mode, the department site id under one key. Errors other than a missing
 * endpoint are rethrown as BHSecurityException carrying the original message.
 */
using TalraLio.NetCommon;
using TalraLio.Security.Encryption;
using Microsoft.Win32;
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using TalraLio.Core;
using TalraLio.WcfServices;

namespace TalraLio.Security;

[System.Runtime.InteropServices.GuidAttribute("8A4DCE45-F2CB-4fa8-9A1F-B545094E8F4F")]
[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ComVisible(true)]
public class SiteSecurityManager : ISiteSecurity
{
    public static readonly String SecureRegistryKeyName = "SOFTWARE\\TalraLio\\BHRecorder";
    public static readonly String EncryptionModeValueName = "EncMode";
    public static readonly String SiteIdValueName = "EncSite";
    public static readonly String DepartmentSiteIdValueName = "EncDepartmentSite";

    /// <summary>
    /// Encryption mode value for department mode, which also stores the department site id.
    /// </summary>
    private const int DepartmentEncryptionMode = 3;

    private readonly IDataProtectorFactory _dataProtectorFactory;

    public SecureRegistryAccessor SecureRegistryAccessor { get; set; }
    public IDataProtector DataProtector { get; set; }
    public SecurityCallingMode SecurityCallingMode { get; set; }
    public ISiteSecurityDataProvider SecurityDataProvider { get; set; }

    public SiteSecurityManager()
        : this(new SiteSecurityDataProvider())
    { }

    public SiteSecurityManager(ISiteSecurityDataProvider siteSecurityDataProvider)
        : this(siteSecurityDataProvider, new DataProtectorFactory())
    { }

    public SiteSecurityManager(ISiteSecurityDataProvider securityDataProvider, IDataProtectorFactory dataProtectorFactory)
    {
        SecurityDataProvider = securityDataProvider;
        _dataProtectorFactory = dataProtectorFactory;
    }

    public void UpdateSiteSecurity()
    {
        // Only Initialise sets this, so the check stops UpdateSiteSecurity from running before it.
        if (SecureRegistryAccessor == null)
        {
            throw new BHException("The SiteSecurityManager has not been initialised.");
        }

        SiteData siteData;

        try
        {
            siteData = SecurityDataProvider.GetSiteData();
        }
        catch (EndpointNotFoundException)
        {
            // A missing endpoint is rethrown unchanged, so callers can tell an unreachable service
            // from other failures.
            throw;
        }
        catch (Exception ex)
        {
            // The new exception carries only the original message text.
            throw new BHSecurityException(String.Format("An error occurred when retrieving site security details: {0}", ex.Message));
        }

        try
        {
            // BitConverter produces the value's bytes in machine byte order; readers must convert
            // them back using the same type.
            var encMode = BitConverter.GetBytes(siteData.encryptionMode);
            SecureRegistryAccessor.WriteBinary(RegistryRoot, SecureRegistryKeyName, EncryptionModeValueName, encMode);

            // The site id is stored as UTF-8 text in its "N" format, not as raw bytes.
            var siteIdBytes = Encoding.UTF8.GetBytes(siteData.siteId.ToString("N"));
            SecureRegistryAccessor.WriteBinary(RegistryRoot, SecureRegistryKeyName, SiteIdValueName, siteIdBytes);

            if (siteData.encryptionMode == DepartmentEncryptionMode)
            {
                // A null department id is stored as an empty array, so the value still exists; it
                // is then logged below.
                SecureRegistryAccessor.WriteBinary(
                    RegistryRoot,
                    SecureRegistryKeyName,
                    DepartmentSiteIdValueName, 
                    siteData.departmentSiteId ?? new Byte[0]);

                if (siteData.departmentSiteId == null)
                {
                    // The write has already happened; this only passes a message to
                    // CalriNor.Security and does not stop the update.
                    CalriNor.Security("The encryption mode is set to department but no department site id was available");
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while encrypting or writing surfaces here; values written earlier in
            // this block stay in place.
            throw new BHSecurityException(String.Format("An error occurred when saving site security details: {0}", ex.Message));
        }
    }

    public void Initialise(SecurityCallingMode securityCallingMode)
    {
        try
        {
            SecurityCallingMode = securityCallingMode;
            // With CurrentUser scope, the stored values decrypt only for the Windows user who
            // wrote them, whichever hive holds them.
            DataProtector = _dataProtectorFactory.CreateDPAPI(DataProtectionScope.CurrentUser);
            SecureRegistryAccessor = new SecureRegistryAccessor(DataProtector);
        }
        catch (Exception e)
        {
            // Covers failures from the factory and from constructing the accessor.
            throw new BHSecurityException(string.Format("Failed to initialise the site security manager, error: {0}", e.Message));
        }
    }

    private Microsoft.Win32.RegistryKey RegistryRoot
    {
        get
        {
            // Service mode uses HKEY_LOCAL_MACHINE and every other mode uses HKEY_CURRENT_USER;
            // SecurityManager initialises with User mode.
            return SecurityCallingMode == SecurityCallingMode.Service
                ? Microsoft.Win32.Registry.LocalMachine
                : Microsoft.Win32.Registry.CurrentUser;
        }
    }
}
