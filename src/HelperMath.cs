/*
 * Provides decimal arithmetic for loans, pricing and tax. It converts between years and payment
 * periods for an enumFrequency, runs annuity formulas for repayment, loan amount and term,
 * computes margin, discount and markup prices, and works out up to three layered taxes.
 * Frequency-based overloads first turn an annual percentage into a per-period fraction through
 * GetPeriodRate and then call the period-rate overload. The annuity formulas switch to double for
 * Math.Pow and Math.Log10 and convert back to decimal. LineCalculator combines GetDiscountAmount,
 * CalculateTax and GetDiscountedPrice to compute one line's amounts once, in its constructor.
 */
using System;

namespace Veldazo
{
    public class HelperMath
    {
        /// <summary>
        /// Multiplies years by the number of periods per year, e.g. Monthly over 2.5 years gives 30
        /// and Weekly over 1.5 years gives 78. A frequency not listed leaves the multiplier at 0,
        /// so the result is 0. Math.Round on decimal rounds halves to even, so half a year Daily
        /// (182.5) gives 182.
        /// </summary>
        public static int ConvertYearsToFrequencyPeriods(enumFrequency frequency, decimal years)
        {
            decimal timesPerYear=0;
            if(frequency==enumFrequency.Daily)
                timesPerYear=365;
            if(frequency==enumFrequency.Fortnightly)
                timesPerYear=26;
            if(frequency==enumFrequency.FourWeekly)
                timesPerYear=13;
            if(frequency==enumFrequency.Monthly)
                timesPerYear=12;
            if(frequency==enumFrequency.EndOfEachMonth)
                timesPerYear=12;
            if(frequency==enumFrequency.Quarterly)
                timesPerYear=4;
            if(frequency==enumFrequency.EndOfEachQuarter)
                timesPerYear=4;
            if(frequency==enumFrequency.SixMonthly)
                timesPerYear=2;
            if(frequency==enumFrequency.TwoMonthly)
                timesPerYear=6;
            if(frequency==enumFrequency.Weekly)
                timesPerYear=52;
            if(frequency==enumFrequency.Yearly)
                timesPerYear=1;

            return (int)Math.Round(years * timesPerYear);    
        }
        /// <summary>
        /// Splits an annual percentage evenly across the periods and converts it to a fraction,
        /// e.g. 12 Monthly gives 1 then 0.01. A frequency not listed yields 0.
        /// </summary>
        public static decimal GetPeriodRate(decimal annualRate, enumFrequency frequency)
        {
            decimal rate=0;
            if (frequency == enumFrequency.Daily)
                rate = annualRate / 365;
            if (frequency == enumFrequency.Fortnightly)
                rate = annualRate / 26;
            if (frequency == enumFrequency.FourWeekly)
                rate = annualRate / 13;
            if (frequency == enumFrequency.Monthly)
                rate = annualRate / 12;
            if (frequency == enumFrequency.EndOfEachMonth)
                rate = annualRate / 12;
            if (frequency == enumFrequency.Quarterly)
                rate = annualRate / 4;
            if (frequency == enumFrequency.EndOfEachQuarter)
                rate = annualRate / 4;
            if (frequency == enumFrequency.SixMonthly)
                rate = annualRate / 2;
            if (frequency == enumFrequency.TwoMonthly)
                rate = annualRate / 6;
            if (frequency == enumFrequency.Weekly)
                rate = annualRate / 52;
            if (frequency == enumFrequency.Yearly)
                rate = annualRate;

            return rate / 100;
        }
        /// <summary>
        /// Inverse of ConvertYearsToFrequencyPeriods without rounding, e.g. 18 Monthly instalments
        /// give 1.5 years. Zero or negative counts, and frequencies not listed, give 0.
        /// </summary>
        public static decimal GetTermInYears(int InstallmentCount, enumFrequency Frequency)
        {

            decimal termYears=0;

            if ((Frequency == enumFrequency.Monthly) || (Frequency == enumFrequency.EndOfEachMonth))
                termYears = InstallmentCount / 12m;
            if ((Frequency == enumFrequency.Weekly))
                termYears = InstallmentCount / 52m;
            if ((Frequency == enumFrequency.Fortnightly))
                termYears = InstallmentCount / 26m;
            if ((Frequency == enumFrequency.Daily))
                termYears = InstallmentCount / 365m;
            if ((Frequency == enumFrequency.FourWeekly))
                termYears = InstallmentCount / 13m;
            if ((Frequency == enumFrequency.Quarterly) || (Frequency == enumFrequency.EndOfEachQuarter))
                termYears = InstallmentCount / 4m;
            if ((Frequency == enumFrequency.SixMonthly))
                termYears = InstallmentCount / 2m;
            if ((Frequency == enumFrequency.TwoMonthly))
                termYears = InstallmentCount / 6m;
            if (Frequency == enumFrequency.Yearly)
                termYears = InstallmentCount;

            if (termYears <= 0)
                termYears = 0;

            return termYears;
        }
        public static decimal GetRepaymentAmount(decimal principal, decimal maintenanceAmount, decimal residual, decimal annualRate, enumFrequency frequency, int term, bool firstInstAtStart, string moneyFormatString)
        {
            decimal rate = GetPeriodRate(annualRate, frequency);
            return GetRepaymentAmount(principal, maintenanceAmount, residual, rate, term, firstInstAtStart, moneyFormatString);
        }
        /// <summary>
        /// Standard annuity payment P·r/(1−(1+r)^−n). Example: principal 10000, periodRate 0.01,
        /// term 12 gives 888.49.
        /// </summary>
        public static decimal GetRepaymentAmount(decimal principal, decimal maintenanceAmount, decimal residual, decimal periodRate, int term, bool firstInstAtStart, string moneyFormatString)
        {
            double residualPV=0;

            // A balloon residual paid after the last period is discounted back term periods, and
            // its present value is removed from the amount to be repaid.
            if (residual != 0)
            {
                residualPV = (double)residual / (Math.Pow(1 + (double)periodRate, term));
                principal = principal - (decimal)residualPV;
            }

            double repaymentAmount = (double)principal * ((double)periodRate / (1.0 - Math.Pow(1.0 + (double)periodRate, -term)));


            // When the first instalment is due at the start, each payment is one period less
            // discounted, e.g. 888.49 / 1.01 gives 879.69.
            if (firstInstAtStart)
                repaymentAmount = repaymentAmount / (double)(1 + periodRate);

            // With a periodRate of 0 the formula becomes 0/0, which is NaN, so the interest part
            // becomes 0 and only maintenance remains.
            if (double.IsNaN(repaymentAmount))
                repaymentAmount = 0.0;

            // Maintenance is spread evenly over the instalments; a term of 0 makes this decimal
            // division throw DivideByZeroException.
            repaymentAmount = repaymentAmount + (double)(maintenanceAmount / term);

            // Rounding follows the caller's money format rather than a fixed number of decimal
            // places.
            return RoundMoney((decimal)repaymentAmount, moneyFormatString);

        }

