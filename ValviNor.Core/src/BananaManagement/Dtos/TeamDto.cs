/*
 * Describes a team by id and name. TeamNo is optional, while IsActive defaults to false.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    public class TeamDto
    {
        public int TeamId { get; set; }

        public string TeamName { get; set; }

        public int? TeamNo { get; set; }

        public bool IsActive { get; set; }
    }
}
