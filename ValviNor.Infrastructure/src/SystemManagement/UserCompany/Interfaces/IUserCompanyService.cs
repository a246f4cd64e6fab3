/*
 * Fetches the companies linked to a user id, given an authorisation token. The user id is a
 * string, and the personnel request form takes these records for both its branch and department
 * lookups.
 */
using ValviNor.Core.SystemManagement.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.SystemManagement.UserCompany.Interfaces
{
    public interface IUserCompanyService
    {
        Task<List<UserCompanyDto>> GetUserCompaniesAsync(string userId, string authToken);
    }
}
