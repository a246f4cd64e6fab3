/*
 * Throws a plain Exception, with the same message for both cases, when the access list is null or
 * empty or when UserAccessHandler.Verify returns false for the user id and menu id; otherwise
 * returns without effect.
 */
using System;
using System.Collections.Generic;
using ValviNor.Core.SystemManagement.Dtos;

namespace ValviNor.UI.Helpers
{
    public static class AccessVerifier
    {
        public static void VerifyUserAccess(List<UserMenuDto> userAccesses,string userId, int menuId)
        {
            if (userAccesses == null || userAccesses.Count == 0)
            {
                throw new Exception("You have no access to this action!");
            }
            if (!UserAccessHandler.Verify(userAccesses, userId, menuId))
            {
                throw new Exception("You have no access to this action!");
            }
        }
    }
}
