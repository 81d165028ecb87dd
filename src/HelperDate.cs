using System;
using System.Collections.Generic;

namespace Veldazo
{
#region HelperDate
// <summary>
// Various Static functions for handling dates
// </summary>
public class HelperDate
{
	#region GetAge
	// <summary>
	// Get the age on the passed birthday
	// </summary>
	public static int GetAge(DateTime birthDate)
	{
		//
		// If birthday not set, then return 0
		//
		if (birthDate == DateTime.MinValue)
		{
			// An unset birth date gives age 0 rather than an age from year 1.
			return 0;
		}

		//
		// Get today's date
		//
		DateTime now = DateTime.Today;

		//
		// Start at one less than the difference of todays year minus birthday year
		//
		int age = now.Year - birthDate.Year - 1;

		//
		// If today's month is greater than birth month, add another year
		// If today's month is same as birth month and today's day is
		// greater or equal to birth day, then add another year
		//
		if (now.Month > birthDate.Month)
		{
			// Example: born 15 Jun 1990, checked on 15 Jun 2024, gives 2024 - 1990 - 1 = 33, and
			// the same-month, same-or-later-day branch makes it 34. Someone born on 29 Feb reaches
			// each new age on 1 Mar in non-leap years, because 28 < 29.
			age++;
		}
		else if (now.Month == birthDate.Month && now.Day >= birthDate.Day)
		{
			age++;
		}

		//
		// return age
		//
		return age;
	}
	#endregion
	#region CheckAnniversayWithDateSelection
	/// <summary>
	/// Check an anniversay date is within a period
	/// </summary>
	/// <param name="baseDate">The test anniversary date</param>
	/// <param name="startSelectionDate">The start date to compare</param>
	/// <param name="endSelectionDate">The end date to compare</param>
	/// <returns>true if in the period</returns>
	public static bool CheckAnniversayWithDateSelection(DateTime baseDate, DateTime startSelectionDate, DateTime endSelectionDate)
	{
		//
		// If no date, no
		//
		if (baseDate == DateTime.MinValue)
		{
			return false;
		}

		//
		// Assume the test anniversary date is in range
		//
		bool returnVal = true;
		// Month and day packed into one sortable number with the year ignored, e.g. 14 Mar becomes
		// 314 and 2 Nov becomes 1102. Both bounds must hold, so a start later in the year than the
		// end (1201 to 131) matches no date.
		int baseValue = baseDate.Month * 100 + baseDate.Day;
		//
		// If a valid start date is supplied, if the test date is not past the start
		// date, then the test date is not in range
		//
		if (startSelectionDate != DateTime.MinValue)
		{
			int startValue = startSelectionDate.Month * 100 + startSelectionDate.Day;
			if (baseValue < startValue)
			{
				returnVal = false;
			}
		}

		//
		// If a valid end date is supplied, if the test date is not before the end
		// date, then the test date is not in range
		//
		if (endSelectionDate != DateTime.MinValue)
		{
			int endValue = endSelectionDate.Month * 100 + endSelectionDate.Day;
			if (baseValue > endValue)
			{
				returnVal = false;
			}
		}

		//
		// Return
		//
		return returnVal;
	}
	#endregion
	#region CheckDateWithinDayTolerance
	/// <summary>
	/// Determine if a date is within a certain number of days of another
	/// </summary>
	/// <param name="referenceDate">The date to compare against</param>
	/// <param name="testDate">The date to test</param>
	/// <param name="dayTolerance">Number of days of tolerance.</param>
	/// <returns>True if the test date if within tolerance of the reference date</returns>
	public static bool CheckDateWithinDayTolerance(DateTime referenceDate, DateTime testDate, decimal dayTolerance)
	{
		//
		// Check reference date is set
		//
		if (referenceDate == DateTime.MinValue)
		{
			return false;
		}

		//
		// Check test date is set
		//
		if (testDate == DateTime.MinValue)
		{
			return false;
		}

		//
		// Calculate the top and bottom tolerances
		//
		double days = (double)dayTolerance;
		// Both bounds are inclusive and fractional days carry through the double. Example: 10 Jan
		// with tolerance 2 accepts 8 Jan to 12 Jan. A negative tolerance puts the top below the
		// bottom, so every date returns false.
		DateTime topTolerance = referenceDate.AddDays(days);
		if (testDate > topTolerance)
		{
			return false;
		}

		DateTime bottomTolerance = referenceDate.AddDays(-days);
		if (testDate < bottomTolerance)
		{
			return false;
		}

		return true;
	}
	#endregion
	#region GetEndMonthListBetweenDates
	/// <summary>
	/// Get a list of the month end dates between two dates
	/// </summary>
	public static List<DateTime> GetEndMonthListBetweenDates(System.DateTime startDate, System.DateTime endDate)
	{
		//
		// Create a list of all months' end dates
		//
		List<DateTime> list = new List<DateTime>();

		//
		// For each month between the start and the end date
		//
		for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
		{
			//
			// Move to the month's end date for this day
			//
			date = GetMonthEndDate(date);

			//
			// Add to list
			//
			list.Add(date);
		}

		//
		// Return list
		//
		return list;
	}
	#endregion
	#region GetMonthEndDate
	/// <summary>
	/// Return the end of month date of the parameter date
	/// </summary>
	public static DateTime GetMonthEndDate(DateTime date)
	{
		// Starting from day 1 avoids day-of-month clamping. Example: 15 Feb 2024 becomes 1 Feb,
		// then 1 Mar, then 29 Feb. Any time of day is dropped.
		DateTime endDate = new DateTime(date.Year, date.Month, 1);
		endDate = endDate.AddMonths(1);
		endDate = endDate.AddDays(-1);
		return endDate;
	}
	#endregion
	#region GetMonthBeginDate
	/// <summary>
	/// Return the first day of month date of the parameter date
	/// </summary>
	public static DateTime GetMonthBeginDate(DateTime date)
	{
		// Any time of day is dropped, so the result is midnight on the 1st.
		DateTime beginDate = new DateTime(date.Year, date.Month, 1);
		return beginDate;
	}
	#endregion
	#region GetMondayWeekCommencingDateForDateInMonth
	/// <summary>
	/// Get the monday commencing date for the week holding the first date in the month of date
	/// </summary>
	public static DateTime GetMondayWeekCommencingDateForDateInMonth(DateTime date)
	{
		//
		// Get month begin date
		//
		date = GetMonthBeginDate(date);

		//
		// Adjust date back to monday if it is another day
		//
		if (date.DayOfWeek == DayOfWeek.Tuesday)
		{
			// A Monday is returned unchanged. The result can fall in the previous month; a month
			// starting on a Sunday goes back six days.
			date = date.AddDays(-1);
		}
		else if (date.DayOfWeek == DayOfWeek.Wednesday)
		{
			date = date.AddDays(-2);
		}
		else if (date.DayOfWeek == DayOfWeek.Thursday)
		{
			date = date.AddDays(-3);
		}
		else if (date.DayOfWeek == DayOfWeek.Friday)
		{
			date = date.AddDays(-4);
		}
		else if (date.DayOfWeek == DayOfWeek.Saturday)
		{
			date = date.AddDays(-5);
		}
		else if (date.DayOfWeek == DayOfWeek.Sunday)
		{
			date = date.AddDays(-6);
		}

		//
		// Return date
		//
		return date;
	}
	#endregion
	#region GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd
	/// <summary>
	/// Get the next year end date from the initial date, that is after or
	/// equal to the date supplied.
	/// </summary>
	public static DateTime GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd(DateTime transactionDate, DateTime yearEndDate)
	{
		//
		// Check valid parameters
		//
		if (yearEndDate == DateTime.MinValue)
		{
			// Both dates are required; an unset one throws rather than looping from year 1.
			throw new Exception("GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd Called with invalid yearEndDate");
		}
		if (transactionDate == DateTime.MinValue)
		{
			throw new Exception("GetFinancialYearEndDateGivenTransactionDateAndCurrentFinancialYearEnd Called with invalid transactionDate");
		}

		//
		// Go back a year while the year end date is not already in
		// the past (i.e. if the transaction date is after the year end
		// date, we do not need to go back a year)
		//
		while (yearEndDate > transactionDate)
		{
			// Stepping back until on or before the transaction, then forward until on or after,
			// gives the first year end on or after it. Example: year end 31 Mar 2025 and
			// transaction 10 Jun 2022 go back to 31 Mar 2022, then forward to 31 Mar 2023. A 29
			// Feb year end clamps to 28 Feb and stays there.
			yearEndDate = yearEndDate.AddYears(-1);
		}

		//
		// Keep going forward a year until the year end date is
		// on or after the transaction date
		//
		while (yearEndDate < transactionDate)
		{
			yearEndDate = yearEndDate.AddYears(1);
		}

		//
		// Return the year end date - it should be on or just after the transaction date
		//
		return yearEndDate;
	}
	#endregion
	#region GetWorkingDaysInMonth
	/// <summary>
	/// Get the number of working days in the month of the passed date.
	/// </summary>
	public static int GetWorkingDaysInMonth(DateTime monthEndDate)
	{
		//
		// Get the end of the month for the day supplied and the beginning of the month
		//
		monthEndDate = GetMonthEndDate(monthEndDate);
		// The begin date is taken from the normalised end date, so both lie in the same month.
		// Example: January 2024 has 23 weekdays, less 1 and 2 Jan, giving 21.
		DateTime monthBeginDate = GetMonthBeginDate(monthEndDate);

		//
		// Return the working days between the two dates
		//
		return GetWorkingDaysBetweenDates(monthBeginDate, monthEndDate);
	}
	#endregion
	#region GetWorkingDaysBetweenDates
	/// <summary>
	/// Return the number of working days between two dates
	/// </summary>
	/// <param name="beginDate">The start date for the range</param>
	/// <param name="endDate">The end date for the range</param>
	/// <returns>The number of full working days in between</returns>
	public static int GetWorkingDaysBetweenDates(DateTime beginDate, DateTime endDate)
	{
		//
		// Check valid parameters
		//
		if (endDate <= beginDate)
		{
			// Equal dates give 0 even when that day is a working day.
			return 0;
		}

		//
		// Loop through all the working days between the two dates
		//
		int count = 0;
		// Both ends are counted. The holidays are fixed calendar days and are not moved when they
		// fall on a weekend. If beginDate has a later time of day than endDate, the final day is
		// not reached.
		while (beginDate <= endDate)
		{
			//
			// Assume it is a working day
			//
			bool workingDay = true;

			//
			// Saturdays are not.
			//
			if (beginDate.DayOfWeek == DayOfWeek.Saturday)
			{
				workingDay = false;
			}

			//
			// Sundays are not
			//
			if (beginDate.DayOfWeek == DayOfWeek.Sunday)
			{
				workingDay = false;
			}

			//
			// 25th December is not
			//
			if (beginDate.Month == 12 && beginDate.Day == 25)
			{
				workingDay = false;
			}

			//
			// 26th December is not
			//
			if (beginDate.Month == 12 && beginDate.Day == 26)
			{
				workingDay = false;
			}

			//
			// 1st Jan is not
			//
			if (beginDate.Month == 1 && beginDate.Day == 1)
			{
				workingDay = false;
			}

			//
			// 2nd Jan is not
			//
			if (beginDate.Month == 1 && beginDate.Day == 2)
			{
				workingDay = false;
			}

			//
			// If determined as a working day, then add to count
			//
			if (workingDay)
			{
				count++;
			}

			beginDate = beginDate.AddDays(1);
		}
		return count;
	}
	#endregion
	#region GetWorkingDate
	/// <summary>
	/// If a Date is on a weekend, then return the associated Monday
	/// </summary>
	public static DateTime GetWorkingDate(DateTime date)
	{
		//
		// If date not set, then return min value date
		//
		if (date == DateTime.MinValue)
		{
			// An unset date passes straight through so callers can still detect it.
			return date;
		}

		//
		// If Saturday, use the Monday
		//
		if (date.DayOfWeek == DayOfWeek.Saturday)
		{
			// Time of day is kept; only the calendar day moves forward.
			return date.AddDays(2);
		}

		//
		// If Sunday, use the Monday
		//
		if (date.DayOfWeek == DayOfWeek.Sunday)
		{
			return date.AddDays(1);
		}

		//
		// Not weekend, return as is
		//
		return date;
	}
	#endregion
	#region GetDaysBetweenTwoDates
	/// <summary>
	/// Return the number of Days between two dates
	/// <param name="one">The earlier of the two dates</param>
	/// <param name="two">The later of the two dates</param>
	/// <returns>Days between dates</returns> 
	/// </summary>
	public static int GetDaysBetweenTwoDates(DateTime one, DateTime two)
	{
		if (one == DateTime.MinValue || two == DateTime.MinValue)
		{
			throw new Exception("HelperDate.GetDaysBetweenTwoDates() Date is not set");
		}
		if (one > two)
		{
			throw new Exception("HelperDate.GetDaysBetweenTwoDates() Date two must be greater than date one");
		}
		// Days counts whole 24-hour spans, so 1 Jan 23:00 to 2 Jan 01:00 gives 0.
		return two.Subtract(one).Days;
	}
	#endregion
	#region GetMonthsBetweenTwoDates
	/// <summary>
	/// Return the number of Months between two dates
	/// <param name="one">The earlier of the two dates</param>
	/// <param name="two">The later of the two dates</param>
	/// <returns>Months between dates</returns> 
	/// </summary>
	public static int GetMonthsBetweenTwoDates(DateTime one, DateTime two)
	{
		if (one == DateTime.MinValue || two == DateTime.MinValue)
		{
			throw new Exception("HelperDate.GetMonthsBetweenTwoDates() Date is not set");
		}
		if (one > two)
		{
			throw new Exception("HelperDate.GetMonthsBetweenTwoDates() Date two must be greater than date one");
		}
		// Day of month is ignored. Example: 31 Jan to 1 Feb gives 1, while 1 Jan to 31 Jan gives
		// 0.
		int month1 = one.Month + (12 * one.Year);
		int month2 = two.Month + (12 * two.Year);
		return month2 - month1;
	}
	#endregion
	#region SqlSafe
	/// <summary>
	/// Return a string that is safe for sql
	/// <param name="dateTime">The date to be formatted</param>
	/// </summary>
	public static string SqlSafe(DateTime dateTime)
	{
		return HelperString.SqlSafe(dateTime);
	}
	#endregion
	#region FormatSQLDate
	/// <summary>
	/// Return a string representation of the date only part of a datetime
	/// <param name="date">The date only to be formatted</param>
	/// <returns>the string of the form CONVERT(DATETIME, '2005-1-12 00:00:00', 102)</returns> 
	/// </summary>
	public static string FormatSQLDate(DateTime date)
	{
		string returnVal = "";
		// Month and day are not zero padded, e.g. 2005-1-12, and any time of day is replaced by
		// midnight. Only numbers go into the literal.
		returnVal = " CONVERT(DATETIME, '" + date.Year.ToString() + "-" + date.Month.ToString() + "-" + date.Day.ToString() + " 00:00:00', 102) ";
		return returnVal;
	}
	#endregion
	#region FormatSQLDateTime
	/// <summary>
	/// Return a string representation of the datetime part of a datetime
	/// <param name="dateTime">The date and time to be formatted</param>
	/// <returns>the string of the form CONVERT(DATETIME, '2005-1-12 0:23:0', 102)</returns> 
	/// </summary>
	public static string FormatSQLDateTime(DateTime dateTime)
	{
		string returnVal = "";
		// Milliseconds are dropped, and hour, minute and second are not zero padded.
		returnVal = " CONVERT(DATETIME, '" + dateTime.Year.ToString() + "-" + dateTime.Month.ToString() + "-" + dateTime.Day.ToString() + " " + dateTime.Hour + ":" + dateTime.Minute + ":" + dateTime.Second + "', 102) ";
		return returnVal;
	}
	#endregion
	#region FormatSQLTime
	/// <summary>
	/// Return a string representation of a time span
	/// <param name="timeSpan">The time to be formatted</param>
	/// <returns>the string of the form CONVERT(TIME, '0:23:0', 102)</returns> 
	/// </summary>
	public static string FormatSQLTime(TimeSpan timeSpan)
	{
		string returnVal = "";
		// Only the Hours component is used, so a span of 1 day 2 hours formats as 2:0:0.
		returnVal = " CONVERT(TIME, '" + timeSpan.Hours + ":" + timeSpan.Minutes + ":" + timeSpan.Seconds + "', 102) ";
		return returnVal;
	}
	#endregion
	#region GetInstallmentDate
	/// <summary>
	/// Get an installment date
	/// </summary>
	public static DateTime GetInstallmentDate(DateTime startDate, enumFrequency frequency, int count, bool firstAtStart)
	{
		DateTime returnVal = startDate;
		if (startDate != DateTime.MinValue)
		{
			if (firstAtStart)
			{
				// With firstAtStart, instalment 1 falls on startDate itself.
				count--;
			}
			// A count of zero or less, or a frequency not listed below, returns startDate
			// unchanged.
			if (count > 0)
			{
				// Each offset is applied to startDate in one step, so day clamping does not build
				// up. Example: 31 Jan with count 2 gives 31 Mar, not 28 Mar.
				if (frequency == enumFrequency.Monthly)
				{
					returnVal = startDate.AddMonths(count);
				}
				if (frequency == enumFrequency.EndOfEachMonth)
				{
					// Example: 15 Jan with count 1 becomes 1 Jan, then 1 Mar, then the last day of
					// February.
					returnVal = new DateTime(startDate.Year, startDate.Month, 1);
					returnVal = returnVal.AddMonths(count + 1);
					returnVal = returnVal.AddDays(-1);
				}
				if (frequency == enumFrequency.Weekly)
				{
					returnVal = startDate.AddDays(count * 7);
				}
				if (frequency == enumFrequency.Fortnightly)
				{
					returnVal = startDate.AddDays(count * 14);
				}
				if (frequency == enumFrequency.Daily)
				{
					returnVal = startDate.AddDays(count);
				}
				if (frequency == enumFrequency.FourWeekly)
				{
					returnVal = startDate.AddDays(count * 28d);
				}
				if (frequency == enumFrequency.Quarterly)
				{
					returnVal = startDate.AddMonths(count * 3);
				}
				if (frequency == enumFrequency.EndOfEachQuarter)
				{
					returnVal = new DateTime(startDate.Year, startDate.Month, 1);
					// Example: 10 Jan with count 1 becomes 1 Jan, then 1 May, then 30 Apr.
					returnVal = returnVal.AddMonths(count * 3 + 1);
					returnVal = returnVal.AddDays(-1);
				}
				if (frequency == enumFrequency.SixMonthly)
				{
					returnVal = startDate.AddMonths(count * 6);
				}
				if (frequency == enumFrequency.TwoMonthly)
				{
					returnVal = startDate.AddMonths(count * 2);
				}
				if (frequency == enumFrequency.Yearly)
				{
					returnVal = startDate.AddMonths(count * 12);
				}
			}
		}
		return returnVal;
	}
	#endregion
	#region GetNextDate
	/// <summary>
	/// Determine the next date from a prior date
	/// </summary>
	public static DateTime GetNextDate(DateTime priorDate, enumFrequency frequency)
	{
		//
		// Assume it is the same date
		//
		DateTime nextDate = priorDate;

		//
		// If the date is set
		//
		if (priorDate != DateTime.MinValue)
		{
			//
			// For every month interval, next date is one month later
			//
			if (frequency == enumFrequency.Monthly)
			{
				// Plain AddMonths clamps, so 31 Jan becomes 28 or 29 Feb, and later steps stay on
				// that day.
				nextDate = priorDate.AddMonths(1);
			}
			//
			// End of each month, then next is the last day of next month
			//
			if (frequency == enumFrequency.EndOfEachMonth)
			{
				// Example: 15 Jan becomes 1 Jan, then 1 Mar, then the end of February, whatever
				// the prior day was.
				nextDate = new DateTime(priorDate.Year, priorDate.Month, 1);
				nextDate = nextDate.AddMonths(2);
				nextDate = nextDate.AddDays(-1);
			}

			//
			// For every week interval, next date is one week later
			//
			if (frequency == enumFrequency.Weekly)
			{
				nextDate = priorDate.AddDays(7);
			}

			//
			// For every fortnight interval, next date is one fortnight later
			//
			if (frequency == enumFrequency.Fortnightly)
			{
				nextDate = priorDate.AddDays(14);
			}

			//
			// For every day interval, next date is one day later
			//
			if (frequency == enumFrequency.Daily)
			{
				nextDate = priorDate.AddDays(1);
			}

			//
			// For every four week interval, next date is four weeks later
			//
			if (frequency == enumFrequency.FourWeekly)
			{
				nextDate = priorDate.AddDays(28);
			}

			//
			// For every three month interval, next date is three months later less one day
			//
			if (frequency == enumFrequency.Quarterly)
			{
				// Adding a day first keeps month ends on month ends. Example: 30 Apr becomes 1
				// May, then 1 Aug, then 31 Jul.
				nextDate = priorDate.AddDays(1);
				nextDate = nextDate.AddMonths(3);
				nextDate = nextDate.AddDays(-1);
			}

			//
			// End of each quarter, then next is the last day of third month
			//
			if (frequency == enumFrequency.EndOfEachQuarter)
			{
				nextDate = new DateTime(priorDate.Year, priorDate.Month, 1);
				// Example: any date in January becomes 1 Jan, then 1 May, then 30 Apr.
				nextDate = nextDate.AddMonths(4);
				nextDate = nextDate.AddDays(-1);
			}

			//
			// For every six month interval, next date is six months later less one day
			//
			if (frequency == enumFrequency.SixMonthly)
			{
				nextDate = priorDate.AddDays(1);
				nextDate = nextDate.AddMonths(6);
				nextDate = nextDate.AddDays(-1);
			}

			//
			// For every two month interval, next date is two months later less one day
			//
			if (frequency == enumFrequency.TwoMonthly)
			{
				nextDate = priorDate.AddDays(1);
				nextDate = nextDate.AddMonths(2);
				nextDate = nextDate.AddDays(-1);
			}

			//
			// For every year interval, next date is one year later
			//
			if (frequency == enumFrequency.Yearly)
			{
				// AddMonths(12) maps 29 Feb to 28 Feb.
				nextDate = priorDate.AddMonths(12);
			}
		}
		return nextDate;
	}
	#endregion
	#region GetPriorDate
	/// <summary>
	/// Determine the prior date from a current date
	/// </summary>
	public static DateTime GetPriorDate(DateTime currentDate, enumFrequency frequency)
	{
		//
		// Assume it is the same date
		//
		DateTime priorDate = currentDate;

		//
		// If the date is set
		//
		if (currentDate != DateTime.MinValue)
		{
			//
			// For every month interval, prior date is one month earlier
			//
			if (frequency == enumFrequency.Monthly)
			{
				priorDate = currentDate.AddMonths(-1);
			}

			//
			// End of each month, then previous is the last day of prior month
			//
			if (frequency == enumFrequency.EndOfEachMonth)
			{
				// Always the last day of the month before currentDate's month.
				priorDate = new DateTime(currentDate.Year, currentDate.Month, 1);
				priorDate = priorDate.AddDays(-1);
			}

			//
			// For every week interval, prior date is one week earlier
			//
			if (frequency == enumFrequency.Weekly)
			{
				priorDate = currentDate.AddDays(-7);
			}

			//
			// For every fortnight interval, prior date is one fortnight earlier
			//
			if (frequency == enumFrequency.Fortnightly)
			{
				priorDate = currentDate.AddDays(-14);
			}

			//
			// For every day interval, prior date is one day earlier
			//
			if (frequency == enumFrequency.Daily)
			{
				priorDate = currentDate.AddDays(-1);
			}

			//
			// For every four week interval, prior date is four weeks earlier
			//
			if (frequency == enumFrequency.FourWeekly)
			{
				priorDate = currentDate.AddDays(-28);
			}

			//
			// For every three month interval, prior date is three months earlier less one day
			//
			if (frequency == enumFrequency.Quarterly)
			{
				// Example: 31 Jul becomes 1 Aug, then 1 May, then 30 Apr, so month ends are kept.
				priorDate = currentDate.AddDays(1);
				priorDate = priorDate.AddMonths(-3);
				priorDate = priorDate.AddDays(-1);
			}

			//
			// End of each quarter, then previous is the last day of the month three months earlier
			//
			if (frequency == enumFrequency.EndOfEachQuarter)
			{
				priorDate = new DateTime(currentDate.Year, currentDate.Month, 1);
				// Example: any date in April becomes 1 Apr, then 1 Feb, then 31 Jan.
				priorDate = priorDate.AddMonths(-2);
				priorDate = priorDate.AddDays(-1);
			}

			//
			// For every six month interval, prior date is six months earlier less one day
			//
			if (frequency == enumFrequency.SixMonthly)
			{
				priorDate = currentDate.AddDays(1);
				priorDate = priorDate.AddMonths(-6);
				priorDate = priorDate.AddDays(-1);
			}

			//
			// For every two month interval, prior date is two months earlier less one day
			//
			if (frequency == enumFrequency.TwoMonthly)
			{
				priorDate = currentDate.AddDays(1);
				priorDate = priorDate.AddMonths(-2);
				priorDate = priorDate.AddDays(-1);
			}

			//
			// For every year interval, prior date is one year earlier
			//
			if (frequency == enumFrequency.Yearly)
			{
				priorDate = currentDate.AddMonths(-12);
			}
		}
		return priorDate;
	}
	#endregion

