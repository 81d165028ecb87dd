/*
 * Runs a console demo that passes fixed sample values to static library helpers and prints each
 * result beside a label. The printed text depends entirely on those helpers. The repayment result
 * is reused as input to the words conversion, so that call must stay after the calculation.
 */
using System;

namespace Veldazo.Example
{
    /// <summary>
    /// Calls a few of the library's helpers on values it makes and prints what they return.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            decimal repayment = HelperMath.GetRepaymentAmount(10000m, 0m, 0m, 12m, enumFrequency.Monthly, 12, false, "0.00");
            Console.WriteLine("Monthly repayment on 10,000 at 12% over 12 months: " + repayment);
            Console.WriteLine("In words: " + HelperString.DecimalToEnglish(repayment, "dollars", "cents", true));

            string ird = "49091850";
            Console.WriteLine("IRD number " + ird + " valid: " + HelperNZIRD.IsIRDStringValid(ird) + ", with dashes: " + HelperNZIRD.GetIRDNoWithDashes(ird));

            DateTime start = new DateTime(2024, 1, 31);
            Console.WriteLine("Third month-end instalment from " + start.ToString("dd-MMM-yyyy") + ": " + HelperDate.GetInstallmentDate(start, enumFrequency.EndOfEachMonth, 3, true).ToString("dd-MMM-yyyy"));
            Console.WriteLine("Working days in December 2024: " + HelperDate.GetWorkingDaysInMonth(new DateTime(2024, 12, 1)));

            // In the input literal, the comma between b and c sits inside escaped quotes, so this
            // call exercises quoted-field handling rather than a plain split on commas.
            Console.WriteLine("Second field of the CSV line a,\"b, c\",d: " + HelperString.Field(HelperString.ConvertCSVToString("a,\"b, c\",d"), 1));
            Console.WriteLine("SMS number for 021 123 4567: " + HelperPhone.FormatForSmsSend("021 123 4567"));
        }
    }
}
