/*
 * Template modes: create, move initial or move final.
 */
namespace TalraLio.Core.SystemAdmin
{
    public enum TemplateMode
    {
        Create,
        MoveInitial,
        MoveFinal
    }
}
