/*
 * Holds one product row as plain settable properties: the key, code, name and description sit
 * beside a nullable active flag and a nullable stamp.
 */
namespace ValviNor.Core.SalesDistribution.Dtos
{
    using System;

    /// <summary>
    /// Product lookup entry.
    /// </summary>
    public class ProductDto
    {
        public int ProductId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool? IsActive { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
