/*
 * Declares asynchronous harvest processing data operations for listing, reading, creating,
 * updating and deleting, each taking an auth token per call, plus a synchronous request cancel.
 */
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces
{
    public interface IHarvestProcessingService
    {
        /// <summary>
        /// The date bounds are optional and default to null.
        /// </summary>
        Task<List<HarvestProcessingCondenseDto>> GetHarvestProcessingsAsync(int id, int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null);
        Task<HarvestProcessingDto> GetHarvestProcessingAsync(int id, int plantationId, string authToken);
        Task<HarvestProcessingDto> CreateHarvestProcessingAsync(HarvestProcessingDto harvestProcessing, string authToken);
        Task<HarvestProcessingDto> UpdateHarvestProcessingAsync(HarvestProcessingDto harvestProcessing, int id, int plantationId, string authToken);
        /// <summary>
        /// Returns an int result rather than a DTO.
        /// </summary>
        Task<int> DeleteHarvestProcessingAsync(int id, int plantationId, string authToken);
        void CancelHttpRequest();
    }
}
