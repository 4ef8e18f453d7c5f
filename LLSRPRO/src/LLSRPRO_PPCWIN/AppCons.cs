using System;
using System.Data;
using System.Windows.Forms;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
	/// <summary>
	/// Application constants: the drop-down lists and the lines of the summaries that Compare shows.
	/// </summary>
	public sealed class AppCons
	{
		private AppCons()
		{
		}

		// compounding and payment frequencies: Value is how many times a year
		private static readonly string[] DescComp = { "Annually", "Semi-Annually", "Quarterly", "Monthly",
			"Acltd BiWeekly", "Acltd Weekly", "Bi-Weekly", "Weekly", "Daily" };
		/// <summary>
		/// Parallel to DescComp: the entry at each index pairs with the description at the same
		/// index, so both arrays must keep the same length and order.
		/// </summary>
		private static readonly int[] DescCompValue = { 1, 2, 4, 12, 12, 12, 26, 52, 365 };

		// term units: Value is how many make a year
		private static readonly string[] DescTerm = { "Years", "Half Years", "Quarters", "Months",
			"Bi-Weeks", "Weeks", "Days" };
		/// <summary>
		/// Parallel to DescTerm in the same way.
		/// </summary>
		private static readonly int[] DescTermValue = { 1, 2, 4, 12, 26, 52, 365 };

		// the labels of the summary lines, in the order Loan, Lease and Savings write them
		private static readonly string[] LoanLines = { "Gross Amount", "Down Payment", "Loan Amount", "Term Orig",
			"Intrst Rate", "Prin Reduct", "==========", "Term Amort", "Payment Type", "Payment", "Payments #",
			"Total Intrst", "Total Payment" };
		private static readonly string[] LeaseLines = { "Gross Amount", "Down Payment", "Lease Amount", "Resid Value",
			"Term Years", "Intrst Rate", "Sales Tax", "==========", "Money Factor", "Depre Fee", "Lease Fee",
			"Sales Tax", "Total Paymnt" };
		private static readonly string[] SavingLines = { "Init Deposit", "Deposit Freq", "Deposit Amnt", "Deposit Type",
			"Term Years", "Intrest Rate", "Interest Freq", "Tax Rate", "===========", "Savings Goal" };

		/// <summary>
		/// Binds the box to the rows of the list ("DescComp" or "DescTerm") that match the filter.
		/// </summary>
		public static void LoadDropDownBox(ComboBox box, string filter, string list)
		{
			// Any list name other than "DescComp" gets the term lists.
			string[] descriptions = list == "DescComp" ? DescComp : DescTerm;
			int[] values = list == "DescComp" ? DescCompValue : DescTermValue;

			DataTable table = new DataTable(list);
			table.Columns.Add("Description", typeof(string));
			table.Columns.Add("Value", typeof(int));
			// Runs over the descriptions, so a shorter values array throws
			// IndexOutOfRangeException.
			for (int i = 0; i < descriptions.Length; i++)
			{
				table.Rows.Add(descriptions[i], values[i]);
			}

			box.DisplayMember = "Description";
			box.ValueMember = "Value";
			// The filter is a DataView row filter on the Description and Value columns. With no
			// sort, the rows keep the order of the arrays.
			box.DataSource = new DataView(table, filter, string.Empty, DataViewRowState.CurrentRows);
		}

		/// <summary>
		/// A table whose first column holds the labels of the summary lines of kind "Loan", "Lease" or "Saving".
		/// </summary>
		public static DataTable GetCompareTbl(string kind)
		{
			// Any kind other than "Loan" or "Lease" gets the savings lines.
			string[] lines = kind == "Loan" ? LoanLines : kind == "Lease" ? LeaseLines : SavingLines;

			DataTable table = new DataTable(kind);
			// The single column is named after the kind.
			table.Columns.Add(kind);
			foreach (string line in lines)
			{
				table.Rows.Add(line);
			}
			return table;
		}
	}
}
