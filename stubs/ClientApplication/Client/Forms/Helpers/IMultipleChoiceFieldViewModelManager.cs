// Stand-in for the client application's IMultipleChoiceFieldViewModelManager: keeps the view models
// of the multiple-choice fields; no caller in this code uses it.
namespace TalraLio.Client.Forms.Helpers
{
    public interface IMultipleChoiceFieldViewModelManager
    {
    }
}
