/*
 * Product codes with explicit values; the first member is zero, the default.
 */
namespace TalraLio.NetCommon
{
  public enum TalraLioProductCode
  {
    TotalSpeech = 0,
    TalraLio = 1
  }
}
