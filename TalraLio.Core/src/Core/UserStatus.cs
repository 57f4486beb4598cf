/*
 * User account states: active, inactive or disabled.
 */
namespace TalraLio.Core
{
    public enum UserStatus
    {
        Active,
        Inactive,
        Disabled
    }
}
