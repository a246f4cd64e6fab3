/*
 * Decides from a user's access list whether that user may open a given menu.
 */
using ValviNor.Core.SystemManagement.Dtos;
using System.Collections.Generic;
using System.Linq;

namespace ValviNor.UI.Helpers
{
    public static class UserAccessHandler
    {
        public static bool Verify(IList<UserMenuDto> userAccesses, string userId, int menuId)
        {
            UserMenuDto userAccess = new UserMenuDto();

            // The lookup runs only when the list exists and either userId has any text or menuId
            // is nonzero; otherwise the result comes from the freshly created UserMenuDto.
            if (userAccesses != null && (!string.IsNullOrEmpty(userId) || !string.IsNullOrWhiteSpace(userId) || menuId != 0))
            {
                userAccess = userAccesses.Where(a => a.UserId == userId).Where(a => a.MenuId == menuId).FirstOrDefault();
                // check user access if menuId is found

            }

            // No entry matching both userId and menuId means no access, and a matching entry with
            // IsAccessible unset also counts as no access.
            if (userAccess == null)
            {
                return false;
            }
            return userAccess.IsAccessible ?? false;


        }
    }
}
