/*
 * Asynchronous operations on field loss surveys. Reads, updates and deletes address a survey by id
 * together with a plantation id, and every data call takes the auth token.
 */
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces
{
    public interface IFieldLossSurveyService
    {
        Task<FieldLossSurveyDto> GetFieldLossSurveyAsync(int id, int plantationId, string authToken);
        Task<FieldLossSurveyDto> CreateFieldLossSurveyAsync(FieldLossSurveyDto fieldLossSurvey, string authToken);
        Task<FieldLossSurveyDto> UpdateFieldLossSurveyAsync(FieldLossSurveyDto fieldLossSurvey, int id, int plantationId, string authToken);
        Task<int> DeleteFieldLossSurveyAsync(int id, int plantationId, string authToken);
        /// <summary>
        /// The list overload takes an id and optional nullable date bounds and returns condensed
        /// rows for the list screen.
        /// </summary>
        Task<List<FieldLossSurveyCondenseDto>> GetFieldLossSurveysAsync(int id, int plantationId, string authToken, DateTime? fromDate = null, DateTime? toDate = null);
        /// <summary>
        /// Unlike the list overload, this one requires both dates and returns report rows for a
        /// plantation.
        /// </summary>
        Task<List<FieldLossSurveyReportDto>> GetFieldLossSurveysAsync(DateTime fromDate, DateTime toDate, int plantationId, string authToken);

        void CancelHttpRequest();
    }
}
