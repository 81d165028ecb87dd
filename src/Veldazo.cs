/*
 * Static text helpers build SQL literals and T-SQL enum lookup functions, clean or reshape strings
 * for CSV, tab-delimited and fixed-width output, spell amounts as English words, and decode
 * quoted-printable text, alongside small XML writer, reader and XSLT-to-HTML helpers and a
 * per-user context holding date formats. Most helpers are independent pure functions. A few call
 * each other: the AddWith family funnels into AddWithDelimiter, DecimalToEnglish drives
 * ProcessDecimalToWord by ref and then title-cases the result, and
 * ConvertHeaderFromQuotedPrintable strips the header wrapper before calling
 * ConvertFromQuotedPrintable. XMLWriter must be constructed, written, then closed once. An
 * XMLReader instance reads its XML a single time, because its underlying reader only moves
 * forward.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Xsl;

namespace Veldazo
{
    public class HelperString
    {
	        /// <summary>
	        /// Doubles every single quote so the text can sit inside a single-quoted SQL literal,
	        /// e.g. O'Brien becomes O''Brien. A null argument throws, because Replace is called on
	        /// it.
	        /// </summary>
	        public static string SqlSafe(string sourceString)
	        {
	            return (sourceString.Replace("'", "''"));
	        }
        /// <summary>
        /// DateTime.MinValue stands for "no date" and is emitted as an unquoted NULL. Any other
        /// value uses the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss) wrapped in single quotes.
        /// </summary>
        public static string SqlSafe(DateTime dateTime)
	        {
	            if (dateTime == DateTime.MinValue)
	                return ("NULL");
	            return ("'" + dateTime.ToString("s") + "'");
	        }

		/// <summary>
		/// Neutralises characters that would break a plain comma-separated field: a double quote
		/// becomes two single quotes, a comma becomes a space, and CR or LF become spaces. Null or
		/// empty input gives "".
		/// </summary>
		public static string CSVSafe(string str)
		{
	            if (string.IsNullOrEmpty(str))
	                return "";

	            string tmp = str;
	            tmp = tmp.Replace("\"","''");
	            tmp = tmp.Replace(",", " ");
	            tmp = RemoveCarriageReturnLineFeed(tmp);
	            return tmp;
		}


		/// <summary>
		/// The function name is the enum's full type name with "Veldazo.e" replaced by "E", so a
		/// type Veldazo.eStatus gives "DROP FUNCTION EStatus". GetEnumFunctionCreateSQL derives the
		/// name the same way, so the two statements pair up.
		/// </summary>
		public static string GetEnumFunctionDropSQL(Type enumType)
		{
			string temp = enumType.ToString();
			temp = temp.Replace("Veldazo.e","E");
			string ret = "DROP FUNCTION " + temp;
			return ret;
		}
		/// <summary>
		/// Builds a T-SQL scalar function that maps an int ID to the enum member's name with spaces
		/// inserted, using a CASE expression. An ID with no matching member returns an empty
		/// string.
		/// </summary>
		public static string GetEnumFunctionCreateSQL(Type enumType)
		{
			string temp = enumType.ToString();
			temp = temp.Replace("Veldazo.e","E");
			string ret = "SET ANSI_NULLS ON;";
			ret += "\r\nSET QUOTED_IDENTIFIER ON;";
			ret = "\r\nCREATE FUNCTION " + temp + " (@ID int)";
			ret += "\r\nRETURNS varchar(max) ";
			ret += "\r\nAS";
			ret += "\r\nBEGIN";
			ret += "\r\n\tRETURN case @ID";
			// Casting each value to int needs an int-based enum. Each member adds one WHEN line,
			// with the name split by ExplodePascalCaseString, e.g. NotStarted = 3 adds "when 3
			// then 'Not Started'".
			foreach (int val in Enum.GetValues(enumType))
			{
				string enumName = Enum.GetName(enumType, val);
				enumName = HelperString.ExplodePascalCaseString(enumName);
				ret += "\r\nwhen " + val + " then '" + enumName + "'";
			}
			ret += "\r\n\telse '' end";
			ret += "\r\nEND";

			return ret;
		}
		/// <summary>
		/// Encrypt and Decrypt only forward to HelperSecurity, which decides all behaviour and
		/// output.
		/// </summary>
		public static String Encrypt(String str)
		{
	            return (HelperSecurity.Encrypt(str));
		}
		public static String Decrypt(String str)
		{
	            return (HelperSecurity.Decrypt(str));
		}

		/// <summary>
		/// Returns true only for a non-empty string in which every character satisfies
		/// Char.IsNumber. So "-1" and "1.5" are false, while digits from other scripts and numeric
		/// symbols such as fractions count as numbers.
		/// </summary>
		public static bool IsNumeric(string stringValue)
		{
	            if (stringValue == null)
	                return false;
	            if (stringValue.Length <= 0)
	                return false;

	            for (int i = 0; i < stringValue.Length; i++)
	            {
	                if (!Char.IsNumber(stringValue, i))
	                    return false;
	            }
	            return true;
		}
		/// <summary>
		/// Returns true at the first character below 32 (control) or above 127. Character 127
		/// itself passes. Null and empty input return false.
		/// </summary>
		public static bool HasControlOrExtendedASCIIcharacters(string stringValue)
		{
	            if (stringValue == null)
	                return false;
	            if (stringValue.Length <= 0)
	                return false;

	            for (int i = 0; i < stringValue.Length; i++)
	            {
	                char c = stringValue[i];
	                if (c < 32 || c > 127)
	                    return true;
	            }
	            return false;
		}
		/// <summary>
		/// Appends the object's text, putting "&lt;br&gt;" between the two only when both sides are
		/// non-empty: ("a","b") gives "a&lt;br&gt;b", ("","b") gives "b", ("a","") gives "a". ret
		/// must not be null, because its Length is read.
		/// </summary>
		public static string AddWithHTMLBR(string ret, object o)
		{
	            string str = HelperObject.ObjectToString(o);
	            if (str != null && str.Length > 0)
	            {
	                if (ret.Length>0)
	                    ret += "<br>";
	                ret += str;
	            }
	            return ret;
		}
		/// <summary>
		/// Trims the input, rejects a leading or trailing dash, drops inner dashes, then requires
		/// at least 8 characters that are all numeric. For example " 1234-5678 " gives "12345678",
		/// while "1234-567" leaves 7 digits and gives "".
		/// </summary>
		public static string GetValidBarcodeOrEmptyString(string barCode)
		{
	            if (barCode == null)
	                return string.Empty;

	            barCode = barCode.Trim();
	            if (barCode.StartsWith("-"))
	                return string.Empty;
	            if (barCode.EndsWith("-"))
	                return string.Empty;

	            barCode = barCode.Replace("-", "");	////Dashes after beginning of barcode are ok

	            if (barCode.Length < 8)
	                return string.Empty;

	            if (!IsNumeric(barCode))
	                return string.Empty;

	            if (barCode.Contains("."))
	                return string.Empty;

	            return barCode;
		}
		/// <summary>
		/// Accepts any object and converts it through HelperObject.ObjectToString, with null
		/// becoming "". Each CR and each LF is replaced separately, so a CRLF pair turns into two
		/// spaces.
		/// </summary>
		public static string RemoveCarriageReturnLineFeed(object str)
		{
	            string ret = HelperObject.ObjectToString(str);

	            if (ret==null)
	                return "";
	            ret = ret.Replace("\r", " ");
	            ret = ret.Replace("\n", " ");
	            return ret;
		}

		/// <summary>
		/// Each reserved character is replaced by an entity name prefixed with
		/// HttpUtility.UrlEncode("&amp;"), which is "%26". So "&lt;" becomes "%26lt;" rather than
		/// "&amp;lt;". Null input is returned as null.
		/// </summary>
		public static string RemoveXMLReservedChars(string valueToXML)
		{
	            if (valueToXML == null)
	                return null;

		    UTF8Encoding utf8 = new UTF8Encoding();
	            valueToXML = valueToXML.Replace("&", HttpUtility.UrlEncode("&",utf8) + "amp;");
	            valueToXML = valueToXML.Replace("'", HttpUtility.UrlEncode("&",utf8) + "apos;");
	            valueToXML = valueToXML.Replace("\"", HttpUtility.UrlEncode("&",utf8) + "quot;");
	            valueToXML = valueToXML.Replace(">", HttpUtility.UrlEncode("&",utf8) + "gt;");
	            valueToXML = valueToXML.Replace("<", HttpUtility.UrlEncode("&",utf8) + "lt;");

		    return valueToXML;
		}

		/// <summary>
		/// Keeps only letters, digits, punctuation and separators, which include the space. Tabs
		/// and line breaks are control characters and are dropped. Unicode symbols such as '+', '$'
		/// and '&lt;' are not punctuation, so they are dropped too.
		/// </summary>
		public static string RemoveControlChars(string s)
		{
		    if (string.IsNullOrEmpty(s))
		        return "";
		    var sb = new StringBuilder(s.Length);
		    foreach (var c in s)
		    {
		        if (char.IsLetterOrDigit(c) || char.IsPunctuation(c) || char.IsSeparator(c))
		            sb.Append(c);
		    }
		    s = sb.ToString();
		    return s;
		}

		/// <summary>
		/// Drops every character for which Char.IsPunctuation is true. Symbols such as '+' and '$'
		/// are kept. Null or empty input gives "".
		/// </summary>
		public static string RemovePunctuationChars(string s)
		{
		    if (string.IsNullOrEmpty(s))
		        return "";
		    var sb = new StringBuilder(s.Length);
		    foreach (var c in s)
		    {
		        if (!( char.IsPunctuation(c) ) )
		            sb.Append(c);
		    }
		    s = sb.ToString();
		    return s;
		}


        /// <summary>
        /// Strips known control-type and namespace tokens, then keeps only the text after the first
        /// underscore. For example "Veldazo.UI.frmMain_textEditCode" loses "textEdit" and
        /// "Veldazo.UI." to give "frmMain_Code", and then "Code". Matching is case-sensitive, so
        /// "nameEdit" does not touch "mustEnterNameEdit". Longer tokens such as "Veldazo.UI." and
        /// "accountTypeLookUp" are removed before the shorter tokens they contain. Null input
        /// throws.
        /// </summary>
        public static string GetExpectedName(string str)
        {
            string ret = str;
            ret = ret.Replace("textEdit", "");
            ret = ret.Replace("checkEdit", "");
            ret = ret.Replace("buttonEdit", "");
            ret = ret.Replace("imageComboBoxEdit", "");
            ret = ret.Replace("baseImageCombo", "");
            ret = ret.Replace("baseGridControl", "");
            ret = ret.Replace("memoEdit", "");
            ret = ret.Replace("lookCEdit", "");
            ret = ret.Replace("nameEdit", "");
            ret = ret.Replace("upperCaseEdit", "");
            ret = ret.Replace("mustEnterNameEdit", "");
            ret = ret.Replace("countryLookUp", "");
            ret = ret.Replace("dateEdit", "");
            ret = ret.Replace("groupLookUp", "");
            ret = ret.Replace("Veldazo.UI.", "");
            ret = ret.Replace("VeldazoUI.", "");
            ret = ret.Replace("Veldazo.", "");
            ret = ret.Replace("Argos.", "");
            ret = ret.Replace("mustEnterUpperCaseEdit", "");
	        ret = ret.Replace("generalLedgerAccountLookUp", "");
	        ret = ret.Replace("moneyEdit", "");
	        ret = ret.Replace("integerEdit", "");
	        ret = ret.Replace("switchEdit", "");
	        ret = ret.Replace("+enum", "");

	        ret = ret.Replace("companyLookUp", "");
	        ret = ret.Replace("departmentLookUp", "");
	        ret = ret.Replace("currencyLookUp", "");
	        ret = ret.Replace("taxLookUp", "");
	        ret = ret.Replace("groupLookUp", "");
	        ret = ret.Replace("countryLookUp", "");
	        ret = ret.Replace("lookCEdit", "");
	        ret = ret.Replace("generalLedgerAccountLookUp", "");
	        ret = ret.Replace("generalLedgerAccountTypeLookUp", "");
	        ret = ret.Replace("branchLookUp", "");
	        ret = ret.Replace("occupationLookUp", "");
	        ret = ret.Replace("entityLookUp", "");
	        ret = ret.Replace("staffLookUp", "");
	        ret = ret.Replace("companyLookUp", "");
	        ret = ret.Replace("departmentLookUp", "");
	        ret = ret.Replace("currencyLookUp", "");
	        ret = ret.Replace("accountTransactionTypeLookUp", "");
	        ret = ret.Replace("accountTypeLookUp", "");
	        ret = ret.Replace("accountLookUp", "");
	        ret = ret.Replace("cummunicationTypeLookUp", "");
	        ret = ret.Replace("cummunicationLookUp", "");
            // Only the first underscore splits the name, so "a_b_c" gives "b_c". A name with no
            // underscore is kept whole.
            int pos = ret.IndexOf("_");
            if (pos != -1)
            {
                    ret = ret.Substring(pos + 1);
            }
            return ret;
    }

        /// <summary>
        /// Inserts a space before every uppercase letter except the first character. offset counts
        /// the spaces already inserted, so indexes into the original array still line up with the
        /// growing string: "NotStarted" has 'S' at 3, giving "Not Started". Consecutive capitals
        /// each get a space, so "ABC" becomes "A B C". Null input throws inside the try, and the
        /// catch returns null.
        /// </summary>
        public static string ExplodePascalCaseString(string str)
        {
            try
            {
                char[] array = str.ToCharArray();
                int offset = 0;
                for (int i = 0; i < array.Length; i++)
                {
                    if (Char.IsUpper(array[i]) && i > 0)
                    {
                            str = str.Insert(i + offset++, " ");
                    }
                }
            }
            catch
            {
                return str;
            }

            return str;
        }

	    /// <summary>
	    /// After GetExpectedName and removal of every capital 'X', a space goes before a capital
	    /// only when it is at index 3 or later, the next character is lowercase, the character two
	    /// places back is lowercase, and it is not one of the last two characters. "CustomerName"
	    /// becomes "Customer Name". "IsActive" is unchanged, because 'A' is at index 2, and
	    /// "GSTAmount" is unchanged, because 'S' precedes the 'A'.
	    /// </summary>
	    public static string MakePresentationName(string controlName)
	    {
	        string presentationName = HelperString.GetExpectedName(controlName);
	        presentationName = presentationName.Replace("X", "");
	        //While character is capital

	        for (int i = 0; i < presentationName.Length; i++)
	        {
	            if ( (char.IsUpper(presentationName, i) ) && (i > 0) &&
	                ( (i + 1) < (presentationName.Length - 1) ) && (!char.IsUpper(presentationName, (i + 1) ) ) && 
	                ((i - 2) > 0) && (!char.IsUpper(presentationName, (i - 2) ) )
	                    )
	            {
	                // i++ steps past the capital, which the insert has shifted right, so the same
	                // letter is not tested again. The loop bound reads the new, longer Length.
	                presentationName = presentationName.Insert(i++, " ");
	            }
	        }
	        return presentationName;
	    }

        public static string PadRightTruncate(string source, int totalWidth)
        {
            return PadRightTruncate(source, totalWidth, '\0');
        }
        /// <summary>
        /// The result is always exactly totalWidth characters, padded on the right and then cut.
        /// '\0' selects the default space padding. ("abc",5,'*') gives "abc**", ("abcdef",3) gives
        /// "abc", and null is treated as "". A negative width makes PadRight throw.
        /// </summary>
        public static string PadRightTruncate(string source, int totalWidth, Char paddingChar)
        {
            string theResult = "";
            if (source == null)
                source = "";
            if (paddingChar != '\0')
            {
                theResult = source.PadRight(totalWidth, paddingChar);
            }
            else
            {
                theResult = source.PadRight(totalWidth);
            }

            if (theResult.Length > totalWidth)
                theResult = theResult.Substring(0, totalWidth);

            return theResult;
        }
        public static string PadLeftTruncate(string source, int totalWidth)
        {
            return PadLeftTruncate(source, totalWidth, '\0');
        }

        /// <summary>
        /// FormatCobolDEC and FormatCobolPDEC give identical output. A non-negative amount gets '+'
        /// and a negative one gets '-'.
        /// </summary>
        public static string FormatCobolDEC(decimal amount, int width, int decimals)
        {
            return FormatCobolSignDEC("+", amount, width, decimals);
        }
        public static string FormatCobolPDEC(decimal amount, int width, int decimals)
        {
            return FormatCobolSignDEC("+", amount, width, decimals);
        }
        /// <summary>
        /// The default sign is '-', so zero and positive amounts are also prefixed with '-'.
        /// Negative amounts get '-' as well.
        /// </summary>
        public static string FormatCobolNDEC(decimal amount, int width, int decimals)
        {
            return FormatCobolSignDEC("-", amount, width, decimals);
        }

        /// <summary>
        /// Writes a signed implied-decimal field. The absolute amount is scaled by 10 to the power
        /// of decimals, rounded to an integer by the "##" format, and left-padded with zeros to
        /// width-1, then the sign is added. For ("+", 12.34, 8, 2): 1234 becomes "0001234", giving
        /// "+0001234". A zero amount formats as "" under "##", so the field is all zeros. A value
        /// too long for the width is not cut.
        /// </summary>
        public static string FormatCobolSignDEC(string defaultSign, decimal amount, int width, int decimals)
        {
            decimal theAmount = amount;
            String sign = defaultSign;

            if (theAmount < 0)
            {
                sign = "-";
                theAmount = theAmount * -1;
            }

            for (int i = 0; i < decimals; i++)
            {
                theAmount *= 10;
            }


            return sign + theAmount.ToString("##").PadLeft(width-1, '0');
        }


        /// <summary>
        /// Expresses the amount in hundredths with no decimal point and a '-' only when negative:
        /// -12.34 gives "-1234". Zero gives "0", because the "0" format always prints a digit.
        /// </summary>
        public static string FormatIRDAmountPDEC(decimal amount)
        {
            decimal theAmount = amount;
            string sign = "";

            if (theAmount < 0)
            {
                theAmount = theAmount * -1;
                sign = "-";
            }

            theAmount *= 100;
            return sign + theAmount.ToString("0");
        }

        /// <summary>
        /// Pads on the left, but truncation keeps the leftmost totalWidth characters. So
        /// ("42",5,'0') gives "00042", while ("12345",3,'0') gives "123", losing the end of the
        /// text.
        /// </summary>
        public static string PadLeftTruncate(string source, int totalWidth, Char paddingChar)
        {
            string theResult = "";
            if (source == null)
                source = "";
            if (paddingChar != '\0')
            {
                theResult = source.PadLeft(totalWidth, paddingChar);
            }
            else
            {
                theResult = source.PadLeft(totalWidth);
            }

            if (theResult.Length > totalWidth)
                theResult = theResult.Substring(0, totalWidth);

            return theResult;
        }

        public static int FieldCount(string str)
        {
            return FieldCount(str, '\t');
        }
        /// <summary>
        /// A non-empty string has one more field than it has delimiters; an empty string has 0.
        /// "a\t\tb" gives 3, and a lone "\t" gives 2. Null input throws.
        /// </summary>
        public static int FieldCount(string str, char delimiter)
        {
            int length = 0;
            int strLength = str.Length;
            if (strLength > 0)
            {
                length = 1;
                for (int offset = 0; offset < strLength; offset++)
                {
                    if (str[offset] == delimiter)
                    {
                        length++;
                    }
                }
            }
            return length;
    }
        public static string Field(string str, int offset)
        {
        return Field(str, offset, '\t');
    }
        /// <summary>
        /// Returns the zero-based field at offset by skipping offset delimiters with IndexOf and
        /// then cutting up to the next delimiter or the end. For "a\tb\tc" with offset 1, start
        /// becomes 2 and end becomes 3, giving "b". An offset past the last field, a negative
        /// offset and an empty string all give "". So do genuinely empty fields.
        /// </summary>
        public static string Field(string str, int offset, char delimiter)
        {
            string field = "";
            int strLength = str.Length;
            if (strLength > 0 && offset >=0)
            {
                int start = 0;
                int count;
                for (count = 0; count < offset; count++)
                {
                    start = str.IndexOf(delimiter, start);
                    if (start == -1)
                    {
                        return ""; //BaseGrid has a tab at start of string
                    }
                    start++;
                    if (start >= strLength)
                        return ""; //BaseGrid has a tab at end of string
                }
                int end = start;
                end = str.IndexOf(delimiter, start);
                if (end == -1)
                {
                    return str.Substring(start);
                }
                else
                {
                    return str.Substring(start, (end - start));
                }
            }
            return field;
        }
        /// <summary>
        /// Lowercases and trims the text, then uppercases the first character and each character
        /// that follows whitespace. The spaces are kept, so "  two HUNDRED dollars" gives "Two
        /// Hundred Dollars". Null or empty input is returned unchanged.
        /// </summary>
        public static string ConvertToLowerCamelCase(string inputString)
        {
            if (inputString != null && inputString.Length > 0)
            {

                inputString = inputString.ToLower();
                inputString = inputString.Trim();
                if (inputString.Length > 0)
                {
                    char[] res = inputString.ToCharArray();
                    res[0] = Char.ToUpper(res[0]);
                    for (int i = 0; i < (res.Length - 1); i++)
                    {
                        if (Char.IsWhiteSpace(res[i]))
                        {
                            res[i + 1] = Char.ToUpper(res[i + 1]);
                        }
                    }
                    inputString = new string(res);
                }
            }
            return inputString;
        }

        /// <summary>
        /// Decodes each "=XX" hex pair into one char, drops soft line breaks ("=" followed by LF,
        /// CR or CRLF), and copies all other characters. For example "a=3Db" gives "a=b". Decoding
        /// never makes text longer, so the buffer of 1.1 times the input length always fits. Each
        /// decoded byte becomes one char, so multi-byte sequences are not combined into a single
        /// character.
        /// </summary>
        public static string ConvertFromQuotedPrintable(string s)
        {
			if (s == null)
				return null;
			char[] chars = s.ToCharArray();
			char[] ret = new char[(int)(s.Length * 1.1)];
			int index = 0;
			int count = s.Length;
			int curr = 0;
			while (curr < count)
			{
				char c = chars[curr++];
				if (c == '=')
				{
					// An '=' needs at least two more characters after it. If it is the last or
					// second-to-last character, "Premature EOF" is thrown, even for a soft break
					// "=\n" at the very end.
					if (curr >= count - 1)
						throw new Exception("Premature EOF");
					if (chars[curr] == '\n' || chars[curr] == '\r')
					{
						curr++;
						// A CR followed by an LF is consumed as one soft break. A lone CR or LF is
						// consumed by itself.
						if (chars[curr - 1] == '\r' && chars[curr] == '\n')
							curr++;
					}
					else
					{
						char d;
						// A non-hex character makes int.Parse throw a FormatException, which ends
						// the whole decode.
						int left = int.Parse(Convert.ToString(chars[curr]), NumberStyles.HexNumber);
						int right = int.Parse(Convert.ToString(chars[curr + 1]), NumberStyles.HexNumber);
						if ((left | right) < 0)
							throw new Exception(new string(chars, curr - 1, 3) + " is an invalid code");
						d = (char)((left << 4) | right);
						curr += 2;

						ret[index++] = d;
					}
				}
				else
				{
					ret[index++] = c;
				}
			} // next index
			if (index > 0)
			{
				return new String(ret, 0, index);
			}
			else
			{
			    return "";
			}
        }
        /// <summary>
        /// An encoded word in a header such as subject, has a delimiter and encoding specifiers.
        /// =?ISO-8859-1?Q?""=5FTravel=5F""_=3Cinfo=40mail=2Eexample=3E?=
        /// From the begining of the string, this routine
        /// Searches for the Q specifier, moves just after that, and in case that fails
        /// finds the ? character with an = at the end. The = precedes the actual encoded string.
        /// Finds the second last occurrence of ? and takes whatever is between the start and that question mark
        /// Call ConvertFromQuotedPrintable(sb.ToString())
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string ConvertHeaderFromQuotedPrintable(string s)
        {
            try
            {
                if (s == null)
                	return null;
			    // Only the first "?Q?" (uppercase) is recognised, and everything before it,
			    // including the charset, is discarded. In Q encoding an underscore means a space,
			    // which is why '_' is replaced before the hex pairs are decoded.
			    int i = s.IndexOf("?Q?");
			    if (i>-1)
			    {
			        s = s.Substring(i+3).Replace('_', ' ');
			        i = s.LastIndexOf("?=");
			        if (i>-1)
			        {
				        s = s.Substring(0, i);
			        }
			    }
			    return ConvertFromQuotedPrintable(s);
			}
			catch
			{
			    // Any failure returns s as it stands at that point, which may already be cut down
			    // to the encoded payload. Text over 256 characters is shortened to its first 60
			    // characters plus a marker.
			    if (s.Length>256)
			    {
			        return s.Substring(0,60) + " :: Suspect text";
			    }
			    else
			    {
			        return s;
			    }
			}			
        }
        /// <summary>
        /// DateTime.MinValue gives NULL. Any other value gives a CONVERT(DATETIME, ..., 102)
        /// expression with a leading space. The date and time parts are not zero-padded, and
        /// fractions of a second are dropped.
        /// </summary>
        public static string ConvertDateTimeToSQLDateTime(DateTime datetime)
        {
            string retVal;
            if (datetime == DateTime.MinValue)
            {
                retVal = "NULL";
            }
            else
            {
                retVal = " CONVERT(DATETIME, '" + datetime.Year + "-" + datetime.Month + "-" + datetime.Day + " " + datetime.Hour + ":" + datetime.Minute + ":" + datetime.Second + "', 102)";
            }
            return retVal;
    }
        /// <summary>
        /// This was called create CSV string but it is actually converting from CSV to a tab delimited string so that uploading into SQL Server can be done easily
        /// The rest of the code such as date time conversion and double ups to single quotes is done by bcp on SQL Server when importing the text file.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ConvertCSVToString(string source)
        {
            if (source.Length > 0)
            {
                bool endsWithQuote = false;

                // Appending a comma lets the closing quote of the final field take the
                // quote-then-comma branch. That appended character, by then a tab, is turned into
                // a marker at the end so it disappears. Trace: a,"b" becomes a,"b", and ends up as
                // a<tab>b. Empty input is returned unchanged, and null input throws.
                if (source.EndsWith("\""))
                {
                    source = source + ",";
                    endsWithQuote = true;
                }

                int numChars = source.Length;
                char[] characters = new char[numChars];
                source.CopyTo(0, characters, 0, numChars);
                for (int i = 0; i < numChars; i++)
                {
                    switch (characters[i])
                    {
                        // Quote characters become marker char 255, and all markers are stripped at
                        // the end. Any char 255 already present in the data is removed as well.
                        case '"':
                            {
                                //quoted text
                                // change the double quote to a marker 
                                characters[i] = (char)255;
                                i++;

                                //work through the rest of the quoted text
                                for (; i < numChars; i++)
                                {
                                    if (characters[i] == '"')
                                    {
                                        // Inside quotes, a doubled quote turns one of the pair
                                        // into a marker and keeps the other, so "" yields one
                                        // literal quote. A comma inside quoted text stays a comma,
                                        // because only a quote directly followed by a comma ends
                                        // the field.
                                        if (characters[i + 1] == '"')
                                        {
                                            //2 double quote characters means 1 double quote inside the text
                                            //change the second double quote to a marker
                                            characters[i] = (char)255;
                                            // jump past both chars
                                            i++;
                                        }
                                        else if (characters[i + 1] == ',')
                                        {
                                            //double quote and comma, means end of quoted text field
                                            //change the double quote to a marker and make the comma a tab to save looping again
                                            characters[i] = (char)255;
                                            characters[++i] = '\t';
                                            break;
                                        }
                                        else if (characters[i + 1] == (char)0)
                                        {
                                            //double quote with \0 (end of string) means end of quoted text field
                                            //change the double quote to a marker
                                            characters[i] = (char)255;
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        // For an unquoted field, the loop scans to the next comma and turns it
                        // into a tab. The outer loop's increment then moves past that tab to the
                        // next field's first character.
                        default:
                            {
                                //standard entry, work through to the comma and change it to a tab
                                for (; i < numChars; i++)
                                {
                                    if (characters[i] == ',')
                                    {
                                        characters[i] = '\t';
                                        break;
                                    }
                                }
                                break;
                            }
                    }
                }
                if (endsWithQuote)
                {
                    characters[numChars - 1] = (char)255;
                }
                source = new string(characters);
                //remove the markers

                source = source.Replace(new String((char)255, 1), "");
            }
            return source;
        }


        /// <summary>
        /// Takes the count of multiplier units out of amount (or the whole amount when multiplier
        /// is 0, in which case amount is left unchanged) and appends its words plus
        /// unitDescription. Correct words need that count below 1000. DecimalToEnglish keeps the
        /// count below 1000 for amounts under one thousand million.
        /// </summary>
        private static string ProcessDecimalToWord(ref decimal amount, string str, int multiplier, string unitDescription, bool includeAnd)
        {
            string[] literalOnes = new string[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
            string[] literalTens = new string[] { "zero", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };

            int number = 0;
            string value = str;
            if (multiplier != 0) //this way the last one passes through
            {
                number = (int)(amount / multiplier);
            }
            else
            {
                number = (int)(amount);
            }

            amount = amount - (number * multiplier);

            // "and" follows a hundreds word only when tens or units remain. The else branch adds
            // "and" between earlier words and a count under 100 while amount is still non-zero.
            // For 1,050, the thousand call leaves 50, so the final call gives "one thousand and
            // fifty".
            if (number > 99)
            {
                //this was flawed as there should be an "and after the hundred normally" eg two hundred and forty three thousand only if there was remainder
                value = value + " " + literalOnes[number / 100] + " hundred";
                number = number % 100;
                if (number != 0)
                {
                    if (includeAnd)
                        value = value + " and";
                }
            }
            else if (value.Length > 0 && amount != 0)
            {
                if (includeAnd)
                    value = value + " and";
            }

            if (number > 19)
            {
                value = value + " " + literalTens[number / 10];
                number = number % 10;
            }
            if (number != 0)
            {
                value = value + " " + literalOnes[number];
            }

            if (unitDescription != null)
            {
                if (unitDescription.Length > 0)
                {
                    value = value + " " + unitDescription;
                }
            }
            return value;
        }

        /// <summary>
        /// Spells a non-negative amount as Title Case words, with units first and then cents. Trace
        /// of 1,250 with "dollars"/"cents": the thousand call gives " one thousand"; the final call
        /// gives " two hundred and fifty"; the unit and " zero cents" are added; then
        /// ConvertToLowerCamelCase gives "One Thousand Two Hundred And Fifty Dollars Zero Cents". A
        /// zero amount gives only "Zero Cents".
        /// </summary>
        public static string DecimalToEnglish(decimal amount, string unitDescription, string decimalDescription, bool includeAnd)
        {
            int decimalAmount = 0;
            string value = "";

            // The sign is discarded, so -5 and 5 give the same words.
            if (amount < 0)
                amount = amount * -1;

            // Cents are rounded with Decimal.Round's default banker's rounding. 12.345 gives 34.5,
            // which rounds to 34. 0.995 rounds to 100, which is spelled "one hundred" cents.
            decimalAmount = (int)Decimal.Round((amount - Decimal.Floor(amount)) * 100, 0);
            amount = Decimal.Floor(amount);

            int x = 1000000;
            if (amount >= x)
                value = ProcessDecimalToWord(ref amount, value, x, "million", includeAnd);

            x = 1000;
            if (amount >= x)
                value = ProcessDecimalToWord(ref amount, value, x, "thousand", includeAnd);

            x = 0;
            // amount is non-negative here, so this call always runs. Its multiplier of 0 leaves
            // amount unchanged for the "and" test.
            if (amount >= x)
                value = ProcessDecimalToWord(ref amount, value, x, "", includeAnd);

            if (value.Length > 0)
            {
                value += " ";
                value += unitDescription;
            }

            amount = decimalAmount;
            if (amount != 0)
            {
                // Cents go through the same helper, so includeAnd can join them: 1.05 gives "One
                // Dollars And Five Cents".
                value = ProcessDecimalToWord(ref amount, value, 0, decimalDescription, includeAnd);
            }
            else
            {
                value = value + " zero " + decimalDescription;
            }

            value = ConvertToLowerCamelCase(value);
            return (value);
        }

        /// <summary>
        /// A null ret is treated as "". The delimiter goes in only when both the existing text and
        /// the new piece are non-empty, so empty values never produce doubled or leading
        /// delimiters. The wrappers below differ only in the delimiter they pass.
        /// </summary>
        public static string AddWithDelimiter(string ret, object o, string delimiter)
        {
            if (ret == null)
            {
                ret = "";
            }
            string str = HelperObject.ObjectToString(o);
            if (str != null && str.Length > 0)
            {
                if (ret.Length > 0)
                {
                    ret += delimiter;
                }
                ret += str;
            }
            return ret;
        }

        public static string AddLine(string ret, object o)
        {
            return HelperString.AddWithDelimiter(ret, o, "\r\n");
        }

        public static string AddWithSpace(string ret, object o)
        {
            return HelperString.AddWithDelimiter(ret, o, " ");
        }
        public static string AddWithComma(string ret, object o)
        {
            return HelperString.AddWithDelimiter(ret, o, ", ");
        }
        public static string AddWithSpaceAndDash(string ret, object o)
        {
            return HelperString.AddWithDelimiter(ret, o, " - ");
        }
        public static string AddWithAnd(string ret, object o)
        {
            return HelperString.AddWithDelimiter(ret, o, " and ");
        }
        public static string AddWithOr(string ret, object o)
        {
            return HelperString.AddWithDelimiter(ret, o, " or ");
        }
}

/// <summary>
/// CleanString returns its input unchanged, so these methods write values as given apart from the
/// truncation overload. They hide the base methods rather than override them, so they apply only to
/// calls made through an XMLTextWriter reference.
/// </summary>
public class XMLTextWriter : XmlTextWriter
{
    private string CleanString(string toXml)
    {
        return toXml;
    }
        public XMLTextWriter(System.IO.TextWriter text) : base(text) { }
        public XMLTextWriter(System.IO.Stream stream, Encoding encoding) : base(stream, encoding) { }

        public void WriteElementString(string elementName, string stringValue)
        {
            base.WriteElementString(elementName, CleanString(stringValue));
        }

        /// <summary>
        /// A string longer than maxChars keeps only its first maxChars characters, so "abcdef" with
        /// 4 gives "abcd". A negative maxChars cuts any non-empty value to "".
        /// </summary>
        public void WriteElementString(string elementName, string stringValue, int maxChars)
        {
            if (stringValue != null)
            {
                if (stringValue.Length > maxChars)
                {
                    base.WriteElementString(elementName, CleanString(stringValue.Remove(Math.Max(maxChars, 0))));
                }
                else
                {
                    base.WriteElementString(elementName, CleanString(stringValue));
                }
            }
            else
            {
                base.WriteElementString(elementName, CleanString(stringValue));
            }
        }

        public void WriteAttributeString(string elementName, string stringValue)
        {
            base.WriteAttributeString(elementName, CleanString(stringValue));
        }
    }

    /// <summary>
    /// Has two modes. The filename constructor writes a DOCTYPE and a caller-named root and is
    /// finished with Close(bool). The parameterless constructor builds the document in memory under
    /// "root" and is finished with Close(), which returns the text. Close() reads the memory
    /// stream, which only the parameterless constructor creates.
    /// </summary>
    public class XMLWriter
	{
	   private XmlTextWriter myXmlTextWriter;
	   // variables used for writing XML document to a string
	   private MemoryStream ms;
	   private UTF8Encoding utf8Encoding;

	   public XMLWriter(string filename,string rootElementName)
	   {
			myXmlTextWriter = new XmlTextWriter(filename, null);
			myXmlTextWriter.Formatting = Formatting.Indented;

			// start writing the document
			myXmlTextWriter.WriteStartDocument(false);
			// With null identifiers this writes a bare DOCTYPE naming the root, and it must come
			// before the root element is opened.
			myXmlTextWriter.WriteDocType(rootElementName,null,null,null);
			myXmlTextWriter.WriteStartElement(rootElementName);
		}
	   public XMLWriter()
	   {
			// create a memory stream to produce the XML document in
			ms = new MemoryStream();
			utf8Encoding = new UTF8Encoding();
			myXmlTextWriter = new XmlTextWriter(ms, utf8Encoding);
			myXmlTextWriter.Formatting = Formatting.Indented;

			// start writing the document
			myXmlTextWriter.WriteStartDocument(true);
			myXmlTextWriter.WriteStartElement("root");  //document element
		}
	
		/// <summary>
		/// WriteString escapes XML reserved characters in the value, so callers pass raw text.
		/// </summary>
		public void WriteTagAndValue(string tag, string xmlValue)
		{
			myXmlTextWriter.WriteStartElement(tag);
			myXmlTextWriter.WriteString(xmlValue);
			myXmlTextWriter.WriteEndElement();
		}

       /// <summary>
       /// Ends the root, flushes so the stream holds every byte, rewinds, and reads the bytes
       /// before closing the writer, because closing it also closes the stream. The text is decoded
       /// as UTF-8 and every CRLF is removed. Indentation spaces remain, and line breaks inside
       /// values are removed too.
       /// </summary>
       public string Close()
		{
			string finalString="";
			myXmlTextWriter.WriteEndElement();
			
			myXmlTextWriter.Flush();
			ms.Seek(0, SeekOrigin.Begin);
			// convert memory stream to a string
			byte[] stringBuffer = new byte[ms.Length];
			int count = Convert.ToInt32(ms.Length);
			ms.Read(stringBuffer, 0, count);
			myXmlTextWriter.Close();
			// convert the stream to a char array, and then a string 
			// if we don't do this we will have extraneous newlines at the top of our string
			char[] chars = new char[utf8Encoding.GetCharCount(stringBuffer, 0, count)];
			utf8Encoding.GetDecoder().GetChars(stringBuffer, 0, count, chars, 0);
			string newString = new String(chars);
			// return the string
            finalString = newString.Replace("\r\n", "");
            return finalString;
	    }
         
	    /// <summary>
	    /// The argument is ignored. This ends the root element, flushes, and closes the writer,
	    /// after which nothing more can be written.
	    /// </summary>
	    public void Close(bool True)
		{
			myXmlTextWriter.WriteEndElement();
			myXmlTextWriter.Flush();
            myXmlTextWriter.Close();
        }
	   /// <summary>
	   /// With no XSL path given, the first xml-stylesheet instruction in the XML text is found,
	   /// and its href value replaces the file name in the XML's full path. So a path ending in
	   /// report.xml with href "style.xsl" becomes the same folder plus style.xsl. If there is no
	   /// instruction, the reference is empty and the path becomes the XML's folder. The HTML is
	   /// saved under storagePath as prefix plus a new GUID, and that full path is returned.
	   /// </summary>
	   public static string CreateHTMLFileFromXMLXSL(string filePrefix, string xslPathFilename, string xmlPathFile, string storagePath)
       {
           if (xslPathFilename == null)
           {
               //Read XSL from XML
               string text = File.ReadAllText(xmlPathFile);
               //Get element
               string strXslReference = System.Text.RegularExpressions.Regex.Match(text, @"(<\?xml-stylesheet\s[\w\W]*?\?>)").Value;
               //Get attribute
               string xslFileReference = System.Text.RegularExpressions.Regex.Match(strXslReference, @"(href=\""[\w\W]*?\"")").Value;
               //Get value
               xslFileReference = System.Text.RegularExpressions.Regex.Match(xslFileReference, @"(\"".*\"")").Value;
               //Remove the quotes
               xslFileReference = xslFileReference.Replace(@"""", "");
               //Build a full path using it's source directory and an assumed XSL path from the XML
               string xmlFileFullPath = Path.GetFullPath(xmlPathFile);
               xslPathFilename = xmlFileFullPath.Replace(Path.GetFileName(xmlFileFullPath), xslFileReference);
           }
           string html = TransformXML(xslPathFilename, xmlPathFile);
           string newPath = Path.GetFullPath(storagePath + Path.DirectorySeparatorChar + filePrefix + System.Guid.NewGuid().ToString() + ".html");
           File.WriteAllText(newPath, html);
           return newPath;
       }
	    /// <summary>
	    /// Loads the stylesheet, transforms the XML file into a memory stream, reads back every
	    /// byte and decodes them as UTF-8. Both paths must exist, otherwise Load or Transform
	    /// throws.
	    /// </summary>
	    public static string TransformXML(string XSLPathFilename, string XMLPathFilename)
		{
			XslCompiledTransform XT = new XslCompiledTransform();

			XT.Load(XSLPathFilename);
			Stream stream = new MemoryStream();
			XT.Transform(XMLPathFilename, null, stream);
			int count = (int)stream.Length;
			stream.Seek(0, SeekOrigin.Begin);
			byte[] stringBuffer = new byte[count];
			stream.Read(stringBuffer, 0, count);

			UTF8Encoding utf8Encoding = new UTF8Encoding();
			// convert the stream to a char array, and then a string 
			// if we don't do this we will have extraneous newlines at the top of our string
			char[] chars = new char[utf8Encoding.GetCharCount(stringBuffer, 0, count)];
			utf8Encoding.GetDecoder().GetChars(stringBuffer, 0, count, chars, 0);
			string newString = new String(chars);
			// return the string
			return newString;
		}

	}
	
	public class TagAndValue
    {
        public string Tag;
		public string Value;

		/// <summary>
		/// Appends a child element named Tag, containing Value as a text node, and returns the new
		/// element. node must belong to a document: an XmlDocument's own OwnerDocument is null, so
		/// passing the document node itself fails.
		/// </summary>
		public XmlNode AddTagAndValueToNode(XmlNode node)
		{
	        XmlDocument doc = node.OwnerDocument;

			XmlElement pNode = doc.CreateElement(Tag);
			node.AppendChild(pNode);

			XmlText textNode = doc.CreateTextNode(Value);
			pNode.AppendChild(textNode);
			return pNode;
		}
    }

	public class XMLReader
	{
		public XmlTextReader XmlTextReader;
		private ArrayList array;
        private UTF8Encoding utf8 = new UTF8Encoding();

	    /// <summary>
	    /// Only a non-empty string creates a reader. Any other argument leaves XmlTextReader null,
	    /// so both read methods return empty results. The string is encoded to UTF-8 bytes for the
	    /// stream. Setting the resolver to null stops external DTDs and entities from being
	    /// fetched.
	    /// </summary>
	    public XMLReader(object Xml)
		{
	        string xml = Xml as String;
	        if (xml != null && xml.Length > 0)
	        {
		        char[] xmlArray = xml.ToCharArray();
		        Byte[] xmlBytes = new Byte[utf8.GetByteCount(xmlArray)];
		        utf8.GetEncoder().GetBytes(xmlArray, 0, xmlArray.Length, xmlBytes, 0, true);
		        MemoryStream xmlStream = new MemoryStream(xmlBytes);
		        this.XmlTextReader = new XmlTextReader(xmlStream);
		        this.XmlTextReader.XmlResolver = null;
		        array = new ArrayList();
			}
		}
		/// <summary>
		/// Pairs each element with the first text node that follows it. An element with no direct
		/// text, such as a container or an empty element, is dropped when the next element starts.
		/// So "&lt;a&gt;&lt;b&gt;x&lt;/b&gt;y&lt;/a&gt;" gives only b=x. Attributes, CDATA and
		/// whitespace nodes are ignored. The list is rebuilt on each call, but a second call finds
		/// the reader already at the end.
		/// </summary>
		public ArrayList GetTagsAndValuesArray()
		{
			TagAndValue tv = null;
			array = new ArrayList();
			if (this.XmlTextReader == null)
				return array;

			while(XmlTextReader.Read())
			{
				if(XmlTextReader.NodeType==XmlNodeType.Element)
				{
					tv = new TagAndValue();
					tv.Tag = XmlTextReader.Name;			
				}
				if (XmlTextReader.NodeType == XmlNodeType.Text)
				{
				    if (tv != null)
				    {
				        tv.Value = XmlTextReader.Value;
				        array.Add(tv);
				        tv = null;
				    }
				}
			}
			return array;
		}

		/// <summary>
		/// Rebuilds only start tags, with attributes in single quotes, plus the DOCTYPE. Text and
		/// end tags are left out, so "&lt;a x=\"1\"&gt;&lt;b&gt;t&lt;/b&gt;&lt;/a&gt;" gives "&lt;a
		/// x='1'&gt;&lt;b&gt;", and "&lt;c/&gt;" gives "&lt;c&gt;".
		/// </summary>
		public string GetTagsAndValues()
		{
			string txt="";
			if (this.XmlTextReader == null)
				return txt;
			while(XmlTextReader.Read())
			{
			
				switch(XmlTextReader.NodeType)
				{
					case XmlNodeType.Element:
						txt = txt + "<" + XmlTextReader.Name;
						while(XmlTextReader.MoveToNextAttribute())
						{
							txt = txt + " " + XmlTextReader.Name + "='" + XmlTextReader.Value + "'";
						}
						txt = txt + ">";
					break;
					case XmlNodeType.DocumentType:
						txt = txt + XmlTextReader.NodeType + "<" + XmlTextReader.Name + ">" + XmlTextReader.Value;
					break;

				}
				
			}
			return txt;
		}

	}

    /// <summary>
    /// Until InitialiseUser runs, the edit format is "dd/MM/yy", the display format is
    /// "dd-MMM-yyyy", and the user id is 0. InitialiseUser replaces all four values with the
    /// arguments.
    /// </summary>
    public class ExecutionContext : IExecutionContext
    {
        string _dateEditFormat = "dd/MM/yy";
        string _dateDisplayFormat = "dd-MMM-yyyy";

        int _userOid;
        string _userName;

        public void InitialiseUser(int userOid, string userName, string dateEditFormat, string dateDisplayFormat)
        {
            _userName = userName;
            _userOid = userOid;
            _dateEditFormat = dateEditFormat;
            _dateDisplayFormat = dateDisplayFormat;
        }

        public string GetDateEditFormat()
        {
            return _dateEditFormat;
        }

        public string GetDateDisplayFormat()
        {
            return _dateDisplayFormat;
        }

        public int GetUserOid()
        {
            return _userOid;
        }
    }
}
