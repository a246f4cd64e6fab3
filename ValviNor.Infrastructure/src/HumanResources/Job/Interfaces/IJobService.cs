using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.HumanResources.Dtos;

namespace ValviNor.Infrastructure.HumanResources.Job.Interfaces
{
    /// <summary>
    /// Create, update and delete carry a plural "Jobs" in their names though each handles one job.
    /// </summary>
    public interface IJobService
    {
        Task<List<JobDto>> GetJobsAsync(string authToken);

        Task<JobDto> GetJobAsync(int id, string authToken);

        Task<JobDto> CreateJobsAsync(JobDto job, string authToken);

        Task<JobDto> UpdateJobsAsync(JobDto job, int id, string authToken);

        Task<int> DeleteJobsAsync(int id, string authToken);

        void CancelServiceRequest();
    }
}
