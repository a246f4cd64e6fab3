/*
 * Carries one banana entity record with its code, name and description, plus optional farm-type
 * and land-holding references, each paired with a display name, and an optional active flag.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    using System;

    public class BananaEntityDto
    {
        public int BananaEntityId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int? FarmTypeId { get; set; }

        public string FarmTypeName { get; set; }

        public int? LandHoldingId { get; set; }

        public string LandHoldingName { get; set; }

        public bool? IsActive { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
