/*
 * Document formats with explicit values; None is zero, the value of an unset field.
 */
namespace TalraLio.NetCommon
{
  public enum DocFormat
  {
    None = 0,
		Doc  = 1,
    Docx = 2,
    Rtf  = 3,
    Txt  = 4
  }
}
