namespace ValviNor.Core.Auth.Dtos
{
    /// <summary>
    /// The signed-in user's token, profile and the credentials the application tokens are asked
    /// with.
    /// </summary>
    public class UserToken
    {
        public AuthZeroToken Token { get; set; }

        public AuthZeroUser User { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }

    /// <summary>
    /// Token answer of the sign-in service; names keep its snake_case fields.
    /// </summary>
    public class AuthZeroToken
    {
        public string access_token { get; set; }

        public string token_type { get; set; }

        public int expires_in { get; set; }
    }
}