	#region GetNumberOfPeriodsGivenStartDateEndDateAndFrequency
	/// <summary>
	/// Work out the number of periods between two dates
	/// </summary>
	/// <param name="startDate">Start date</param>
	/// <param name="endDate">End date</param>
	/// <param name="frequency">Frequency to determine number of periods</param>
	/// <returns>The number of periods</returns>
	public static decimal GetNumberOfPeriodsGivenStartDateEndDateAndFrequency(DateTime startDate, DateTime endDate, enumFrequency frequency, bool firstAndlastDayIncludedInCalculation)
	{
		//
		// If a start or end is not set, then error
		//
		if (startDate == DateTime.MinValue)
		{
			throw new Exception("Start Date must be entered");
		}

		if (endDate == DateTime.MinValue)
		{
			throw new Exception("End Date must be entered");
		}

		//
		// If the start is after the end, error
		//
		if (startDate > endDate)
		{
			throw new Exception("Start Date is after End Date");
		}

		//
		// When the first and last days are both included, move the start back one day
		// so a period like the 1st to the 7th counts as a complete week
		// 
		DateTime tempStartDate = startDate;
		// Example, weekly from the 1st to the 7th: with the flag 7 days / 7 gives 1.0; without it
		// 6 / 7 rounds to 0.9.
		if (firstAndlastDayIncludedInCalculation)
		{
			tempStartDate = tempStartDate.AddDays(-1);
		}
		//
		// Most frequencies use the months difference, others use the days
		//
		decimal returnVal = 1;
		// A frequency not listed keeps the starting value of 1. The result is rounded to one
		// decimal place with decimal.Round's default, which rounds halves to even.
		if (frequency == enumFrequency.Daily)
		{
			returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate);
		}
		if (frequency == enumFrequency.Weekly)
		{
			returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate) / 7.0m;
		}
		if (frequency == enumFrequency.Fortnightly)
		{
			returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate) / 14.0m;
		}
		if (frequency == enumFrequency.FourWeekly)
		{
			returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate) / 28.0m;
		}
		//
		// Not strictly correct, but for now, if the dates are same day number, then use months
		// between otherwise do a monthly estimate because the day is not the same
		//
		if (frequency == enumFrequency.Monthly)
		{
			// The same-day branch uses the unshifted startDate, so the flag has no effect there.
			// Example: 15 Jan to 15 Apr gives 3.
			if (startDate.Day == endDate.Day)
			{
				returnVal = GetMonthsBetweenTwoDates(startDate, endDate);
			}
			else
			{
				// Uses 30-day months, so 1 Jan to 15 Mar with the flag gives 74 / 30, rounded to
				// 2.5.
				returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate) / 30.0m;
			}
		}
		if (frequency == enumFrequency.EndOfEachMonth)
		{
			// Uses the shifted start, so with the flag 1 Mar becomes the end of February. Example:
			// 1 Mar to 31 May then gives 3 rather than 2.
			returnVal = GetMonthsBetweenTwoDates(tempStartDate, endDate);
		}
		//
		// Not strictly correct, but for now, if the dates are same day number, then use 
		// months
		// between otherwise do a 2 monthly estimate because the day is not the same
		//
		if (frequency == enumFrequency.TwoMonthly)
		{
			if (startDate.Day == endDate.Day)
			{
				returnVal = GetMonthsBetweenTwoDates(startDate, endDate) / 2.0m;
			}
			else
			{
				returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate) / 60.0m;
			}
		}
		//
		// Not strictly correct, but for now, if the dates are same day number, then use months
		// between otherwise do a 3 monthly estimate because the day is not the same
		//
		if (frequency == enumFrequency.Quarterly)
		{
			if (startDate.Day == endDate.Day)
			{
				returnVal = GetMonthsBetweenTwoDates(startDate, endDate) / 3.0m;
			}
			else
			{
				returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate) / 90.0m;
			}
		}
		//
		// End of Quarter
		//
		if (frequency == enumFrequency.EndOfEachQuarter)
		{
			returnVal = GetMonthsBetweenTwoDates(tempStartDate, endDate) / 3.0m;
		}
		//
		// Not strictly correct, but for now, if the dates are same day number, then use months
		// between otherwise do a 6 monthly estimate because the day is not the same
		//
		if (frequency == enumFrequency.SixMonthly)
		{
			if (startDate.Day == endDate.Day)
			{
				returnVal = GetMonthsBetweenTwoDates(startDate, endDate) / 6.0m;
			}
			else
			{
				returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate) / 180.0m;
			}
		}
		//
		// Not strictly correct, but for now, if the dates are same day number, then use months
		// between otherwise do a 12 monthly estimate because the day is not the same
		//
		if (frequency == enumFrequency.Yearly)
		{
			if (startDate.Day == endDate.Day)
			{
				returnVal = GetMonthsBetweenTwoDates(startDate, endDate) / 12.0m;
			}
			else
			{
				returnVal = GetDaysBetweenTwoDates(tempStartDate, endDate) / 360.0m;
			}
		}

		//
		// Return the rounded total number
		//
		return decimal.Round(returnVal, 1);
	}
	#endregion
	#region GetPreviousMonday
	/// <summary>
	/// Get the previous Monday
	/// </summary>
	public static DateTime GetPreviousMonday(DateTime forDate)
	{
		// A Monday is returned unchanged, and the time of day is kept.
		while (forDate.DayOfWeek != DayOfWeek.Monday)
		{
			forDate = forDate.AddDays(-1);
		}
		return forDate;
	}
	#endregion
	#region GetMonthForCommencingMonday
	/// <summary>
	/// Get the month for the commencing monday
	/// </summary>
	public static DateTime GetMonthForCommencingMonday(DateTime commencingMonday)
	{
		//
		// If it is not day 1, going forward one day at a time, until there one, gets us
		// to the correct date
		//
		while (commencingMonday.Day != 1)
		{
			// Walks forward to the next 1st of a month, at most 30 steps. Example: Monday 29 Jan
			// gives 1 Feb. A date already on the 1st is returned unchanged.
			commencingMonday = commencingMonday.AddDays(1);
		}
		return commencingMonday;
	}
	#endregion
	#region GetSuffix
	/// <summary>
	/// Get the suffix for the specified day number in the month. Eg 1st or 2nd or 3rd or 4th
	/// </summary>
	public static string GetSuffix(int dayOfMonth)
	{
		//
		// Start empty
		//
		string returnVal = string.Empty;

		//
		// Work out remainder using modula
		//
		int x = dayOfMonth % 10;
		// Needed so 11, 12, 13, 111 and 112 take th while 21, 22 and 23 keep st, nd and rd.
		int lastTwoDigits = dayOfMonth % 100;

		//
		// Switch appropriately
		//
		switch (x)
		{
			case 1:
				returnVal = "st";
				break;
			case 2:
				returnVal = "nd";
				break;
			case 3:
				returnVal = "rd";
				break;
			default:
				returnVal = "th";
				break;
		}

		//
		// Eleventh to thirteenth always take th
		//
		if (lastTwoDigits >= 11 && lastTwoDigits <= 13)
		{
			// This overrides the last-digit choice above. Negative input gives a negative
			// remainder and falls to th.
			returnVal = "th";
		}

		//
		// return
		//
		return returnVal;
	}

	#endregion
}
#endregion
}
