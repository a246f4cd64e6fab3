/*
 * One query for document holders, filtered by company, branch, document, holder type and
 * department. departmentId is a short, so an int value needs an explicit cast.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using ValviNor.Core.DocumentManagement.Dtos;

namespace ValviNor.Infrastructure.DocumentManagement.DocumentHolder.Interfaces
{
    public interface IDocumentHolderService
    {
        Task<List<DocumentHolderDto>> GetDocumentHoldersAsync(int companyId, int branchId, int documentId, int holderTypeId, short departmentId, string authToken);
    }
}
