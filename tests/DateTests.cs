/*
 * Pins down HelperDate's calendar arithmetic with fixed dates, many in the leap year 2024 so that
 * month ends fall on 29 February, and also its SQL text formats. Passing DateTime.MinValue gives
 * 0, false, MinValue back or an Exception, depending on the method.
 */
using System;
using Xunit;

namespace Veldazo.Tests
{
    public class DateTests
    {
        static DateTime D(int year, int month, int day)
        {
            return new DateTime(year, month, day);
        }

        [Fact]
        public void AgeTurnsOnTheBirthday()
        {
            Assert.Equal(30, HelperDate.GetAge(DateTime.Today.AddYears(-30)));
            // One day short of the 30th birthday the age is still 29.
            Assert.Equal(29, HelperDate.GetAge(DateTime.Today.AddYears(-30).AddDays(1)));
            Assert.Equal(0, HelperDate.GetAge(DateTime.MinValue));
        }

        [Fact]
        public void AnniversaryWindowAndDayTolerance()
        {
            // The 15 March anniversary falls inside 1 to 31 March 2024. In the next two calls the
            // one bound given excludes it, and a MinValue birth date gives false.
            Assert.True(HelperDate.CheckAnniversayWithDateSelection(D(1980, 3, 15), D(2024, 3, 1), D(2024, 3, 31)));
            Assert.False(HelperDate.CheckAnniversayWithDateSelection(D(1980, 3, 15), D(2024, 3, 16), DateTime.MinValue));
            Assert.False(HelperDate.CheckAnniversayWithDateSelection(D(1980, 3, 15), DateTime.MinValue, D(2024, 3, 14)));
            Assert.False(HelperDate.CheckAnniversayWithDateSelection(DateTime.MinValue, DateTime.MinValue, DateTime.MinValue));

            // The tolerance is inclusive on both sides: being 2 days off passes and being 3 days
            // off fails, in either direction.
            Assert.True(HelperDate.CheckDateWithinDayTolerance(D(2024, 3, 10), D(2024, 3, 12), 2m));
            Assert.True(HelperDate.CheckDateWithinDayTolerance(D(2024, 3, 10), D(2024, 3, 8), 2m));
            Assert.False(HelperDate.CheckDateWithinDayTolerance(D(2024, 3, 10), D(2024, 3, 13), 2m));
            Assert.False(HelperDate.CheckDateWithinDayTolerance(D(2024, 3, 10), D(2024, 3, 7), 2m));
            Assert.False(HelperDate.CheckDateWithinDayTolerance(DateTime.MinValue, D(2024, 3, 10), 2m));
        }

        [Fact]
        public void MonthEndsAndBeginsInALeapYear()
        {
            Assert.Equal(D(2024, 2, 29), HelperDate.GetMonthEndDate(D(2024, 2, 10)));
            Assert.Equal(D(2023, 2, 28), HelperDate.GetMonthEndDate(D(2023, 2, 10)));
            Assert.Equal(D(2024, 2, 1), HelperDate.GetMonthBeginDate(D(2024, 2, 10)));
            // Every month end from the start month to the end month is listed, so April's end is
            // included although 10 April is earlier than 30 April.
            Assert.Equal(new[] { D(2024, 1, 31), D(2024, 2, 29), D(2024, 3, 31), D(2024, 4, 30) }, HelperDate.GetEndMonthListBetweenDates(D(2024, 1, 15), D(2024, 4, 10)));
            // 1 March 2024 is a Friday, so the week holding the first of the month begins on
            // Monday 26 February. The GetMonthForCommencingMonday call below maps that Monday back
            // to March.
            Assert.Equal(D(2024, 2, 26), HelperDate.GetMondayWeekCommencingDateForDateInMonth(D(2024, 3, 20)));
            Assert.Equal(D(2024, 3, 11), HelperDate.GetPreviousMonday(D(2024, 3, 14)));
            Assert.Equal(D(2024, 3, 1), HelperDate.GetMonthForCommencingMonday(D(2024, 2, 26)));
        }

