/*
 * Converts loosely typed values, such as boxed database fields, strings and DBNull, into strongly
 * typed results with fallback defaults. Each method tests the runtime type in a fixed order and
 * returns a neutral value (0, null, Guid.Empty, DBNull or the default DateTime) for null and
 * DBNull. Otherwise it casts or parses. Strings in the "{ts '...'}" timestamp form are cut down to
 * their date and time parts before parsing, and ObjectToDateTimeOrNull builds on ObjectToDateTime.
 */
using System;

namespace Veldazo
{
	public class HelperObject
	{
		public const int MaxTopReturnedObjects = 10000000;

		public static string ObjectToString(object o)
		{
			if (o == null) return null;
			// The comparison ignores case, so "null", "Null" and "NULL" all come back as a real
			// null.
			if (o.ToString().ToUpper() == "NULL") return null;
			return o.ToString();
		}

		public static decimal ObjectToDecimal(object o)
		{
			if (o == null) return (0);
			if (o.GetType() == typeof(System.DBNull)) return (0);
			if (o.GetType() == typeof(Single)) return ((decimal)(Single)o);
			if (o.GetType() == typeof(double)) return ((decimal)(double)o);
			if (o.GetType() == typeof(decimal)) return ((decimal)o);
			if (o.GetType() == typeof(decimal?)) {
				decimal? temp = (decimal?)o;
				if (!temp.HasValue) return (0);
				return (decimal)temp;
			}
			if (o.GetType() == typeof(int)) return ((decimal)(int)o);

			if (o.GetType() == typeof(string))
			{
				string x = (string)o;
				if (x == "-") return (0);
				try
				{
					// Currency, percent and thousands separators are stripped, so "$1,234.50"
					// parses as 1234.50 and "12%" as 12, not 0.12. Text that still fails to parse
					// gives 0.
					x = x.Replace("$", "");
					x = x.Replace("%", "");
					x = x.Replace(",", "");
					if (x == "") return (0);
					return decimal.Parse(x);
				}
				catch { }
				return (0);
			}

			// Any type not matched above is unboxed directly as decimal, so a boxed long, for
			// example, throws InvalidCastException.
			return ((decimal)o);
		}

		public static double ObjectToDouble(object o)
		{
			if (o == null) return (0);
			if (o.GetType() == typeof(System.DBNull)) return (0);
			if (o.GetType() == typeof(Single)) return ((Single)o);
			if (o.GetType() == typeof(double)) return ((double)o);
			if (o.GetType() == typeof(decimal)) return (Convert.ToDouble(o));
			if (o.GetType() == typeof(int)) return ((int)o);
			return ((double)o);
		}

		public static Guid ObjectToGuid(object o)
		{
			if (o == null) return (Guid.Empty);
			if (o.GetType() == typeof(System.DBNull)) return (Guid.Empty);
			// Only a boxed Guid is returned as is. Strings and all other types map to Guid.Empty
			// and are not parsed.
			if (o.GetType() == typeof(Guid)) return ((Guid)o);
			return (Guid.Empty);
		}

		public static TimeSpan? ObjectToTimeSpanOrNull(object o)
		{
			if (o == null) return null;
			if (o.GetType() == typeof(DBNull)) return null;
			if(o.GetType() == typeof(string))
			{
				string x = (string)o;
				if(string.IsNullOrEmpty(x)) return null;
				if (x.ToUpper() == "NULL") return null;
				//{ts '1971-01-01 12:45:00'}
				if(x.StartsWith("{ts '1971-01-01 ") && x.Length == 26)
				{
					// The 26-character literal "{ts '1971-01-01 12:45:00'}" keeps only the 8
					// characters from index 16, "12:45:00". Other strings go to TimeSpan.Parse
					// unchanged, which throws on bad text.
					x = x.Substring(16,8);
				}
				return TimeSpan.Parse(x);
			}

			if(o.GetType() == typeof(System.DateTime))
			{
				DateTime d = (DateTime)o;
				// Only the time of day is kept, and the date part is dropped.
				return new TimeSpan(0, d.Hour, d.Minute, d.Second, d.Millisecond);
			}

			return (TimeSpan?)o;
		}

