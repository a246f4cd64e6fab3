/*
 * Async create, read, update and delete calls for operator records, each carrying an authorisation
 * token. Update takes the id separately from the DTO, delete yields an int, and CancelHttpRequest
 * is the synchronous cancel hook.
 */
using ValviNor.Core.LogisticsManagement.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.LogisticsManagement.Operator.Interfaces
{
    public interface IOperatorService
    {
        Task<List<OperatorDto>> GetOperatorsAsync(string authToken);
        Task<OperatorDto> GetOperatorAsync(int id, string authToken);

        Task<OperatorDto> CreateOperatorAsync(OperatorDto @operator, string authToken);

        Task<OperatorDto> UpdateOperatorAsync(OperatorDto @operator, int id, string authToken);

        Task<int> DeleteOperatorAsync(int id, string authToken);

        void CancelHttpRequest();
    }
}
