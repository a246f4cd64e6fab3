/*
 * Employee create, read, update and delete are keyed by int id with an auth token. The list query
 * also takes an id and returns EmployeeCondenseDto rows, and the interface declares no
 * cancellation method.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValviNor.Core.HumanResources.Dtos;

namespace ValviNor.Infrastructure.HumanResources.Employee.Interfaces
{
    public interface IEmployeeService
    {
        Task<List<EmployeeCondenseDto>> GetEmployeesAsync(int id, string authToken);

        Task<EmployeeDto> GetEmployeeAsync(int id, string authToken);

        Task<EmployeeDto> CreateEmployeeAsync(EmployeeDto employee, string authToken);

        Task<EmployeeDto> UpdateEmployeeAsync(EmployeeDto employee, int id, string authToken);

        Task<int> DeleteEmployeeAsync(int id, string authToken);
    }
}
