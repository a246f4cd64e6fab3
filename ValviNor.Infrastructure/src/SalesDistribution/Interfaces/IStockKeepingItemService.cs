/*
 * Async create, read, update and delete calls for stock keeping items, each taking an
 * authorisation token. Delete returns an int. The cancel method here is CancelServiceRequest, not
 * the CancelHttpRequest name used by the logistics services.
 */
using ValviNor.Core.SalesDistribution.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.SalesDistribution.Interfaces
{
    public interface IStockKeepingItemService
    {
        Task<List<StockKeepingItemDto>> GetStockKeepingItemsAsync(string authToken);
        Task<StockKeepingItemDto> GetStockKeepingItemAsync(int id, string authToken);
        Task<StockKeepingItemDto> CreateStockKeepingItemAsync(StockKeepingItemDto stockKeepingItem, string authToken);
        Task<StockKeepingItemDto> UpdateStockKeepingItemAsync(StockKeepingItemDto stockKeepingItem, int id, string authToken);
        Task<int> DeleteStockKeepingItemAsync(int id, string authToken);
        void CancelServiceRequest();
    }
}
