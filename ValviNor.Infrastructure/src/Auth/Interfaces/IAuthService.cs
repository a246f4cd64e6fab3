/*
 * Contract for authentication. It covers signup, a login that yields a UserToken, an application
 * token issued for that user token, and user details looked up by access token.
 */
using ValviNor.Core.Auth.Dtos;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.Auth.Interfaces
{
    public interface IAuthService
    {
        void Signup();
        Task<UserToken> Login(string username, string password);
        Task<string> GetApplicationToken(string appName, UserToken userToken);
        Task<AuthZeroUser> GetUserInfo(string accessToken);
    }
}
