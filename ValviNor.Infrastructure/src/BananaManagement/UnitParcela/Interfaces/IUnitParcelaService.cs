/*
 * Asynchronous create, read, update and delete for unit parcelas keyed by a single int id, with a
 * parameterless CancelHttpRequest. The List<UnitParcelaDto> result fits
 * IPlantingBuild.UnitParcelas because List<T> implements ICollection<T>.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.BananaManagement.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces
{
    public interface IUnitParcelaService
    {
        Task<List<UnitParcelaDto>> GetUnitParcelasAsync(string authToken);
        Task<UnitParcelaDto> GetUnitParcelaAsync(int id, string authToken);
        Task<UnitParcelaDto> CreateUnitParcelaAsync(UnitParcelaDto unitParcela, string authToken);
        Task<UnitParcelaDto> UpdateUnitParcelaAsync(UnitParcelaDto unitParcela, int id, string authToken);
        Task<int> DeleteUnitParcelaAsync(int id, string authToken);
        void CancelHttpRequest();
    }
}
