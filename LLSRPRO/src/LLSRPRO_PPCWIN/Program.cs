using System;
using System.Windows.Forms;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
	/// <summary>
	/// Starts the form named on the command line (Loan, Lease, Savings, Compare, APRAPY, Appraisal), Loan when none is.
	/// </summary>
	public sealed class Program
	{
		private Program()
		{
		}

		[STAThread]
		public static void Main(string[] args)
		{
			string formName = args.Length > 0 ? args[0] : "Loan";
			// The name must match a type in this namespace exactly. Otherwise GetType throws,
			// because throwOnError is true.
			Application.Run((Form)Activator.CreateInstance(Type.GetType(typeof(Program).Namespace + "." + formName, true)));
		}
	}
}
