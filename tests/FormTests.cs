/*
 * Runs each form through Driver.Run, fills its fields, clicks its menus and buttons, and checks
 * the texts, summary lines, amortization rows, saved files and message boxes that follow. xUnit
 * builds a new instance for each test, so the settings document is read before every test and
 * written back by Dispose afterwards. Dispose also deletes the saved summaries. Message boxes come
 * back from Driver.Run as a list, so a test checks them after the form has closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrasaVan.Mobile.AppTrial;
using DrasaVan.Mobile.CustomControls;
using DrasaVan.Mobile.LLSRPRO_PPCWIN;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace Tests
{
	// Each test starts the program on a form and uses it as a user would. Expected amounts are worked
	// out by hand or by an independent amortization; the settings file is put back after each test.
	public class FormTests : IDisposable
	{
		/// <summary>
		/// This is read before the form can change it, and it throws if the settings file is not in
		/// the application folder.
		/// </summary>
		private readonly string settings = FileDirIO.GetAppSettingDoc();

		public void Dispose()
		{
			// Restoring the settings keeps a choice saved by one test out of the next. Deleting
			// the folders starts each test with no saved summaries.
			FileDirIO.SetAppSettingDoc(settings);
			foreach (string folder in new[] { "Loan", "Lease", "Saving" })
			{
				if (Directory.Exists(Path.Combine(FileDirIO.GetAppDir(), folder)))
					Directory.Delete(Path.Combine(FileDirIO.GetAppDir(), folder), true);
			}
		}

		// 100,000 over 30 years at 6%, paid monthly
		private static void FillLoan(Form form)
		{
			form.Find<TextBox>("txtGross").Text = "100000";
			form.Find<ComboBox>("ddlbTermValue").Text = "30";
			form.Find<TextBox>("txtIntRate").Text = "6";
		}

		// 30,000 with 15,000 residual over 3 years at 6%, 6% sales tax
		private static void FillLease(Form form)
		{
			form.Find<TextBox>("txtGross").Text = "30000";
			form.Find<TextBox>("txtResidual").Text = "15000";
			form.Find<ComboBox>("ddlbTermValue").Text = "3";
			form.Find<TextBox>("txtIntRate").Text = "6";
			form.Find<ComboBox>("nddlbSalesTax").Text = "6.000";
		}

		// 1,000 at first and 100 a month over 10 years at 5% compounded monthly
		private static void FillSavings(Form form)
		{
			form.Find<TextBox>("txtPV").Text = "1000";
			form.Find<TextBox>("txtPeriDeposit").Text = "100";
			form.Find<ComboBox>("ddlbTermValue").Text = "10";
			form.Find<TextBox>("txtIntRate").Text = "5";
		}

		/// <summary>
		/// This is keyed by the form name given to Program, which is Savings, while the folder and
		/// compare kind is Saving.
		/// </summary>
		private static readonly Dictionary<string, Action<Form>> Fill = new Dictionary<string, Action<Form>>
		{
			{ "Loan", FillLoan }, { "Lease", FillLease }, { "Savings", FillSavings }
		};

		private static string[] Summary(Form form)
		{
			// The summary list box is bound to an ArrayList of strings, with one line for each
			// label of AppCons.GetCompareTbl.
			ArrayList lines = (ArrayList)form.Find<ListBox>("lbxSummary").DataSource;
			return (string[])lines.ToArray(typeof(string));
		}

		private static DataTable Amort(Form form)
		{
			return (DataTable)form.Find<DataGrid>("dgAmort").DataSource;
		}

		/// <summary>
		/// Each row blanks the value that the checked radio button asks for. 100,000 at 6% over 30
		/// years costs $599.55 a month. That payment is rounded down from about 599.5505, so the
		/// principal it pays off works back to $99,999.91.
		/// </summary>
		[Theory]
		[InlineData("rbPayment", "100000", "30", "", "txtPayment", "$599.55")]
		[InlineData("rbTerm", "100000", "", "599.55", "ddlbTermValue", "30")]
		[InlineData("rbPrincipal", "", "30", "599.55", "txtGross", "$99,999.91")]
		public void Loan_Calculate_FillsTheMissingValue(string mode, string amount, string term, string payment, string result, string expected)
		{
			Driver.Run("Loan", form =>
			{
				form.Find<RadioButton>(mode).Checked = true;
				form.Find<TextBox>("txtGross").Text = amount;
				form.Find<ComboBox>("ddlbTermValue").Text = term;
				form.Find<TextBox>("txtIntRate").Text = "6";
				form.Find<TextBox>("txtPayment").Text = payment;
				form.Menu("Calculate");
				Assert.Equal(expected, form.Find<Control>(result).Text);
			});
		}

		/// <summary>
		/// The first interest is 100,000 × 6% / 12 = $500.00. Interest over the 360 payments totals
		/// $115,838.45, and the last row leaves a zero balance.
		/// </summary>
		[Fact]
		public void Loan_SummaryAndAmort_ListThePayments()
		{
			Driver.Run("Loan", form =>
			{
				FillLoan(form);
				form.Menu("Calculate");
				string[] summary = Summary(form);
				Assert.Equal(13, summary.Length);
				Assert.Equal("Payments #   = 360", summary[10]);
				Assert.Equal("Total Intrst = $115,838.45", summary[11]);
				DataTable amort = Amort(form);
				Assert.Equal(360, amort.Rows.Count);
				Assert.Equal(500.00m, amort.Rows[0]["Interest"]);
				Assert.Equal(0m, amort.Rows[359]["Balance"]);
				DataGrid grid = form.Find<DataGrid>("dgAmort");
				Assert.Equal(6, grid.TableStyles[0].GridColumnStyles.Count);
				Assert.Equal(Color.LightBlue, grid.AlternatingBackColor);
			});
		}

		/// <summary>
		/// Both the percent and the amount are filled, and the radio button picks which one counts.
		/// 20% down leaves 80,000, and 599.55 × 0.8 = $479.64. A 10,000 down payment leaves 90,000,
		/// and 599.55 × 0.9 = 539.595, shown as $539.60.
		/// </summary>
		[Theory]
		[InlineData("rbDPayPer", "$479.64", "Down Payment = $20,000.00")]
		[InlineData("rbDPayFixed", "$539.60", "Down Payment = $10,000.00")]
		public void Loan_DownPayment_PercentOrAmount(string choice, string payment, string downLine)
		{
			Driver.Run("Loan", form =>
			{
				FillLoan(form);
				form.Find<CheckBox>("cbDownPmt").Checked = true;
				form.Find<RadioButton>(choice).Checked = true;
				form.Find<NumericUpDown>("nudDPayPer").Value = 20;
				form.Find<TextBox>("txtDPayFixed").Text = "10000";
				form.Menu("Calculate");
				Assert.Equal(payment, form.Find<TextBox>("txtPayment").Text);
				Assert.Equal(downLine, Summary(form)[1]);
			});
		}

		/// <summary>
		/// 1,200 a year and 100 a payment both add 100 to each monthly payment. At 699.55 a month
		/// and 0.5% a month, 100,000 is paid off in 252 payments instead of 360.
		/// </summary>
		[Theory]
		[InlineData("rbPrinRedYear", "1200")]
		[InlineData("rbPrinRedPmt", "100")]
		public void Loan_PrincipalReduction_PerYearOrPerPayment(string choice, string reduction)
		{
			Driver.Run("Loan", form =>
			{
				FillLoan(form);
				form.Find<CheckBox>("cbPrinReduc").Checked = true;
				form.Find<RadioButton>(choice).Checked = true;
				form.Find<TextBox>("txtPrinRed").Text = reduction;
				form.Menu("Calculate");
				Assert.Equal(100m, Amort(form).Rows[0]["PrnRdn"]);
				Assert.Equal(252, Amort(form).Rows.Count);
			});
		}

		/// <summary>
		/// The expected payments are half and a quarter of the monthly $599.55, to the cent. Paid
		/// 26 or 52 times a year, they clear the loan in 647 or 1,293 payments, which is about 24.9
		/// years.
		/// </summary>
		[Theory]
		[InlineData(4, "$299.78", 647)]
		[InlineData(5, "$149.89", 1293)]
		public void Loan_AcceleratedPayments_PayOffSooner(int frequency, string payment, int payments)
		{
			Driver.Run("Loan", form =>
			{
				FillLoan(form);
				form.Find<ComboBox>("ddlbPmtFreq").SelectedIndex = frequency;
				form.Find<ComboBox>("ddlbTermValue").Text = "30";
				form.Menu("Calculate");
				Assert.Equal(payment, form.Find<TextBox>("txtPayment").Text);
				Assert.Equal(payments, Amort(form).Rows.Count);
			});
		}

		/// <summary>
		/// An amount of only spaces stops the calculation with one message box and leaves the
		/// payment empty.
		/// </summary>
		[Fact]
		public void Loan_BlankAmount_SaysAmountRequired()
		{
			List<string> messages = Driver.Run("Loan", form =>
			{
				FillLoan(form);
				form.Find<TextBox>("txtGross").Text = " ";
				form.Menu("Calculate");
				Assert.Equal(string.Empty, form.Find<TextBox>("txtPayment").Text);
			});
			Assert.Equal(new[] { "Amount required!" }, messages);
		}

		/// <summary>
		/// No down payment: the depreciation fee is (30,000 − 15,000) / 36 = 416.67, the money
		/// factor is 6 / 2400 = 0.0025, and the lease fee is 45,000 × 0.0025 = 112.50. That makes
		/// 529.17, and adding 6% tax gives $560.92. With 10% down, 3,000 comes off the gross:
		/// 333.33 + 105.00 = 438.33, and adding tax gives $464.63.
		/// </summary>
		[Theory]
		[InlineData(false, null, "$560.92", "Depre Fee    = $416.67")]
		[InlineData(true, null, "$464.63", "Depre Fee    = $333.33")]
		// the sales tax entry picked after 6.750: 6.875% of 529.17
		[InlineData(false, "6.750", "$565.55", "Depre Fee    = $416.67")]
		public void Lease_Calculate_MonthlyPayment(bool tenPercentDown, string taxAfter, string payment, string feeLine)
		{
			Driver.Run("Lease", form =>
			{
				FillLease(form);
				ComboBox tax = form.Find<ComboBox>("nddlbSalesTax");
				if (taxAfter != null)
					tax.SelectedIndex = tax.Items.IndexOf(taxAfter) + 1;
				form.Find<CheckBox>("cbDownPmt").Checked = tenPercentDown;
				form.Find<NumericUpDown>("nudDPayPer").Value = 10;
				form.Menu("Calculate");
				Assert.Equal(payment, form.Find<TextBox>("txtPayment").Text);
				Assert.Equal(feeLine, Summary(form)[9]);
				Assert.Equal("Total Paymnt = " + payment, Summary(form)[12]);
			});
		}

		/// <summary>
		/// 1,000 grows to 1,647.01 over 120 months at 5%/12, and 100 deposited at the end of each
		/// month grows to 15,528.23. Together they make $17,175.24. Each of the other modes works
		/// back from that goal to the value it leaves out.
		/// </summary>
		[Theory]
		[InlineData("rbFV", "txtFV", "", "$17,175.24")]
		[InlineData("rbTermDeposit", "txtPeriDeposit", "17175.24", "$100.00")]
		[InlineData("rbInitDeposit", "txtPV", "17175.24", "$1,000.00")]
		public void Savings_Calculate_FillsTheMissingValue(string mode, string result, string goal, string expected)
		{
			Driver.Run("Savings", form =>
			{
				form.Find<RadioButton>(mode).Checked = true;
				FillSavings(form);
				form.Find<TextBox>("txtFV").Text = goal;
				form.Menu("Calculate");
				Assert.Equal(expected, form.Find<TextBox>(result).Text);
				Assert.Equal("Savings Goal  = $17,175.24", Summary(form)[9]);
			});
		}

		/// <summary>
		/// With no monthly deposit, 1,647.01 discounted over 120 months at 5%/12 comes back to
		/// $1,000.00.
		/// </summary>
		[Fact]
		public void Savings_PresentValue_OfAFutureAmount()
		{
			Driver.Run("Savings", form =>
			{
				form.Find<RadioButton>("rbPV").Checked = true;
				FillSavings(form);
				form.Find<TextBox>("txtPeriDeposit").Text = "";
				form.Find<TextBox>("txtFV").Text = "1647.01";
				form.Menu("Calculate");
				Assert.Equal("$1,000.00", form.Find<TextBox>("txtPV").Text);
			});
		}

		/// <summary>
		/// The 25% tax rate is filled in both rows. Depositing at the start of each month earns one
		/// more month on every deposit: 15,528.23 × (1 + 0.05/12) ≈ 15,592.93, plus 1,647.01, gives
		/// $17,239.94. The cbTax row expects less than the untaxed 17,175.24.
		/// </summary>
		[Theory]
		[InlineData("cbPeriBegin", "$17,239.94")]
		[InlineData("cbTax", "$16,005.98")]
		public void Savings_DepositAtBeginingAndTax_Options(string option, string goal)
		{
			Driver.Run("Savings", form =>
			{
				form.Find<ComboBox>("nddlbTaxRate").Text = "25";
				form.Find<CheckBox>(option).Checked = true;
				FillSavings(form);
				form.Menu("Calculate");
				Assert.Equal(goal, form.Find<TextBox>("txtFV").Text);
			});
		}

		/// <summary>
		/// For monthly compounding, 1.01^12 − 1 = 12.6825%, and the reverse conversion gives
		/// 12.0000.
		/// </summary>
		[Theory]
		[InlineData("rbAPY", "txtAPR", "12", "txtAPY", "12.6825")]
		[InlineData("rbAPR", "txtAPY", "12.6825", "txtAPR", "12.0000")]
		public void APRAPY_Converts_ForTheCompounding(string convert, string input, string value, string output, string expected)
		{
			Driver.Run("APRAPY", form =>
			{
				form.Find<ComboBox>("ddlbCompFreq").SelectedIndex = 3; // Monthly
				form.Find<RadioButton>(convert).Checked = true;
				form.Find<TextBox>(input).Text = value;
				form.Menu("Calculate");
				Assert.Equal(expected, form.Find<TextBox>(output).Text);
			});
		}

		/// <summary>
		/// The market value is 200,000 × 1.03^10 ≈ 268,783. A 6% fee is 16,127 and leaves 252,656.
		/// A 10,000 fee is 3.72% of the value and leaves 258,783, and the typed amount keeps its
		/// text.
		/// </summary>
		[Theory]
		[InlineData("rbPercent", "6", "", "$16,127", "6", "$252,656")]
		[InlineData("rbAmount", "", "10000", "10000", "3.72", "$258,783")]
		public void Appraisal_MarketValueFeeAndProceeds(string by, string percent, string amount, string fee, string feePercent, string proceeds)
		{
			Driver.Run("Appraisal", form =>
			{
				form.Find<NumericTextBox>("ntxtPurchPrice").Text = "200000";
				form.Find<NumericComboBox>("nddlbYears").Text = "10";
				form.Find<NumericTextBox>("ntxtAppre").Text = "3";
				form.Find<RadioButton>(by).Checked = true;
				form.Find<NumericTextBox>("ntxtCommPer").Text = percent;
				form.Find<NumericTextBox>("ntxtCommAmt").Text = amount;
				form.Menu("Calculate");
				Assert.Equal("$268,783", form.Find<NumericTextBox>("ntxtValueMkt").Text);
				Assert.Equal(fee, form.Find<NumericTextBox>("ntxtCommAmt").Text);
				Assert.Equal(feePercent, form.Find<NumericTextBox>("ntxtCommPer").Text);
				Assert.Equal(proceeds, form.Find<NumericTextBox>("ntxtSalesProceeds").Text);
			});
		}

		/// <summary>
		/// Save stores the choice, and Retrieve brings it back after the choice is cleared. A
		/// second run of the program then starts with the choice set, so it lives in the settings
		/// document.
		/// </summary>
		[Theory]
		[InlineData("Loan", "rbTerm")]
		[InlineData("Lease", "cbDownPmt")]
		[InlineData("Savings", "cbPeriBegin")]
		public void Options_SaveAndRetrieve_KeepTheChoice(string formName, string choice)
		{
			Action<Form, bool> check = (form, value) =>
			{
				Control control = form.Find<Control>(choice);
				if (control is RadioButton)
					((RadioButton)control).Checked = value;
				else
					((CheckBox)control).Checked = value;
			};
			Func<Form, bool> isChecked = form =>
			{
				Control control = form.Find<Control>(choice);
				return control is RadioButton ? ((RadioButton)control).Checked : ((CheckBox)control).Checked;
			};
			Driver.Run(formName, form =>
			{
				Assert.False(isChecked(form));
				check(form, true);
				form.Menu("Save");
				check(form, false);
				form.Menu("Retrieve");
				Assert.True(isChecked(form));
			});
			Driver.Run(formName, form => Assert.True(isChecked(form)));
		}

		/// <summary>
		/// The first press has no file name and only shows a message. The second press writes the
		/// summary into the kind's folder as XYZ followed by the name. For the loan, the last line
		/// is 100,000 + 115,838.45.
		/// </summary>
		[Theory]
		[InlineData("Loan", "tcLoan", "btnSaveSum", "Loan", " $215,838.45")]
		[InlineData("Lease", "tcLease", "btnSave", "Lease", " $560.92")]
		[InlineData("Savings", "tcSavings", "btnSave", "Saving", " $17,175.24")]
		public void SaveSummary_WritesTheLinesUnderTheFileName(string formName, string tabs, string save, string kind, string lastLine)
		{
			string[] summary = null;
			List<string> messages = Driver.Run(formName, form =>
			{
				Fill[formName](form);
				form.Menu("Calculate");
				summary = Summary(form);
				form.Find<TabControl>(tabs).SelectedIndex = 2;
				form.Press(save);
				form.Find<TextBox>("txtFileName").Text = "Home";
				form.Press(save);
			});
			Assert.Equal(new[] { "File Name required!.", formName + " Home saved." }, messages);
			string[] saved = File.ReadAllLines(Path.Combine(FileDirIO.GetAppDir(), kind, "XYZHome"));
			Assert.Equal(lastLine, saved[saved.Length - 1]);
			// Compare labels these lines with the text before their "="
			DataTable compare = AppCons.GetCompareTbl(kind);
			Assert.Equal(summary.Length, compare.Rows.Count);
			for (int i = 0; i < summary.Length; i++)
				Assert.Equal(summary[i].Substring(0, summary[i].LastIndexOf("= ")).Trim(), compare.Rows[i][0]);
		}

		/// <summary>
		/// btnCompare opens the compare form, which Driver hands to the second action. Row 9 is the
		/// Payment line, which is 2 × 599.55 = 1,199.10 for 200,000. Deleting with only the first
		/// item checked removes that file from the list and from the disk.
		/// </summary>
		[Fact]
		public void Compare_FromLoanSummary_ShowsAndDeletesSavedLoans()
		{
			Driver.Run("Loan", form =>
			{
				form.Find<TabControl>("tcLoan").SelectedIndex = 2;
				foreach (string amount in new[] { "100000", "200000" })
				{
					FillLoan(form);
					form.Find<TextBox>("txtGross").Text = amount;
					form.Menu("Calculate");
					form.Find<TabControl>("tcLoan").SelectedIndex = 2;
					form.Find<TextBox>("txtFileName").Text = "L" + amount;
					form.Press("btnSaveSum");
				}
				form.Press("btnCompare");
			}, compare =>
			{
				ListView files = compare.Find<ListView>("lvFileList");
				Assert.Equal(2, files.Items.Count);
				Assert.Equal("L100000", files.Items[0].Text);
				files.Items[0].Checked = files.Items[1].Checked = true;
				compare.Press("btnCompare");
				DataGrid grid = compare.Find<DataGrid>("dgCompare");
				DataTable table = (DataTable)grid.DataSource;
				Assert.Equal(3, table.Columns.Count);
				Assert.Equal(" $100,000.00", table.Rows[0]["L100000"]);
				Assert.Equal(" $1,199.10", table.Rows[9]["L200000"]);
				Assert.Equal(Color.LightBlue, grid.AlternatingBackColor);

				compare.Find<TabControl>("tcCompare").SelectedIndex = 0;
				files.Items[1].Checked = false;
				compare.Press("btnDelete");
				Assert.Single(files.Items);
				Assert.Equal("L200000", files.Items[0].Text);
			});
			Assert.False(File.Exists(Path.Combine(FileDirIO.GetAppDir(), "Loan", "XYZL100000")));
		}

		/// <summary>
		/// Dispose deleted the saved folders, so Refresh finds nothing and shows one message.
		/// </summary>
		[Fact]
		public void Compare_RefreshWithNoneSaved_SaysNotFound()
		{
			List<string> messages = Driver.Run("Compare", form =>
			{
				form.Find<RadioButton>("rbSaving").Checked = true;
				form.Press("btnRefresh");
			});
			Assert.Equal(new[] { "Saved summary not found." }, messages);
		}

		/// <summary>
		/// Focusing a field raises the panel, and the tab control shrinks to the 188 pixels the
		/// panel leaves. Tab 3 restores the full height. InputPanel keeps one Enabled state for all
		/// instances, so enabling a new one raises the panel in the compare form too.
		/// </summary>
		[Fact]
		public void InputPanel_RaisedByAField_LoweredByAmortAndCompareTabs()
		{
			Driver.Run("Loan", form =>
			{
				TabControl tabs = form.Find<TabControl>("tcLoan");
				int fullHeight = tabs.Height;
				form.Find<TextBox>("txtGross").Focus();
				Assert.Equal(188, tabs.Height);
				tabs.SelectedIndex = 3;
				Assert.Equal(fullHeight, tabs.Height);

				tabs.SelectedIndex = 2;
				form.Press("btnCompare");
				Assert.Equal(fullHeight, tabs.Height);
			}, compare =>
			{
				// the user raises the panel by hand: there is one panel on the device
				new InputPanel().Enabled = true;
				TabControl tabs = compare.Find<TabControl>("tcCompare");
				Assert.Equal(188, tabs.Height);
				tabs.SelectedIndex = 1;
				Assert.NotEqual(188, tabs.Height);
			});
		}
	}
}
