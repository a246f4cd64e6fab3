/*
 * Asynchronous operations for teams and for plantation teams, each taking an auth token. Teams are
 * addressed by id alone. Plantation teams need id together with plantationId for get, update and
 * delete, while every create takes only the DTO.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.BananaManagement.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.Teams.Interfaces
{
    public interface ITeamService
    {
        Task<List<TeamDto>> GetTeamsAsync(string authToken);

        Task<TeamDto> GetTeamAsync(int id, string authToken);

        Task<TeamDto> CreateTeamAsync(TeamDto team, string authToken);

        Task<TeamDto> UpdateTeamAsync(TeamDto team, int id, string authToken);

        Task<int> DeleteTeamAsync(int id, string authToken);

        /// <summary>
        /// Takes a plantationId and returns PlantationTeamDto rows, a different type from the
        /// TeamDto list that GetTeamsAsync returns.
        /// </summary>
        Task<List<PlantationTeamDto>> GetPlantationTeamsAsync(int plantationId, string authToken);

        Task<PlantationTeamDto> GetPlantationTeamAsync(int id, int plantationId, string authToken);

        Task<PlantationTeamDto> CreatePlantationTeamAsync(PlantationTeamDto plantationTeam, string authToken);

        Task<PlantationTeamDto> UpdatePlantationTeamAsync(PlantationTeamDto plantationTeam, int id, int plantationId, string authToken);

        Task<int> DeletePlantationTeamAsync(int id, int plantationId, string authToken);

        void CancelHttpRequest();
    }
}
