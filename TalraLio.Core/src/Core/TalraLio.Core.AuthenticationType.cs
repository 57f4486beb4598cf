/*
 * Ways an account can authenticate, numbered from 0 with TalraLio as default.
 */
namespace TalraLio.Core
{
    public enum AuthenticationType
    {
        TalraLio,
        ActiveDirectory,
        SAMCompatible,
        Telephony,
        Mobile,
        Dict8,
        Outsourcing,
        Certificate
    }
}
