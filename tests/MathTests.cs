/*
 * Checks HelperMath's finance and pricing arithmetic against figures worked by hand. It covers
 * loan instalments, loan amounts and terms, period conversions, margins and discounts, chained
 * taxes and their reverse, and the per-line totals of LineCalculator. Each assertion calls one
 * method with literal inputs.
 */
using System;
using Xunit;

namespace Veldazo.Tests
{
    public class MathTests
    {
        [Fact]
        public void RepaymentAmountMatchesTheAnnuityFormula()
        {
            // 10,000 at 1% a month over 12 months: 10000 * 0.01 / (1 - 1.01^-12) = 888.4879
            Assert.Equal(888.49m, HelperMath.GetRepaymentAmount(10000m, 0m, 0m, 12m, enumFrequency.Monthly, 12, false, "$0.00"));
            // The true flag gives 888.4879 / 1.01 = 879.69, one period's interest less, as for
            // instalments due at the start of each period. The format string differs from the call
            // above, yet both results come back to two places.
            Assert.Equal(879.69m, HelperMath.GetRepaymentAmount(10000m, 0m, 0m, 12m, enumFrequency.Monthly, 12, true, "0.00"));
            // a residual of 2,000 takes off its present value 2000 / 1.01^12 = 1774.90; maintenance of 120 adds 10 an instalment
            Assert.Equal(740.79m, HelperMath.GetRepaymentAmount(10000m, 120m, 2000m, 12m, enumFrequency.Monthly, 12, false, "0.00"));
        }

        [Fact]
        public void LoanAmountAndTerm()
        {
            // The inverse of the first instalment: 888.49 / 0.0888488 = 10000.02. The two extra
            // cents come from the instalment having been rounded up from 888.4879.
            Assert.Equal(10000.02m, HelperMath.GetLoanAmount(888.49m, 12m, enumFrequency.Monthly, 12, false));
            // With the true flag the instalment is first grossed up by 1.01: 879.69 * 1.01 =
            // 888.4869, which over 0.0888488 gives 9999.99.
            Assert.Equal(9999.99m, HelperMath.GetLoanAmount(879.69m, 12m, enumFrequency.Monthly, 12, true));
            // At 888.49 a month, 10000 at 1% is cleared in just under 12 periods, which comes back
            // as 12.
            Assert.Equal(12, HelperMath.GetLoanTerm(10000m, 0m, 888.49m, 12m, enumFrequency.Monthly));
            // The expected 23 matches the 1000 being added to the 9000: 10000 = 500 * (1 -
            // 1.01^-n) / 0.01 gives 1.01^-n = 0.8. That makes n about 22.4, rounded up.
            Assert.Equal(23, HelperMath.GetLoanTerm(9000m, 1000m, 500m, 12m, enumFrequency.Monthly));
            // Without a frequency, the 0.01 acts as the rate per period here: 10000 * 0.01 = 100
            // of interest, equal to the instalment. An instalment that only equals the interest is
            // already refused.
            Assert.Equal("Instalment amount is not enough to cover interest payments.", Assert.Throws<Exception>(() => HelperMath.GetLoanTerm(10000m, 0m, 100m, 0.01m)).Message);
            // An instalment below the interest fails the same way.
            Assert.Throws<Exception>(() => HelperMath.GetLoanTerm(10000m, 0m, 50m, 0.01m));
        }

