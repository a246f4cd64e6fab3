/*
 * Carries one trailer row with no logic; unlike the product and variety entries, it has no
 * Description property.
 */
namespace ValviNor.Core.LogisticsManagement.Dtos
{
    /// <summary>
    /// A trailer lookup entry.
    /// </summary>
    public class TrailerDto
    {
        public int TrailerId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool? IsActive { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
    }
}
