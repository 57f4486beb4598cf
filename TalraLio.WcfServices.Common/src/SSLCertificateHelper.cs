/*
 * Looks up, validates, installs and grants access to X.509 certificates in the LocalMachine store,
 * with WinForms dialogs for viewing and picking them. Each lookup opens the store read-only, runs
 * X509Certificate2Collection.Find and closes the store in a finally block that swallows close
 * errors. A certificate counts as usable for a CertificateType when it matches that type's
 * application policy and has an RSA private key that reports a key exchange algorithm.
 * GetValidCertificates, InstallCertificate and SelectInstalledCertificate all apply that check.
 * The access methods find the private key's container file on disk through FindKeyLocation, then
 * read or extend its ACL for a named account.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Windows.Forms;
using TalraLio.Common.Presentation.Converters;
using TalraLio.NetCommon;
using Environment = System.Environment;
using Directory = System.IO.Directory;

namespace TalraLio.WcfServices.Common {
    public static class SSLCertificateHelper {
        /// <summary>
        /// Gets a collection of valid certificates of the specified certificate type in the specified LocalMachine store.
        /// </summary>
        /// <param name="certificateType">Type of the certificate.</param>
        /// <returns></returns>
        public static X509Certificate2Collection GetValidCertificates(CertificateType certificateType, StoreName storeName = StoreName.My) {
            X509Store store = null;

            try {
                store = new X509Store(storeName, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);

                var validCertificates = new X509Certificate2Collection();

                // Find with validOnly true already drops certificates whose chain does not
                // validate. The policy is then checked again per certificate together with the key
                // exchange test, and the reason text is discarded.
                foreach (var cert in store.Certificates.Find(X509FindType.FindByApplicationPolicy, certificateType.GetEnumDescription(), true)) {
                    string errorMessage;
                    if (CheckIfCertificateHasCorrectOptions(cert, certificateType, out errorMessage)) {
                        validCertificates.Add(cert);
                    }
                }

                return validCertificates;
            }
            finally {
                try {
                    // Close errors are swallowed so that they neither replace the returned
                    // collection nor mask an exception from the try block.
                    if (store != null) store.Close();
                }
                catch {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Returns true only for a non-null certificate that passes both checks in order: the
        /// application policy match, then key exchange support. message is empty on success or for
        /// null; otherwise it names the first check that failed.
        /// </summary>
        private static bool CheckIfCertificateHasCorrectOptions(X509Certificate2 cert, CertificateType certificateType, out string message) {
            var isValid = false;
            message = "";
            if (cert != null) {
                var certs = new X509Certificate2Collection(cert);
                // The single certificate is wrapped in a collection so Find can test it; because
                // validOnly is true, a certificate whose chain does not validate also ends up here
                // with the policy message.
                if (certs.Find(X509FindType.FindByApplicationPolicy, certificateType.GetEnumDescription(), true).Count == 0) {
                    message = string.Format("The certificate must support {0} Authentication ({1})", certificateType == CertificateType.ClientAuthentication ? "Client" : "Server", certificateType.GetEnumDescription());
                }
                else if (!DoesPrivateKeySupportKeyExchange(cert)) {
                    message = "The private key must support Key Exchange.";
                } else {
                    isValid = true;
                }
            }
            return isValid;
        }

        /// <summary>
        /// An exception while reading PrivateKey, such as a key the process cannot open, yields
        /// false, and so do a missing key and a non-RSA key.
        /// </summary>
        private static bool DoesPrivateKeySupportKeyExchange(X509Certificate2 cert) {
            var supported = false;
            try {
                if (cert.PrivateKey != null) {
                    var rsa = cert.PrivateKey as RSA;
                    if (rsa != null) {
                        if (rsa.KeyExchangeAlgorithm != null) {
                            supported = true;
                        }
                    }
                }
            }
            catch {
                supported = false;
            }
            return supported;
        }

        public static X509Certificate2 FindCertificateBySubjectDistinguishedName(string subjectName) {
            X509Store store = null;

            try {
                store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);

                var certificateCollection = new X509Certificate2Collection();

                // A null or empty name skips the search, leaves the collection empty and ends in
                // the not-found exception below.
                if (!String.IsNullOrEmpty(subjectName)) {
                    // validOnly is fixed to true, so expired or untrusted certificates with this
                    // subject are not found.
                    certificateCollection = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, subjectName, true);
                }

                // Exactly one valid certificate must match; two certificates with the same subject
                // name throw rather than one being picked.
                if (certificateCollection.Count > 1) {
                    throw new BHException("Multiple certificates were found for the subject name '" + subjectName + "'.");
                }

                if (certificateCollection.Count < 1) {
                    throw new BHException("A valid certificate with the subject name '" + subjectName + "' was not found.");
                }

                return certificateCollection[0];
            }
            finally {
                try {
                    if (store != null) store.Close();
                }
                catch {
                    //ignored
                }
            }
        }


        /// <summary>
        /// Finds the certificate value.
        /// </summary>
        /// <param name="findType">Type of the find.</param>
        /// <param name="findValue">The find value.</param>
        /// <param name="validOnly">if set to <c>true</c> [valid only].</param>
        /// <returns></returns>
        public static X509Certificate2 FindCertificate(X509FindType findType, string findValue, bool validOnly) {
            X509Store store = null;

            try {
                store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);

                var certificateCollection = new X509Certificate2Collection();

                // An empty value gives an empty collection and the not-found exception; validOnly
                // is passed through, and both messages record it along with the find type.
                if (!String.IsNullOrEmpty(findValue)) {
                    certificateCollection = store.Certificates.Find(findType, findValue, validOnly);
                }

                if (certificateCollection.Count > 1) {
                    throw new BHException(string.Format("Multiple certificates were found for the value '{0}'. (Find type '{1}', Valid Only: {2})", findValue, findType, validOnly));
                }

                if (certificateCollection.Count < 1) {
                    throw new BHException(string.Format("A certificate with the value '{0}' was not found. (Find type '{1}', Valid Only: {2})", findValue, findType, validOnly));
                }

                return certificateCollection[0];
            }
            finally {
                try {
                    if (store != null) store.Close();
                }
                catch {
                    // ignored
                }
            }
        }


        /// <summary>
        /// Finds the certificate by value.
        /// </summary>
        /// <param name="findType">Type of the find.</param>
        /// <param name="findValue">The find value.</param>
        /// <param name="validOnly">if set to <c>true</c> [valid only].</param>
        /// <returns></returns>
        public static X509Certificate2Collection FindCertificates(X509FindType findType, string findValue, bool validOnly) {
            X509Store store = null;

            try {
                store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);

                var certificateCollection = new X509Certificate2Collection();

                // Any number of matches is returned, including none, and an empty value yields an
                // empty collection rather than an exception.
                if (!String.IsNullOrEmpty(findValue)) {
                    certificateCollection = store.Certificates.Find(findType, findValue, validOnly);
                }

                return certificateCollection;
            }
            finally {
                try {
                    if (store != null) store.Close();
                }
                catch {
                    // ignored
                }
            }
        }


        /// <summary>
        /// Installs the certificate.
        /// </summary>
        /// <param name="fileLocation">The file location.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        public static X509Certificate2 InstallCertificate(string fileLocation, string password) {
            X509Store store = null;

            try {
                store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadWrite);

                // MachineKeySet puts the private key in the machine key store, PersistKeySet keeps
                // it after this object is gone, and Exportable allows later export; a wrong
                // password or an unreadable file throws here.
                var certificate = new X509Certificate2(fileLocation, password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                
                
                // Chain verification comes before the option check, so an untrusted certificate is
                // rejected with its issuer named even when its options are correct.
                if (!certificate.Verify()) {
                    var message = certificate.Issuer ?? "";
                    throw new Exception(string.Format("The certificate chain cannot be verified.\r\nIssuer: {0}", message));
                }


                string errorMessage;
                // Only certificates valid for server authentication are added to the store;
                // otherwise the check's reason text becomes the exception message.
                if (CheckIfCertificateHasCorrectOptions(certificate, CertificateType.ServerAuthentication, out errorMessage)) {
                    store.Add(certificate);
                }
                else {
                    throw new Exception(errorMessage);
                }

                return certificate;
            }
            finally {
                // Unlike the read-only lookups, a failure in Close here is not swallowed and
                // propagates to the caller.
                if (store != null) store.Close();
            }
        }

        /// <summary>
        /// Opens the cert details window.
        /// </summary>
        /// <param name="certificate"></param>
        public static void ViewCertificate(X509Certificate2 certificate) {
            // A null certificate is ignored rather than opening the dialog.
            if (certificate != null) {
                X509Certificate2UI.DisplayCertificate(certificate);
            }
        }


        /// <summary>
        /// Allows the user to choose an installed certificate.
        /// </summary>
        /// <param name="certificateType"></param>
        /// <param name="storeName"></param>
        public static X509Certificate2 SelectInstalledCertificate(CertificateType certificateType, StoreName storeName = StoreName.My) {
            // Only certificates passing the same checks as GetValidCertificates are offered in the
            // dialog.
            var certs = GetValidCertificates(certificateType, storeName);

            if (certs != null && certs.Count > 0) {
                certs = X509Certificate2UI.SelectFromCollection(certs,
                    "Select certificate",
                    "Select certificate which will be used for SSL connection authentication and encryption.",
                    X509SelectionFlag.SingleSelection
                    );
                // The dialog returns an empty collection when the user cancels, which falls
                // through to null.
                if (certs.Count > 0) {
                    var cert = certs[0];
                    certs.Clear();
                    return cert;
                }

            }
            else {
                // Shown only when no valid certificate exists, and the method then returns null
                // whichever button is pressed.
                MessageBox.Show(string.Format("No certificate that is valid for {0} Authentication was found in the local certificate store under Personal.", certificateType == CertificateType.ClientAuthentication ? "Client" : "Server"),
                    "Valid Certificate Not Found",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Hand);
            }
            return null;
        }

        /// <summary>
        /// Modify the ACL for the cert's private key to add read access for the specified user.
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public static bool AddAccessToCertificate(X509Certificate2 cert, string user) {
            try {
                // Only CSP-backed RSA keys are handled, because their unique container name is the
                // key's file name; any other key logs an error and returns false.
                var rsaCsp = cert.PrivateKey as RSACryptoServiceProvider;
                if (rsaCsp != null) {
                    // When FindKeyLocation finds no file it returns a message text instead of a
                    // folder, so the combined path does not exist, the ACL read below throws into
                    // the catch, and false is returned.
                    var fileName = FindKeyLocation(rsaCsp.CspKeyContainerInfo.UniqueKeyContainerName) + "\\" + rsaCsp.CspKeyContainerInfo.UniqueKeyContainerName;
                    var fileInfo = new FileInfo(fileName);
                    var fileSecurity = fileInfo.GetAccessControl();
                    var account = new NTAccount(user);

                    // The read rule is only written back to the key file by SetAccessControl; true
                    // is returned once that succeeds.
                    fileSecurity.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.Read, AccessControlType.Allow));

                    fileInfo.SetAccessControl(fileSecurity);
                    return true;
                }
                else {
                    CalriNor.Error("AddAccessToCertificate: no private key available");
                }
            }
            catch (Exception ex) {
                CalriNor.Exception(ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Verifies read access for the specified user to the cert's private key.
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public static bool VerifyAccessToCertificate(X509Certificate2 cert, string user) {
            try {
                var rsaCsp = cert.PrivateKey as RSACryptoServiceProvider;
                if (rsaCsp != null) {
                    var fileName = FindKeyLocation(rsaCsp.CspKeyContainerInfo.UniqueKeyContainerName) + "\\" + rsaCsp.CspKeyContainerInfo.UniqueKeyContainerName;
                    var fileInfo = new FileInfo(fileName);
                    var fileSecurity = fileInfo.GetAccessControl();
                    var account = new NTAccount(user);

                    // Explicit and inherited rules are both read, with identities translated to
                    // account names so they can be compared with the user's name text.
                    var accessRules = fileSecurity.GetAccessRules(true, true, typeof(NTAccount));

                    foreach (AuthorizationRule authorizationRule in accessRules) {
                        // Names are compared case-insensitively in the current culture, so
                        // "DOMAIN\svc" matches "domain\SVC".
                        if (!authorizationRule.IdentityReference.Value.Equals(account.Value, StringComparison.CurrentCultureIgnoreCase)) {
                            continue;
                        }

                        var accessRule = (FileSystemAccessRule)authorizationRule;
                        // FileSystemRights.Read combines several read bits, and the test passes
                        // when the rule grants any of them, so a rule granting only ReadData
                        // counts.
                        var canRead = (accessRule.FileSystemRights & (FileSystemRights.Read)) > 0;
                        var isAllowed = accessRule.AccessControlType == AccessControlType.Allow;
                        // The first allow rule with read bits for the account returns true; if
                        // none is found the loop ends and false is returned.
                        if (canRead && isAllowed) {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex) {
                CalriNor.Exception(ex);
                return false;
            }
        }

        /// <summary>
        /// Searches the machine key folder first, then each subfolder of the current user's roaming
        /// RSA key folder, and returns the folder holding a file named keyFileName. When none does,
        /// it returns a message string, and callers append the file name to that. A missing user
        /// RSA folder makes GetDirectories throw to the caller.
        /// </summary>
        private static string FindKeyLocation(string keyFileName) {
            var allUsers = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Microsoft\Crypto\RSA\MachineKeys";
            var fileNames = Directory.GetFiles(allUsers, keyFileName);
            if (fileNames.Length != 0) {
                return allUsers;
            }
            var subDirectories = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Crypto\RSA\");
            if (subDirectories.Length != 0) {
                foreach (var directory in subDirectories) {
                    fileNames = Directory.GetFiles(directory, keyFileName);
                    if (fileNames.Length != 0) {
                        return directory;
                    }
                }
            }
            return "Private key exists but is not accessible";
        }

    }
}
