/*
 * Links a user id to a plantation by id and name, with nullable IsActive and ModifiedDate.
 */
namespace ValviNor.Core.SystemManagement.Dtos
{
    public class UserPlantationDto
    {
        public string UserId { get; set; }
        public int PlantationId { get; set; }
        public string PlantationName { get; set; }
        public bool? IsActive { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
    }
}
