/*
 * Plain value holders for the loan, amortization, lease and savings figures. Being structs, they
 * are copied on assignment, and every field starts at zero.
 */
namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
	/// <summary>
	/// Structure for loan values
	/// </summary>
	public struct LnValues
	{
		public double GrossAmount;
		public double DwnPmtFixed;
		public double DwnPmtPercent;
		public double DwnPmtCalc;
		public double Principal;
		public double IntRate;
		/// <summary>
		/// Term and the frequencies are whole numbers, while the amounts and rate are double.
		/// </summary>
		public int Term;
		public int TermFreq;
		public double Payment;
		public int PaymentFreq;
	}

	/// <summary>
	/// Structure for amort values
	/// </summary>
	public struct LnAmortValues
	{
		/// <summary>
		/// The amortization figures are kept in decimal, unlike the doubles of LnValues.
		/// </summary>
		public decimal Principal;
		public decimal Payment;
		public string PmtFreqText;
		public int PmtFreq;
		public decimal IntRate;
		public decimal PrinRedcn;
		public decimal TermYearsAmort;
		public decimal TermYearsOrig;
		public decimal TotalInt;
		public decimal TotalPmt;
		public int PmtsCount;
	}

	/// <summary>
	/// Structure for lease values
	/// </summary>
	public struct LsValues
	{
		public double Gross;
		public double DPayFixed;
		public double DPayPer;
		public double DPayCalc;
		public double Prin;
		public double Residual;
		/// <summary>
		/// IntRate and SalesTaxPer are decimal among double amounts. C# converts neither way
		/// implicitly, so arithmetic that mixes them needs a cast.
		/// </summary>
		public decimal IntRate;
		public decimal SalesTaxPer;
		public int Term;
		public int TermFreq;
		public double DepreFee;
		public double MoneyFactor;
		public double LeaseFee;
		public double SalesTax;
		public double Payment;
	}

	/// <summary>
	/// Structure for savings values
	/// </summary>
	public struct SvValues
	{
		public double InitDeposit;
		public double PeriDeposit;
		public int PeriDepositFreq;
		public double IntRate;
		public int IntRateCompFreq;
		public int Term;
		public int TermFreq;
		public double FV;
		public double TaxRate;
		public double IntRateAfterTax;
	}
}
