/*
 * Names optional extra features; Unspecified is 0, the default of an unset value.
 */
namespace TalraLio.Core
{
    public enum AdditionalFeature
    {
        Unspecified,
        MModal,
        NuanceServerSide,
        NuanceClientSide,
        AppleIPad
    }
}
