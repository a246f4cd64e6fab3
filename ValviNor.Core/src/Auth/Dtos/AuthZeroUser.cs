/*
 * Holds an Auth0 user record as plain data with no behaviour, plus a nested metadata object
 * carrying local identifiers and a local nickname.
 */
namespace ValviNor.Core.Auth.Dtos
{
    /// <summary>
    /// Represents Auth0 user
    /// </summary>
    public class AuthZeroUser
    {
        public string user_id { get; set; }

        public string picture { get; set; }

        public string nickname { get; set; }

        public string email { get; set; }

        public string last_ip { get; set; }

        public string last_login { get; set; }

        /// <summary>
        /// Stays null unless assigned, so readers should check it before use.
        /// </summary>
        public UserMetadata user_metadata { get; set; }
    }

    public class UserMetadata
    {
        public string LocalId { get; set; }

        public string LocalUserId { get; set; }

        public string LocalNickname { get; set; }
    }
}