        [Fact]
        public void PeriodsRatesAndTerms()
        {
            // Periods per year times years: 26 fortnights * 1.5 = 39, and 4 quarter ends * 2 = 8.
            Assert.Equal(39, HelperMath.ConvertYearsToFrequencyPeriods(enumFrequency.Fortnightly, 1.5m));
            Assert.Equal(8, HelperMath.ConvertYearsToFrequencyPeriods(enumFrequency.EndOfEachQuarter, 2m));
            // The annual percentage is divided by the periods per year and by 100: 12 / 4 / 100 =
            // 0.03.
            Assert.Equal(0.03m, HelperMath.GetPeriodRate(12m, enumFrequency.Quarterly));
            Assert.Equal(0.12m, HelperMath.GetPeriodRate(12m, enumFrequency.Yearly));
            // The reverse conversion: 18 month ends / 12 = 1.5 years, and 104 weeks / 52 = 2.
            Assert.Equal(1.5m, HelperMath.GetTermInYears(18, enumFrequency.EndOfEachMonth));
            Assert.Equal(2m, HelperMath.GetTermInYears(104, enumFrequency.Weekly));
        }

        [Fact]
        public void MarginsPricesAndDiscounts()
        {
            // Margin is profit over sale price: (200 - 150) / 200 = 25%. A zero sale price gives 0
            // instead of dividing by zero.
            Assert.Equal(25m, HelperMath.Margin(200m, 150m));
            Assert.Equal(0m, HelperMath.Margin(0m, 150m));
            // Actual as a percentage of budget: 120 / 100 = 120%. A zero budget gives 100.
            Assert.Equal(120m, HelperMath.BudgetPct(100m, 120m));
            Assert.Equal(100m, HelperMath.BudgetPct(0m, 120m));
            // Cost over one less the margin: 75 / 0.75 = 100. A 100% margin would divide by zero,
            // so the cost comes back instead.
            Assert.Equal(100m, HelperMath.SalePriceGivenCostAndMargin(75m, 25m));
            Assert.Equal(75m, HelperMath.SalePriceGivenCostAndMargin(75m, 100m));
            // The margin is applied first, then the discount is grossed back in: 72 / 0.8 = 90,
            // and 90 / 0.9 = 100. The next line reverses this, finding 90 is 10% below 100, and a
            // zero sale price gives a zero discount.
            Assert.Equal(100m, HelperMath.SalePriceGivenCostMarginAndDiscount(72m, 20m, 10m));
            Assert.Equal(10m, HelperMath.DiscountGivenCostMarginAndSalePrice(72m, 20m, 100m));
            Assert.Equal(0m, HelperMath.DiscountGivenCostMarginAndSalePrice(72m, 20m, 0m));
            Assert.Equal(115m, HelperMath.Markup(100m, 15m));
            // The percentage comes off the price: 10 less 15% = 8.5. With a places argument, 9.99
            // * 0.9 = 8.991 is rounded to 8.99.
            Assert.Equal(8.5m, HelperMath.GetDiscountedPrice(10m, 15m));
            Assert.Equal(8.99m, HelperMath.GetDiscountedPrice(9.99m, 10m, 2));
            // The discount amount comes back negative, as LineCalculator's DiscountAmount does
            // below.
            Assert.Equal(-25m, HelperMath.GetDiscountAmount(200m, 12.5m));
            // Truncation drops the third place, whereas rounding, in the last of these lines,
            // takes 12.349 up to 12.35.
            Assert.Equal(12.34m, HelperMath.GetTruncatedDollarsAndCents(12.349m));
            Assert.Equal(12m, HelperMath.GetTruncatedDollarsOnly(12.99m));
            Assert.Equal(12.35m, HelperMath.RoundToTwoDecimalPlaces(12.349m));

            decimal sell, buy;
            // The 10% comes off the cost to give the buy price of 90. The 25% margin then sits on
            // that: 90 / 0.75 = 120.
            HelperMath.CalculateSellingPriceGivenCostsAndMargin(100m, 10m, 25m, out sell, out buy);
            Assert.Equal(90m, buy);
            Assert.Equal(120m, sell);
            // A zero margin and a zero cost are both refused with an exception.
            Assert.Throws<Exception>(() => HelperMath.CalculateSellingPriceGivenCostsAndMargin(100m, 10m, 0m, out sell, out buy));
            Assert.Throws<Exception>(() => HelperMath.CalculateSellingPriceGivenCostsAndMargin(0m, 10m, 25m, out sell, out buy));
        }

