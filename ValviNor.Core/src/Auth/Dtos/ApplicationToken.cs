namespace ValviNor.Core.Auth.Dtos
{
    /// <summary>
    /// Pairs an application name with its token for the hosted sign-in service.
    /// </summary>
    public class ApplicationToken
    {
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the authentication token.
        /// </summary>
        /// <value>
        /// The authentication token.
        /// </value>
        public string Token { get; set; }
    }
}
