/*
 * One row of a plantation scope: it repeats the plantation, parcela and unit-parcela ids and names
 * and adds a banana entity, again as an id plus a name.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    using System;

    public class PlantationScopeItemDto
    {
        public int PlantationId { get; set; }
        public string PlantationName { get; set; }

        public int ParcelaId { get; set; }
        public string ParcelaName { get; set; }

        public int UnitParcelaId { get; set; }
        public string UnitParcelaName { get; set; }

        public int BananaEntityId { get; set; }
        public string BananaEntityName { get; set; }

        public DateTime? ModifiedDate { get; set; }
    }
}
