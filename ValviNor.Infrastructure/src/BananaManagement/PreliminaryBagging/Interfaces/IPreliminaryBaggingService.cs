/*
 * Asynchronous preliminary bagging operations that take an auth token: condensed and report list
 * queries, single-record get, and create, update and delete by id and plantationId. A
 * parameterless CancelHttpRequest is declared alongside them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Interfaces
{
    public interface IPreliminaryBaggingService
    {
        /// <summary>
        /// Because fromDate and toDate default to null, GetPreliminaryBaggingsAsync(0, 5, token)
        /// binds here. A call whose first two arguments are DateTime values binds to the report
        /// overload instead.
        /// </summary>
        Task<List<PreliminaryBaggingCondenseDto>> GetPreliminaryBaggingsAsync(int id, int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null);
        Task<List<PreliminaryBaggingReportDto>> GetPreliminaryBaggingsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken);
        Task<PreliminaryBaggingDto> GetPreliminaryBaggingAsync(int id, int plantationId, string authToken);
        Task<PreliminaryBaggingDto> CreatePreliminaryBaggingAsync(PreliminaryBaggingDto preliminaryBagging, string authToken);
        Task<PreliminaryBaggingDto> UpdatePreliminaryBaggingAsync(PreliminaryBaggingDto preliminaryBagging, int id, int plantationId, string authToken);
        Task<int> DeletePreliminaryBaggingAsync(int id, int plantationId, string authToken);
        void CancelHttpRequest();
    }
}
