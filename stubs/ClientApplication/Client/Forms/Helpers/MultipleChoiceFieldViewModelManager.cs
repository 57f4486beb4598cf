// Stand-in for the client application's MultipleChoiceFieldViewModelManager: keeps the view models
// of the multiple-choice fields; no caller in this code uses it.
namespace TalraLio.Client.Forms.Helpers
{
    public class MultipleChoiceFieldViewModelManager : IMultipleChoiceFieldViewModelManager
    {
    }
}
