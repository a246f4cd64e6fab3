/*
 * Job create, read, update and delete are keyed by a single int id, each taking an auth token, and
 * CancelServiceRequest is the parameterless cancellation member.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.HumanResources.Dtos;

namespace ValviNor.Infrastructure.HumanResources.Job.Interfaces
{
    public interface IJobService
    {
        Task<List<JobDto>> GetJobsAsync(string authToken);

        Task<JobDto> GetJobAsync(int id, string authToken);

        Task<JobDto> CreateJobAsync(JobDto job, string authToken);

        Task<JobDto> UpdateJobAsync(JobDto job, int id, string authToken);

        Task<int> DeleteJobAsync(int id, string authToken);

        void CancelServiceRequest();
    }
}
