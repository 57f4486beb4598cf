namespace TalraLio.Audio.FileConverter.Bhf
{
    using System;
    using System.IO;
    using System.Text;
    using TalraLio.Core;

    public class BhfStreamProvider : IBhfStreamProvider
    {
        private SiteData _siteData;

        public void SetEncryptionDetails(SiteData siteData)
        {
            this._siteData = siteData;
        }

        /// <summary>
        /// A null siteId leaves the earlier site data in place. For any mode other than
        /// Department, siteId must hold UTF-8 GUID text, or the Guid constructor throws.
        /// </summary>
        public void SetEncryptionDetails(byte[] siteId, EncryptionMode encryptionMode)
        {
            if (siteId != null)
            {
                this._siteData = new SiteData {encryptionMode = (int)encryptionMode};
                if (encryptionMode == EncryptionMode.Department)
                    this._siteData.departmentSiteId = siteId;
                else
                {
                    var siteString = Encoding.UTF8.GetString(siteId, 0, siteId.Length);
                    this._siteData.siteId = new Guid(siteString);
                }
            }
        }

        /// <summary>
        /// Creates a new file instead of opening one, using the stored site data, which may be
        /// null.
        /// </summary>
        public Stream Create(string filePath)
        {
            return new BhfAudioStream(filePath, false, this._siteData);
        }

        public Stream Open(string filePath)
        {
            return new BhfAudioStream(filePath, true, this._siteData);
        }
    }
}
