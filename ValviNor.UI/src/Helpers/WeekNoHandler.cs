/*
 * Works out which weekly periods to show around a date, counting back at most maxWeekDisplay weeks
 * from the week that contains the date. When fewer weeks than that have passed in the current
 * year, the window borrows the last weeks of the previous year, whose top week number is read from
 * the periods list. The grid overload of GetWeekNo applies the window by hiding grid columns whose
 * header is a week number. GetPeriods returns the window as period records, and the short overload
 * only looks up the week number.
 */
using ValviNor.Core.BananaManagement.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValviNor.UI.Helpers
{
    public static class WeekNoHandler
    {
        public static int GetWeekNo(DateTime date, List<BananaPeriodDto> periods, DataGridView dataGridView, int maxWeekDisplay, string startWithPropName)
        {
            // return the week no of the date and hide the week columns outside the displayed range
            int weekNo = 0;
            int surplus = 0;
            int minus = 0;
            var displayedColumns = new List<int>();
            // A date outside every period yields week 0, so the window below then holds only
            // previous-year weeks.
            weekNo = periods.Where(t => date.Date >= t.FromDate && date.Date <= t.ToDate).Select(t => t.WeekNo).FirstOrDefault();
            // previous year week no
            minus = periods.Where(c => c.Year == date.Year - 1).Select(c => c.WeekNo).DefaultIfEmpty().Max();
            // minus holds the highest week number among previous-year periods, or 0 when there are
            // none; surplus is how far the current week lies beyond the window size.
            surplus = weekNo - maxWeekDisplay;
            if (surplus < 0)
            {
                // current year
                for (int i = 0; i < weekNo; i++)
                {
                    displayedColumns.Add(i + 1);
                }

                // Example: week 3, window 8 and a previous year ending at week 52 give surplus -5,
                // so weeks 1 to 3 and 48 to 52 are shown, eight in all.
                var prevYearstartWeekNo = minus + surplus;
                for (int i = prevYearstartWeekNo + 1; i < minus + 1; i++)
                {
                    displayedColumns.Add(i);
                }

                // Only columns whose DataPropertyName starts with the given prefix are touched;
                // each is hidden first and shown again only if its week is listed, and other
                // columns keep their visibility.
                foreach (DataGridViewColumn col in dataGridView.Columns)
                {
                    if (col.DataPropertyName.StartsWith(startWithPropName))
                    {
                        col.Visible = false;
                        // The header text must be an integer week number or Convert.ToInt32
                        // throws; matching is by number alone, so a header of 50 matches week 50
                        // of either year.
                        int week = Convert.ToInt32(col.HeaderText.ToString());
                        bool isVisible = displayedColumns.Any(t => t == week);
                        if (isVisible)
                            col.Visible = true;
                    }
                }
            }
            else if (surplus > 0)
            {
                // minus is reused as the last week shown, which equals weekNo; week 20 with window
                // 8 shows weeks 13 to 20.
                minus = surplus + maxWeekDisplay;
                for (int i = surplus + 1; i < minus + 1; i++)
                {
                    displayedColumns.Add(i);
                }

                foreach (DataGridViewColumn col in dataGridView.Columns)
                {
                    if (col.DataPropertyName.StartsWith(startWithPropName))
                    {
                        col.Visible = false;
                        int week = Convert.ToInt32(col.HeaderText.ToString());
                        bool isVisible = displayedColumns.Any(t => t == week);
                        if (isVisible)
                            col.Visible = true;
                    }
                }
            }
            else if (surplus == 0)
            {
                // With surplus 0 the window is weeks 1 to maxWeekDisplay, the same range the
                // formula above would give.
                minus = surplus + maxWeekDisplay;
                for (int i = surplus + 1; i < minus + 1; i++)
                {
                    displayedColumns.Add(i);
                }

                foreach (DataGridViewColumn col in dataGridView.Columns)
                {
                    if (col.DataPropertyName.StartsWith(startWithPropName))
                    {
                        col.Visible = false;
                        int week = Convert.ToInt32(col.HeaderText.ToString());
                        bool isVisible = displayedColumns.Any(t => t == week);
                        if (isVisible)
                            col.Visible = true;
                    }
                }
            }

            return weekNo;
        }

        public static List<BananaPeriodDto> GetPeriods(DateTime date, List<BananaPeriodDto> periods, int maxWeekDisplay, bool isDescending = false)
        {
            // return the period (curretn and previous year) bases weekNo
            BananaPeriodDto currentBananaPeriod  = new BananaPeriodDto();
            int surplus = 0;
            int minus = 0;
            List<BananaPeriodDto> currentWeekWithDisplayCountOffset  = new List<BananaPeriodDto>();
            List<BananaPeriodDto> resultantDisplayedWeeks  = new List<BananaPeriodDto>();
            // The date must fall inside some period; otherwise currentBananaPeriod is null and
            // reading its WeekNo below throws.
            currentBananaPeriod = periods.Where(t => date.Date >= t.FromDate && date.Date <= t.ToDate).FirstOrDefault();
            // previous year week no
            minus = periods.Where(c => c.Year == date.Year - 1).Select(c => c.WeekNo).DefaultIfEmpty().Max();
            // Uses the same window arithmetic as the grid overload, but selects the period records
            // themselves.
            surplus = currentBananaPeriod.WeekNo - maxWeekDisplay;
            if (surplus < 0)
            {
                // current year
                foreach(BananaPeriodDto t in periods)
                {
                    // Current-year periods up to and including the current week are kept in list
                    // order; sorting happens at the end.
                    if(t.WeekNo <= currentBananaPeriod.WeekNo &&  t.Year == currentBananaPeriod.Year)
                    {
                        currentWeekWithDisplayCountOffset.Add(t);
                    }
                }

                // The previous-year filter below keys on the current period's Year, whereas minus
                // was taken for the date's calendar year minus one.
                var prevYearstartWeekNo = minus + surplus;
                foreach(BananaPeriodDto t in periods)
                {
                    if(t.Year == currentBananaPeriod.Year -1)
                    {
                        // With week 3, window 8 and a previous year ending at 52, this keeps
                        // previous-year weeks from 48 on.
                        if(t.WeekNo >= (prevYearstartWeekNo + 1))
                        {
                            currentWeekWithDisplayCountOffset.Add(t);
                        }
                        
                    }
                }

                // Ordering is by week number alone, so for that example ascending gives 1, 2, 3,
                // 48 to 52, and descending gives 52 down to 48, then 3, 2, 1.
                if (isDescending)
                    resultantDisplayedWeeks = currentWeekWithDisplayCountOffset.OrderByDescending(p=>p.WeekNo).ToList();
                else
                    resultantDisplayedWeeks = currentWeekWithDisplayCountOffset.OrderBy(p => p.WeekNo).ToList();
            }
            else if (surplus > 0)
            {
                // weekNo is the last week before the window and tillDateWeekCount is the current
                // week again; week 20 with window 8 keeps periods 13 to 20.
                int weekNo = currentBananaPeriod.WeekNo - maxWeekDisplay;
                int tillDateWeekCount = weekNo + maxWeekDisplay;

                foreach (BananaPeriodDto t in periods)
                {
                    if (t.Year == currentBananaPeriod.Year && (t.WeekNo > weekNo && t.WeekNo <= tillDateWeekCount))
                    {
                        currentWeekWithDisplayCountOffset.Add(t);
                    }
                }

                if (isDescending)
                    resultantDisplayedWeeks = currentWeekWithDisplayCountOffset.OrderByDescending(p => p.WeekNo).ToList();
                else
                    resultantDisplayedWeeks = currentWeekWithDisplayCountOffset.OrderBy(p => p.WeekNo).ToList();

            }
            else if (surplus == 0)
            {
                // With surplus 0 the window runs from week 1 to maxWeekDisplay, which equals the
                // current week; all kept entries share one year, so the year sort key leaves the
                // week order as it is.
                int weekNo = 0;
                int tillDateWeekCount = weekNo + maxWeekDisplay;

                foreach (BananaPeriodDto t in periods)
                {
                    if (t.Year == currentBananaPeriod.Year && (t.WeekNo > weekNo && t.WeekNo <= tillDateWeekCount))
                    {
                        currentWeekWithDisplayCountOffset.Add(t);
                    }
                }

                if (isDescending)
                    resultantDisplayedWeeks = currentWeekWithDisplayCountOffset.OrderByDescending(p => p.Year).ThenByDescending(p => p.WeekNo).ToList();
                else
                    resultantDisplayedWeeks = currentWeekWithDisplayCountOffset.OrderBy(p => p.Year).ThenBy(p => p.WeekNo).ToList();
            }

            return resultantDisplayedWeeks;
        }

        /// <summary>
        /// Returns 0 when no period contains the date.
        /// </summary>
        public static int GetWeekNo(DateTime date, List<BananaPeriodDto> periods)
        {
            return periods.Where(t => date.Date >= t.FromDate && date.Date <= t.ToDate).Select(t => t.WeekNo).FirstOrDefault();
        }
    }
}
