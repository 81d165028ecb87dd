/*
 * Checks HelperString's text utilities against literal inputs: CSV to tab-separated conversion and
 * field access, quoted-printable decoding, amounts in English words, barcode cleaning, COBOL and
 * IRD number formats, padding, name and case conversion, SQL for enum lookup functions, joining
 * with delimiters, and escaping for SQL, CSV and XML. ConvertCSVToString produces the
 * tab-delimited form that Field and FieldCount read by default, which the first test chains.
 * Theories feed several cases through one assertion.
 */
using System;
using Xunit;

namespace Veldazo.Tests
{
    public class TextTests
    {
        [Fact]
        public void CsvLineBecomesTabbedFields()
        {
            // Quoted fields lose their quotes and keep inner commas, and a doubled quote inside
            // becomes one.
            string line = HelperString.ConvertCSVToString("a,\"Smith, John\",\"say \"\"hi\"\"\",12");

            // Field indexes from zero.
            Assert.Equal(4, HelperString.FieldCount(line));
            Assert.Equal("Smith, John", HelperString.Field(line, 1));
            Assert.Equal("say \"hi\"", HelperString.Field(line, 2));
            Assert.Equal("12", HelperString.Field(line, 3));
        }

        [Theory]
        [InlineData("a,\"b\"", "a\tb")]
        [InlineData("\"a\",b", "a\tb")]
        [InlineData("a,,b", "a\t\tb")]
        [InlineData("", "")]
        public void CsvQuotesAndEndings(string csv, string expected)
        {
            Assert.Equal(expected, HelperString.ConvertCSVToString(csv));
        }

        [Fact]
        public void FieldsWithLeadingAndTrailingDelimiters()
        {
            // Empty fields at either end are counted, so one tab-wrapped value makes three fields,
            // while an empty string has none.
            Assert.Equal(3, HelperString.FieldCount("\ta\t"));
            Assert.Equal(0, HelperString.FieldCount(""));
            Assert.Equal("", HelperString.Field("\ta\t", 0));
            Assert.Equal("a", HelperString.Field("\ta\t", 1));
            Assert.Equal("", HelperString.Field("\ta\t", 2));
            // An index past the end or below zero gives an empty string. A delimiter can be passed
            // in place of the tab.
            Assert.Equal("", HelperString.Field("a,b", 5, ','));
            Assert.Equal("", HelperString.Field("a,b", -1, ','));
            Assert.Equal("b", HelperString.Field("a,b", 1, ','));
        }

        [Fact]
        public void QuotedPrintableDecodes()
        {
            // =E9 decodes to a single accented character, and =\r\n is a soft line break that
            // joins the lines with nothing between.
            Assert.Equal("Caf\u00e9 next", HelperString.ConvertFromQuotedPrintable("Caf=E9 =\r\nnext"));
            Assert.Equal("", HelperString.ConvertFromQuotedPrintable(""));
            // An = with fewer than two following characters throws.
            Assert.Equal("Premature EOF", Assert.Throws<Exception>(() => HelperString.ConvertFromQuotedPrintable("abc=4")).Message);
            // Encoded words in a header are unwrapped: underscores become spaces, while an encoded
            // =5F stays an underscore.
            Assert.Equal("Caf\u00e9 au lait_", HelperString.ConvertHeaderFromQuotedPrintable("=?ISO-8859-1?Q?Caf=E9_au_lait=5F?="));
            // Text without an encoded word passes through unchanged, trailing = included.
            Assert.Equal("Plain subject=", HelperString.ConvertHeaderFromQuotedPrintable("Plain subject="));
            string longHeader = new string('x', 300) + "=";
            // An over-long header is cut to its first 60 characters and marked with this suffix.
            Assert.Equal(new string('x', 60) + " :: Suspect text", HelperString.ConvertHeaderFromQuotedPrintable(longHeader));
        }

