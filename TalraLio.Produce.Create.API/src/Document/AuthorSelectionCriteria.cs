namespace TalraLio.Produce.Create.API.Document
{
    /// <summary>
    /// Identifies the author or the typist of a document. All strings default to empty.
    /// </summary>
    public class AuthorSelectionCriteria : IAuthorSelectionCriteria
    {
        public int AuthorId { get; set; }

        public string FirstName { get; set; } = string.Empty;

        public string LastName { get; set; } = string.Empty;

        public string Email { get; set; } = string.Empty;

        public string FullName { get; set; } = string.Empty;

        public override string ToString()
        {
            return string.Format("AuthorId: {0}, FullName: {1}, FirstName: {2}, LastName: {3}, Email: {4}",
                AuthorId, FullName, FirstName, LastName, Email);
        }
    }
}
