/*
 * Validates IRD number strings and formats valid ones with dashes. IsIRDStringValid strips
 * separators, pads the value to nine digits and range-checks it. It then treats the last digit as
 * a mod-11 check digit, using one weight set first and a second set only when the first yields 10.
 * GetIRDNoWithDashes calls it to get the parsed number before it regroups the digits.
 */
using System;

namespace Veldazo
{
    public class HelperNZIRD
    {
        public static bool IsIRDStringValid(string irdString)
        {
            int irdNumber;
            return IsIRDStringValid(irdString, out irdNumber);
        }

        public static bool IsIRDStringValid(string irdString, out int irdNumber)
        {
            irdNumber = 0;

            if (string.IsNullOrEmpty(irdString))
            {
                return false;
            }

            irdString = irdString.Replace("-", "");
            irdString = irdString.Replace("/", "");
            irdString = irdString.Replace(" ", "");

            // Eight-digit input is left-padded so the eight weights always line up with indexes 0
            // to 7 and the check digit always sits at index 8; "12345678" becomes "012345678".
            if (irdString.Length == 8)
            {
                irdString = "0" + irdString;
            }

            if (irdString.Length != 9)
            {
                return false;
            }

            if (!char.IsDigit(irdString, 8))
            {
                return false;
            }

            int iNumber;
            if (!int.TryParse(irdString, out iNumber))
            {
                return false;
            }

            if (iNumber <= 10000000)
            {
                return false;
            }

            if (iNumber >= 150000000)
            {
                return false;
            }

            // Each of the first eight digits is multiplied by the weight digit at the same index.
            // For "012345678": 0*3+1*2+2*7+3*6+4*5+5*4+6*3+7*2 = 106, and 106 % 11 = 7. Then 11 -
            // 7 = 4, which does not match the check digit 8, so the result is false.
            string Weight = "32765432";
            int Accumulator = 0;
            int checkDigit = int.Parse(irdString.Substring(8,1));

            for (int i = 0; i < 8; i++)
            {
                char ch = irdString[i];

                if ((ch < '0') || (ch > '9'))
                {
                    return false;
                }

                Accumulator += (ch - '0') * (Weight[i] - '0');
            }

            int Checker = Accumulator % 11;

            if (Checker == 0)
            {
                if (checkDigit == Checker)
                {
                    irdNumber = iNumber;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            Checker = 11 - Checker;

            // 11 minus a remainder of 1..10 gives 1..10. Only the value 10, from a remainder of 1,
            // cannot be held in one digit, and only then does control fall through to the second
            // weight set.
            if (Checker < 10)
            {
                if (checkDigit == Checker)
                {
                    irdNumber = iNumber;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // try alternative weighting
            Weight = "74325276";
            // The second pass reuses digits the first loop has already checked to be 0-9. A
            // remainder of 0 still requires a check digit of 0, but a result of 10 now rejects the
            // number.
            Accumulator = 0;

            for (int i = 0; i < 8; i++)
            {
                char ch = irdString[i];

                Accumulator += (ch - '0') * (Weight[i] - '0');
            }

            Checker = Accumulator % 11;

            if (Checker == 0)
            {
                if (checkDigit == Checker)
                {
                    irdNumber = iNumber;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            Checker = 11 - Checker;

            // (If they both fail, the number is invalid)
            if (Checker == 10)
            {
                return false;
            }

            if (checkDigit == Checker)
            {
                irdNumber = iNumber;
                return true;
            }
            else
            {
                return false;
            }
            // end alternative  weighting


        }
        /// <summary>
        /// Returns the input unchanged when it fails validation. Otherwise it zero-pads the parsed
        /// number to nine digits, groups it 3-3-3 and drops one leading zero, so an eight-digit
        /// value abcdefgh gives "0ab-cde-fgh" and then "ab-cde-fgh".
        /// </summary>
        public static string GetIRDNoWithDashes(string irdString)
        {
            int i;
            bool rc = HelperNZIRD.IsIRDStringValid(irdString, out i);

            if (!rc)
                return irdString;


            string sir = i.ToString("000000000");
            sir = sir.Substring(0, 3) + "-" + sir.Substring(3, 3) + "-" + sir.Substring(6, 3);
            if (sir.Substring(0, 1) == "0")
                sir = sir.Substring(1);

            return sir;
        }

    }
}
