/*
 * Asynchronous data access for personnel requests: list, report, single-record, create, update and
 * delete calls. Each call takes an authorisation token string. CancelServiceRequest is synchronous
 * and takes no handle, so it acts on the service instance rather than on one chosen call.
 */
using ValviNor.Core.HumanResources.PersonnelRequest.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.HumanResources.PersonnelRequest.Interfaces
{
    public interface IPersonnelRequestService
    {
        /// <summary>
        /// Returns condensed rows, and its date range is optional.
        /// GetPersonnelRequestsCondenseAsync below requires both dates and returns full DTOs.
        /// </summary>
        Task<List<PersonnelRequestCondenseDto>> GetPersonnelRequestsAsync(int id, byte companyId, string authToken, DateTime? fromDate = null, DateTime? toDate = null);
        Task<List<PersonnelRequestDto>> GetPersonnelRequestsCondenseAsync(int companyId, DateTime fromDate, DateTime toDate, string authToken);
        Task<List<PersonnelRequestReportDto>> GetPersonnelRequestReportsetAsync(byte companyId, string authToken, DateTime? fromDate, DateTime? toDate);
        Task<PersonnelRequestDto> GetPersonnelRequestAsync(int requestId, string authToken);
        /// <summary>
        /// This overload passes a company id alongside the request id.
        /// </summary>
        Task<PersonnelRequestDto> GetPersonnelRequestAsync(int requestId, int companyId, string authToken);

        Task<PersonnelRequestDto> CreatePersonnelRequestAsync(PersonnelRequestDto personnelRequest, string authToken);

        Task<PersonnelRequestDto> UpdatePersonnelRequestAsync(PersonnelRequestDto personnelRequest, int requestId, int companyId, string authToken);

        /// <summary>
        /// Returns an int rather than the deleted record.
        /// </summary>
        Task<int> DeletePersonnelRequestAsync(int requestId, string authToken);

        void CancelServiceRequest();
    }
}
