/*
 * Estimates a monthly lease payment as straight-line depreciation plus a finance charge, then adds
 * sales tax as a percentage of that sum.
 */
namespace DrasaVan.Mobile.TimeValue
{
	public sealed class LeaseCalc
	{
		private LeaseCalc()
		{
		}

		public static decimal CalculateLeaseMonthlyPayment( decimal LeaseAmount ,
			decimal LeaseResidual , decimal TermMonths ,
			decimal LeaseAnnualRate , decimal LeaseSalesTax )
		{
			decimal leaseDepreciation;
			decimal monthlyPayment;
			decimal monthlyInterestRate;
			decimal monthlyInterest;

			leaseDepreciation = ( LeaseAmount - LeaseResidual ) / TermMonths;
			// The percent rate divided by 2400 is applied to amount plus residual; e.g. 6% gives
			// 0.0025, so 30000 and 18000 over 36 months give 333.33 + 120, and 8% tax makes
			// 489.60.
			monthlyInterestRate = LeaseAnnualRate / 2400M ;
			monthlyInterest = ( LeaseAmount + LeaseResidual ) * ( monthlyInterestRate );

			monthlyPayment = leaseDepreciation + monthlyInterest;
			monthlyPayment = monthlyPayment + ( monthlyPayment * ( LeaseSalesTax / 100 ) );

			return monthlyPayment;
		}
	}
}
