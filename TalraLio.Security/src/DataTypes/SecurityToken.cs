/*
 * Holds a token's id, expiry time, use count and claims, each set once by a constructor since
 * every setter is private.
 */
using System;
using System.Collections.Generic;
using TalraLio.Core.WCF.DataTypes.Security;

namespace TalraLio.Security.DataTypes
{
    public class SecurityToken
    {
        /// <summary>
        /// Passes a new empty claim list to the full constructor, so Claims is non-null when this
        /// overload is used.
        /// </summary>
        public SecurityToken(Guid id, DateTime expiryDate, int uses) : this(id, expiryDate, uses,
            new List<BHSecurityClaim>())
        {
        }

        public SecurityToken(Guid id, DateTime expiryDate, int uses, IEnumerable<BHSecurityClaim> claims)
        {
            Id = id;
            ExpiryDate = expiryDate;
            Uses = uses;
            Claims = claims;
        }

        public Guid Id { get; private set; }

        public DateTime ExpiryDate { get; private set; }

        public int Uses { get; private set; }

        public IEnumerable<BHSecurityClaim> Claims { get; private set; }
    }
}
