/*
 * Holds the claim type URIs as static readonly strings. Because they are fields and not const,
 * they are read at run time and cannot serve as attribute arguments or switch labels.
 */
namespace TalraLio.Core.WCF.Security
{
    public class ClaimTypes
    {
        public static readonly string SubmitCorrection = "http://talralio.com/Security/Claims/SubmitCorrection";
        public static readonly string UserActivation = "http://talralio.com/Security/Claims/UserActivation";
        public static readonly string RetrieveSpeechRecognitionCommands = "http://talralio.com/Security/Claims/RetrieveSpeechRecognitionCommands";
        public static readonly string ResetPassword = "http://talralio.com/Security/Claims/ResetPassword";
    }
}
