/*
 * Async create, read, update and delete calls for trailers, each taking an authorisation token.
 * Update passes the id apart from the DTO, delete returns an int, and CancelHttpRequest is a
 * synchronous cancel.
 */
using ValviNor.Core.LogisticsManagement.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.LogisticsManagement.Trailer.Interfaces
{
    public interface ITrailerService
    {
        Task<List<TrailerDto>> GetTrailersAsync(string authToken);
        Task<TrailerDto> GetTrailerAsync(int id, string authToken);
        Task<TrailerDto> CreateTrailerAsync(TrailerDto trailer, string authToken);
        Task<TrailerDto> UpdateTrailerAsync(TrailerDto trailer, int id, string authToken);
        Task<int> DeleteTrailerAsync(int id, string authToken);

        void CancelHttpRequest();
    }
}
