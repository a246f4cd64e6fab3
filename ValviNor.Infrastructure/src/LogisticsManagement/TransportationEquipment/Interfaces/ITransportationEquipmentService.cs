/*
 * Async create, read, update and delete calls for transportation equipment, each with an
 * authorisation token. Delete yields an int, and CancelHttpRequest cancels synchronously.
 */
using ValviNor.Core.LogisticsManagement.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.LogisticsManagement.TransportationEquipment.Interfaces
{
    public interface ITransportationEquipmentService
    {
        /// <summary>
        /// Two overloads share this name. Without an id it returns the whole list, and with an int
        /// id it returns one record.
        /// </summary>
        Task<List<TransportationEquipmentDto>> GetTransportationEquipmentAsync(string authToken);
        Task<TransportationEquipmentDto> GetTransportationEquipmentAsync(int id, string authToken);
        Task<TransportationEquipmentDto> CreateTransportationEquipmentAsync(TransportationEquipmentDto transportationEquipment, string authToken);
        Task<TransportationEquipmentDto> UpdateTransportationEquipmentAsync(TransportationEquipmentDto transportationEquipment, int id, string authToken);
        Task<int> DeleteTransportationEquipmentAsync(int id, string authToken);

        void CancelHttpRequest();
    }
}
