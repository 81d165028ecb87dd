/*
 * Checks the small conversion helpers with fixed inputs: phone numbers for SMS, time formats,
 * ParameterCollection lookups and transfer to an object, IRD number checks, and HelperObject's
 * conversions of loose values into strings, numbers, GUIDs, bools, dates and times. Most cases pin
 * down what a null, DBNull, empty or unparsable input turns into.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace Veldazo.Tests
{
    public class HelperTests
    {
        [Theory]
        [InlineData("021 123 4567", "64211234567")]
        [InlineData("+64 21 123-4567", "64211234567")]
        [InlineData("(09) 555 1234", "6495551234")]
        [InlineData("", "")]
        public void PhoneNumbersForSms(string phone, string expected)
        {
            // Spaces, brackets, dashes and the plus sign are removed. A leading 0 becomes 64,
            // while a number that already starts with 64 keeps it.
            Assert.Equal(expected, HelperPhone.FormatForSmsSend(phone));
        }

        [Fact]
        public void TimeFormats()
        {
            // Hours, minutes and seconds are not padded, but the 92 ms are written as three
            // digits, 092.
            Assert.Equal(" CONVERT(time(2), '6:8:31.092', 0) ", HelperTime.FormatSQLTime(new TimeSpan(0, 6, 8, 31, 92)));
            // 125 seconds is 2 minutes and 5 seconds, each padded to two digits.
            Assert.Equal("02:05", HelperTime.FormatAsMinutesAndSeconds(125));
            Assert.Equal("", HelperTime.FormatAsMinutesAndSeconds((TimeSpan?)null));
            Assert.Equal("01:02:03", HelperTime.FormatAsHoursAndMinutesAndSeconds((TimeSpan?)new TimeSpan(1, 2, 3)));
            Assert.Equal("", HelperTime.FormatAsHoursAndMinutesAndSeconds((TimeSpan?)null));
        }

        /// <summary>
        /// The class has one property and one field, so the transfer below is checked for both
        /// kinds of member.
        /// </summary>
        class Report
        {
            public string Title { get; set; }
            public int Copies;
        }

        [Fact]
        public void ParametersAreNamedCaseInsensitivelyAndHandedToAnObject()
        {
            ParameterCollection parameters = new ParameterCollection();
            parameters.AddParameter("Title", "Arrears");
            parameters.AddParameter("Copies", 3);
            parameters.AddParameter("Unknown", 1);

            // The indexer trims the name and ignores case. GetValue gives null for "title", so its
            // lookup differs from the indexer's.
            Assert.Equal("Arrears", parameters[" title "]);
            Assert.Null(parameters.GetValue("title"));
            parameters["COPIES"] = 2;
            Assert.Equal(2, parameters.GetValue("Copies"));
            Assert.Throws<KeyNotFoundException>(() => parameters["Missing"]);
            // The indexer throws on an unknown name both when it is read and when it is set, so it
            // cannot add a parameter.
            Assert.Throws<KeyNotFoundException>(() => parameters["Missing"] = 1);

            Report report = new Report();
            // The Unknown parameter has no matching member on Report and must not stop the
            // transfer.
            parameters.TransferParametersToAnObject(report);
            Assert.Equal("Arrears", report.Title);
            Assert.Equal(2, report.Copies);
        }

        [Theory]
        [InlineData("49091850", true, "49-091-850")]
        [InlineData("35901981", true, "35-901-981")]
        [InlineData("49-098-576", true, "49-098-576")]
        [InlineData("136 410 132", true, "136-410-132")]
        [InlineData("136410133", false, "136410133")]
        [InlineData("49091851", false, "49091851")]
        [InlineData("9125568", false, "9125568")]
        [InlineData("10000000", false, "10000000")]
        [InlineData("150000000", false, "150000000")]
        [InlineData("4909185A", false, "4909185A")]
        [InlineData(null, false, null)]
        public void IrdNumbers(string ird, bool valid, string withDashes)
        {
            Assert.Equal(valid, HelperNZIRD.IsIRDStringValid(ird));
            // Valid numbers are shown as 2-3-3 digits for eight digits and 3-3-3 for nine. Invalid
            // ones, and null, come back unchanged.
            Assert.Equal(withDashes, HelperNZIRD.GetIRDNoWithDashes(ird));
        }

        [Fact]
        public void ObjectsToStringsNumbersAndGuids()
        {
            Assert.Null(HelperObject.ObjectToString(null));
            Assert.Null(HelperObject.ObjectToString("null"));
            Assert.Equal("5", HelperObject.ObjectToString(5));

            Assert.Equal(0m, HelperObject.ObjectToDecimal(null));
            Assert.Equal(0m, HelperObject.ObjectToDecimal(DBNull.Value));
            Assert.Equal(1.5m, HelperObject.ObjectToDecimal(1.5f));
            Assert.Equal(2.25m, HelperObject.ObjectToDecimal(2.25d));
            Assert.Equal(4m, HelperObject.ObjectToDecimal(4));
            // The dollar sign, the thousands comma and the percent sign are stripped before
            // parsing. Text that still fails, such as "-" or "abc", gives 0.
            Assert.Equal(1234.5m, HelperObject.ObjectToDecimal("$1,234.50"));
            Assert.Equal(12m, HelperObject.ObjectToDecimal("12%"));
            Assert.Equal(0m, HelperObject.ObjectToDecimal("-"));
            Assert.Equal(0m, HelperObject.ObjectToDecimal("abc"));

            Assert.Equal(0d, HelperObject.ObjectToDouble(DBNull.Value));
            Assert.Equal(1.5d, HelperObject.ObjectToDouble(1.5m));
            Assert.Equal(2.5d, HelperObject.ObjectToDouble(2.5f));
            Assert.Equal(7d, HelperObject.ObjectToDouble(7));

            Guid guid = Guid.NewGuid();
            Assert.Equal(guid, HelperObject.ObjectToGuid(guid));
            Assert.Equal(Guid.Empty, HelperObject.ObjectToGuid(DBNull.Value));
            // Only a Guid value converts; the same GUID as text gives Guid.Empty.
            Assert.Equal(Guid.Empty, HelperObject.ObjectToGuid(guid.ToString()));

            Assert.Equal(12, HelperObject.ObjectToInt("12"));
            Assert.Equal(0, HelperObject.ObjectToInt("x"));
            Assert.Equal(0, HelperObject.ObjectToInt(""));
            // Fractions are cut off, not rounded: 2.7 gives 2 and 3.9 gives 3.
            Assert.Equal(2, HelperObject.ObjectToInt(2.7d));
            Assert.Equal(3, HelperObject.ObjectToInt(3.9m));
            Assert.Equal(5, HelperObject.ObjectToInt((short)5));
            Assert.Equal(6, HelperObject.ObjectToInt((byte)6));
            Assert.Equal(0, HelperObject.ObjectToInt(DBNull.Value));
            Assert.Equal(0, HelperObject.ObjectToInt(Color.Empty));
            // A Color converts to its ARGB integer, and Color.Empty converts to 0.
            Assert.Equal(Color.Red.ToArgb(), HelperObject.ObjectToInt(Color.Red));

            Assert.Equal(DBNull.Value, HelperObject.ObjectToIntOrDBNULL(null));
            Assert.Equal(DBNull.Value, HelperObject.ObjectToIntOrDBNULL(""));
            Assert.Equal(DBNull.Value, HelperObject.ObjectToIntOrDBNULL("x"));
            // Zero is also turned into DBNull, like null, empty and unparsable text.
            Assert.Equal(DBNull.Value, HelperObject.ObjectToIntOrDBNULL(0));
            Assert.Equal(5, HelperObject.ObjectToIntOrDBNULL("5"));
            Assert.Equal(7, HelperObject.ObjectToIntOrDBNULL(7.9d));
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        [InlineData((byte)1, true)]
        [InlineData(true, true)]
        [InlineData("Y", true)]
        [InlineData("yes", true)]
        [InlineData("True", true)]
        [InlineData("1", true)]
        [InlineData("no", false)]
        [InlineData(null, false)]
        public void ObjectsToBool(object value, bool expected)
        {
            // Numbers and the byte 1, true, and the texts Y, yes, True and 1 count as true; "no"
            // and null count as false.
            Assert.Equal(expected, HelperObject.ObjectToBool(value));
        }

        [Fact]
        public void ObjectsToDatesAndTimes()
        {
            // The {ts '…'} escape form is read as its date and time.
            Assert.Equal(new DateTime(2014, 3, 7, 14, 53, 0), HelperObject.ObjectToDateTime("{ts '2014-03-07 14:53:00'}"));
            Assert.Equal(new DateTime(2024, 3, 5), HelperObject.ObjectToDateTime("2024-03-05"));
            // A blank masked date and the text NULL both give MinValue.
            Assert.Equal(DateTime.MinValue, HelperObject.ObjectToDateTime("/  /    "));
            Assert.Equal(DateTime.MinValue, HelperObject.ObjectToDateTime("NULL"));
            Assert.Equal(DateTime.MinValue, HelperObject.ObjectToDateTime(DBNull.Value));
            Assert.Null(HelperObject.ObjectToDateTimeOrNull(""));
            Assert.Null(HelperObject.ObjectToDateTimeOrNull(DBNull.Value));
            Assert.Equal(new DateTime(2024, 3, 5), HelperObject.ObjectToDateTimeOrNull(new DateTime(2024, 3, 5)));

            Assert.Equal(new TimeSpan(12, 45, 0), HelperObject.ObjectToTimeSpanOrNull("{ts '1971-01-01 12:45:00'}"));
            Assert.Equal(new TimeSpan(8, 30, 0), HelperObject.ObjectToTimeSpanOrNull("08:30"));
            // A DateTime gives its time of day.
            Assert.Equal(new TimeSpan(9, 15, 30), HelperObject.ObjectToTimeSpanOrNull(new DateTime(2024, 1, 1, 9, 15, 30)));
            Assert.Equal(new TimeSpan(1, 0, 0), HelperObject.ObjectToTimeSpanOrNull(new TimeSpan(1, 0, 0)));
            Assert.Null(HelperObject.ObjectToTimeSpanOrNull("null"));
            Assert.Null(HelperObject.ObjectToTimeSpanOrNull(""));
            Assert.Null(HelperObject.ObjectToTimeSpanOrNull(DBNull.Value));
        }
    }
}
