/*
 * Pairs a plantation with one unit parcela, carrying each side's id and name together.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    public class PlantationUnitParcelaDto
    {
        public int PlantationId { get; set; }

        public string PlantationName { get; set; }

        public int UnitParcelaId { get; set; }

        public string UnitParcelaName { get; set; }
    }
}
