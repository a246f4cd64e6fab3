/*
 * Holds one banana variety row as settable properties with no logic; a null IsActive or
 * ModifiedDate means that value was not given.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    using System;

    /// <summary>
    /// Banana variety lookup entry.
    /// </summary>
    public class VarietyDto
    {
        public int VarietyId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool? IsActive { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
