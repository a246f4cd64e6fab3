using ValviNor.Core.SystemManagement.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.SystemManagement.UserMenu.Interfaces
{
    /// <summary>
    /// Lists the menus a user may open; the entry screens check them before they start.
    /// </summary>
    public interface IUserMenuService
    {
        Task<List<UserMenuDto>> GetUserMenusAsync(string userId, string authToken);
    }
}
