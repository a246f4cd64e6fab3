/*
 * Asynchronous document signatory operations keyed by an int documentId and a string signatoryId.
 * Unlike every other service interface here, none of these methods takes an auth token. Delete
 * returns the DTO, and cancellation is the parameterless CancelRequest.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using ValviNor.Core.DocumentManagement.Dtos;

namespace ValviNor.Infrastructure.DocumentManagement.DocumentSignatory.Interfaces
{
    public interface IDocumentSignatoryService
    {
        Task<List<DocumentSignatoryDto>> GetDocumentSignatoriesAsync();
        Task<DocumentSignatoryDto> GetDocumentSignatoryAsync(int documentId, string signatoryId);
        Task<DocumentSignatoryDto> CreateDocumentSignatoryAsync(DocumentSignatoryDto documentSignatory);
        Task<DocumentSignatoryDto> UpdateDocumentSignatoryAsync(DocumentSignatoryDto documentSignatory, int documentId, string signatoryId);
        Task<DocumentSignatoryDto> DeleteDocumentSignatoryAsync(int documentId, string signatoryId);
        void CancelRequest();
    }
}