        public static decimal GetLoanAmount(decimal instAmount, decimal annualRate, enumFrequency frequency, int term, bool firstInstAtStart)
        {
            decimal rate = GetPeriodRate(annualRate, frequency);
            return GetLoanAmount(instAmount, rate, term, firstInstAtStart);
        }

        /// <summary>
        /// Present value of term instalments, rounded to 2 places; for example, 888.49 at 0.01 over
        /// 12 gives about 10000.00. A periodRate of 0 gives NaN, and converting NaN to decimal
        /// throws OverflowException.
        /// </summary>
        public static decimal GetLoanAmount(decimal instAmount, decimal periodRate, int term, bool firstInstAtStart)
        {
            double loanAmount;

            if (firstInstAtStart)
            {
                // Paid in advance, the first instalment is taken at face value and only the
                // remaining term − 1 instalments are discounted.
                loanAmount = ((double)instAmount * (1 - Math.Pow(1 + (double)periodRate, -(term - 1))) / (double)periodRate);
                loanAmount = loanAmount + (double)instAmount;
            }
            else
            {
                loanAmount = ((double)instAmount * (1 - Math.Pow(1 + (double)periodRate, -term)) / (double)periodRate);
            }

            return decimal.Round((decimal)loanAmount,2);
        }

        public static int GetLoanTerm(decimal principal, decimal maintenanceAmount, decimal instAmt, decimal annualRate, enumFrequency freq)
        {
            decimal rate = GetPeriodRate(annualRate, freq);
            return GetLoanTerm(principal, maintenanceAmount, instAmt, rate);
        }

