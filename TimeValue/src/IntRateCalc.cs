/*
 * Converts between a nominal annual rate and its effective annual yield for a given number of
 * compoundings per year, with percentages in and out; 12 compounded monthly gives about 12.68.
 */
using System;

namespace DrasaVan.Mobile.TimeValue
{
	public sealed class IntRateCalc
	{
		private IntRateCalc()
		{
		}

		public static double GetAPY( double APR , int CompFreqPerYear )
		{
			APR /= 100.0;
			double Result = System.Math.Pow( 1 + (APR) / CompFreqPerYear , CompFreqPerYear ) -1;
			return Result*100.0;
		}

		public static double GetAPR( double APY , int CompFreqPerYear )
		{
			APY = APY/100;
			double basicVal = APY +1 ;
			double baseVal = 1.0/CompFreqPerYear;
			double Result =Math.Pow( basicVal , baseVal ); 
			Result--;
			Result = CompFreqPerYear * Result ;
			return Result * 100;
		}
	}
}
