/*
 * Document requester records are keyed by the pair documentId and requesterId. Delete returns the
 * DTO rather than an int, and cancellation is named CancelServiceRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.DocumentManagement.Dtos;

namespace ValviNor.Infrastructure.DocumentManagement.DocumentRequester.Interfaces
{
    public interface IDocumentRequesterService
    {
        /// <summary>
        /// Every parameter is optional, so GetDocumentRequestersAsync() passes 0, 0 and a null
        /// token.
        /// </summary>
        Task<List<DocumentRequesterDto>> GetDocumentRequestersAsync(int documentId = 0, int requesterId = 0, string authToken = null);
        Task<DocumentRequesterDto> GetDocumentRequesterAsync(int documentId, int requesterId, string authToken);
        Task<DocumentRequesterDto> CreateDocumentRequesterAsync(DocumentRequesterDto documentRequester, string authToken);
        Task<DocumentRequesterDto> UpdateDocumentRequesterAsync(DocumentRequesterDto documentRequester, int documentId, int requesterId, string authToken);
        Task<DocumentRequesterDto> DeleteDocumentRequesterAsync(int documentId, int requesterId, string authToken);
        void CancelServiceRequest();
    }
}
