/*
 * Variety create, read, update and delete are keyed by a single int id, with an auth token on
 * every task-returning call. GetVarietiesAsync's List<VarietyDto> can be assigned to
 * IPlantingBuild.Varieties directly.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.BananaManagement.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.Variety.Interfaces
{
    public interface IVarietyService
    {
        Task<List<VarietyDto>> GetVarietiesAsync(string authToken);

        Task<VarietyDto> GetVarietyAsync(int id, string authToken);

        Task<VarietyDto> CreateVarietyAsync(VarietyDto variety, string authToken);

        Task<VarietyDto> UpdateVarietyAsync(VarietyDto variety, int id, string authToken);

        Task<int> DeleteVarietyAsync(int id, string authToken);

        void CancelHttpRequest();
    }
}
