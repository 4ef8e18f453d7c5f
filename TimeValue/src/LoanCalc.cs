/*
 * Solves the level-payment loan formula for the payment, the number of periods or the principal;
 * rates are percent per period, and each double result is converted to decimal.
 */
using System;

namespace DrasaVan.Mobile.TimeValue
{
	public sealed class LoanCalc
	{
		private LoanCalc()
		{
		}

		public static decimal CalculateLoanMonthlyPayment( double LoanAmount , double Term , double RatePerTerm )
		{
			RatePerTerm /= 100.0;
			double numerator = RatePerTerm * LoanAmount;
			double denominator = (1 - Math.Pow( 1 +RatePerTerm , Term * (-1)));
			// With a zero rate both parts are zero, and the resulting NaN makes Convert.ToDecimal
			// throw.
			decimal ret_value = System.Convert.ToDecimal(numerator/denominator);
			return ret_value;
		}

		public static decimal CalculateLoanTerm(
			double LoanAmount , double PeriodicPayment , double RatePerTerm )
		{
			RatePerTerm /= 100.0;
			double numerator = RatePerTerm * LoanAmount;
			numerator /= PeriodicPayment;
			// If the payment does not exceed one period's interest, this is zero or negative and
			// the log is not finite; e.g. 1000 at 1% paying 100 gives 0.9, about 10.59 periods.
			numerator = 1- numerator;
			numerator = (-1) * System.Math.Log( numerator );
			double denominator = System.Math.Log( 1+ RatePerTerm );
			double result = numerator/denominator;

			return System.Convert.ToDecimal(result);
		}

		public static decimal CalculateLoanAmount(
			double MonthlyPayment , double RatePerTerm , double Term )
		{


			RatePerTerm = RatePerTerm/100;
			double numerator = MonthlyPayment/RatePerTerm;
			double multiplier = 1 + RatePerTerm;
			multiplier = Math.Pow( multiplier , Term *(-1));
			multiplier = 1 - multiplier;
			// Present value of the payments, the inverse of CalculateLoanMonthlyPayment for the
			// same rate and term.
			double result = numerator * multiplier;
			
			return System.Convert.ToDecimal(result);
		}
	}
}
