/*
 * Identifies a person by id, name parts, full name or email; a request uses it for both author and
 * typist.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public interface IAuthorSelectionCriteria
    {
        int AuthorId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string Email { get; set; }
        string FullName { get; set; }
    }
}
