/*
 * Records whether a user can open one menu under an access role and application. IsAccessible may
 * be unset as well as true or false.
 */
namespace ValviNor.Core.SystemManagement.Dtos
{
    public class UserMenuDto
    {
        public string UserId { get; set; }
        public int AccessRoleId { get; set; }
        public int ApplicationId { get; set; }
        public int MenuId { get; set; }
        public string MenuName { get; set; }
        public bool? IsAccessible { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
    }
}