        [Theory]
        [InlineData(1234567.89, true, "One Million Two Hundred And Thirty Four Thousand Five Hundred And Sixty Seven Dollars And Eighty Nine Cents")]
        [InlineData(1234567.89, false, "One Million Two Hundred Thirty Four Thousand Five Hundred Sixty Seven Dollars Eighty Nine Cents")]
        [InlineData(1005, true, "One Thousand And Five Dollars Zero Cents")]
        [InlineData(-12, true, "Twelve Dollars Zero Cents")]
        [InlineData(0.5, true, "Fifty Cents")]
        [InlineData(300.07, true, "Three Hundred Dollars And Seven Cents")]
        public void AmountInEnglish(double amount, bool includeAnd, string expected)
        {
            // Attribute arguments cannot be decimal, so the amounts arrive as double and are cast.
            // With includeAnd, And goes before the tens and units that follow a hundred or
            // thousand, and before non-zero cents. The sign is dropped, zero cents are spelt out
            // after a dollar amount, and a cents-only amount has no dollar part.
            Assert.Equal(expected, HelperString.DecimalToEnglish((decimal)amount, "dollars", "cents", includeAnd));
        }

        [Theory]
        [InlineData(null, "")]
        [InlineData("-12345678", "")]
        [InlineData("12345678-", "")]
        [InlineData("1234567", "")]
        [InlineData("1234567A", "")]
        [InlineData("1234.5678", "")]
        [InlineData(" 9421-2345-67890 ", "9421234567890")]
        public void Barcodes(string barcode, string expected)
        {
            // Spaces around the code and dashes between digits are removed. A leading or trailing
            // dash, a letter, a decimal point, null, or only seven digits gives an empty string.
            Assert.Equal(expected, HelperString.GetValidBarcodeOrEmptyString(barcode));
        }

        [Fact]
        public void CobolAndIrdAmounts()
        {
            // The value is scaled by 10 to the given places and written as a sign plus zero-padded
            // digits filling the width: 12.34 * 100 = 1234 becomes +0001234. The NDEC form writes
            // a positive 5 with a minus, and zero takes a plus.
            Assert.Equal("+0001234", HelperString.FormatCobolDEC(12.34m, 8, 2));
            Assert.Equal("+0001234", HelperString.FormatCobolPDEC(12.34m, 8, 2));
            Assert.Equal("-0001234", HelperString.FormatCobolDEC(-12.34m, 8, 2));
            Assert.Equal("-0000050", HelperString.FormatCobolNDEC(5m, 8, 1));
            Assert.Equal("+0000000", HelperString.FormatCobolDEC(0m, 8, 2));
            // IRD amounts are in cents with no padding, and carry a minus only when negative.
            Assert.Equal("-123450", HelperString.FormatIRDAmountPDEC(-1234.5m));
            Assert.Equal("99", HelperString.FormatIRDAmountPDEC(0.99m));
            Assert.Equal("0", HelperString.FormatIRDAmountPDEC(0m));
        }

        [Fact]
        public void PaddingTruncates()
        {
            // Too-long input keeps its leftmost characters under both paddings, and null is padded
            // out entirely.
            Assert.Equal("  abc", HelperString.PadLeftTruncate("abc", 5));
            Assert.Equal("007", HelperString.PadLeftTruncate("7", 3, '0'));
            Assert.Equal("abc", HelperString.PadLeftTruncate("abcdef", 3));
            Assert.Equal("ab  ", HelperString.PadRightTruncate("ab", 4));
            Assert.Equal("***", HelperString.PadRightTruncate(null, 3, '*'));
            Assert.Equal("abcd", HelperString.PadRightTruncate("abcdef", 4));
        }

        [Fact]
        public void NamesAndCase()
        {
            Assert.Equal("Accounts Payable Manager", HelperString.ExplodePascalCaseString("AccountsPayableManager"));
            // The ends are trimmed, inner runs of spaces kept, and each word capitalised.
            Assert.Equal("Hello   World", HelperString.ConvertToLowerCamelCase("  hello   WORLD "));
            // The namespace before the dot is dropped, as is a leading lowercase prefix or
            // everything up to an underscore. MakePresentationName then spaces the rest at
            // capitals.
            Assert.Equal("CustomerName", HelperString.GetExpectedName("Veldazo.textEditCustomerName"));
            Assert.Equal("Name", HelperString.GetExpectedName("form_Name"));
            Assert.Equal("Customer Name", HelperString.MakePresentationName("textEditCustomerName"));
        }

