/*
 * Escalation categories; Priority is zero and therefore the default.
 */
namespace TalraLio.NetCommon
{
  public enum TalraLioEscalationType
  {
    Priority = 0,
    Workflow = 1
  }
}