        [Fact]
        public void CompoundTaxesAndTheirReverse()
        {
            decimal tax1 = 0, tax2 = 0, tax3 = 0, net;
            // 15% on 200; 10% on 200 + tax1; 5% on 200 + tax1 + tax2
            HelperMath.CalculateTax(200m, ref tax1, ref tax2, ref tax3, 15m, 2, 10m, 2, true, 5m, 2, true, true);
            // Traced: 15% of 200 = 30, 10% of 230 = 23, and 5% of 253 = 12.65.
            Assert.Equal(new[] { 30m, 23m, 12.65m }, new[] { tax1, tax2, tax3 });
            // With these flags false, every tax falls on the 200 alone: 30, 20 and 10.
            HelperMath.CalculateTax(200m, ref tax1, ref tax2, ref tax3, 15m, 2, 10m, 2, false, 5m, 2, false, false);
            Assert.Equal(new[] { 30m, 20m, 10m }, new[] { tax1, tax2, tax3 });

            // The reverse works back from the tax-inclusive 265.65 = 200 + 30 + 23 + 12.65 to the
            // same split.
            HelperMath.CalculateNetTax(265.65m, out net, out tax1, out tax2, out tax3, 15m, 2, 10m, 2, true, 5m, 2, true, true);
            Assert.Equal(new[] { 200m, 30m, 23m, 12.65m }, new[] { net, tax1, tax2, tax3 });
            // Zero second and third rates leave those taxes at 0, so 115 splits into 100 net and
            // 15 tax.
            HelperMath.CalculateNetTax(115m, out net, out tax1, out tax2, out tax3, 15m, 2, 0m, 2, false, 0m, 2, false, false);
            Assert.Equal(new[] { 100m, 15m, 0m, 0m }, new[] { net, tax1, tax2, tax3 });
        }

        [Fact]
        public void InvoiceLineAmounts()
        {
            // Three units at 12.50, with a 10% discount and a 15% first tax; the other taxes are
            // zero.
            HelperMath.LineCalculator line = new HelperMath.LineCalculator(3m, 12.50m, 10m, 15m, 2, 0m, 2, false, 0m, 2, false, false, 2);

            // Gross is 3 * 12.50 = 37.50. The discount is 10% of that, held negative, so gross
            // plus discount gives 33.75. 15% of 33.75 is 5.0625, rounded to 5.06, for 38.81 in
            // all. DiscountedPrice is the unit price after discount, 12.50 * 0.9.
            Assert.Equal(37.50m, line.GrossAmount);
            Assert.Equal(-3.75m, line.DiscountAmount);
            Assert.Equal(33.75m, line.ExcludingTaxAmount);
            Assert.Equal(5.06m, line.TotalTaxAmount);
            Assert.Equal(38.81m, line.IncludingTaxAmount);
            Assert.Equal(11.25m, line.DiscountedPrice);

            // With no quantity, the discounted unit price is still worked out (9.99 * 0.9 = 8.991,
            // rounded to 8.99), while the line totals are 0.
            HelperMath.LineCalculator noQuantity = new HelperMath.LineCalculator(0m, 9.99m, 10m, 0m, 2, 0m, 2, false, 0m, 2, false, false, 2);
            Assert.Equal(8.99m, noQuantity.DiscountedPrice);
            Assert.Equal(0m, noQuantity.IncludingTaxAmount);

            // A rate given only for the second tax still applies on its own: 10% of 100.
            HelperMath.LineCalculator secondTaxOnly = new HelperMath.LineCalculator(1m, 100m, 0m, 0m, 2, 10m, 2, false, 0m, 2, false, false, 2);
            Assert.Equal(10m, secondTaxOnly.TaxAmount2);
            Assert.Equal(110m, secondTaxOnly.IncludingTaxAmount);
        }
    }
}
