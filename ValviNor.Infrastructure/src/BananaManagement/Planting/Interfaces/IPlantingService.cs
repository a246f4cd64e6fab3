/*
 * Asynchronous planting operations: single-record get, create, update and delete keyed by id and
 * plantationId, plus several list queries. The list queries differ only in parameter count and
 * types, so the overload chosen decides both the filter and the shape of the DTO returned.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.BananaManagement.Planting.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.Planting.Interfaces
{
    public interface IPlantingService
    {
        Task<PlantingDto> GetPlantingAsync(int id, int plantationId, string authToken);

        Task<PlantingDto> CreatePlantingAsync(PlantingDto planting, string authToken);

        Task<PlantingDto> UpdatePlantingAsync(PlantingDto planting, int id, int plantationId, string authToken);

        Task<int> DeletePlantingAsync(int id, int plantationId, string authToken);

        /// <summary>
        /// When all arguments are ints, their count picks the overload. GetPlantingsAsync(1, 2,
        /// token) binds here as year 1 and plantation 2, while GetPlantingsAsync(1, 2, 3, token)
        /// binds to the next overload as year, period and plantation.
        /// </summary>
        Task<List<PlantingCondenseDto>> GetPlantingsAsync(int year, int plantationId, string authToken);

        Task<List<PlantingCondenseDto>> GetPlantingsAsync(int year, int period, int plantationId, string authToken);

        Task<List<PlantingCondenseDto>> GetPlantingsCondenseAsync(int id, int plantationId, string authToken);

        /// <summary>
        /// Two DateTime values select this overload, which returns condensed rows.
        /// GetPlantingsAsync with the same arguments returns PlantingReportDto rows instead.
        /// </summary>
        Task<List<PlantingCondenseDto>> GetPlantingsCondenseAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken);

        Task<List<PlantingReportDto>> GetPlantingsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken);

        Task<List<PlantingDto>> GetPlantingsAsync(string authToken);

        Task<List<PlantingDto>> GetPlantingsAsync(int year, string authToken);

        void CancelHttpRequest();
    }
}
