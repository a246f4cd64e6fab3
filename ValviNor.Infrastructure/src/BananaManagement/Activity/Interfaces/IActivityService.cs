/*
 * Asynchronous create, read, update and delete calls for ActivityDto records. Each call takes the
 * auth token string as its last argument; activities are addressed by integer id.
 */
using ValviNor.Core.BananaManagement.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.Activity.Interfaces
{
    public interface IActivityService
    {
        Task<List<ActivityDto>> GetActivitiesAsync(string authToken);
        Task<ActivityDto> GetActivityAsync(int id, string authToken);
        Task<ActivityDto> CreateActivityAsync(ActivityDto activity, string authToken);
        Task<ActivityDto> UpdateActivityAsync(ActivityDto activity, int id, string authToken);
        Task<int> DeleteActivityAsync(int id, string authToken);
    }
}
