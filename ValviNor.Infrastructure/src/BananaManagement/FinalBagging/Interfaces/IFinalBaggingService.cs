/*
 * Declares asynchronous final bagging data operations, each taking an auth token per call rather
 * than holding one, plus a synchronous method to cancel an HTTP request.
 */
using ValviNor.Core.BananaManagement.FinalBagging.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces
{
    public interface IFinalBaggingService
    {
        /// <summary>
        /// The date range is optional; both bounds default to null when omitted.
        /// </summary>
        Task<List<FinalBaggingCondenseDto>> GetFinalBaggingsCondenseAsync(int id, int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null);
        /// <summary>
        /// Unlike the condensed query, this report query requires both dates and returns report
        /// DTOs.
        /// </summary>
        Task<List<FinalBaggingReportDto>> GetFinalBaggingsAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken);
        Task<FinalBaggingDto> GetFinalBaggingAsync(int id, int plantationId, string authToken);
        Task<FinalBaggingDto> CreateFinalBaggingAsync(FinalBaggingDto finalBagging, string authToken);
        Task<FinalBaggingDto> UpdateFinalBaggingAsync(FinalBaggingDto finalBagging, int id, int plantationId, string authToken);
        /// <summary>
        /// Returns an int result rather than a DTO.
        /// </summary>
        Task<int> DeleteFinalBaggingAsync(int id, int plantationId, string authToken);
        void CancelHttpRequest();
    }
}
