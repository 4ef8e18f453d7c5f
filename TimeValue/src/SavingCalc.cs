/*
 * Compound-interest helpers for a lump sum and for level periodic deposits. They give the future
 * value, the present value, the deposit needed to reach a goal, and the implied rate per period.
 * Rates go in and come out as percent per period. When deposits fall at the start of each period,
 * the periodic methods adjust the end-of-period result by one period's growth.
 */
using System;

namespace DrasaVan.Mobile.TimeValue
{
	public sealed class SavingCalc
	{
		private SavingCalc()
		{
		}

		public static double CalculateInvestmentFutureValue( double InitialAmount , double RatePerPeriod , double Periods )
		{
			RatePerPeriod /= 100.0;
			double returnAmount = InitialAmount * Math.Pow(1+(RatePerPeriod),Periods);
			return returnAmount;
		}

		public static double CalculatePeriodicInvestmentFutureValue( 
			double PeriodicInvestment , double RatePerPeriod , double Periods, bool IsBeginingOfPeriod )
		{
			RatePerPeriod /= 100.0;
			double returnAmount = 1+(RatePerPeriod);
			returnAmount = Math.Pow(returnAmount , Periods) - 1;
			// End-of-period future value; e.g. 100 at 1% for 12 periods gives 100 × 0.126825 /
			// 0.01, about 1268.25.
			returnAmount = PeriodicInvestment * returnAmount / RatePerPeriod;

			if( IsBeginingOfPeriod )
			{
				returnAmount *= (1.0 + RatePerPeriod);
			}
			return returnAmount;
		}

		public static double CalculatePeriodicInvestmentRequired(
			double SavingsGoal , double RatePerPeriod , double Periods , bool IsBeginingOfPeriod )
		{
			RatePerPeriod /= 100.0;
			double baseMultiplier = Math.Pow( RatePerPeriod + 1 , Periods );
			double denominator = baseMultiplier -1;
			double result = SavingsGoal / denominator;
			result *= RatePerPeriod;

			if( IsBeginingOfPeriod )
			{
				// Start-of-period deposits earn one extra period, so the end-of-period deposit is
				// divided by 1 + rate.
				result /= 1 + RatePerPeriod;
			}
			return result;
		}

		public static double CalculateFutureAmountPresentValue( double FV , double IntRatePerPeriod , double Periods )
		{
			IntRatePerPeriod /= 100;
			double denominator = Math.Pow( (IntRatePerPeriod+1) , Periods );
			denominator = FV/denominator;
			return denominator;
		}

		public static double CalculatePeriodicInvestmentPresentValue(
			double PeriodicInvestment , double RatePerPeriod , double Periods, bool IsBeginingOfPeriod )
		{
			RatePerPeriod /= 100;
			double returnAmount = 1 + RatePerPeriod;
			returnAmount = Math.Pow( returnAmount , Periods );
			//Invert returnAmount for optimization
			returnAmount = 1/returnAmount;
			returnAmount = 1 - returnAmount;
			// A zero rate makes this zero divided by zero, giving NaN, as in the other periodic
			// methods.
			returnAmount /= RatePerPeriod;
			returnAmount = PeriodicInvestment * returnAmount;
			if( IsBeginingOfPeriod )
			{
				returnAmount *= (1.0 + RatePerPeriod);
			}
			return returnAmount;
		}

		public static double CalculatePeriodiCompoundRate(
			double PV , double FV , double Periods )
		{
			// PV 100 and FV 121 over 2 periods give 1.1 after the root, then 10 percent.
			double returnValue = FV / PV;
			returnValue = Math.Pow( returnValue , 1 / Periods );
			returnValue--;
			returnValue *= 100;
			return returnValue;
		}

	}
}
