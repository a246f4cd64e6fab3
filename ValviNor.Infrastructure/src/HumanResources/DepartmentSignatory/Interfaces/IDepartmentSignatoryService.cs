/*
 * One department signatory query, filtered by company, branch, department and document. Its byte
 * companyId widens implicitly to IDocumentHolderService's int companyId, but the reverse needs a
 * cast.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.HumanResources.Dtos;

namespace ValviNor.Infrastructure.HumanResources.DepartmentSignatory.Interfaces
{
    public interface IDepartmentSignatoryService
    {
        Task<List<DepartmentSignatoryDto>> GetDepartmentSignatoriesAsync(byte companyId, int branchId, short departmentId, int documentId, string authToken);
        void CancelServiceRequest();
    }
}
