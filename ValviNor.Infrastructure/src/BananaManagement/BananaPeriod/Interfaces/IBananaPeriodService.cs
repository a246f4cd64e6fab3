/*
 * Asynchronous lookups of banana periods, each taking an auth token. It covers all periods, the
 * periods of one year, the working year and working period, the week number of a date, and date
 * ranges.
 */
using ValviNor.Core.BananaManagement.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces
{
    public interface IBananaPeriodService 
    {
        Task<List<BananaPeriodDto>> GetBananaPeriodsAsync(string authToken);
        Task<List<BananaPeriodDto>> GetBananaPeriodsAsync(int year, string authToken);
        Task<int> GetWorkingBananaYear(string authToken);
        Task<BananaPeriodDto> GetBananaWorkingPeriodAsync(string authToken);        
        Task<int> GetWeekNo(DateTime date, string authToken);
        Task<List<DateRangeDto>> GetDateRanges(string authToken);

        /// <summary>
        /// Unlike the lookups above, this takes no token and returns nothing.
        /// </summary>
        void CancelHttpRequest();
    }
}
