using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.ActiveDirectory
{
    /// <summary>
    /// Abstract base for directory users; comparison and equality depend only on PrincipalGuid.
    /// </summary>
    [DataContract]
    public abstract class User : IComparable
    {
        [DataMember]
        public Guid PrincipalGuid { get; set; }
        [DataMember]
        public string Sid { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string Initials { get; set; }
        [DataMember]
        public string Surname { get; set; }
        [DataMember]
        public string EmailAddress { get; set; }
        [DataMember]
        public string JobTitle { get; set; }
        [DataMember]
        public string OfficeName { get; set; }


        #region equality methods

        /// <summary>
        /// which implements IComparable memable method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Anything that is not a User, null included, sorts after this user.
            if (!(obj is User))
            {
                return 1;
            }
            return PrincipalGuid.CompareTo(((User) obj).PrincipalGuid);
        }
        /// <summary>
        /// which implements IEqualitor memable method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return this == obj as User;
        }
        /// <summary>
        /// which implements IEqualitor memable method
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return PrincipalGuid.GetHashCode();
        }

        /// <summary>
        /// override == which is not normally a memable method
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static bool operator ==(User first, User second)
        {
            // Two nulls are equal; a null on the left equals nothing else.
            return ReferenceEquals(first, null) ? ReferenceEquals(second, null) : first.CompareTo(second) == 0;
        }

        /// <summary>
        /// override != which is not normally a memable method
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static bool operator !=(User first, User second)
        {
            return !(first == second);
        }

        /// <summary>
        /// override > which is not normally a memable method
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static bool operator >(User first, User second)
        {
            return first.CompareTo(second) > 0;
        }

        /// <summary>
        /// override < which is not normally a memable method
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static bool operator <(User first, User second)
        {
            return first.CompareTo(second) < 0;
        }
        #endregion

    }
}
