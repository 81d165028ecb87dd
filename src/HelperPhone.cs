/*
 * Normalises a phone number for SMS sending: strips non-digits, drops one leading 0, and prefixes
 * 64 unless already present or empty.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Veldazo
{
    public class HelperPhone
    {
        public static string FormatForSmsSend(string phone)
        {
            // For example, "021 234-567" becomes "021234567", then "21234567", then "6421234567".
            phone = CleanPhone(phone);
            if (phone.StartsWith("0"))
                phone = phone.Remove(0, 1);
            if (!phone.StartsWith("64") && phone.Length > 0)
                phone = "64" + phone;
            return phone;
        }
        private static string CleanPhone(string phone)
        {
            // Create a Regex  
            Regex rgx = new Regex(@"[^\d]");
            return rgx.Replace(phone, "");

        }
    }
}
