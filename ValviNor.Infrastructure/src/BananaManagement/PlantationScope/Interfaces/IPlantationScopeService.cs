/*
 * Asynchronous plantation scope operations, each taking an auth token string. Scopes can be listed
 * for all plantations or for one plantation. A plantation's unit parcelas and banana entities come
 * back as the element types of IPlantingBuild's matching collections, so the returned List values
 * can be assigned there directly.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.BananaManagement.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces
{
    public interface IPlantationScopeService
    {
        Task<List<PlantationScopeDto>> GetPlantationScopesAsync(string authToken);
        Task<List<PlantationScopeDto>> GetPlantationScopesAsync(int plantationId, string authToken);
        Task<List<PlantationUnitParcelaDto>> GetPlantationUnitParcelasAsync(int plantationId, string authToken);
        Task<List<PlantationScopeItemDto>> GetPlantationBananaEntitiesAsync(int plantationId, string authToken);
        /// <summary>
        /// A single scope is keyed by three ints, plantationId, parcelaId and unitParcelaId, in
        /// get, update and delete. Create takes only the DTO.
        /// </summary>
        Task<PlantationScopeDto> GetPlantationScopeAsync(int plantationId, int parcelaId, int unitParcelaId, string authToken);
        Task<PlantationScopeDto> CreatePlantationScopeAsync(PlantationScopeDto plantationScope, string authToken);
        Task<PlantationScopeDto> UpdatePlantationScopeAsync(PlantationScopeDto plantationScope, int plantationId, int parcelaId, int unitParcelaId, string authToken);
        Task<int> DeletePlantationScopeAsync(int plantationId, int parcelaId, int unitParcelaId, string authToken);
        void CancelHttpRequest();
    }
}
