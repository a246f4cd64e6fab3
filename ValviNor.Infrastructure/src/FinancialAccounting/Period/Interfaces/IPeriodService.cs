/*
 * Period lookups for a company, with the auth token as the first parameter. companyId, month and
 * quincena are bytes, so each accepts 0 to 255 and int values need an explicit cast.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValviNor.Core.FinancialAccounting.Dtos;

namespace ValviNor.Infrastructure.FinancialAccounting.Period.Interfaces
{
    public interface IPeriodService
    {
        Task<List<PeriodDto>> GetPeriodsAsync(string authToken, byte companyId, int year, byte month, byte quincena);
        Task<PeriodDto> GetWorkingPeriodAsync(string authToken, byte companyId);
    }
}
