/*
 * Carries a company's editor font family and decimal font size over WCF.
 */
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class CompanyEditorSettings
    {
        [DataMember]
        public string FontFamily;

        [DataMember]
        public decimal FontSize;
    }
}
