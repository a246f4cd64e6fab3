/*
 * Describes a plantation scope at plantation, parcela and unit-parcela level, each as an id with a
 * name, and carries the PlantationScopeItemDto rows that belong to it.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    using System;
    using System.Collections.Generic;

    public  class PlantationScopeDto
    {
        public  int PlantationId { get; set; }
        
        public string PlantationName { get; set; }

        public int ParcelaId { get; set; }

        public string ParcelaName { get; set; }

        public int UnitParcelaId { get; set; }

        public string UnitParcelaname { get; set; }

        public bool? IsActive { get; set; }
        public DateTime? ModifiedDate { get; set; }

        public IList<PlantationScopeItemDto> PlantationScopeItems { get; set; }

        /// <summary>
        /// Starts the item list empty so rows can be added without a null check; the public setter
        /// can still replace it, even with null.
        /// </summary>
        public PlantationScopeDto()
        {
            PlantationScopeItems = new List<PlantationScopeItemDto>();
        }
    }
}
