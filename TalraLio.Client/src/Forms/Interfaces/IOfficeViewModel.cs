using TalraLio.Client.API.Model;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The field showing the author's office.
    /// </summary>
    public interface IOfficeViewModel : IFormField
    {
        Office AuthorOffice { get; set; }
    }
}