        [Fact]
        public void WorkingDaysSkipWeekendsChristmasAndNewYear()
        {
            // Eight working days are expected across this span. With the arguments reversed the
            // count is 0 rather than negative.
            Assert.Equal(8, HelperDate.GetWorkingDaysBetweenDates(D(2024, 12, 20), D(2025, 1, 6)));
            Assert.Equal(0, HelperDate.GetWorkingDaysBetweenDates(D(2025, 1, 6), D(2024, 12, 20)));
            // December 2024 has 22 weekdays and 20 are expected; 25 and 26 December both fall on
            // weekdays.
            Assert.Equal(20, HelperDate.GetWorkingDaysInMonth(D(2024, 12, 5)));
            Assert.Equal(D(2024, 3, 11), HelperDate.GetWorkingDate(D(2024, 3, 9)));
            Assert.Equal(D(2024, 3, 11), HelperDate.GetWorkingDate(D(2024, 3, 10)));
            Assert.Equal(D(2024, 3, 13), HelperDate.GetWorkingDate(D(2024, 3, 13)));
        }

        [Fact]
        public void FinancialYearEndIsOnOrAfterTheTransaction()
        {
            // Only the day and month of the current year end count. With 31 March, a May 2024
            // transaction ends its year on 31 March 2025, a transaction on 31 March 2024 keeps
            // that day, and a 2030 year end still gives 2024 for a February transaction.
            Assert.Equal(D(2025, 3, 31), HelperDate.GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd(D(2024, 5, 10), D(2020, 3, 31)));
            Assert.Equal(D(2024, 3, 31), HelperDate.GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd(D(2024, 3, 31), D(2020, 3, 31)));
            Assert.Equal(D(2024, 3, 31), HelperDate.GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd(D(2024, 2, 1), D(2030, 3, 31)));
            Assert.Throws<Exception>(() => HelperDate.GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd(D(2024, 2, 1), DateTime.MinValue));
            Assert.Throws<Exception>(() => HelperDate.GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd(DateTime.MinValue, D(2024, 3, 31)));
        }

        [Fact]
        public void DaysMonthsAndSqlStrings()
        {
            Assert.Equal(29, HelperDate.GetDaysBetweenTwoDates(D(2024, 2, 1), D(2024, 3, 1)));
            // Months are counted by calendar month and the day is ignored: (2025 − 2023) × 12 + (1
            // − 11) = 14, although the span is just over 13 months.
            Assert.Equal(14, HelperDate.GetMonthsBetweenTwoDates(D(2023, 11, 30), D(2025, 1, 1)));
            Assert.Throws<Exception>(() => HelperDate.GetDaysBetweenTwoDates(D(2024, 3, 1), D(2024, 2, 1)));
            Assert.Throws<Exception>(() => HelperDate.GetMonthsBetweenTwoDates(DateTime.MinValue, D(2024, 2, 1)));

            Assert.Equal("NULL", HelperDate.SqlSafe(DateTime.MinValue));
            // Month, day and time parts are not zero-padded. The date form writes 00:00:00 in
            // place of the 07:08:09 time, and each string has a space at both ends for joining
            // into SQL.
            Assert.Equal(" CONVERT(DATETIME, '2005-1-12 00:00:00', 102) ", HelperDate.FormatSQLDate(new DateTime(2005, 1, 12, 7, 8, 9)));
            Assert.Equal(" CONVERT(DATETIME, '2005-1-12 0:23:0', 102) ", HelperDate.FormatSQLDateTime(new DateTime(2005, 1, 12, 0, 23, 0)));
            Assert.Equal(" CONVERT(TIME, '0:23:5', 102) ", HelperDate.FormatSQLTime(new TimeSpan(0, 23, 5)));
        }

