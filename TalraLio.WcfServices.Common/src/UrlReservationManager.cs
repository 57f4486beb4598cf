/*
 * Reserves an http.sys URL for a named account by resolving the account's SID and passing
 * HttpApiWrapper a security descriptor built from ACLString. The default constructor wires the
 * concrete wrappers, and the other constructor accepts substitutes.
 */
using System;

namespace TalraLio.WcfServices.Common {
    public class UrlReservationManager : IUrlReservationManager {
        /// <summary>
        /// An SDDL DACL with one allow entry granting GX to the SID; for example, SID S-1-5-20
        /// gives "D:(A;;GX;;;S-1-5-20)".
        /// </summary>
        public const string ACLString = "D:(A;;GX;;;{0})";

        private readonly IUserPrincipalWrapper _userPrinicpalWrapper;
        private readonly IHttpApiWrapper _httpApiWrapper;

        public UrlReservationManager() : this(new UserPrincipalWrapper(), new HttpApiWrapper()) {
        }

        public UrlReservationManager(IUserPrincipalWrapper userPrinicipalWrapper, IHttpApiWrapper httpApiWrapper) {
            _userPrinicpalWrapper = userPrinicipalWrapper;
            _httpApiWrapper = httpApiWrapper;
        }

        public void ReserveUrl(string url, string userAccountName) {
            var sid = _userPrinicpalWrapper.GetUserSid(userAccountName);
            _httpApiWrapper.ReserveUrl(url, String.Format(ACLString, sid));
        }
    }
}
