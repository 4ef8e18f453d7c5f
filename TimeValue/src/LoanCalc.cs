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
			double denoterator = (1 - Math.Pow( 1 +RatePerTerm , Term * (-1)));
			decimal ret_value = System.Convert.ToDecimal(numerator/denoterator);
			return ret_value;
		}

		public static decimal CalculateLoanTerm(
			double LoanAmount , double PeriodicPayment , double RatePerTerm )
		{
			RatePerTerm /= 100.0;
			double numerator = RatePerTerm * LoanAmount;
			numerator /= PeriodicPayment;
			numerator = 1- numerator;
			numerator = (-1) * System.Math.Log( numerator );
			double denoterator = System.Math.Log( 1+ RatePerTerm );
			double result = numerator/denoterator;

			return System.Convert.ToDecimal(result);
		}

		public static decimal CalculateLoanAmount(
			double MonthlyPayment , double RatePerTerm , double Term )
		{


			RatePerTerm = RatePerTerm/100;
			double numerator = MonthlyPayment/RatePerTerm;
			double denoterator = 1 + RatePerTerm;
			denoterator = Math.Pow( denoterator , Term *(-1));
			denoterator = 1 - denoterator;
			double result = numerator * denoterator;
			
			return System.Convert.ToDecimal(result);
		}
	}
}
