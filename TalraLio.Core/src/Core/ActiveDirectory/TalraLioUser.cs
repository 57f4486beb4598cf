/*
 * Serializable user record that extends User with an Id, template and department names, a previous
 * department name and an int status. Both constructors fill the inherited name, contact and office
 * fields. The longer one chains into the shorter one and then overwrites the three name fields it
 * adds.
 */
using System.Runtime.Serialization;

namespace TalraLio.Core.ActiveDirectory
{
    [DataContract]
    public class TalraLioUser : User
    {
        #region Properties

        /// <summary>
        /// Id is separate from the inherited PrincipalGuid; equality and ordering inherited from
        /// User compare PrincipalGuid only, which neither constructor sets.
        /// </summary>
        [DataMember]
        public System.Guid Id { get; set; }
        [DataMember]
        public string TemplateName { get; set; }

        [DataMember]
        public string DepartmentName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string OldDepartmentName { get; set; }

        #endregion

        #region Public Methods

        public TalraLioUser()
        {
        }

        public TalraLioUser(System.Guid guid,
                           string displayName,
                           string firstName,
                           string surname,
                           string initials, 
                           string description, 
                           string emailAddress, 
                           string jobTitle, 
                           string officeName)
        {
            Id = guid;
            DisplayName = displayName;
            FirstName = firstName;
            Surname = surname;
            Initials = initials;
            Description = description;
            EmailAddress = emailAddress;
            JobTitle = jobTitle;
            OfficeName = officeName;
            // These three start as empty strings rather than null.
            TemplateName = string.Empty;
            DepartmentName = string.Empty;
            OldDepartmentName = string.Empty;
        }

        public TalraLioUser(System.Guid guid,
                            string displayName,
                            string firstName,
                            string surname,
                            string initials, 
                            string description,
                            string emailAddress,
                            string jobTitle,
                            string officeName,
                            string departmentName,
                            string templateName,
                            string oldDepartmentName) : this(guid,displayName,firstName,surname,initials,
        description,emailAddress,jobTitle,officeName)
        {
            // Runs after the nine-argument constructor, so whatever is passed here, null included,
            // replaces the empty strings.
            TemplateName = templateName;
            DepartmentName = departmentName;
            OldDepartmentName = oldDepartmentName;
        }

        #endregion
    }
}
