/*
 * Holds one stock keeping item row with no behaviour; it has the same shape as the product entry
 * except for its key name, StockKeepingItemId.
 */
namespace ValviNor.Core.SalesDistribution.Dtos
{
    using System;

    /// <summary>
    /// Stock keeping item lookup entry.
    /// </summary>
    public class StockKeepingItemDto
    {
        public int StockKeepingItemId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool? IsActive { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
