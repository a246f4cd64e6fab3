/*
 * Asynchronous harvesting reads, report queries, create, update and delete, each taking an auth
 * token string. Update and delete address a record by id together with plantationId, while create
 * takes only the DTO.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.Core.BananaManagement.Utilization.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces
{
    public interface IHarvestingService
    {
        /// <summary>
        /// The overload is chosen by argument types. GetHarvestingsAsync(0, 0, 5, token) binds here
        /// with fromDate and toDate left null. A call that starts with two DateTime values binds to
        /// the report overload below.
        /// </summary>
        Task<List<HarvestingCondenseDto>> GetHarvestingsAsync(int id, int tripId, int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null);
        Task<HarvestingDto> GetHarvestingAsync(int id, int plantationId, string authToken);
        Task<List<HarvestingReportDto>> GetHarvestingsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken);
        Task<List<UtilizationReportDto>> GetUtilizationsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken);
        Task<HarvestingDto> CreateHarvestingAsync(HarvestingDto harvesting, string authToken);
        Task<HarvestingDto> UpdateHarvestingAsync(HarvestingDto harvesting, int id, int plantationId, string authToken);
        Task<int> DeleteHarvestingAsync(int id, int plantationId, string authToken);
        void CancelHttpRequest();
    }
}