        [Fact]
        public void EnumFunctionScripts()
        {
            // The function name is the enum type name with its first letter capitalised. The CASE
            // maps each numeric value to its name, with an empty string for any other.
            Assert.Equal("DROP FUNCTION EnumOwnedBy", HelperString.GetEnumFunctionDropSQL(typeof(enumOwnedBy)));
            Assert.Equal("\r\nCREATE FUNCTION EnumOwnedBy (@ID int)\r\nRETURNS varchar(max) \r\nAS\r\nBEGIN\r\n\tRETURN case @ID"
                + "\r\nwhen 0 then 'Unassigned'\r\nwhen 50 then 'Us'\r\nwhen 100 then 'Them'\r\n\telse '' end\r\nEND",
                HelperString.GetEnumFunctionCreateSQL(typeof(enumOwnedBy)));
        }

        [Fact]
        public void JoinsSkipEmptyValues()
        {
            // Null, empty and the literal NULL are skipped, so no stray delimiter appears.
            // AddWithOr also takes a number.
            Assert.Equal("a, b", HelperString.AddWithComma(HelperString.AddWithComma("a", null), "b"));
            Assert.Equal("x", HelperString.AddWithDelimiter(null, "x", "|"));
            Assert.Equal("a", HelperString.AddWithSpace("a", "NULL"));
            Assert.Equal("a\r\nb", HelperString.AddLine("a", "b"));
            Assert.Equal("a - b and c or 1", HelperString.AddWithOr(HelperString.AddWithAnd(HelperString.AddWithSpaceAndDash("a", "b"), "c"), 1));
            Assert.Equal("a<br>b", HelperString.AddWithHTMLBR("a", "b"));
            Assert.Equal("b", HelperString.AddWithHTMLBR("", "b"));
        }

        [Fact]
        public void SafeAndCleanText()
        {
            // Single quotes are doubled. A DateTime becomes a quoted ISO 8601 literal to the
            // second, and DateTime.MinValue becomes NULL.
            Assert.Equal("O''Brien", HelperString.SqlSafe("O'Brien"));
            Assert.Equal("'2024-03-05T14:30:00'", HelperString.SqlSafe(new DateTime(2024, 3, 5, 14, 30, 0)));
            Assert.Equal("NULL", HelperString.SqlSafe(DateTime.MinValue));
            // Double quotes become pairs of single quotes, and the comma, carriage return and line
            // feed each become a space. Null gives an empty string.
            Assert.Equal("a ''b''  c  d", HelperString.CSVSafe("a \"b\", c\r\nd"));
            Assert.Equal("", HelperString.CSVSafe(null));
            // Date and time parts are not zero-padded, with a leading space and style 102 for
            // CONVERT.
            Assert.Equal(" CONVERT(DATETIME, '2024-3-5 14:30:0', 102)", HelperString.ConvertDateTimeToSQLDateTime(new DateTime(2024, 3, 5, 14, 30, 0)));
            // Each reserved character becomes its entity, with the entity's ampersand then written
            // as %26.
            Assert.Equal("a%26amp;b%26lt;", HelperString.RemoveXMLReservedChars("a&b<"));
            // Tabs and other control characters go, while spaces and punctuation stay.
            Assert.Equal("ab c.", HelperString.RemoveControlChars("a\tb c.\u0001"));
            Assert.Equal("ab c", HelperString.RemovePunctuationChars("a,b c."));
            Assert.True(HelperString.IsNumeric("0123"));
            Assert.False(HelperString.IsNumeric("12a"));
            Assert.False(HelperString.IsNumeric(""));
            // Any character above 127 counts, whether in the Latin-1 range or beyond it.
            Assert.True(HelperString.HasControlOrExtendedASCIIcharacters("a\u00e9"));
            Assert.True(HelperString.HasControlOrExtendedASCIIcharacters("\u0141odz"));
            Assert.False(HelperString.HasControlOrExtendedASCIIcharacters("plain"));
        }
    }
}