        /// <summary>
        /// Solves n = −log(1 − P·r/A) / log(1 + r) with maintenance added to P, e.g. P 10000, r
        /// 0.01, A 888.49 gives about 12.00.
        /// </summary>
        public static int GetLoanTerm(decimal principal, decimal maintenanceAmount, decimal instAmt, decimal periodRate)
        {
            int term = 0;
            principal = principal + maintenanceAmount;

            decimal preRound = 0;

            try
            {
                preRound = (decimal)-(Math.Log10(1 - (double)principal * (double)periodRate / (double)instAmt) / Math.Log10(1 + (double)periodRate));
                // The result is rounded to 2 places and its fraction checked: below .05 it drops
                // to the whole number (12.04 gives 12), otherwise it goes up a period (12.30 gives
                // 13).
                decimal fraction = decimal.Round(preRound, 2) - decimal.Truncate(preRound);
                if (fraction < .05m)
                    term = (int)decimal.Truncate(preRound);
                else
                    term = (int)decimal.Truncate(preRound) + 1;
            }
            catch
            {
                // An instalment at or below the interest (A ≤ P·r), a zero instalment or a zero
                // rate makes the logarithm NaN or infinite, and the decimal cast then throws;
                // every such case is reported with this message.
                throw new Exception("Instalment amount is not enough to cover interest payments.");
            }
            return term;
        }

        /// <summary>
        /// Removes "$" from the format, formats, then parses back, e.g. "$#,##0.00" on 1234.567
        /// gives "1,234.57" and then 1234.57; both steps use the current culture.
        /// </summary>
        public static decimal RoundMoney(decimal amount, string moneyFormatString)
        {
            return decimal.Parse(amount.ToString(moneyFormatString.Replace("$", "")));

        }

        /// <summary>
        /// Gross margin as a percentage of sale, e.g. sale 100 and cost 75 give 25.00; a sale of 0
        /// gives 0.
        /// </summary>
        public static decimal Margin(decimal sale, decimal cost)
        {
            decimal result=0;
            if (sale != 0)
                result = (sale - cost) / sale * 100m;

            return decimal.Round(result,2);
        }

        /// <summary>
        /// Sales as a percentage of budget, e.g. budget 200 and sales 150 give 75.00; a budget of 0
        /// gives 100.
        /// </summary>
        public static decimal BudgetPct(decimal budget, decimal sales)
        {
            decimal result = 100;
            if(budget!=0)
                result=100 + (sales - budget)/budget * 100m;
            return decimal.Round(result,2);
        }

        /// <summary>
        /// Truncation goes toward zero, so -3.7 becomes -3.
        /// </summary>
        public static decimal GetWholeDollarTruncatedAmount(decimal amount)
        {
            decimal result=amount;
            result=decimal.Truncate(result);
            return result;
        }

        public static decimal GetTruncatedDollarsOnly(decimal amount)
        {
            return GetWholeDollarTruncatedAmount(amount);
        }

        /// <summary>
        /// Cuts to cents without rounding, e.g. 12.349 gives 12.34 and -1.239 gives -1.23.
        /// </summary>
        public static decimal GetTruncatedDollarsAndCents(decimal amount)
        {
            decimal result=amount * 100;
            result=decimal.Truncate(result);
            return result / 100;
        }

