/*
 * Carries one plantation–team pairing with both names. The nullable flag and date let those values
 * be absent.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    public class PlantationTeamDto
    {
        public int PlantationId { get; set; }

        public string PlantationName { get; set; }

        public int TeamId { get; set; }

        public string TeamName { get; set; }

        public bool? IsActive { get; set; }

        public System.DateTime? ModifiedDate { get; set; }
    }
}
