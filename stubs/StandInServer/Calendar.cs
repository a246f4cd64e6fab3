using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.FinancialAccounting.Dtos;

namespace ValviNor.StandIn
{
    /// <summary>
    /// Banana weeks, accounting half-months and date ranges, made from today's date rather than
    /// kept in data.json.
    /// </summary>
    internal static class Calendar
    {
        private static readonly string[] Colors = { "Blue", "White", "Yellow", "Red", "Brown", "Black", "Green", "Orange" };

        public static bool Holds(JObject period, DateTime day) =>
            period.Value<DateTime>("FromDate") <= day && day <= period.Value<DateTime>("ToDate");

        /// <summary>
        /// Monday of the week that holds 4 January: the first day of week 1 of a banana year.
        /// </summary>
        private static DateTime FirstMonday(int year)
        {
            var january4 = new DateTime(year, 1, 4);
            return january4.AddDays(-(((int)january4.DayOfWeek + 6) % 7));
        }

        /// <summary>
        /// The 52 or 53 weeks of the previous, current and next banana year; those of the current
        /// year are open. Four weeks make a period.
        /// </summary>
        public static List<JObject> BananaPeriods(DateTime today)
        {
            var year = today < FirstMonday(today.Year) ? today.Year - 1
                : today >= FirstMonday(today.Year + 1) ? today.Year + 1 : today.Year;
            var weeks = new List<JObject>();
            for (var y = year - 1; y <= year + 1; y++)
                for (var from = FirstMonday(y); from < FirstMonday(y + 1); from = from.AddDays(7))
                {
                    var weekNo = (from - FirstMonday(y)).Days / 7 + 1;
                    weeks.Add(JObject.FromObject(new BananaPeriodDto
                    {
                        Year = y, WeekNo = weekNo, FromDate = from, ToDate = from.AddDays(6),
                        ColorId = (weekNo - 1) % Colors.Length + 1, ColorName = Colors[(weekNo - 1) % Colors.Length],
                        isOpen = y == year, Period = Math.Min((weekNo - 1) / 4 + 1, 13),
                    }));
                }
            return weeks;
        }

        /// <summary>
        /// The half-months of the previous, current and next year for each company of the user
        /// companies; those of the current year are open.
        /// </summary>
        public static List<JObject> Periods(DateTime today, IEnumerable<JObject> userCompanies)
        {
            var periods = new List<JObject>();
            foreach (var company in userCompanies.GroupBy(c => (byte)c["CompanyId"]).Select(g => g.First()))
                for (var y = today.Year - 1; y <= today.Year + 1; y++)
                    for (var m = 1; m <= 12; m++)
                        for (byte quincena = 1; quincena <= 2; quincena++)
                            periods.Add(JObject.FromObject(new PeriodDto
                            {
                                CompanyId = (byte)company["CompanyId"], CompanyName = (string)company["CompanyName"],
                                CompanyCode = (string)company["CodeName"], Year = y, Month = m, Quincena = quincena,
                                FromDate = new DateTime(y, m, quincena == 1 ? 1 : 16),
                                ToDate = quincena == 1 ? new DateTime(y, m, 15) : new DateTime(y, m, 1).AddMonths(1).AddDays(-1),
                                IsOpen = y == today.Year,
                            }));
            return periods;
        }

        /// <summary>
        /// Today, this and last banana week, this month and this banana year.
        /// </summary>
        public static List<DateRangeDto> DateRanges(List<JObject> weeks, JObject working, DateTime today)
        {
            var last = weeks[weeks.IndexOf(working) - 1];
            var year = weeks.Where(w => (int)w["Year"] == (int)working["Year"]).ToList();
            var month = new DateTime(today.Year, today.Month, 1);
            return new List<DateRangeDto>
            {
                Range(1, "Today", today, today, false),
                Range(2, "This week", (DateTime)working["FromDate"], (DateTime)working["ToDate"], true),
                Range(3, "Last week", (DateTime)last["FromDate"], (DateTime)last["ToDate"], true),
                Range(4, "This month", month, month.AddMonths(1).AddDays(-1), false),
                Range(5, "This year", (DateTime)year.First()["FromDate"], (DateTime)year.Last()["ToDate"], true),
            };
        }

        private static DateRangeDto Range(int sequenceId, string description, DateTime from, DateTime to, bool isBanana) =>
            new DateRangeDto { SequenceId = sequenceId, Description = description, FromDate = from, ToDate = to, QueryTypeId = 1, IsBanana = isBanana };
    }
}
