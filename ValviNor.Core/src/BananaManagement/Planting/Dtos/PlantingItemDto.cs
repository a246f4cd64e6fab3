/*
 * One planting line for a banana entity, keyed by PlantingId, PlantationId and SequenceId; its
 * three int counts read 0 when unset.
 */
namespace ValviNor.Core.BananaManagement.Planting.Dtos
{
    public class PlantingItemDto
    {
        public int PlantingId { get; set; }
        public int PlantationId { get; set; }
        public int SequenceId { get; set; }
        public int BananaEntityId { get; set; }
        public string BananaEntityName { get; set; }
        public int MissingQty { get; set; }
        public int ReentryQty { get; set; }
        public int NewQty { get; set; }
    }
}
