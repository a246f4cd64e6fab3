/*
 * Asynchronous create, read, update and delete calls for BananaEntityDto records, addressed by
 * integer id and each given the auth token.
 */
using ValviNor.Core.BananaManagement.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces
{
    public interface IBananaEntityService
    {
        Task<List<BananaEntityDto>> GetBananaEntities(string authToken);
        Task<BananaEntityDto> GetBananaEntity(int id, string authToken);
        Task<BananaEntityDto> CreateBananaEntity(BananaEntityDto bananaEntity, string authToken);
        Task<BananaEntityDto> UpdateBananaEntity(BananaEntityDto bananaEntity, int id, string authToken);
        Task<int> DeleteBananaEntity(int id, string authToken);
        /// <summary>
        /// Synchronous and token-free, unlike the data calls above.
        /// </summary>
        void CancelHttpRequest();
    }
}
