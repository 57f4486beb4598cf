/*
 * Finds the licence file, reads it through the licence accessor, parses its XML into properties
 * and rejects it by throwing BHException. Unless told not to, the constructor calls
 * ReadLicenceFile, which builds the path and runs VerifyLicence; that checks the file exists, has
 * the accessor read it, fills the properties through the Read...Data methods, then checks the
 * issuer and the expiry with its grace days. Each property value comes from GetLicenseValue, which
 * looks up one named element and returns an empty string when it is absent. Instance holds one
 * shared checker built on first access.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Globalization;
using TalraLio.NetCommon;

namespace TalraLio.Core
{
	public sealed class LicenseChecker: ILicenseChecker
	{
        private const string LicenceFileName = "BHServer.lic";
        private readonly IFileAccessor _fileAccessor;
        private readonly ILicenceAccessor _licenceAccessor;
        /// <summary>
        /// Full path of the licence file; it is set by ReadLicenceFile and read by VerifyLicence,
        /// so it is null until ReadLicenceFile has run.
        /// </summary>
        private string _licenceFile;
        /// <summary>
        /// When null or empty, ReadLicenceFile uses the TalraLio folder under Common Program Files
        /// instead.
        /// </summary>
        private readonly string _customLicenceDirectory;
        private static ILicenseChecker _instance;

	    public long LicenceVersion { get; private set; }

	    public string CompanyName { get; private set; }

	    public string EditionText { get; private set; }

	    public string Location { get; private set; }

	    public int TotalNumberOfUsers { get; private set; }

	    public int NumberOfUsersGrace { get; private set; }

	    public string Issuer { get; private set; }

	    public bool LicenceExpires { get; private set; }

	    public DateTime ExpiryDate { get; private set; }

	    /// <summary>
	    /// Days added to ExpiryDate before VerifyLicence treats the licence as expired; it is
	    /// publicly settable, but each read of the file overwrites it.
	    /// </summary>
	    public int LifeSpanGrace { get; set; }

        public bool EmailGatewayLicensed { get; private set; }

	    public int NumberOfMobileDeviceUsers { get; private set; }

        public int NumberOfTabletDeviceUsers { get; private set; }

        public bool ClientSpeechRecognitionLicensed { get; set; }

        public bool ClientSpeechRecognitionDoesLicenseExpire { get; set; }

        public DateTime ClientSpeechRecognitionExpiryDate { get; set; }

        public int ClientSpeechRecognitionExpiryGracePeriod { get; set; }

	    public int ClientSpeechRecognitionMaximumUsers { get; set; }

	    /// <summary>
	    /// Stays Unknown on a new instance when the file has no parsable mode.
	    /// </summary>
	    public SpeechRecognitionLicenceMode SpeechRecognitionMode { get; set; }

	    public bool SpeechRecognitionLicensed { get; set; }

	    public bool SpeechRecognitionDoesLicenseExpire { get; set; }

	    public DateTime SpeechRecognitionExpiryDate { get; set; }

	    public int SpeechRecognitionExpiryGracePeriod { get; set; }

	    public int MaxSpeechRecognitionUsers { get; set; }

	    public int MaxSpeechRecognitionServers { get; set; }

	    public bool MModalSpeechRecognitionLicensed { get; set; }

	    public int MModalMaxSpeechRecognitionUsers { get; set; }

	    public bool MModalSpeechRecognitionDoesLicenseExpire { get; set; }

	    public DateTime MModalSpeechRecognitionExpiryDate { get; set; }

	    public int MModalSpeechRecognitionExpiryGracePeriod { get; set; }

        public bool DocExportLicensed { get; set; }

        public bool FileExportIntegrationIsLicensed { get; set; }

        public bool AudioExportIsLicensed { get; set; }

        public bool DocCreationIsLicensed { get; set; }

        public bool DocCreationMetadataRetrievalIsLicensed { get; set; }

        public bool EmailNotificationLicenced { get; set; }

        public bool OfficeIntegrationLicenced { get; set; }

        public bool SessionViewerLicenced { get; set; }

        public bool CapacityManagerLicenced { get; set; }

        public bool TeamTrackerLicenced { get; set; }

        public bool ServiceProviderGatewayReceiveLicensed { get; set; }

        public bool ServiceProviderGatewaySendLicensed { get; set; }

        /// <summary>
        /// Built on first access with the parameterless constructor, which reads and verifies the
        /// licence at once, so that first access throws BHException when the licence is missing or
        /// invalid; later accesses return the same object.
        /// </summary>
        public static ILicenseChecker Instance { get { return _instance ?? (_instance =  new LicenseChecker()); } }

        /// <summary>
        /// File values are shifted by one when mapped, so 0 in the file gives PerServer and 1 gives
        /// PerUser; Unknown is the default when no mode is read.
        /// </summary>
        public enum SpeechRecognitionLicenceMode
        {
            Unknown = 0,
            PerServer = 1,
            PerUser = 2
        }

        public LicenseChecker() : this(new FileAccessor(), new LicenceAccessor(), null, true)
        {
		}

        public LicenseChecker(string customLicenceDirectory) : this(new FileAccessor(), new LicenceAccessor(), customLicenceDirectory, true)
        {
        }

        public LicenseChecker(IFileAccessor fileAccessor, ILicenceAccessor licenceAccessor, string customLicenceDirectory) : this(fileAccessor, licenceAccessor, customLicenceDirectory, true)
        {
        }

        /// <summary>
        /// Passing false for readLicenceFile builds an unverified checker whose properties keep
        /// their defaults until ReadLicenceFile is called.
        /// </summary>
        public LicenseChecker(string customLicenceDirectory, bool readLicenceFile) : this(new FileAccessor(), new LicenceAccessor(), customLicenceDirectory, readLicenceFile)
        {
        }

        /// <summary>
        /// Every other constructor chains here. The fields are assigned before ReadLicenceFile
        /// because reading needs both accessors and the custom directory.
        /// </summary>
        public LicenseChecker(IFileAccessor fileAccessor, ILicenceAccessor licenceAccessor, string customLicenceDirectory, bool readLicenceFile)
        {
			_customLicenceDirectory = customLicenceDirectory;
            _fileAccessor = fileAccessor;
            _licenceAccessor = licenceAccessor;

            if (readLicenceFile)
                ReadLicenceFile();
		}

		/// <summary>
		/// Can be called again to reread the file. It throws BHException when verification fails,
		/// and properties already filled by the failed read keep their new values.
		/// </summary>
		public void ReadLicenceFile()
		{
			string path;

			if (!string.IsNullOrEmpty(_customLicenceDirectory))
			{
				path = _customLicenceDirectory;
			}
			else
			{
				string strProg = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
				// With no custom directory, the licence lives in a TalraLio folder under Common
				// Program Files.
				path = Path.Combine(strProg, @"TalraLio");
			}

			_licenceFile = Path.Combine(path, LicenceFileName);

			VerifyLicence();
		}

		/// <summary>
		/// Checks run in a fixed order: existence, read and parse, issuer, expiry. The first check
		/// that fails throws BHException.
		/// </summary>
		private void VerifyLicence()
		{
			string licenseData;

			if (!_fileAccessor.Exists(_licenceFile))
			{
				//No license file
			    StringBuilder errorMessage = new StringBuilder();
			    errorMessage.AppendFormat("The TalraLio licence file could not be found ({0})", _licenceFile);
			    // This throw comes before the try, so a missing file keeps its own message instead
			    // of being reported as corrupt.
			    throw new BHException(errorMessage.ToString(), "Invalid TalraLio licence");
			}

		    licenseData = string.Empty;

            try
			{
                long version = 0;

			    // The accessor returns the licence XML text and reports the file's version through
			    // the out parameter.
			    licenseData = _licenceAccessor.Read(_licenceFile, out version);

			    LicenceVersion = version;

				// Any exception from reading or parsing, such as a required element that is absent
				// and makes Int32.Parse fail, is logged and replaced by the generic
				// corrupt-licence BHException, so the original message only reaches the log.
				ReadLicenseData(licenseData);
			}
			catch(Exception ex)
			{
				CalriNor.Exception(ex);
				throw new BHException("The TalraLio licence file is corrupt", "Invalid TalraLio licence");
			}


			// The issuer must contain "talralio" in any case, so "TalraLio Ltd" passes and an
			// empty issuer fails.
			if (Issuer.ToLower().IndexOf("talralio") == -1)
			{
                throw new BHException("The TalraLio licence file is invalid, issued by " + Issuer, "Invalid TalraLio licence");
			}

			// A licence with LicenceExpires false skips the date check entirely.
			if (LicenceExpires)
			{
				// Grace days push the deadline out: with LifeSpanGrace 7, a licence whose
				// ExpiryDate is midnight of day D is accepted until midnight of day D+7 and
				// rejected after it.
				DateTime expires = this.ExpiryDate.AddDays(LifeSpanGrace);

				DateTime now = DateTime.Now;
				if (now.CompareTo(expires) > 0)
				{
					// The message shows ExpiryDate without the grace days added.
					throw new BHException("Your licence expired on " + this.ExpiryDate.ToShortDateString(), "Invalid TalraLio licence");
				}
			}

			//if we hit this point, then the licence file is valid
		}

		/// <summary>
		/// Parses the licence text as an XML fragment in element context and passes one navigator
		/// to each reader in turn. A parse error or a failed number parse in any reader throws, and
		/// VerifyLicence turns it into the corrupt-licence error.
		/// </summary>
		private void ReadLicenseData(string data)
		{
			XmlTextReader reader = new XmlTextReader(data, XmlNodeType.Element, null);
			// A null resolver stops the reader from fetching external resources that the text
			// refers to.
			reader.XmlResolver = null;

			XPathDocument doc;

			doc = new XPathDocument(reader, XmlSpace.Preserve);

			XPathNavigator navigator = doc.CreateNavigator();

		    ReadStandardLicenceData(navigator);

		    ReadServerSpeechRecognitionLicenceData(navigator);

		    ReadClientSpeechRecognitionLicenceData(navigator);

		    ReadServerMModalLicenceData(navigator);

            // Each feature flag is true only when its element's value parses to exactly 1; a
            // missing element, another number or non-numeric text leaves it false.
            DocExportLicensed = GetLicensedFeatureState(navigator, "DocExportIsLicenced");

            FileExportIntegrationIsLicensed = GetLicensedFeatureState(navigator, "FileExportIntegrationIsLicenced");
            
            AudioExportIsLicensed = GetLicensedFeatureState(navigator, "AudioExportIsLicenced");

            DocCreationIsLicensed = GetLicensedFeatureState(navigator, "DocCreationIsLicenced");

            DocCreationMetadataRetrievalIsLicensed = GetLicensedFeatureState(navigator, "DocCreationMetadataRetrievalIsLicenced");

            CapacityManagerLicenced = GetLicensedFeatureState(navigator, "CapacityManagerIsLicenced");

            // TeamTrackerLicenced is read from the element named TimeCaptureIsLicenced.
            TeamTrackerLicenced = GetLicensedFeatureState(navigator,"TimeCaptureIsLicenced");

		    ServiceProviderGatewayReceiveLicensed = GetLicensedFeatureState(navigator, "SpGatewayReceiveIsLicenced");

		    ServiceProviderGatewaySendLicensed = GetLicensedFeatureState(navigator, "SpGatewaySendIsLicenced");
		}

		/// <summary>
		/// Values read with Int32.Parse or Double.Parse are required: when the element is absent
		/// GetLicenseValue returns an empty string and the parse throws. Values read with TryParse
		/// are optional and fall back to false or 0.
		/// </summary>
		private void ReadStandardLicenceData(XPathNavigator navigator)
		{
            // An absent Issuer becomes an empty string, which fails the issuer check in
            // VerifyLicence rather than throwing here.
            Issuer = GetLicenseValue(navigator, "Issuer");
		    CompanyName = GetLicenseValue(navigator, "CompanyName");
		    EditionText = GetLicenseValue(navigator, "EditionText");
		    Location = GetLicenseValue(navigator, "Location");
		    TotalNumberOfUsers = Int32.Parse(GetLicenseValue(navigator, "TotalNumberOfUsers"));
		    NumberOfUsersGrace = Int32.Parse(GetLicenseValue(navigator, "NumberOfUsersGrace"));

		    int val;
		    
            string emailGatewayLicensed = GetLicenseValue(navigator, "EmailGatewayLicensed");
            if (Int32.TryParse(emailGatewayLicensed, out val))
		    {
		        // Only 1 enables the gateway; 0, 2 or unparsable text all give false.
		        EmailGatewayLicensed = val == 1;
		    }
		    else
		    {
		        EmailGatewayLicensed = false;
		    }

		    string numberOfMobileDeviceUsers = GetLicenseValue(navigator, "NumberOfMobileDeviceUsers");
		    // Device user counts fall back to 0 when absent or not an integer.
		    NumberOfMobileDeviceUsers = Int32.TryParse(numberOfMobileDeviceUsers, out val) ? val : 0;

		    string numberOfTabletDeviceUsers = GetLicenseValue(navigator, "NumberOfTabletDeviceUsers");
		    NumberOfTabletDeviceUsers = Int32.TryParse(numberOfTabletDeviceUsers, out val) ? val : 0;

		    var licenseExpires = Int32.Parse(GetLicenseValue(navigator, "LicenceExpires"));
		    // Any non-zero value, not just 1, marks the licence as expiring.
		    LicenceExpires = licenseExpires != 0;
		    string expiryDate = GetLicenseValue(navigator, "ExpiryDate");
		    // The expiry is an OLE Automation date number. The new NumberFormatInfo makes '.' the
		    // decimal separator whatever the machine's culture, and the fraction is the time of
		    // day, so a value ending in .5 means noon; this ExpiryDate keeps that time.
		    double date = Double.Parse(expiryDate, new NumberFormatInfo());
		    ExpiryDate = DateTime.FromOADate(date);
		    LifeSpanGrace = Int32.Parse(GetLicenseValue(navigator, "LifespanGrace"));

		    string emailNotificationEnabled = GetLicenseValue(navigator, "EmailNotificationEnabled");
            if (Int32.TryParse(emailNotificationEnabled, out val))
		    {
		        EmailNotificationLicenced = val == 1;
		    }
		    else
		    {
		        EmailNotificationLicenced = false;
		    }

		    string officeIntegrationEnabled = GetLicenseValue(navigator, "OfficeIntegrationEnabled");
            if (Int32.TryParse(officeIntegrationEnabled, out val))
            {
                OfficeIntegrationLicenced = val == 1;
            }
            else
            {
                OfficeIntegrationLicenced = false;
            }
		    
            string sessionViewerEnabled = GetLicenseValue(navigator, "SessionViewerEnabled");
            if (Int32.TryParse(sessionViewerEnabled, out val))
		    {
		        SessionViewerLicenced = val == 1;
		    }
		    else
		    {
		        SessionViewerLicenced = false;
		    }

		}
		
        /// <summary>
        /// Optional section: each value is applied only when its element parses, so absent elements
        /// leave the mode, the server and user limits, the expiry date and the grace period at
        /// their previous values; only the licensed and expires flags are reset to false first.
        /// </summary>
        private void ReadServerSpeechRecognitionLicenceData(XPathNavigator navigator)
        {
            SpeechRecognitionLicensed = false;

            int val;

			string speechRecognitionIsLicensed = GetLicenseValue(navigator, "SpeechRecognitionIsLicenced");
		    if (Int32.TryParse(speechRecognitionIsLicensed, out val))
		    {
		        SpeechRecognitionLicensed = val == 1;
		    }
			if (Int32.TryParse(GetLicenseValue(navigator, "SpeechRecognitionMode"), out val))
			{
				// The file value is offset by one to fit the enum: 0 becomes PerServer and 1
				// becomes PerUser, while 2 or more gives a number with no named member.
				SpeechRecognitionMode = (SpeechRecognitionLicenceMode) (val + 1);
			}
			if (Int32.TryParse(GetLicenseValue(navigator, "SpeechRecognitionMaxServers"), out val))
			{
				MaxSpeechRecognitionServers = val;
			}
			if (Int32.TryParse(GetLicenseValue(navigator, "SpeechRecognitionMaxUsers"), out val))
			{
				MaxSpeechRecognitionUsers = val;
			}

		    this.SpeechRecognitionDoesLicenseExpire = false;
			if(Int32.TryParse(GetLicenseValue(navigator, "SpeechRecognitionDoesLicenceExpire"), out val))
			{
				SpeechRecognitionDoesLicenseExpire = val==1?true:false;
			}

			string expiryDate = GetLicenseValue(navigator, "SpeechRecognitionExpires");
            // Unlike the main expiry, a missing date is allowed here, but a date that is present
            // and not a number still throws and fails the whole licence.
            if (!string.IsNullOrEmpty(expiryDate))
            {
    			double date = Double.Parse(expiryDate, new NumberFormatInfo());
	    		// Taking .Date drops the time of day, so this expiry is a whole day.
	    		SpeechRecognitionExpiryDate = (DateTime.FromOADate(date)).Date;
            }

			if (Int32.TryParse(GetLicenseValue(navigator, "SpeechRecognitionExpiresGracePeriod"), out val))
			{
				SpeechRecognitionExpiryGracePeriod = val;
			}
		}

        /// <summary>
        /// Follows the same pattern as the server speech section with the SpeechRecognitionClient
        /// element names, and sets only the Client properties.
        /// </summary>
        private void ReadClientSpeechRecognitionLicenceData(XPathNavigator navigator)
        {
            ClientSpeechRecognitionLicensed = false;

            int val;

            string speechRecognitionClientIsLicensed = GetLicenseValue(navigator, "SpeechRecognitionClientIsLicenced");
            if (Int32.TryParse(speechRecognitionClientIsLicensed, out val))
            {
                ClientSpeechRecognitionLicensed = val == 1;
            }

            if (Int32.TryParse(GetLicenseValue(navigator, "SpeechRecognitionClientMaxUsers"), out val))
            {
                ClientSpeechRecognitionMaximumUsers = val;
            }

            ClientSpeechRecognitionDoesLicenseExpire = false;
            if (Int32.TryParse(GetLicenseValue(navigator, "SpeechRecognitionClientDoesLicenceExpire"), out val))
            {
                ClientSpeechRecognitionDoesLicenseExpire = val == 1 ? true : false;
            }

            string expiryDate = GetLicenseValue(navigator, "SpeechRecognitionClientExpires");
            if (!string.IsNullOrEmpty(expiryDate))
            {
                double date = Double.Parse(expiryDate, new NumberFormatInfo());
                ClientSpeechRecognitionExpiryDate = (DateTime.FromOADate(date)).Date;
            }

            if (Int32.TryParse(GetLicenseValue(navigator, "SpeechRecognitionClientExpiresGracePeriod"), out val))
            {
                ClientSpeechRecognitionExpiryGracePeriod = val;
            }
        }

        /// <summary>
        /// Follows the same pattern again for the MModal element names; this section has no mode
        /// and no server limit.
        /// </summary>
        private void ReadServerMModalLicenceData(XPathNavigator navigator)
        {
            MModalSpeechRecognitionLicensed = false;

            int val;

            string isLicensed = GetLicenseValue(navigator, "MModalSpeechRecognitionIsLicenced");
            if (Int32.TryParse(isLicensed, out val))
            {
                MModalSpeechRecognitionLicensed = val == 1;
            }

            if (Int32.TryParse(GetLicenseValue(navigator, "MModalSpeechRecognitionMaxUsers"), out val))
            {
                MModalMaxSpeechRecognitionUsers = val;
            }

            MModalSpeechRecognitionDoesLicenseExpire = false;
            if (Int32.TryParse(GetLicenseValue(navigator, "MModalSpeechRecognitionDoesLicenceExpire"), out val))
            {
                MModalSpeechRecognitionDoesLicenseExpire = val == 1 ? true : false;
            }

            string expiryDate = GetLicenseValue(navigator, "MModalSpeechRecognitionExpires");
            if (!string.IsNullOrEmpty(expiryDate))
            {
                double date = Double.Parse(expiryDate, new NumberFormatInfo());
                MModalSpeechRecognitionExpiryDate = (DateTime.FromOADate(date)).Date;
            }

            if (Int32.TryParse(GetLicenseValue(navigator, "MModalSpeechRecognitionExpiresGracePeriod"), out val))
            {
                MModalSpeechRecognitionExpiryGracePeriod = val;
            }
        }

		/// <summary>
		/// An empty string from a missing element fails TryParse and gives false, as does any value
		/// other than 1.
		/// </summary>
		private bool GetLicensedFeatureState(XPathNavigator navigator, string featureName)
		{
			int state;

			if(Int32.TryParse(GetLicenseValue(navigator, featureName), out state))
			{
				return (state == 1);
			}

			return false;
		}

		/// <summary>
		/// Returns the value attribute of the first matching element, looking for the attribute
		/// name without regard to case, so Value or VALUE also work. It returns an empty string,
		/// never null, when the element or its value attribute is missing.
		/// </summary>
		private string GetLicenseValue(XPathNavigator navigator, string valueName)
		{
			StringBuilder xPath = new StringBuilder();

			// For Issuer the expression is /License/Element[attribute::name='Issuer'], so the name
			// must match exactly in case and only Element children of the root License are
			// searched.
			xPath.AppendFormat("/License/Element[attribute::name='{0}']", valueName);

			XPathNodeIterator nodes = navigator.Select(xPath.ToString());

			string result = string.Empty;


			// Only the first matching element is used; any later duplicate is ignored.
			if( nodes.MoveNext() )
			{
				XPathNavigator nav2 = nodes.Current.Clone();
				String attrName;
				if( nav2.MoveToFirstAttribute() )
				{
					attrName = nav2.Name;
					// The first attribute is tested on its own because MoveToFirstAttribute
					// already sits on it; the loop then scans the rest and stops at the first one
					// named value.
					if (attrName.ToLower() == "value")
					{
						result = nav2.Value;
					}
					else
					{
						while( nav2.MoveToNextAttribute() )
						{ 
							attrName = nav2.Name;
							if (attrName.ToLower() == "value")
							{
								result = nav2.Value;
								break;
							}
						}
					}
				}
			}
			
			return result;
		}

	}
}
