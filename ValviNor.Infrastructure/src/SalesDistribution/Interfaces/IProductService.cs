/*
 * Async create, read, update and delete calls for products, each taking an authorisation token.
 * Update passes the id beside the DTO, delete returns an int, and cancellation is synchronous.
 */
using ValviNor.Core.SalesDistribution.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.SalesDistribution.Interfaces
{
    public interface IProductService
    {
        Task<List<ProductDto>> GetProductsAsync(string authToken); 

        Task<ProductDto> GetProductAsync(int id, string authToken);

        Task<ProductDto> CreateProductAsync(ProductDto product, string authToken);

        Task<ProductDto> UpdateProductAsync(ProductDto product, int id, string authToken);

        Task<int> DeleteProductAsync(int id, string authToken);

        void CancelServiceRequest();
    }
}