		public static DateTime ObjectToDateTime(object o)
		{
			// new DateTime() equals DateTime.MinValue, the same value the empty-string cases
			// return, and ObjectToDateTimeOrNull tests for that value.
			if (o == null) return new DateTime();
			if (o.GetType() == typeof(System.DBNull)) return new DateTime();
			if (o.GetType() == typeof(string))
			{
				string x = (string)o;
				if (string.IsNullOrEmpty(x)) return DateTime.MinValue;
				if(x == "/  /    ") return DateTime.MinValue;
				if (x.ToLower() == "null") return DateTime.MinValue;
				//{ts '2014-03-07 14:53:00'}
				if (x.StartsWith("{ts '") && x.Length == 26)
				{
					// "{ts '2014-03-07 14:53:00'}" becomes "2014-03-07T14:53:00": the 10-character
					// date from index 5 joined to the time from index 16.
					x = x.Substring(5, 10) + "T" + x.Substring(16, 8);
				}
				return DateTime.Parse(x);
			}
			return ((DateTime)o);
		}

		public static DateTime? ObjectToDateTimeOrNull(object o)
		{
			if (o == null) return (null);
			if (o.GetType() == typeof(System.DBNull)) return (null);
			DateTime d = ObjectToDateTime(o);
			// Null, DBNull, empty, "null" and the blank masked "/  /    " all arrive here as
			// MinValue, so each becomes null.
			if (d==DateTime.MinValue) return (null);
			return (d);
		}

		public static bool ObjectToBool(object o)
		{
			if (o == null) return (false);
			// Only positive numbers count as true, so -1 gives false. Strings match "TRUE", "Y",
			// "YES" or "1" in any case. Every other value, including numeric types such as long,
			// gives false.
			if (o.GetType() == typeof(int)) return ((int)o) > 0;
			if (o.GetType() == typeof(byte)) return ((byte)o) > 0;
			if (o.GetType() == typeof(bool)) return ((bool)o);
			if (o.GetType() == typeof(string) && o.ToString().ToUpper() == "TRUE") return true;
			if (o.GetType() == typeof(string) && o.ToString().ToUpper() == "Y") return true;
			if (o.GetType() == typeof(string) && o.ToString().ToUpper() == "YES") return true;
			if (o.GetType() == typeof(string) && o.ToString().ToUpper() == "1") return true;
			return (false);
		}

		public static int ObjectToInt(object o)
		{
			if (o == null) return (0);
			if (o.GetType() == typeof(int)) return ((int)o);
			if (o.GetType() == typeof(short)) return (Convert.ToInt32(o));
			// The cast truncates toward zero, so 3.9 becomes 3 and -3.9 becomes -3.
			if (o.GetType() == typeof(double)) return ((int)(double)o);
			if (o.GetType() == typeof(decimal)) return ((int)(decimal)o);
			if (o.GetType() == typeof(System.DBNull)) return (0);
			if (o.GetType() == typeof(byte)) return ((byte)o);

			if (o.GetType() == typeof(string))
			{
				string s = (string)o;
				if (s.Length == 0) return (0);
				try
				{
					return (int.Parse(s));
				}
				catch
				{
					return (0);
				}
			}

			if(o.GetType() == typeof(System.Drawing.Color))
			{
				System.Drawing.Color c = (System.Drawing.Color) o;
				if (c.IsEmpty) return (0);
				// A non-empty Color is packed as its 32-bit ARGB value, and the empty color maps
				// to 0.
				return c.ToArgb();

			}

			return ((int)o);
		}


		public static object ObjectToIntOrDBNULL(object o)
		{
			if (o == null) return (DBNull.Value);
			if (o.GetType() == typeof(System.DBNull)) return (DBNull.Value);

			if (o.GetType() == typeof(string))
			{
				string s = (string)o;
				if (s.Length == 0) return (DBNull.Value);
				try
				{
					return (int.Parse(s));
				}
				catch
				{
					return (DBNull.Value);
				}
			}


			int result = 0;

			if (o.GetType() == typeof(double)) result = ((int)(double)o);
			if (o.GetType() == typeof(decimal)) result = ((int)(decimal)o);
			if (o.GetType() == typeof(int)) result = ((int)o);

			// A zero from a number, or from a type not handled above such as short, is sent as
			// DBNull. The string "0" has already returned a boxed 0 in the string branch.
			if (result == 0) return (DBNull.Value);

			return result;

		}


	}
}
