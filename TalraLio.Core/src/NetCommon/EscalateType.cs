/*
 * Escalation kinds with explicit values; None is zero, the default.
 */
namespace TalraLio.NetCommon
{
    public enum EscalateType
    {          
        None = 0,
        SetDate = 1,
        WithinPeriod = 2,
        PromptedDate = 3,
        DateTime = 4
    }
}
