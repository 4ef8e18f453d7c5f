/*
 * Calculates one unknown in a savings plan (the future value, the periodic deposit, the initial
 * deposit or the present value) on a Windows CE form, then lists the inputs and the result as a
 * summary. The Calculate menu reads every field into a fresh SvValues, and the checked radio
 * button picks a Calc method. That method combines per-period rates from GetRatePerPeriod with
 * TimeValue.SavingCalc calls and writes its result back into a text box. Dropdowns depend on each
 * other: the deposit frequency and the tax box filter the term-frequency list, which in turn
 * rebuilds the term-count list. Option choices round-trip through the APP/SV node of an XML
 * settings document, and the summary can be saved as a text file or compared on another form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DrasaVan.Mobile.TimeValue;
using DrasaVan.Mobile.AppTrial;
using System.IO;
using System.Xml;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
	/// <summary>
	/// Summary description for Savings.
	/// </summary>
	public class Savings : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mnuSavings;
		private System.Windows.Forms.TabControl tcSavings;
		private System.Windows.Forms.TabPage tpSavings;
		private System.Windows.Forms.TabPage tpOptions;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Panel pnlSaving;
		private System.Windows.Forms.RadioButton rbInitDeposit;
		private System.Windows.Forms.RadioButton rbTermDeposit;
		private System.Windows.Forms.RadioButton rbFV;
		private System.Windows.Forms.ComboBox ddlbTerm;
		private System.Windows.Forms.TextBox txtFV;
		public System.Windows.Forms.TextBox txtPeriDeposit;
		private System.Windows.Forms.TextBox txtIntRate;
		public System.Windows.Forms.TextBox txtPV;
		private System.Windows.Forms.MenuItem smnuCalculate;
		public System.Windows.Forms.MenuItem smnuOptions;
		private System.Windows.Forms.ComboBox ddlbDepositFreq;
		private System.Windows.Forms.ComboBox ddlbCompFreq;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.MenuItem smnuOptionSave;
		private System.Windows.Forms.MenuItem smnuOptionRetrieve;
		private System.Windows.Forms.RadioButton rbPV;
		private System.Windows.Forms.CheckBox cbTax;
		private System.Windows.Forms.CheckBox cbPeriBegin;
		private Microsoft.WindowsCE.Forms.InputPanel ipnlEntry;
		private System.Windows.Forms.TabPage tpSummary;
		private System.Windows.Forms.Button btnCompare;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.ListBox lbxSummary;
		private System.Windows.Forms.ComboBox ddlbTermValue;
		private DrasaVan.Mobile.CustomControls.NumericComboBox nddlbTaxRate;
		/// <summary>
		/// Inputs and results of the latest calculation. CalculateSavings replaces it on each run
		/// and every Calc helper reads and writes it, so the helpers only work after
		/// CalculateSavings has filled it.
		/// </summary>
		SvValues svValues;
		/// <summary>
		/// Summary lines built by DoSummary and bound to lbxSummary. SaveSummary reads them back,
		/// so a save needs a summary from an earlier calculation.
		/// </summary>
		ArrayList arrSum;
		/// <summary>
		/// True only while PrepareComboBoxDataSource binds the dropdowns, so the selection-changed
		/// handlers fired by that binding return at once.
		/// </summary>
		bool IsFormLoading = false;
		/// <summary>
		/// Form height captured at construction and given back to the tab control when the input
		/// panel closes.
		/// </summary>
		int tabOrigHeight;
		Rectangle VisibleRect;

		#region Constructors and Destructor

		/// <summary>
		/// Savings Class Constructor
		/// </summary>
		public Savings()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			// The tab control starts at the full form height. If the soft input panel is already
			// up when the form is built, no change event reports that state, so the handler is run
			// directly to shrink the tabs.
			tabOrigHeight = this.Size.Height;
			this.tcSavings.Height = tabOrigHeight;
			if(this.ipnlEntry.Enabled == true)
			{
				ipnlEntry_EnabledChanged(null, null);
			}
		}
		#endregion

		#region Event Handlers

		private void Savings_Load(object sender, System.EventArgs e)
		{
			// Binding data sources raises SelectedIndexChanged on the dropdowns, and the flag
			// makes those handlers skip their cascading reloads. It is cleared before
			// RetrieveUserOption so that restored selections do refilter ddlbTerm and rebuild
			// ddlbTermValue.
			IsFormLoading = true;
			PrepareComboBoxDataSource();
			IsFormLoading = false;
			RetrieveUserOption();
		}
		private void Savings_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Tears down the input panel, the menu, the radio panel and the tab control as the
			// form closes, then empties the form's control collection.
			this.ipnlEntry.Dispose();
			this.mnuSavings.Dispose();
			this.pnlSaving.Dispose();
			this.tcSavings.Dispose();
			this.Controls.Clear();
		}
		private void TextBox_GotFocus(object sender, System.EventArgs e)
		{
			CusVal.TextBox_GotFocus(sender, e);
		}
		private void TextBox_LostFocus(object sender, System.EventArgs e)
		{
			CusVal.TextBox_LostFocus(sender, e);
		}
		/// <summary>
		/// When the soft input panel opens, the tab control is cut to the height of the desktop
		/// area the panel leaves visible, keeping the fields above it. When the panel closes, the
		/// height saved at construction comes back.
		/// </summary>
		private void ipnlEntry_EnabledChanged(object sender, System.EventArgs e)
		{
			if(this.ipnlEntry.Enabled == true)
			{
				VisibleRect = this.ipnlEntry.VisibleDesktop;
				tcSavings.Height = VisibleRect.Height;
			}
			else
			{
				tcSavings.Height = tabOrigHeight;
			}
		}
		/// <summary>
		/// Only the deposit-frequency box is handled here. With tax off, the term list is limited
		/// to frequencies no greater than the deposit frequency: a selected value of 4 gives the
		/// filter "Value &lt;= 4". With tax on, the list keeps the single entry set by
		/// cbBox_CheckStateChanged.
		/// </summary>
		private void ddlbBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(IsFormLoading == true)
				return;
			if(sender == ddlbDepositFreq)
			{
				int TF = System.Convert.ToInt32(ddlbDepositFreq.SelectedValue.ToString());
				if(cbTax.Checked == false)
				{
					string ConStr = "Value <= " + TF;
					AppCons.LoadDropDownBox(ddlbTerm, ConStr, "DescTerm");
				}
			}
		}
		/// <summary>
		/// Checking tax limits the term list to the entry with value 1. Unchecking it re-runs the
		/// deposit-frequency handler, so the filter based on deposit frequency comes back.
		/// </summary>
		private void cbBox_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(sender == cbTax)
			{
				if(cbTax.Checked == true)
				{
					AppCons.LoadDropDownBox(ddlbTerm, "Value = '1'", "DescTerm");
				}
				else
					ddlbBox_SelectedIndexChanged(this.ddlbDepositFreq, null);
			}
		}
		/// <summary>
		/// Rebuilds the term-count list as a blank entry followed by 3, 5, 7, 10, 15, 20, 30 and 40
		/// times the selected term value. It then restores the old index so the same multiplier
		/// stays chosen: value 12 with index 2 selected gives 60. The blank entry stays at index 0.
		/// </summary>
		private void ddlbTerm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(IsFormLoading)
				return;
			if(ddlbTerm.SelectedIndex > -1)
			{
				int iTermValSel;
				int iTerm;
				iTermValSel = ddlbTermValue.SelectedIndex;
				ddlbTermValue.Items.Clear();
				iTerm = System.Convert.ToInt32(ddlbTerm.SelectedValue.ToString());
				ddlbTermValue.Items.Add("");
				ddlbTermValue.Items.Add(iTerm * 3);
				ddlbTermValue.Items.Add(iTerm * 5);
				ddlbTermValue.Items.Add(iTerm * 7);
				ddlbTermValue.Items.Add(iTerm * 10);
				ddlbTermValue.Items.Add(iTerm * 15);
				ddlbTermValue.Items.Add(iTerm * 20);
				ddlbTermValue.Items.Add(iTerm * 30);
				ddlbTermValue.Items.Add(iTerm * 40);
				ddlbTermValue.SelectedIndex = iTermValSel;
			}
		}
		/// <summary>
		/// Labels are reset to their deposit wording first because only the present-value mode
		/// renames them. The field to be calculated is made read-only and light blue, and
		/// EnableFields unlocks the other two, which is how the previous target gets unlocked. Each
		/// radio button raises this handler both when checked and when unchecked, so it branches on
		/// whichever button is now checked rather than on sender.
		/// </summary>
		private void rbCalc_CheckedChanged(object sender, System.EventArgs e)
		{
			this.label1.Text = "Initial Deposit:";
			this.label6.Text = "Savings Goal:";
			if(this.rbFV.Checked == true)
			{	
				this.txtFV.ReadOnly = true;
				this.txtFV.BackColor = Color.LightBlue;
				EnableFields(true, true, false);
			}
			else if(this.rbTermDeposit.Checked == true)
			{
				this.txtPeriDeposit.ReadOnly = true;
				this.txtPeriDeposit.BackColor = Color.LightBlue;
				EnableFields(true, false, true);
			}
			else if(this.rbInitDeposit.Checked == true)
			{
				this.txtPV.ReadOnly = true;
				this.txtPV.BackColor = Color.LightBlue;
				EnableFields(false, true, true);
			}
			else if(this.rbPV.Checked == true)
			{
				this.label1.Text = "Present Value:";
				this.label6.Text = "Future Value:";
				this.txtPV.ReadOnly = true;
				this.txtPV.BackColor = Color.LightBlue;
				EnableFields(false, true, true);
			}
		}
		/// <summary>
		/// Every input is parsed into a new SvValues, amounts to 2 decimals and the rate to 4,
		/// before the target box is cleared. The chosen Calc method then zeroes and recomputes the
		/// target value. A term that fails to parse shows "Invalid Term!" and stops. Any exception
		/// from validation or from the Calc methods is reported as "Check input values!".
		/// </summary>
		private void CalculateSavings()
		{
			lbxSummary.DataSource = null;
			this.svValues = new SvValues();
			this.svValues.InitDeposit = System.Convert.ToDouble(CusVal.ConvertStringToDecimal(txtPV.Text.Trim(), 2));
			this.svValues.PeriDeposit = System.Convert.ToDouble(CusVal.ConvertStringToDecimal(txtPeriDeposit.Text.Trim(), 2));
			this.svValues.PeriDepositFreq = CusVal.ConvertStringToInteger(ddlbDepositFreq.SelectedValue.ToString());
			this.svValues.IntRate = System.Convert.ToDouble(CusVal.ConvertStringToDecimal(this.txtIntRate.Text.Trim(), 4));
			this.svValues.IntRateCompFreq = CusVal.ConvertStringToInteger(ddlbCompFreq.SelectedValue.ToString());
			
			try{
				this.svValues.Term = CusVal.ConvertStringToInteger(ddlbTermValue.Text.Trim());
			}
			catch
			{
				MessageBox.Show("Invalid Term!", "Error");
				ddlbTermValue.Focus();
				this.Menu = this.mnuSavings;
				return;
			}
			this.svValues.TermFreq = CusVal.ConvertStringToInteger(ddlbTerm.SelectedValue.ToString());
			this.svValues.FV = System.Convert.ToDouble(CusVal.ConvertStringToDecimal(txtFV.Text.Trim(), 2));
			this.svValues.TaxRate = System.Convert.ToDouble(nddlbTaxRate.DecimalValue);
			try
			{
				// Future value needs an initial or a periodic deposit, and the periodic-deposit
				// mode needs a goal. The initial-deposit and present-value modes need a goal or a
				// periodic deposit.
				if(this.rbFV.Checked == true)
				{
					txtFV.Text = "";
					if(CheckReqFields(false, false, false, true, false) == false)
					{
						this.Menu = this.mnuSavings;
						return;
					}
					this.CalcFV();
				}
				else if(this.rbTermDeposit.Checked == true)
				{
					txtPeriDeposit.Text = "";
						if(CheckReqFields(false, false, true, false, false) == false)
					{
						this.Menu = this.mnuSavings;
						return;
					}
					this.CalcPeriDeposit();
				}
				else if(this.rbInitDeposit.Checked == true)
				{
					txtPV.Text = "";
					if(CheckReqFields(false, false, false, false, true) == false)
					{
						this.Menu = this.mnuSavings;
						return;
					}
					this.CalcInitDeposit();
				}
				else if(this.rbPV.Checked == true)
				{
					txtPV.Text = "";
						if(CheckReqFields(false, false, false, false, true) == false)
					{
						this.Menu = this.mnuSavings;
						return;
					}
					this.CalcPV();
				}
				else
				{
					return;
				}
			}
			catch
			{
				MessageBox.Show("Check input values!", "Error");
				this.Menu = this.mnuSavings;
				return;
			}

			try
			{
				// In present-value mode, the list emptied at the start of this method stays empty.
				if(this.rbPV.Checked == false)
					this.DoSummary();
			}
			catch
			{
				MessageBox.Show("Generating summary failed!", "Error");
				this.Menu = this.mnuSavings;
			}
			tcSavings.SelectedIndex = 0;
		}
		/// <summary>
		/// The future value is the grown initial deposit plus the grown deposit stream. Each part
		/// is added only when its amount is positive, so with both amounts at zero the result is 0.
		/// The total is shown in currency format.
		/// </summary>
		private void CalcFV()
		{
			txtFV.Text = "";
			this.svValues.FV = 0;
			if(this.svValues.InitDeposit > 0)
			{
				double dFV = CalcFVInitDeposit();
				this.svValues.FV += dFV;
			}
			if(this.svValues.PeriDeposit > 0)
			{
				double dFV = CalcFVPeriDeposit();
				this.svValues.FV += dFV;
			}
			txtFV.Text = this.svValues.FV.ToString("c2");
		}
		/// <summary>
		/// Works back from the goal: the future value of the initial deposit is subtracted, and the
		/// deposit stream must cover the rest. For example, a 10,000 goal with the initial deposit
		/// growing to 12,000 leaves -2,000. No deposit is then computed, a message says the initial
		/// deposit is enough, and the box shows zero.
		/// </summary>
		private void CalcPeriDeposit()
		{
			this.svValues.PeriDeposit = 0;
			txtPeriDeposit.Text = "";
			double dFV = this.svValues.FV;
			if(this.svValues.InitDeposit > 0)
			{
				double dFVInitInv = CalcFVInitDeposit();
				dFV = dFV - dFVInitInv;
			}
			if(dFV > 0)
			{
				this.svValues.PeriDeposit = CalcPeriDepositFV(dFV);
			}
			else
			{
				MessageBox.Show("Term Deposit not required. Initial Deposit alone is sufficient to reach the Goal!", "Info");
				this.Menu = this.mnuSavings;
			}
			txtPeriDeposit.Text = this.svValues.PeriDeposit.ToString("c2");
		}
		/// <summary>
		/// Mirrors CalcPeriDeposit with the roles swapped. The deposit stream's future value is
		/// taken off the goal, and the remainder is discounted back over the term with CalcPVFV. A
		/// remainder of zero or less leaves InitDeposit at 0 and shows a message.
		/// </summary>
		private void CalcInitDeposit()
		{
			this.svValues.InitDeposit = 0;
			txtPV.Text = "";
			double dFV = this.svValues.FV;
			if(this.svValues.PeriDeposit > 0)
			{
				double dFVPeriInv = CalcFVPeriDeposit();
				dFV = dFV - dFVPeriInv;
				
			}
			if(dFV > 0)
			{
				this.svValues.InitDeposit = CalcPVFV(dFV);
			}
			else
			{
				MessageBox.Show("Initial Deposit not required. Term Deposit alone is sufficient to reach the Goal!", "Info");
				this.Menu = this.mnuSavings;
			}
			txtPV.Text = this.svValues.InitDeposit.ToString("c2");
		}
		/// <summary>
		/// The present value is the sum of the discounted goal and the discounted deposit stream,
		/// each skipped when not positive. The total is stored in InitDeposit and shown in txtPV.
		/// </summary>
		private void CalcPV()
		{
			txtPV.Text = "";
			this.svValues.InitDeposit = 0;
			if(this.svValues.FV > 0)
			{
				double dPV = CalcPVFV(this.svValues.FV);
				this.svValues.InitDeposit += dPV;
			}
			if(this.svValues.PeriDeposit > 0)
			{
				double dPV = CalcPVPeriDeposit();
				this.svValues.InitDeposit += dPV;
			}
			txtPV.Text = this.svValues.InitDeposit.ToString("c2");
		}
		/// <summary>
		/// The lump sum uses the rate per term period and takes Term as the number of periods,
		/// which matches the term-count list being built from multiples of the term frequency.
		/// </summary>
		private double CalcFVInitDeposit()
		{
			double dRateTermFreq = this.GetRatePerPeriod(this.svValues.TermFreq);
			double dFV;
			dFV = TimeValue.SavingCalc.CalculateInvestmentFutureValue(this.svValues.InitDeposit, dRateTermFreq, this.svValues.Term);
			return dFV;
		}
		/// <summary>
		/// Deposits may come at a different frequency from the term, so the deposit count is
		/// rescaled as years (Term / TermFreq) times deposits per year. For example, Term 60 at
		/// TermFreq 12 is 5 years, and with PeriDepositFreq 4 that gives 20 deposits at the
		/// per-deposit rate. cbPeriBegin chooses deposits at the start of each period.
		/// </summary>
		private double CalcFVPeriDeposit()
		{
			double dRatePeriDepFreq = this.GetRatePerPeriod(this.svValues.PeriDepositFreq);
			double dTerm = System.Convert.ToDouble(this.svValues.Term)/System.Convert.ToDouble(this.svValues.TermFreq);
			double dNPer = dTerm * this.svValues.PeriDepositFreq;
			double dFV = 0;
			if(cbPeriBegin.Checked == true)
				{
					dFV = TimeValue.SavingCalc.CalculatePeriodicInvestmentFutureValue(this.svValues.PeriDeposit, dRatePeriDepFreq, dNPer, true);
				}
				else
				{
					dFV = TimeValue.SavingCalc.CalculatePeriodicInvestmentFutureValue(this.svValues.PeriDeposit, dRatePeriDepFreq, dNPer, false);
				}			
			return dFV;
		}
		/// <summary>
		/// Uses the same deposit count and rate as CalcFVPeriDeposit but solves for the deposit
		/// that reaches FutureValue. A fractional count is passed through unrounded: Term 30 at
		/// TermFreq 12 with PeriDepositFreq 3 gives 7.5.
		/// </summary>
		private double CalcPeriDepositFV(double FutureValue)
		{
			double dRatePeriDepFreq = this.GetRatePerPeriod(this.svValues.PeriDepositFreq);
			double dTerm = System.Convert.ToDouble(this.svValues.Term)/System.Convert.ToDouble(this.svValues.TermFreq);
			double dNPer = dTerm * this.svValues.PeriDepositFreq;
			double dPeriDep = 0;
			if(cbPeriBegin.Checked == true)
			{
				dPeriDep = DrasaVan.Mobile.TimeValue.SavingCalc.CalculatePeriodicInvestmentRequired(FutureValue, dRatePeriDepFreq, dNPer, true);
			}
			else
			{
				dPeriDep = DrasaVan.Mobile.TimeValue.SavingCalc.CalculatePeriodicInvestmentRequired(FutureValue, dRatePeriDepFreq, dNPer, false);
			}
			return dPeriDep;
		}
		/// <summary>
		/// Discounts FutureValue over Term periods at the term-frequency rate. Both the
		/// initial-deposit and the present-value modes use it.
		/// </summary>
		private double CalcPVFV(double FutureValue)
		{
			double dRateTermFreq = this.GetRatePerPeriod(this.svValues.TermFreq);
			double dPV = 0;
			dPV = DrasaVan.Mobile.TimeValue.SavingCalc.CalculateFutureAmountPresentValue(FutureValue, dRateTermFreq, this.svValues.Term);
			return dPV;
		}
		/// <summary>
		/// Present value of the deposit stream, with the deposit count worked out as in
		/// CalcFVPeriDeposit. Here TermFreq is an int promoted to double, which gives the same
		/// quotient.
		/// </summary>
		private double CalcPVPeriDeposit()
		{
			double dRatePeriDepFreq = this.GetRatePerPeriod(this.svValues.PeriDepositFreq);
			double dTerm = System.Convert.ToDouble(this.svValues.Term)/this.svValues.TermFreq;
			double dNPer = dTerm * this.svValues.PeriDepositFreq;
			double dPV = 0;
			if(cbPeriBegin.Checked == true)
			{
				dPV = DrasaVan.Mobile.TimeValue.SavingCalc.CalculatePeriodicInvestmentPresentValue(this.svValues.PeriDeposit, dRatePeriDepFreq, dNPer, true);
			}
			else
			{
				dPV = DrasaVan.Mobile.TimeValue.SavingCalc.CalculatePeriodicInvestmentPresentValue(this.svValues.PeriDeposit, dRatePeriDepFreq, dNPer, false);
			}
			return dPV;
		}
		/// <summary>
		/// The nominal rate and its compounding frequency go to IntRateCalc.GetAPY. With tax on,
		/// that yield is cut by the tax share (a yield of 5 with TaxRate 25 becomes 3.75) and kept
		/// in IntRateAfterTax. The yield is then turned back into an annual rate for ConvertFreq
		/// periods and split evenly across them, so the deposits and the term each get a rate
		/// matching their own frequency.
		/// </summary>
		private double GetRatePerPeriod(int ConvertFreq)
		{
			double dAPY;
			dAPY = IntRateCalc.GetAPY(svValues.IntRate, svValues.IntRateCompFreq);
			if(cbTax.Checked == true)
			{
				dAPY = dAPY * (1 - (this.svValues.TaxRate/100));
				svValues.IntRateAfterTax = dAPY;
			}
			double dAPR;
			dAPR = IntRateCalc.GetAPR(dAPY, ConvertFreq);
			double dRatePeriod;
			dRatePeriod = dAPR / ConvertFreq;
			return dRatePeriod;
		}
		/// <summary>
		/// The flags say which amounts must be non-zero. Checks run in order, and the first failure
		/// shows a message, focuses the field and returns false. Term and interest rate are
		/// required in every call.
		/// </summary>
		private bool CheckReqFields(bool isPV, bool isDeposit, bool isFV, bool isPVOrDeposit, bool isFVOrDeposit)
		{
			if(isPV == true && this.svValues.InitDeposit == 0)
			{
				MessageBox.Show("Amount required!", "Required");
				this.txtPV.Focus();
				return false;
			}
			if(isDeposit == true && this.svValues.PeriDeposit == 0)
			{
				MessageBox.Show("Term Deposit required!", "Required");
				this.txtPeriDeposit.Focus();
				return false;
			}
			if(isFV == true && this.svValues.FV == 0)
			{
				MessageBox.Show("Amount required!", "Required");
				this.txtFV.Focus();
				return false;
			}
			if(isPVOrDeposit == true && this.svValues.InitDeposit == 0 && this.svValues.PeriDeposit == 0)
			{
				MessageBox.Show("Amount required!", "Required");
				this.txtPV.Focus();
				return false;
			}
			if(isFVOrDeposit == true && this.svValues.FV == 0 && this.svValues.PeriDeposit == 0)
			{
				MessageBox.Show("Amount required!", "Required");
				this.txtFV.Focus();
				return false;
			}
			if(this.svValues.Term == 0)
			{
				MessageBox.Show("Term required!", "Required");
				this.ddlbTermValue.Focus();
				return false;
			}
			if(this.svValues.IntRate == 0)
			{
				MessageBox.Show("Interest Rate required!", "Required");
				this.txtIntRate.Focus();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Only unlocks: each true flag makes its box editable and white, and a false flag leaves
		/// that box as it is. Callers therefore lock the target box themselves.
		/// </summary>
		private void EnableFields(bool isPV, bool isCompDep, bool isFV)
		{
			if(isPV == true)
			{
				this.txtPV.ReadOnly = false;
				this.txtPV.BackColor = Color.White;
			}
			if(isCompDep == true)
			{
				this.txtPeriDeposit.ReadOnly = false;
				this.txtPeriDeposit.BackColor = Color.White;
			}
			if(isFV == true)
			{
				this.txtFV.ReadOnly = false;
				this.txtFV.BackColor = Color.White;
			}
		}
		/// <summary>
		/// Each label and its equals sign are padded to the same width, 16 characters including the
		/// space after the sign, which SaveSummary relies on when it strips the labels. Term years
		/// are Term / TermFreq in decimal, so 60/12 shows 5.00. The tax rate shows 0 when tax is
		/// off, even if a rate is chosen. Selecting the last row highlights the goal line.
		/// </summary>
		private void DoSummary()
		{
			lbxSummary.DataSource = null;
			this.arrSum = new ArrayList();
			string sLine;
			sLine = string.Format("Init Deposit  = {0:c}", this.svValues.InitDeposit);
			this.arrSum.Add(sLine);
			sLine = string.Format("Deposit Freq  = {0}", this.ddlbDepositFreq.Text);
			this.arrSum.Add(sLine);
			sLine = string.Format("Deposit Amnt  = {0:c}", this.svValues.PeriDeposit);
			this.arrSum.Add(sLine);

			if(cbPeriBegin.Checked == true)
			{
				sLine = string.Format("Deposit Type  = {0}", "Term Begin");
			}
			else
			{
				sLine = string.Format("Deposit Type  = {0}", "Term End");
			}

			this.arrSum.Add(sLine);
			sLine = string.Format("Term Years    = {0:n2}", System.Convert.ToDecimal(this.svValues.Term)/System.Convert.ToDecimal(this.svValues.TermFreq));
			this.arrSum.Add(sLine);
			sLine = string.Format("Intrest Rate  = {0:f4} %", this.svValues.IntRate);
			this.arrSum.Add(sLine);
			sLine = string.Format("Interest Freq = {0}", this.ddlbCompFreq.Text);
			this.arrSum.Add(sLine);

			if(cbTax.Checked == true)
			{
				sLine = string.Format("Tax Rate      = {0:n2} %", this.svValues.TaxRate);
			}
			else
			{
				sLine = string.Format("Tax Rate      = {0:n2} %", 0);
			}
			this.arrSum.Add(sLine);
			sLine = " ===========  = ======";
			this.arrSum.Add(sLine);
			sLine = string.Format("Savings Goal  = {0:c}", this.svValues.FV);
			this.arrSum.Add(sLine);
			lbxSummary.DataSource = this.arrSum;
			lbxSummary.SelectedIndex = lbxSummary.Items.Count - 1;
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Dispose of the resources and return memory to the system
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Builds the three tabs (inputs, options, summary) and wires the events. All four radio
		/// buttons share rbCalc_CheckedChanged and the four amount and rate boxes share the focus
		/// handlers. The menu items, buttons, deposit-frequency and term dropdowns, tax box and
		/// input panel each get one handler. ddlbTermValue starts with plain counts from 3 to 40
		/// until a term selection replaces them with multiples.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Savings));
			this.mnuSavings = new System.Windows.Forms.MainMenu();
			this.smnuCalculate = new System.Windows.Forms.MenuItem();
			this.smnuOptions = new System.Windows.Forms.MenuItem();
			this.smnuOptionRetrieve = new System.Windows.Forms.MenuItem();
			this.smnuOptionSave = new System.Windows.Forms.MenuItem();
			this.tcSavings = new System.Windows.Forms.TabControl();
			this.tpSavings = new System.Windows.Forms.TabPage();
			this.ddlbTermValue = new System.Windows.Forms.ComboBox();
			this.pnlSaving = new System.Windows.Forms.Panel();
			this.rbFV = new System.Windows.Forms.RadioButton();
			this.rbTermDeposit = new System.Windows.Forms.RadioButton();
			this.rbInitDeposit = new System.Windows.Forms.RadioButton();
			this.rbPV = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPV = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ddlbTerm = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtIntRate = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPeriDeposit = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtFV = new System.Windows.Forms.TextBox();
			this.tpOptions = new System.Windows.Forms.TabPage();
			this.label8 = new System.Windows.Forms.Label();
			this.ddlbCompFreq = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.ddlbDepositFreq = new System.Windows.Forms.ComboBox();
			this.cbPeriBegin = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.nddlbTaxRate = new DrasaVan.Mobile.CustomControls.NumericComboBox();
			this.cbTax = new System.Windows.Forms.CheckBox();
			this.tpSummary = new System.Windows.Forms.TabPage();
			this.lbxSummary = new System.Windows.Forms.ListBox();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCompare = new System.Windows.Forms.Button();
			this.ipnlEntry = new Microsoft.WindowsCE.Forms.InputPanel();
			this.tcSavings.SuspendLayout();
			this.tpSavings.SuspendLayout();
			this.pnlSaving.SuspendLayout();
			this.tpOptions.SuspendLayout();
			this.tpSummary.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuSavings
			// 
			this.mnuSavings.MenuItems.Add(this.smnuCalculate);
			this.mnuSavings.MenuItems.Add(this.smnuOptions);
			// 
			// smnuCalculate
			// 
			this.smnuCalculate.Text = "Calculate";
			this.smnuCalculate.Click += new System.EventHandler(this.smnuCalculate_Click);
			// 
			// smnuOptions
			// 
			this.smnuOptions.MenuItems.Add(this.smnuOptionRetrieve);
			this.smnuOptions.MenuItems.Add(this.smnuOptionSave);
			this.smnuOptions.Text = "Options";
			// 
			// smnuOptionRetrieve
			// 
			this.smnuOptionRetrieve.Text = "Retrieve";
			this.smnuOptionRetrieve.Click += new System.EventHandler(this.smnuOptionsRetrieve_Click);
			// 
			// smnuOptionSave
			// 
			this.smnuOptionSave.Text = "Save";
			this.smnuOptionSave.Click += new System.EventHandler(this.smnuOptionsSave_Click);
			// 
			// tcSavings
			// 
			this.tcSavings.Controls.Add(this.tpSavings);
			this.tcSavings.Controls.Add(this.tpOptions);
			this.tcSavings.Controls.Add(this.tpSummary);
			this.tcSavings.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.tcSavings.Location = new System.Drawing.Point(0, 0);
			this.tcSavings.Name = "tcSavings";
			this.tcSavings.SelectedIndex = 0;
			this.tcSavings.Size = new System.Drawing.Size(238, 268);
			this.tcSavings.TabIndex = 0;
			// 
			// tpSavings
			// 
			this.tpSavings.AutoScroll = true;
			this.tpSavings.BackColor = System.Drawing.Color.LightBlue;
			this.tpSavings.Controls.Add(this.ddlbTermValue);
			this.tpSavings.Controls.Add(this.pnlSaving);
			this.tpSavings.Controls.Add(this.label1);
			this.tpSavings.Controls.Add(this.txtPV);
			this.tpSavings.Controls.Add(this.label2);
			this.tpSavings.Controls.Add(this.ddlbTerm);
			this.tpSavings.Controls.Add(this.label4);
			this.tpSavings.Controls.Add(this.txtIntRate);
			this.tpSavings.Controls.Add(this.label5);
			this.tpSavings.Controls.Add(this.txtPeriDeposit);
			this.tpSavings.Controls.Add(this.label6);
			this.tpSavings.Controls.Add(this.txtFV);
			this.tpSavings.Location = new System.Drawing.Point(0, 0);
			this.tpSavings.Name = "tpSavings";
			this.tpSavings.Size = new System.Drawing.Size(238, 245);
			this.tpSavings.Text = "Savings";
			// 
			// ddlbTermValue
			// 
			this.ddlbTermValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ddlbTermValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlbTermValue.Items.Add("");
			this.ddlbTermValue.Items.Add("3");
			this.ddlbTermValue.Items.Add("5");
			this.ddlbTermValue.Items.Add("7");
			this.ddlbTermValue.Items.Add("10");
			this.ddlbTermValue.Items.Add("15");
			this.ddlbTermValue.Items.Add("20");
			this.ddlbTermValue.Items.Add("30");
			this.ddlbTermValue.Items.Add("40");
			this.ddlbTermValue.Location = new System.Drawing.Point(152, 65);
			this.ddlbTermValue.Name = "ddlbTermValue";
			this.ddlbTermValue.Size = new System.Drawing.Size(81, 22);
			this.ddlbTermValue.TabIndex = 6;
			// 
			// pnlSaving
			// 
			this.pnlSaving.BackColor = System.Drawing.Color.Teal;
			this.pnlSaving.Controls.Add(this.rbFV);
			this.pnlSaving.Controls.Add(this.rbTermDeposit);
			this.pnlSaving.Controls.Add(this.rbInitDeposit);
			this.pnlSaving.Controls.Add(this.rbPV);
			this.pnlSaving.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSaving.Location = new System.Drawing.Point(0, 0);
			this.pnlSaving.Name = "pnlSaving";
			this.pnlSaving.Size = new System.Drawing.Size(238, 40);
			// 
			// rbFV
			// 
			this.rbFV.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbFV.ForeColor = System.Drawing.Color.White;
			this.rbFV.Location = new System.Drawing.Point(4, 4);
			this.rbFV.Name = "rbFV";
			this.rbFV.Size = new System.Drawing.Size(100, 16);
			this.rbFV.TabIndex = 0;
			this.rbFV.Text = "Savings Goal";
			this.rbFV.CheckedChanged += new System.EventHandler(this.rbCalc_CheckedChanged);
			// 
			// rbTermDeposit
			// 
			this.rbTermDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.rbTermDeposit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbTermDeposit.ForeColor = System.Drawing.Color.White;
			this.rbTermDeposit.Location = new System.Drawing.Point(119, 4);
			this.rbTermDeposit.Name = "rbTermDeposit";
			this.rbTermDeposit.Size = new System.Drawing.Size(110, 16);
			this.rbTermDeposit.TabIndex = 1;
			this.rbTermDeposit.Text = "Term Deposit";
			this.rbTermDeposit.CheckedChanged += new System.EventHandler(this.rbCalc_CheckedChanged);
			// 
			// rbInitDeposit
			// 
			this.rbInitDeposit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbInitDeposit.ForeColor = System.Drawing.Color.White;
			this.rbInitDeposit.Location = new System.Drawing.Point(4, 22);
			this.rbInitDeposit.Name = "rbInitDeposit";
			this.rbInitDeposit.Size = new System.Drawing.Size(98, 16);
			this.rbInitDeposit.TabIndex = 2;
			this.rbInitDeposit.Text = "Initial Deposit";
			this.rbInitDeposit.CheckedChanged += new System.EventHandler(this.rbCalc_CheckedChanged);
			// 
			// rbPV
			// 
			this.rbPV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.rbPV.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbPV.ForeColor = System.Drawing.Color.White;
			this.rbPV.Location = new System.Drawing.Point(119, 21);
			this.rbPV.Name = "rbPV";
			this.rbPV.Size = new System.Drawing.Size(110, 16);
			this.rbPV.TabIndex = 3;
			this.rbPV.Text = "Present Value";
			this.rbPV.CheckedChanged += new System.EventHandler(this.rbCalc_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.Text = "Initial Deposit:";
			// 
			// txtPV
			// 
			this.txtPV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPV.Location = new System.Drawing.Point(115, 44);
			this.txtPV.Multiline = true;
			this.txtPV.Name = "txtPV";
			this.txtPV.Size = new System.Drawing.Size(118, 20);
			this.txtPV.TabIndex = 4;
			this.txtPV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPV.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
			this.txtPV.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 16);
			this.label2.Text = "Term:";
			// 
			// ddlbTerm
			// 
			this.ddlbTerm.Location = new System.Drawing.Point(73, 65);
			this.ddlbTerm.Name = "ddlbTerm";
			this.ddlbTerm.Size = new System.Drawing.Size(75, 22);
			this.ddlbTerm.TabIndex = 5;
			this.ddlbTerm.SelectedIndexChanged += new System.EventHandler(this.ddlbTerm_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(4, 89);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.Text = "Interest %:";
			// 
			// txtIntRate
			// 
			this.txtIntRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtIntRate.Location = new System.Drawing.Point(115, 89);
			this.txtIntRate.Multiline = true;
			this.txtIntRate.Name = "txtIntRate";
			this.txtIntRate.Size = new System.Drawing.Size(118, 20);
			this.txtIntRate.TabIndex = 7;
			this.txtIntRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIntRate.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
			this.txtIntRate.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(4, 111);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.Text = "Term Deposit:";
			// 
			// txtPeriDeposit
			// 
			this.txtPeriDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPeriDeposit.Location = new System.Drawing.Point(115, 111);
			this.txtPeriDeposit.Multiline = true;
			this.txtPeriDeposit.Name = "txtPeriDeposit";
			this.txtPeriDeposit.Size = new System.Drawing.Size(118, 20);
			this.txtPeriDeposit.TabIndex = 8;
			this.txtPeriDeposit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPeriDeposit.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
			this.txtPeriDeposit.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 133);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 16);
			this.label6.Text = "Future Value:";
			// 
			// txtFV
			// 
			this.txtFV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFV.Location = new System.Drawing.Point(115, 133);
			this.txtFV.Multiline = true;
			this.txtFV.Name = "txtFV";
			this.txtFV.Size = new System.Drawing.Size(118, 20);
			this.txtFV.TabIndex = 9;
			this.txtFV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFV.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
			this.txtFV.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
			// 
			// tpOptions
			// 
			this.tpOptions.AutoScroll = true;
			this.tpOptions.BackColor = System.Drawing.Color.LightBlue;
			this.tpOptions.Controls.Add(this.label8);
			this.tpOptions.Controls.Add(this.ddlbCompFreq);
			this.tpOptions.Controls.Add(this.label9);
			this.tpOptions.Controls.Add(this.ddlbDepositFreq);
			this.tpOptions.Controls.Add(this.cbPeriBegin);
			this.tpOptions.Controls.Add(this.label10);
			this.tpOptions.Controls.Add(this.nddlbTaxRate);
			this.tpOptions.Controls.Add(this.cbTax);
			this.tpOptions.Location = new System.Drawing.Point(0, 0);
			this.tpOptions.Name = "tpOptions";
			this.tpOptions.Size = new System.Drawing.Size(230, 242);
			this.tpOptions.Text = "Options";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 4);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 16);
			this.label8.Text = "Interest Freq:";
			// 
			// ddlbCompFreq
			// 
			this.ddlbCompFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ddlbCompFreq.Location = new System.Drawing.Point(115, 4);
			this.ddlbCompFreq.Name = "ddlbCompFreq";
			this.ddlbCompFreq.Size = new System.Drawing.Size(110, 22);
			this.ddlbCompFreq.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(4, 28);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 16);
			this.label9.Text = "Term Deposit:";
			// 
			// ddlbDepositFreq
			// 
			this.ddlbDepositFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ddlbDepositFreq.Location = new System.Drawing.Point(115, 28);
			this.ddlbDepositFreq.Name = "ddlbDepositFreq";
			this.ddlbDepositFreq.Size = new System.Drawing.Size(110, 22);
			this.ddlbDepositFreq.TabIndex = 3;
			this.ddlbDepositFreq.SelectedIndexChanged += new System.EventHandler(this.ddlbBox_SelectedIndexChanged);
			// 
			// cbPeriBegin
			// 
			this.cbPeriBegin.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbPeriBegin.ForeColor = System.Drawing.Color.Blue;
			this.cbPeriBegin.Location = new System.Drawing.Point(4, 54);
			this.cbPeriBegin.Name = "cbPeriBegin";
			this.cbPeriBegin.Size = new System.Drawing.Size(195, 16);
			this.cbPeriBegin.TabIndex = 4;
			this.cbPeriBegin.TabStop = false;
			this.cbPeriBegin.Text = "Deposit at Begining of Term (Due)";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(4, 77);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 16);
			this.label10.Text = "Tax Rate %:";
			// 
			// nddlbTaxRate
			// 
			this.nddlbTaxRate.AllowDecimal = true;
			this.nddlbTaxRate.AllowGrouping = false;
			this.nddlbTaxRate.AllowNegative = false;
			this.nddlbTaxRate.AllowSpace = false;
			this.nddlbTaxRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nddlbTaxRate.DecimalPlaces = 2;
			this.nddlbTaxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nddlbTaxRate.FormatType = DrasaVan.Mobile.CustomControls.NumericComboBoxFormatType.Percent;
			this.nddlbTaxRate.Items.Add("");
			this.nddlbTaxRate.Items.Add("10");
			this.nddlbTaxRate.Items.Add("15");
			this.nddlbTaxRate.Items.Add("25");
			this.nddlbTaxRate.Items.Add("28");
			this.nddlbTaxRate.Items.Add("33");
			this.nddlbTaxRate.Items.Add("35");
			this.nddlbTaxRate.Location = new System.Drawing.Point(115, 76);
			this.nddlbTaxRate.Name = "nddlbTaxRate";
			this.nddlbTaxRate.Size = new System.Drawing.Size(110, 22);
			this.nddlbTaxRate.TabIndex = 5;
			// 
			// cbTax
			// 
			this.cbTax.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbTax.ForeColor = System.Drawing.Color.Blue;
			this.cbTax.Location = new System.Drawing.Point(4, 104);
			this.cbTax.Name = "cbTax";
			this.cbTax.Size = new System.Drawing.Size(155, 16);
			this.cbTax.TabIndex = 6;
			this.cbTax.TabStop = false;
			this.cbTax.Text = "Include Tax in Calculation";
			this.cbTax.CheckStateChanged += new System.EventHandler(this.cbBox_CheckStateChanged);
			// 
			// tpSummary
			// 
			this.tpSummary.AutoScroll = true;
			this.tpSummary.BackColor = System.Drawing.Color.LightBlue;
			this.tpSummary.Controls.Add(this.lbxSummary);
			this.tpSummary.Controls.Add(this.txtFileName);
			this.tpSummary.Controls.Add(this.btnSave);
			this.tpSummary.Controls.Add(this.btnCompare);
			this.tpSummary.Location = new System.Drawing.Point(0, 0);
			this.tpSummary.Name = "tpSummary";
			this.tpSummary.Size = new System.Drawing.Size(238, 245);
			this.tpSummary.Text = "Summary";
			// 
			// lbxSummary
			// 
			this.lbxSummary.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbxSummary.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
			this.lbxSummary.ForeColor = System.Drawing.Color.Black;
			this.lbxSummary.Location = new System.Drawing.Point(0, 0);
			this.lbxSummary.Name = "lbxSummary";
			this.lbxSummary.Size = new System.Drawing.Size(238, 134);
			this.lbxSummary.TabIndex = 1;
			// 
			// txtFileName
			// 
			this.txtFileName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtFileName.Location = new System.Drawing.Point(0, 136);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(120, 19);
			this.txtFileName.TabIndex = 2;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Teal;
			this.btnSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Location = new System.Drawing.Point(124, 136);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(40, 20);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCompare
			// 
			this.btnCompare.BackColor = System.Drawing.Color.Teal;
			this.btnCompare.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnCompare.ForeColor = System.Drawing.Color.White;
			this.btnCompare.Location = new System.Drawing.Point(168, 136);
			this.btnCompare.Name = "btnCompare";
			this.btnCompare.Size = new System.Drawing.Size(40, 20);
			this.btnCompare.TabIndex = 4;
			this.btnCompare.Text = "Comp";
			this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
			// 
			// ipnlEntry
			// 
			this.ipnlEntry.EnabledChanged += new System.EventHandler(this.ipnlEntry_EnabledChanged);
			// 
			// Savings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(238, 268);
			this.Controls.Add(this.tcSavings);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mnuSavings;
			this.MinimizeBox = false;
			this.Name = "Savings";
			this.Text = "Savings";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Savings_Closing);
			this.Load += new System.EventHandler(this.Savings_Load);
			this.tcSavings.ResumeLayout(false);
			this.tpSavings.ResumeLayout(false);
			this.pnlSaving.ResumeLayout(false);
			this.tpOptions.ResumeLayout(false);
			this.tpSummary.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the inputs tab before calculating.
		/// </summary>
		private void smnuCalculate_Click(object sender, System.EventArgs e)
		{
			tcSavings.SelectedIndex = 0;
			this.CalculateSavings();
		}

		/// <summary>
		/// Errors from the settings document are shown as a message box with the exception text.
		/// </summary>
		private void smnuOptionsSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.SaveUserOption();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error");
				this.Menu = this.mnuSavings;
			}
		}

		private void smnuOptionsRetrieve_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.RetrieveUserOption();

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error");
				this.Menu = this.mnuSavings;
			}
		}
		private void smnuClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// A save needs a summary in the list and a non-blank file name. The name is cleared only
		/// when the write succeeds, and the menu is reassigned in every outcome.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(this.lbxSummary.Items.Count <= 0)
			{
				MessageBox.Show("Summary not found!.", "Info");
				this.Menu = this.mnuSavings;
				return;
			}
			if(txtFileName.Text.Trim() == string.Empty)
			{
				MessageBox.Show("File Name required!.", "Required");
				this.Menu = this.mnuSavings;
				txtFileName.Focus();
				return;
			}

			try
			{
				this.SaveSummary();
				MessageBox.Show("Savings " + txtFileName.Text + " saved.");
				txtFileName.Text = "";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error");
			}
			finally
			{
				this.Menu = this.mnuSavings;
			}
		}

		/// <summary>
		/// The wait cursor covers only building the compare form. That form opens with its saving
		/// option preselected, is shown modally and is disposed when it returns.
		/// </summary>
		private void btnCompare_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			Compare ofrmCompare = new Compare();
			ofrmCompare.rbSaving.Checked = true;
			Cursor.Current = Cursors.Default;
			ofrmCompare.ShowDialog();
			ofrmCompare.Dispose();
		}
		/// <summary>
		/// Each filter string is passed to AppCons.LoadDropDownBox along with the column to
		/// display. The term and deposit-frequency lists share one filter, while the compounding
		/// list drops two values.
		/// </summary>
		private void PrepareComboBoxDataSource()
		{
			AppCons.LoadDropDownBox(ddlbTerm, "Value < '26'", "DescTerm");
			AppCons.LoadDropDownBox(ddlbCompFreq, "Value <> '26' AND Value <> '52'", "DescComp");
			AppCons.LoadDropDownBox(ddlbDepositFreq, "Value < '26'", "DescComp");
		}
		/// <summary>
		/// Writes only the values: each summary line loses its first 15 characters, the padded
		/// label and the equals sign, so "Deposit Type  = Term End" becomes " Term End". The file
		/// goes in a Saving folder under the app directory, created on first use, and is named with
		/// the fixed prefix plus the typed name.
		/// </summary>
		private void SaveSummary()
		{
			string sDir;
			sDir = FileDirIO.GetAppDir() + "\\Saving";
			if(FileDirIO.IsDirExists(sDir) == false)
			{
				FileDirIO.CreateDir(sDir);
			}
			string sFileName;
			sFileName = sDir + "\\XYZ" + txtFileName.Text.Trim();
			string sLine;
			ArrayList aListSum = new ArrayList();
			for(int I=0;I<this.arrSum.Count	;I++)
			{
				sLine = this.arrSum[I].ToString();
				sLine = sLine.Substring(15);
				aListSum.Add(sLine);
			}
			FileDirIO.WriteTextFile(sFileName, aListSum);
		}
		private void RetrieveUserOption()
		{
			XmlDocument oXMLDoc = new XmlDocument();
			oXMLDoc.LoadXml(FileDirIO.GetAppSettingDoc());
			XmlNode svSetting = oXMLDoc.SelectSingleNode("APP/SV");
			foreach(XmlNode nd in svSetting.ChildNodes)
			{
				switch(nd.Name)
				{
					case "CALRB":
						if(nd.InnerText == "F")
						{
							rbFV.Checked = true;
						}
						if(nd.InnerText == "D")
						{
							rbTermDeposit.Checked = true;
						}
						if(nd.InnerText == "I")
						{
							rbInitDeposit.Checked = true;
						}
						if(nd.InnerText == "P")
						{
							rbPV.Checked = true;
						}
						rbCalc_CheckedChanged(null, null);
						break;
					case "TAXPER":
						this.nddlbTaxRate.Text = nd.InnerText;
						break;
					case "COMPCB":
						this.ddlbCompFreq.SelectedIndex = System.Convert.ToInt16(nd.InnerText);
						break;
					case "DEPCB":
						this.ddlbDepositFreq.SelectedIndex = System.Convert.ToInt16(nd.InnerText);
						ddlbBox_SelectedIndexChanged(this.ddlbDepositFreq, null);
						break;
					case "TRMCB":
						this.ddlbTerm.SelectedIndex = System.Convert.ToInt16(nd.InnerText);
						ddlbTerm_SelectedIndexChanged(null, null);
						break;
					case "TRMCBBEGIN":
						if(nd.InnerText == "Y")
							this.cbPeriBegin.Checked = true;
						else
							this.cbPeriBegin.Checked = false;
						break;
					case "TAXCB":
						if(nd.InnerText == "Y")
							this.cbTax.Checked = true;
						else
							this.cbTax.Checked = false;
						break;
				}
			}
		}
		/// <summary>
		/// Mirrors RetrieveUserOption: only nodes already present under APP/SV are updated, and
		/// combo boxes are stored by index rather than by value. The whole document is then written
		/// back through FileDirIO.SetAppSettingDoc. With no radio button checked, CALRB keeps its
		/// old text.
		/// </summary>
		private void SaveUserOption()
		{
			XmlDocument oXMLDoc = new XmlDocument();
			oXMLDoc.LoadXml(FileDirIO.GetAppSettingDoc());
			XmlNode svSetting = oXMLDoc.SelectSingleNode("APP/SV");
			foreach(XmlNode nd in svSetting.ChildNodes)
			{
				switch(nd.Name)
				{
					case "CALRB":
						if(this.rbFV.Checked == true)
						{
							nd.InnerText = "F";
						}
						if(this.rbTermDeposit.Checked == true)
						{
							nd.InnerText = "D";
						}
						if(this.rbInitDeposit.Checked == true)
						{
							nd.InnerText = "I";
						}
						if(this.rbPV.Checked == true)
						{
							nd.InnerText = "P";
						}
						break;
					case "TAXPER":
						nd.InnerText = this.nddlbTaxRate.Text;
						break;
					case "COMPCB":
						nd.InnerText = this.ddlbCompFreq.SelectedIndex.ToString();
						break;
					case "DEPCB":
						nd.InnerText = this.ddlbDepositFreq.SelectedIndex.ToString();
						break;
					case "TRMCB":
						nd.InnerText = this.ddlbTerm.SelectedIndex.ToString();
						break;
					case "TRMCBBEGIN":
						if(this.cbPeriBegin.Checked == true)
						{
							nd.InnerText = "Y";
						}
						else
						{
							nd.InnerText = "N";
						}
						break;
					case "TAXCB":
						if(this.cbTax.Checked == true)
						{
							nd.InnerText = "Y";
						}
						else
						{
							nd.InnerText = "N";
						}
						break;
				}
			}
			FileDirIO.SetAppSettingDoc(oXMLDoc.InnerXml);
		}
	}
}
