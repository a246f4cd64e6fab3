/*
 * Carries one operator row with no behaviour; IsActive and ModifiedDate are nullable and have no
 * default other than null.
 */
namespace ValviNor.Core.LogisticsManagement.Dtos
{
    /// <summary>
    /// An equipment operator lookup entry.
    /// </summary>
    public class OperatorDto
    {
        public int OperatorId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool? IsActive { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
    }
}