        /// <summary>
        /// Inverse of Margin, e.g. cost 75 at margin 25 gives 100.000; a margin outside the open
        /// range 0 to 100 returns the cost unchanged.
        /// </summary>
        public static decimal SalePriceGivenCostAndMargin(decimal cost, decimal margin)
        {
            decimal result=cost;
            if (margin > 0 && margin < 100)
                result = cost / (1m - margin / 100m);
            return decimal.Round(result,3);
        }

        /// <summary>
        /// Grosses the price up so that it still holds the margin after the discount, e.g. cost 75,
        /// margin 25 and discount 20 give 125.000; any out-of-range input returns the cost.
        /// </summary>
        public static decimal SalePriceGivenCostMarginAndDiscount(decimal cost, decimal margin, decimal discount)
        {
            decimal result=cost;
            if (margin > 0 && margin < 100 && discount >= 0 && discount < 100)
                result = cost / ((1m - margin / 100m) * (1m - discount / 100m));
            return decimal.Round(result,3);
        }

        /// <summary>
        /// Inverse of the method above, e.g. cost 75, margin 25 and sale price 125 give (93.75 −
        /// 75) / 93.75 = 20.00.
        /// </summary>
        public static decimal DiscountGivenCostMarginAndSalePrice(decimal cost, decimal margin,decimal saleprice)
        {
            decimal result=0.0m;
            if (saleprice == 0)
                return result;

            margin = margin / 100;
            result=100 * (saleprice * (1 - margin) - cost) / (saleprice * (1 - margin));
            return decimal.Round(result,2);
        }

        /// <summary>
        /// Example: trade price 100 with a 25 discount gives buying 75, and margin 25 then gives
        /// sell 100. A margin of exactly 100 passes this check, but SalePriceGivenCostAndMargin
        /// ignores it, so sellPrice then equals buyingPrice.
        /// </summary>
        public static void CalculateSellingPriceGivenCostsAndMargin(
            decimal tradePrice,
            decimal tradeDiscount,
            decimal marginRequired,
            out decimal sellPrice,
            out decimal buyingPrice)
        {
            if (marginRequired <= 0 || marginRequired > 100)
                throw new Exception("Margin required must be positive and less than 100");
            if (tradePrice != 0)
            {
                buyingPrice = tradePrice - tradePrice * tradeDiscount / 100;
                sellPrice = SalePriceGivenCostAndMargin(buyingPrice, marginRequired);
            }
            else
            {
                throw new Exception("Must enter a trade (buying price).  The buying discount is optional");
            }
        }

        /// <summary>
        /// Adds a percentage of cost, e.g. 80 at 25 gives 100.000.
        /// </summary>
        public static decimal Markup(decimal costPrice, decimal markup)
        {
            return decimal.Round(costPrice + costPrice * markup / 100m, 3);
        }

        public static decimal GetDiscountedPrice(decimal price, decimal discountPercent)
        {
            return GetDiscountedPrice(price, discountPercent, 3);
        }

