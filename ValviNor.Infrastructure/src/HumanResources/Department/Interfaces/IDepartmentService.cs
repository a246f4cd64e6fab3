/*
 * Department create, read, update and delete are keyed by a single int id, each with an auth
 * token, plus a parameterless CancelRequest. Delete returns an int task, while create and update
 * return the DepartmentDto.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValviNor.Core.HumanResources.Dtos;


namespace ValviNor.Infrastructure.HumanResources.Department.Interfaces
{
    public interface IDepartmentService
    {
        Task<List<DepartmentDto>> GetDepartmentsAsync(string authToken);

        Task<DepartmentDto> GetDepartmentAsync(int id, string authToken);

        Task<DepartmentDto> CreateDepartmentAsync(DepartmentDto department, string authToken);

        Task<DepartmentDto> UpdateDepartmentAsync(DepartmentDto department, int id, string authToken);

        Task<int> DeleteDepartmentAsync(int id, string authToken);

        void CancelRequest();
    }
}
