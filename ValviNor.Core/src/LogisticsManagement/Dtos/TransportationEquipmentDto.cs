/*
 * One piece of transport equipment with code, name, description and EquipmentNo text, linked to a
 * contractor by ContractorId and ContractorName. IsActive may be null.
 */
namespace ValviNor.Core.LogisticsManagement.Dtos
{
    public class TransportationEquipmentDto
    {
        public int EquipmentId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string EquipmentNo { get; set; }
        public int ContractorId { get; set; }
        public string ContractorName { get; set; }
        public bool? IsActive { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
    }
}