        /// <summary>
        /// A value of 0 for priceDecimalPlaces is treated as 3; halves round away from zero, e.g.
        /// 9.99 less 15% is 8.4915, which gives 8.492.
        /// </summary>
        public static decimal GetDiscountedPrice(decimal price, decimal discountPercent, int priceDecimalPlaces)
        {
            if (priceDecimalPlaces == 0)
                priceDecimalPlaces = 3;
            return Math.Round(price * (1.0m - (discountPercent / 100.0m)), priceDecimalPlaces,MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The result is negative so callers can add it to the gross amount, e.g. 200 at 10% gives
        /// -20.00; halves round to even.
        /// </summary>
        public static decimal GetDiscountAmount(decimal grossAmount, decimal discountPercent, int decimals)
        {
            return Math.Round(-grossAmount * discountPercent / 100.0m, decimals);
        }

        public static decimal GetDiscountAmount(decimal grossAmount, decimal discountPercent)
        {
            return GetDiscountAmount(grossAmount, discountPercent, 2);
        }

        /// <summary>
        /// Halves round to even, so 2.345 gives 2.34.
        /// </summary>
        public static decimal RoundToTwoDecimalPlaces(decimal toRound)
        {
            return Math.Round(toRound, 2);
        }

        /// <summary>
        /// The incoming values of the ref taxes are discarded. Tax 2 can compound on tax 1, and tax
        /// 3 on either or both, each rounded to its own number of places. Example: 100 at rates 10
        /// and 5 with tax2IncludesTax1 gives tax1 10.00 and tax2 110 × 5% = 5.50.
        /// </summary>
        public static void CalculateTax(
         decimal excludingTaxAmount,
         ref decimal tax1,
         ref decimal tax2,
         ref decimal tax3,
         decimal taxRate1,
         int taxDecimalPlace1,
         decimal taxRate2,
         int taxDecimalPlace2,
         bool tax2IncludesTax1,
         decimal taxRate3,
         int taxDecimalPlace3,
         bool tax3IncludesTax1,
         bool tax3IncludesTax2)
        {
            tax1 = tax2 = tax3 = 0;
            tax1 = Math.Round(excludingTaxAmount * taxRate1 / 100.0m, taxDecimalPlace1);
            decimal temp = excludingTaxAmount;
            if (tax2IncludesTax1)
                temp = temp + tax1;
            tax2 = Math.Round(temp * taxRate2 / 100.0m, taxDecimalPlace2);
            temp = excludingTaxAmount;
            if (tax3IncludesTax1)
                temp = temp +tax1;
            if(tax3IncludesTax2)
                temp = temp + tax2;
            tax3 = Math.Round(temp * taxRate3 / 100.0m, taxDecimalPlace3);
        }

        public static void CalculateNetTax(
    decimal includingTaxAmount,
    out decimal net,
    out decimal tax1,
    out decimal tax2,
    out decimal tax3,
    decimal taxRate1,
    int taxDecimalPlace1,
    decimal taxRate2,
    int taxDecimalPlace2,
    bool tax2IncludesTax1,
    decimal taxRate3,
    int taxDecimalPlace3,
    bool tax3IncludesTax1,
    bool tax3IncludesTax2)
        {
            tax1 = tax2 = tax3 = net = 0;
            // The divisor is the factor that CalculateTax applies to the net amount: one plus each
            // rate plus a cross term for each compounding flag, so dividing by it recovers the net
            // amount before rounding.
            decimal divisor=1 + (taxRate1 / 100.0m) + (taxRate2 / 100.0m) + (taxRate3 / 100.0m);
            if (tax2IncludesTax1)
                divisor = divisor + (taxRate1 / 100.0m) * (taxRate2 / 100.0m);
            if (tax3IncludesTax1)
                divisor = divisor + (taxRate1 / 100.0m) * (taxRate3 / 100.0m);
            if (tax3IncludesTax2)
            {
                divisor = divisor + (taxRate2 /100.0m) * (taxRate3 / 100.0m);
                if (tax2IncludesTax1)
                    divisor = divisor + (taxRate1 / 100.0m) * (taxRate2 / 100.0m) * (taxRate3 / 100.0m);
            }
            // Example: 115.50 with rates 10 and 5 and tax2IncludesTax1 gives a divisor of 1.155
            // and a net of 100.
            net = includingTaxAmount / divisor;

            CalculateTax(net,
                  ref tax1,
                  ref tax2,
                  ref tax3,
                  taxRate1,
                  taxDecimalPlace1,
                  taxRate2,
                  taxDecimalPlace2,
                  tax2IncludesTax1,
                  taxRate3,
                  taxDecimalPlace3,
                  tax3IncludesTax1,
                  tax3IncludesTax2
                  );

            // Net is taken as what remains after the rounded taxes, so net plus the three taxes
            // always equals includingTaxAmount exactly.
            net = includingTaxAmount - tax1 - tax2 - tax3;
        }

        /// <summary>
        /// Computes one line's amounts once, in the constructor, and exposes them read-only.
        /// </summary>
        public class LineCalculator
        {
            /// <summary>
            /// These fields are assigned only in the constructor, so an instance is a fixed
            /// snapshot of one line.
            /// </summary>
            private decimal quantity;
            private decimal price;
            private decimal discountPercent;
            private decimal discountedPrice;
            private decimal grossAmount;
            private decimal discountAmount;
            private decimal excludingTaxAmount;
            private decimal taxAmount1;
            private decimal taxAmount2;
            private decimal taxAmount3;
            private decimal includingTaxAmount;


            public LineCalculator(
                decimal quantity,
                decimal price,
                decimal discountPercent,
                decimal taxRate1,
                int taxDecimalPlace1,
                decimal taxRate2,
                int taxDecimalPlace2,
                  bool tax2IncludesTax1,

                  decimal taxRate3,
                  int taxDecmalPlace3,
                  bool tax3IncludesTax1,
                  bool tax3IncludesTax2,
                  int priceDecimalPlaces)
            {
                this.quantity = quantity;
                this.price = price;
                this.discountPercent = discountPercent;

                // Gross is rounded to cents before discounting, and the discount is negative, e.g.
                // 3 × 19.99 = 59.97, a 10% discount gives -6.00, and excluding tax is 53.97.
                this.grossAmount = Math.Round(quantity * price, 2);
                this.discountAmount = HelperMath.GetDiscountAmount(grossAmount, discountPercent);
                this.excludingTaxAmount = grossAmount + discountAmount;

                this.taxAmount1 = this.taxAmount2 = this.taxAmount3 = 0;

                // When all three rates are zero, tax is skipped and the tax amounts stay 0.
                if (taxRate1 != 0 || taxRate2 != 0 || taxRate3 != 0)
                {
                    HelperMath.CalculateTax(  
                        excludingTaxAmount,
                      ref taxAmount1,
                      ref taxAmount2,
                      ref taxAmount3,
                       taxRate1,
                       taxDecimalPlace1,
                       taxRate2,
                       taxDecimalPlace2,
                       tax2IncludesTax1,
                       taxRate3,
                       taxDecmalPlace3,
                       tax3IncludesTax1,
                       tax3IncludesTax2);
                }

                this.includingTaxAmount = excludingTaxAmount + taxAmount1 + taxAmount2+taxAmount3;
                // With a quantity of 0 the list price is discounted directly; otherwise the
                // effective unit price is derived from the excluding-tax amount with a discount of
                // 0, since the discount is already in it, e.g. 53.97 / 3 gives 17.990.
                if (quantity == 0)
                    this.discountedPrice = HelperMath.GetDiscountedPrice(price, discountPercent, priceDecimalPlaces);
                else
                    this.discountedPrice = HelperMath.GetDiscountedPrice(excludingTaxAmount / quantity, 0, priceDecimalPlaces);

            }
            public decimal Price
            {
                get { return price; }
            }
            public decimal DiscountedPrice
            {
                get { return discountedPrice; }
            }
            public decimal Quantity
            {
                get { return quantity; }
            }
            public decimal GrossAmount
            {
                get { return grossAmount; }
            }
            public decimal DiscountPercent
            {
                get { return discountPercent; }
            }
            public decimal DiscountAmount
            {
                get { return discountAmount; }
            }
            public decimal ExcludingTaxAmount
            {
                get { return excludingTaxAmount; }
            }

            public decimal TaxAmount1
            {
                get { return taxAmount1; }
            }

            public decimal TaxAmount2
            {
                get { return taxAmount2; }
            }

            public decimal TaxAmount3
            {
                get { return taxAmount3; }
            }

            /// <summary>
            /// Summed on each read rather than stored.
            /// </summary>
            public decimal TotalTaxAmount
            {
                get { return taxAmount1 + taxAmount2 + taxAmount3; }
            }

            public decimal IncludingTaxAmount
            {
                get { return includingTaxAmount; }
            }
            
        }
    }
}
