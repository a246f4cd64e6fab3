/*
 * Holds one unit parcela lookup row as plain settable properties with no logic; IsActive and
 * ModifiedDate are nullable, so either may be absent.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    using System;

    /// <summary>
    /// Unit parcela lookup entry.
    /// </summary>
    public class UnitParcelaDto
    {
        public int UnitParcelaId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool? IsActive { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
