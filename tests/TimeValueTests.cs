/*
 * Checks the interest-rate, loan, lease and saving calculators against hand-worked figures, mostly
 * at 10% over one or two periods. Several assertions pass a result into the inverse calculation,
 * so paired functions must stay consistent.
 */
using DrasaVan.Mobile.TimeValue;
using Xunit;

namespace Tests
{
	// Expected values are worked out by hand: 10% over two periods grows 1 to 1.21.
	public class TimeValueTests
	{
		[Fact]
		public void IntRateCalc_ConvertsAprToApyAndBack()
		{
			// 12% compounded monthly: 1.01^12 - 1
			Assert.Equal(12.682503, IntRateCalc.GetAPY(12, 12), 6);
			// Feeding the APY back with the same 12 compounding periods must recover the original
			// 12% APR.
			Assert.Equal(12.0, IntRateCalc.GetAPR(12.682503013196977, 12), 6);
			// compounded once a year APR and APY agree
			Assert.Equal(10.0, IntRateCalc.GetAPR(IntRateCalc.GetAPY(10, 1), 1), 9);
		}

		[Fact]
		public void LoanCalc_PaymentTermAndAmount()
		{
			// 1000 over 2 periods at 10%: 100 / (1 - 1/1.21) = 576.19
			Assert.Equal(576.19m, decimal.Round(LoanCalc.CalculateLoanMonthlyPayment(1000, 2, 10), 2));
			// 100 repaid by one payment of 110 at 10%
			Assert.Equal(1.0m, decimal.Round(LoanCalc.CalculateLoanTerm(100, 110, 10), 6));
			// One payment of 110 at 10% discounts back to 110 / 1.1 = 100.
			Assert.Equal(100.0m, decimal.Round(LoanCalc.CalculateLoanAmount(110, 10, 1), 6));
		}

		[Fact]
		public void LeaseCalc_MonthlyPayment_AddsSalesTax()
		{
			// depreciation 15000/36 = 416.6667, interest 45000 * 6/2400 = 112.50
			Assert.Equal(529.1667m, decimal.Round(LeaseCalc.CalculateLeaseMonthlyPayment(30000, 15000, 36, 6, 0), 4));
			// A 10% sales tax scales the whole pretax payment: 529.1667 * 1.10 = 582.0833.
			Assert.Equal(582.0833m, decimal.Round(LeaseCalc.CalculateLeaseMonthlyPayment(30000, 15000, 36, 6, 10), 4));
		}

		[Fact]
		public void SavingCalc_FutureValuePresentValueAndCompoundRate()
		{
			Assert.Equal(1210.0, SavingCalc.CalculateInvestmentFutureValue(1000, 10, 2), 9);
			Assert.Equal(1000.0, SavingCalc.CalculateFutureAmountPresentValue(1210, 10, 2), 9);
			// Solving 1000 * (1 + r)^2 = 1210 gives 1 + r = 1.1, so 10%.
			Assert.Equal(10.0, SavingCalc.CalculatePeriodiCompoundRate(1000, 1210, 2), 9);
		}

		[Theory]
		[InlineData(false, 210.0, 173.553719)]
		[InlineData(true, 231.0, 190.909091)]
		public void SavingCalc_PeriodicDeposits_AtBeginingOrEndOfPeriod(bool begining, double futureValue, double presentValue)
		{
			// 100 a period for two periods at 10%
			Assert.Equal(futureValue, SavingCalc.CalculatePeriodicInvestmentFutureValue(100, 10, 2, begining), 9);
			Assert.Equal(100.0, SavingCalc.CalculatePeriodicInvestmentRequired(futureValue, 10, 2, begining), 9);
			// End of period: 100/1.1 + 100/1.21 = 173.5537; deposits at the beginning sit one
			// period earlier, so 100 + 100/1.1 = 190.9091.
			Assert.Equal(presentValue, SavingCalc.CalculatePeriodicInvestmentPresentValue(100, 10, 2, begining), 6);
		}
	}
}
