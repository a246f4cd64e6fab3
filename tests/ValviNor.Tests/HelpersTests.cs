/*
 * Checks the static helpers in ValviNor.UI.Helpers by calling them directly with hand-built
 * inputs: quantity and id parsing, menu access, token lookup and banana-week windows. Each failure
 * case asserts that a plain Exception is thrown, and most also check its message. Periods builds a
 * fixed two-year calendar that the week tests share. Only the grid-based week test needs a
 * DataGridView, so only it and nothing else runs inside UiTestHelper.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValviNor.Core.Auth.Dtos;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.SystemManagement.Dtos;
using ValviNor.UI.Helpers;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The rules in UI/Helpers that the entry screens rest on.
    /// </summary>
    public class HelpersTests
    {
        [Fact]
        public void QuantityEvaluator_ReadsBlankAsZeroAndRefusesText()
        {
            // Whitespace alone counts as blank and reads as 0.
            Assert.Equal(0, QuantityEvaluator.Evaluate(" "));
            Assert.Equal(12, QuantityEvaluator.Evaluate("12"));
            // The error is a plain Exception whose message repeats the rejected input.
            var error = Assert.Throws<Exception>(() => QuantityEvaluator.Evaluate("1x"));
            Assert.Equal("1x is an invalid value of quantity!", error.Message);
            Assert.Throws<Exception>(() => QuantityEvaluator.EvaluateDecimal("abc"));
        }

        [Fact]
        public void IdEvaluator_RefusesBlankAndZeroUnlessAllowed()
        {
            // The message starts with the field name capitalised: "item" becomes "Item
            // unspecified!".
            Assert.Equal("Item unspecified!", Assert.Throws<Exception>(() => IdEvaluator.Evaluate("", "item")).Message);
            Assert.Equal("Zero value is not valid!", Assert.Throws<Exception>(() => IdEvaluator.Evaluate("0", "item")).Message);
            // allowZero accepts both "0" and blank input, giving 0 for each.
            Assert.Equal(0, IdEvaluator.Evaluate("0", "item", allowZero: true));
            Assert.Equal(0, IdEvaluator.Evaluate(" ", "item", allowZero: true));
            Assert.Equal(0m, IdEvaluator.EvaluateDecimal("", "item", allowZero: true));
            Assert.Equal(7, IdEvaluator.Evaluate("7", "item"));
        }

        [Fact]
        public void UserAccess_GrantsOnlyAnAccessibleMenuOfThatUser()
        {
            var menus = new List<UserMenuDto>
            {
                new UserMenuDto { UserId = "u1", MenuId = 300852, IsAccessible = true },
                new UserMenuDto { UserId = "u1", MenuId = 300853, IsAccessible = false },
                new UserMenuDto { UserId = "u2", MenuId = 300854, IsAccessible = null },
            };

            Assert.True(UserAccessHandler.Verify(menus, "u1", 300852));
            Assert.False(UserAccessHandler.Verify(menus, "u1", 300853));
            // u2 is refused 300852 because that grant belongs to u1 alone.
            Assert.False(UserAccessHandler.Verify(menus, "u2", 300852));
            // IsAccessible of null counts as no access.
            Assert.False(UserAccessHandler.Verify(menus, "u2", 300854));

            // Passes without throwing when the grant exists.
            AccessVerifier.VerifyUserAccess(menus, "u1", 300852);
            Assert.Equal("You have no access to this action!",
                Assert.Throws<Exception>(() => AccessVerifier.VerifyUserAccess(new List<UserMenuDto>(), "u1", 300852)).Message);
            Assert.Throws<Exception>(() => AccessVerifier.VerifyUserAccess(menus, "u2", 300852));
        }

        [Fact]
        public void ApplicationTokenHandler_FindsByNameAndFailsOnAnUnknownName()
        {
            var tokens = new List<ApplicationToken>
            {
                new ApplicationToken { Name = "OperationCloudAudience", Token = "op" },
                new ApplicationToken { Name = "EvtefenCloudAudience", Token = "ev" },
            };

            Assert.Equal("ev", ApplicationTokenHandler.Handle(tokens, "EvtefenCloudAudience"));
            // Lookup is case-sensitive: a lowercase first letter fails to match.
            var error = Assert.Throws<Exception>(() => ApplicationTokenHandler.Handle(tokens, "operationCloudAudience"));
            Assert.Contains("Fault on application token handler", error.Message);
        }

        private static List<BananaPeriodDto> Periods()
        {
            // Two years of seven-day periods: 52 weeks of 2025 then 52 weeks of 2026.
            var periods = new List<BananaPeriodDto>();
            // A Monday; 52 weeks from here end 2025 on 2025-12-28, so week 1 of 2026 runs
            // 2025-12-29 to 2026-01-04 and 2026 ends on 2026-12-27.
            var start = new DateTime(2024, 12, 30);
            for (var year = 2025; year <= 2026; year++)
            {
                for (var week = 1; week <= 52; week++)
                {
                    periods.Add(new BananaPeriodDto { Year = year, WeekNo = week, FromDate = start, ToDate = start.AddDays(6) });
                    start = start.AddDays(7);
                }
            }
            return periods;
        }

        [Fact]
        public void WeekNoHandler_ShowsTheWindowThatReachesIntoThePreviousYear() => UiTestHelper.Run(() =>
        {
            var grid = new DataGridView();
            // Columns exist only for these weeks, so week 51 of the window has no column to show.
            foreach (var week in new[] { 1, 2, 3, 4, 47, 48, 52 })
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Week" + week, HeaderText = week.ToString() });
            }
            var other = new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Name" };
            grid.Columns.Add(other);

            // 2026-01-13 falls in week 3 of 2026; a window of 5 weeks is weeks 1-3 and 51-52.
            var weekNo = WeekNoHandler.GetWeekNo(new DateTime(2026, 1, 13), Periods(), grid, 5, "Week");

            // Week 1 runs 12-29 to 01-04, week 2 runs 01-05 to 01-11, and week 3 runs 01-12 to
            // 01-18, which holds the 13th.
            Assert.Equal(3, weekNo);
            var visible = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.DataPropertyName.StartsWith("Week") && c.Visible)
                .Select(c => c.HeaderText).ToList();
            // Week 4 lies after the current week and 47 and 48 lie before the window, so all three
            // are hidden.
            Assert.Equal(new[] { "1", "2", "3", "52" }, visible);
            // Columns without the prefix are left as they were.
            Assert.True(other.Visible);
            // With only this year's weeks loaded, a window inside the year still works.
            Assert.Equal(21, WeekNoHandler.GetWeekNo(new DateTime(2026, 5, 19), Periods().Where(p => p.Year == 2026).ToList(), grid, 4, "Week"));
        });

        [Fact]
        public void WeekNoHandler_GetPeriodsKeepsTheWindowInsideTheYear()
        {
            // 2026-05-19 falls in week 21 of 2026; a window of 4 weeks is weeks 18-21.
            var periods = WeekNoHandler.GetPeriods(new DateTime(2026, 5, 19), Periods(), 4, isDescending: true);

            // Descending order starts at the current week and counts back.
            Assert.Equal(new[] { 21, 20, 19, 18 }, periods.Select(p => p.WeekNo));
            Assert.All(periods, p => Assert.Equal(2026, p.Year));
            // Fed its own result, it returns the same four periods.
            Assert.Equal(periods, WeekNoHandler.GetPeriods(new DateTime(2026, 5, 19), periods, 4, isDescending: true));
            // A date outside every period gives week 0, and this call passes no grid.
            Assert.Equal(0, WeekNoHandler.GetWeekNo(new DateTime(2030, 1, 1), Periods()));
        }
    }
}