        [Fact]
        public void InstalmentNextAndPriorDatesAtMonthAndQuarterEnds()
        {
            // With true the start date counts as the first instalment, so the third falls at the
            // end of March. With false three whole months are added, giving 30 April.
            Assert.Equal(D(2024, 3, 31), HelperDate.GetInstallmentDate(D(2024, 1, 31), enumFrequency.EndOfEachMonth, 3, true));
            Assert.Equal(D(2024, 4, 30), HelperDate.GetInstallmentDate(D(2024, 1, 31), enumFrequency.EndOfEachMonth, 3, false));
            Assert.Equal(D(2024, 7, 31), HelperDate.GetInstallmentDate(D(2024, 1, 15), enumFrequency.EndOfEachQuarter, 2, false));
            Assert.Equal(D(2024, 3, 31), HelperDate.GetInstallmentDate(D(2024, 1, 31), enumFrequency.Monthly, 2, false));
            Assert.Equal(D(2024, 1, 31), HelperDate.GetInstallmentDate(D(2024, 1, 31), enumFrequency.Monthly, 1, true));

            Assert.Equal(D(2024, 2, 29), HelperDate.GetNextDate(D(2024, 1, 31), enumFrequency.EndOfEachMonth));
            Assert.Equal(D(2024, 5, 31), HelperDate.GetNextDate(D(2024, 2, 29), enumFrequency.EndOfEachQuarter));
            // Three months on from 31 January lands on 30 April, that month's last day, and not on
            // 1 May.
            Assert.Equal(D(2024, 4, 30), HelperDate.GetNextDate(D(2024, 1, 31), enumFrequency.Quarterly));
            Assert.Equal(D(2024, 2, 29), HelperDate.GetNextDate(D(2024, 1, 31), enumFrequency.Monthly));
            Assert.Equal(DateTime.MinValue, HelperDate.GetNextDate(DateTime.MinValue, enumFrequency.Monthly));

            Assert.Equal(D(2024, 2, 29), HelperDate.GetPriorDate(D(2024, 3, 31), enumFrequency.EndOfEachMonth));
            Assert.Equal(D(2024, 2, 29), HelperDate.GetPriorDate(D(2024, 5, 31), enumFrequency.EndOfEachQuarter));
            // Stepping back from the month end 30 April keeps to month ends and gives 31 January,
            // not 30 January.
            Assert.Equal(D(2024, 1, 31), HelperDate.GetPriorDate(D(2024, 4, 30), enumFrequency.Quarterly));
            Assert.Equal(D(2024, 3, 17), HelperDate.GetPriorDate(D(2024, 3, 31), enumFrequency.Fortnightly));
        }

        [Fact]
        public void NumberOfPeriodsBetweenDates()
        {
            // With true the end day counts too: 1 to 14 January is 14 days, and 14 / 7 = 2.0
            // weeks. The monthly figure fits 366 days over 30 days a month, which is 12.2.
            Assert.Equal(2.0m, HelperDate.GetNumberOfPeriodsGivenStartDateEndDateAndFrequency(D(2024, 1, 1), D(2024, 1, 14), enumFrequency.Weekly, true));
            Assert.Equal(12.2m, HelperDate.GetNumberOfPeriodsGivenStartDateEndDateAndFrequency(D(2024, 1, 1), D(2024, 12, 31), enumFrequency.Monthly, true));
            // With false, whole month ends after the start are counted, 11 from the end of January
            // to the end of December.
            Assert.Equal(11m, HelperDate.GetNumberOfPeriodsGivenStartDateEndDateAndFrequency(D(2024, 1, 31), D(2024, 12, 31), enumFrequency.EndOfEachMonth, false));
            Assert.Equal(2m, HelperDate.GetNumberOfPeriodsGivenStartDateEndDateAndFrequency(D(2024, 1, 15), D(2024, 7, 15), enumFrequency.Quarterly, false));
            Assert.Equal("Start Date must be entered", Assert.Throws<Exception>(() => HelperDate.GetNumberOfPeriodsGivenStartDateEndDateAndFrequency(DateTime.MinValue, D(2024, 1, 1), enumFrequency.Weekly, true)).Message);
            Assert.Equal("End Date must be entered", Assert.Throws<Exception>(() => HelperDate.GetNumberOfPeriodsGivenStartDateEndDateAndFrequency(D(2024, 1, 1), DateTime.MinValue, enumFrequency.Weekly, true)).Message);
            Assert.Equal("Start Date is after End Date", Assert.Throws<Exception>(() => HelperDate.GetNumberOfPeriodsGivenStartDateEndDateAndFrequency(D(2024, 2, 1), D(2024, 1, 1), enumFrequency.Weekly, true)).Message);
        }

        [Theory]
        [InlineData(1, "st")]
        [InlineData(2, "nd")]
        [InlineData(3, "rd")]
        [InlineData(4, "th")]
        [InlineData(11, "th")]
        [InlineData(12, "th")]
        [InlineData(13, "th")]
        [InlineData(21, "st")]
        [InlineData(22, "nd")]
        [InlineData(23, "rd")]
        [InlineData(111, "th")]
        public void DaySuffixes(int day, string suffix)
        {
            // 11, 12 and 13 take th although they end in 1, 2 and 3, and so does 111.
            Assert.Equal(suffix, HelperDate.GetSuffix(day));
        }
    }
}
