/*
 * Vendors named by value; Unknown is 0 and is distinct from None.
 */
namespace TalraLio.Core
{
    public enum DSSVendor
    {
        Unknown,
        None,
        Olympus,
        Philips,
        Grundig
    }
}
