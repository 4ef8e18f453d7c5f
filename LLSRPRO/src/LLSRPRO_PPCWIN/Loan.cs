/*
 * Computes one unknown of a loan (the payment, the term or the amount) from the other values on
 * the Loan tab, then builds a payment-by-payment amortization table and a text summary.
 * DoCalculate reads the controls into the shared lnValues structure and passes control to
 * CalcPayment, CalcTerm or CalcAmount, depending on the checked radio button. DoSummary then
 * copies lnValues into lnAmortValues, fills dtAmort and arrSum, and binds them to the Amort grid
 * and the Summary list. Options round-trip through the APP/LN node of the application settings
 * XML, and summaries are written as text files under a Loan folder. IsFormLoading must stay true
 * while the drop-downs are first filled, so their change handlers do not run against half-loaded
 * lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Data;

using DrasaVan.Mobile.AppTrial;
using DrasaVan.Mobile.TimeValue;
using Microsoft.WindowsCE.Forms;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
	public class Loan : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mnuLoan;
        private TabControl tcLoan;
		private System.Windows.Forms.MenuItem smnuCalculate;
        public MenuItem smnuOptions;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton rbPrincipal;
		private System.Windows.Forms.RadioButton rbTerm;
		private System.Windows.Forms.RadioButton rbPayment;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Panel pnlLoan;
		private System.Windows.Forms.ComboBox ddlbTerm;
		private System.Windows.Forms.TextBox txtPayment;
		private System.Windows.Forms.TextBox txtIntRate;
		public System.Windows.Forms.TextBox txtGross;
		private System.Windows.Forms.ComboBox ddlbPmtFreq;
		private System.Windows.Forms.TabPage tpLoan;
        private TabPage tpSummary;
		private System.Windows.Forms.DataGrid dgAmort;
        private TabPage tpAmort;
		private System.Windows.Forms.TabPage tpOptions;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RadioButton rbDPayFixed;
		private System.Windows.Forms.RadioButton rbDPayPer;
		private System.Windows.Forms.MenuItem smnuOptionSave;
		private System.Windows.Forms.MenuItem smnuOptionRetrieve;
		private System.Windows.Forms.Button btnSaveSum;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.TextBox txtDPayFixed;
		private System.Windows.Forms.NumericUpDown nudDPayPer;
		private System.Windows.Forms.Button btnCompare;
		private System.Windows.Forms.ListBox lbxSummary;
		private System.Windows.Forms.CheckBox cbDownPmt;
        private InputPanel ipnlEntry;
		private System.Windows.Forms.ComboBox ddlbTermValue;
        private Panel pnlAmort;
		private System.Windows.Forms.CheckBox cbPrinReduc;
		private System.Windows.Forms.RadioButton rbPrinRedPmt;
		private System.Windows.Forms.RadioButton rbPrinRedYear;
		private System.Windows.Forms.TextBox txtPrinRed;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;

		/// <summary>
		/// Rebuilt by DefineAmortizationTable on every calculation, with six columns and one row
		/// per payment; CalculateAmortization binds it to dgAmort once all rows are added.
		/// </summary>
		private DataTable dtAmort;
		/// <summary>
		/// Filled from the controls in DoCalculate; the Calc method that runs then overwrites the
		/// solved value (Payment, Term, or Principal and GrossAmount).
		/// </summary>
		private LnValues lnValues;  // Structure for loan values
		/// <summary>
		/// Per-period view of lnValues built by InitializeAmortizationValues; CalculateAmortization
		/// adds the totals and counts that the summary prints.
		/// </summary>
		private LnAmortValues lnAmortValues;  // Structure for amort values
		/// <summary>
		/// Holds the thirteen summary strings built by BuildSummaryInfo; SaveSummary reads it, so
		/// it only has content after a successful calculation.
		/// </summary>
		private ArrayList arrSum;  // collection of summary lines

		/// <summary>
		/// Set only around PrepareComboBoxDataSource in Loan_Load; the term and payment-frequency
		/// handlers return early while it is true, because the lists they read are not filled yet.
		/// </summary>
		private bool IsFormLoading = false;  // flag for form initial loading, flagging drop-down

		/// <summary>
		/// Form height captured in the constructor; it is given back to tcLoan when the soft input
		/// panel closes.
		/// </summary>
		private int tabOrigHeight;
		/// <summary>
		/// Desktop area the input panel leaves visible; its height becomes tcLoan's height while
		/// the panel is open.
		/// </summary>
		private Rectangle VisibleRect;
		/// <summary>
		/// Kept in a field so the row-colour handler lives as long as the form; replaced on every
		/// GridStyleFormat call.
		/// </summary>
		private DataGridEvenOddHandler gridHandler;

        /// <summary>
        /// Sizes the tab control to the full form height. If the soft input panel is already open,
        /// the panel handler runs once so the tabs start shrunk above it; passing nulls works
        /// because that handler ignores its arguments.
        /// </summary>
        public Loan()
		{
			InitializeComponent();
            tabOrigHeight = this.Size.Height;
            tcLoan.Height = tabOrigHeight;
            if (ipnlEntry.Enabled)
            {
                ipnlEntry_EnabledChanged(null, null);
            }
		}

        /// <summary>
        /// Only designer components are released here; the panels, menu and tab control are
        /// disposed earlier, in Loan_Closing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Tab pages are added in the order Loan, Options, Summary, Amort,
        /// giving indices 0 to 3, which tcLoan_SelectedIndexChanged and smnuCalculate_Click rely
        /// on. ddlbTermValue starts with a blank entry and eight fixed values, and
        /// ddlbTerm_SelectedIndexChanged later rebuilds it in the same nine-entry shape.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Loan));
            this.mnuLoan = new System.Windows.Forms.MainMenu();
            this.smnuCalculate = new System.Windows.Forms.MenuItem();
            this.smnuOptions = new System.Windows.Forms.MenuItem();
            this.smnuOptionRetrieve = new System.Windows.Forms.MenuItem();
            this.smnuOptionSave = new System.Windows.Forms.MenuItem();
            this.tcLoan = new System.Windows.Forms.TabControl();
            this.tpLoan = new System.Windows.Forms.TabPage();
            this.pnlLoan = new System.Windows.Forms.Panel();
            this.rbPayment = new System.Windows.Forms.RadioButton();
            this.rbTerm = new System.Windows.Forms.RadioButton();
            this.rbPrincipal = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGross = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ddlbTerm = new System.Windows.Forms.ComboBox();
            this.ddlbTermValue = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIntRate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ddlbPmtFreq = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPayment = new System.Windows.Forms.TextBox();
            this.tpOptions = new System.Windows.Forms.TabPage();
            this.pnlAmort = new System.Windows.Forms.Panel();
            this.cbPrinReduc = new System.Windows.Forms.CheckBox();
            this.rbPrinRedPmt = new System.Windows.Forms.RadioButton();
            this.rbPrinRedYear = new System.Windows.Forms.RadioButton();
            this.txtPrinRed = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.rbDPayPer = new System.Windows.Forms.RadioButton();
            this.nudDPayPer = new System.Windows.Forms.NumericUpDown();
            this.rbDPayFixed = new System.Windows.Forms.RadioButton();
            this.txtDPayFixed = new System.Windows.Forms.TextBox();
            this.cbDownPmt = new System.Windows.Forms.CheckBox();
            this.tpSummary = new System.Windows.Forms.TabPage();
            this.lbxSummary = new System.Windows.Forms.ListBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnSaveSum = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.tpAmort = new System.Windows.Forms.TabPage();
            this.dgAmort = new System.Windows.Forms.DataGrid();
            this.ipnlEntry = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tcLoan.SuspendLayout();
            this.tpLoan.SuspendLayout();
            this.pnlLoan.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.pnlAmort.SuspendLayout();
            this.tpSummary.SuspendLayout();
            this.tpAmort.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuLoan
            // 
            this.mnuLoan.MenuItems.Add(this.smnuCalculate);
            this.mnuLoan.MenuItems.Add(this.smnuOptions);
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
            // tcLoan
            // 
            this.tcLoan.Controls.Add(this.tpLoan);
            this.tcLoan.Controls.Add(this.tpOptions);
            this.tcLoan.Controls.Add(this.tpSummary);
            this.tcLoan.Controls.Add(this.tpAmort);
            this.tcLoan.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tcLoan.Location = new System.Drawing.Point(0, 0);
            this.tcLoan.Name = "tcLoan";
            this.tcLoan.SelectedIndex = 0;
            this.tcLoan.Size = new System.Drawing.Size(240, 268);
            this.tcLoan.TabIndex = 0;
            this.tcLoan.SelectedIndexChanged += new System.EventHandler(this.tcLoan_SelectedIndexChanged);
            // 
            // tpLoan
            // 
            this.tpLoan.AutoScroll = true;
            this.tpLoan.BackColor = System.Drawing.Color.LightBlue;
            this.tpLoan.Controls.Add(this.pnlLoan);
            this.tpLoan.Controls.Add(this.label1);
            this.tpLoan.Controls.Add(this.txtGross);
            this.tpLoan.Controls.Add(this.label2);
            this.tpLoan.Controls.Add(this.ddlbTerm);
            this.tpLoan.Controls.Add(this.ddlbTermValue);
            this.tpLoan.Controls.Add(this.label4);
            this.tpLoan.Controls.Add(this.txtIntRate);
            this.tpLoan.Controls.Add(this.label5);
            this.tpLoan.Controls.Add(this.ddlbPmtFreq);
            this.tpLoan.Controls.Add(this.label6);
            this.tpLoan.Controls.Add(this.txtPayment);
            this.tpLoan.Location = new System.Drawing.Point(0, 0);
            this.tpLoan.Name = "tpLoan";
            this.tpLoan.Size = new System.Drawing.Size(240, 245);
            this.tpLoan.Text = "Loan";
            // 
            // pnlLoan
            // 
            this.pnlLoan.BackColor = System.Drawing.Color.Teal;
            this.pnlLoan.Controls.Add(this.rbPayment);
            this.pnlLoan.Controls.Add(this.rbTerm);
            this.pnlLoan.Controls.Add(this.rbPrincipal);
            this.pnlLoan.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLoan.Location = new System.Drawing.Point(0, 0);
            this.pnlLoan.Name = "pnlLoan";
            this.pnlLoan.Size = new System.Drawing.Size(240, 25);
            // 
            // rbPayment
            // 
            this.rbPayment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.rbPayment.ForeColor = System.Drawing.Color.White;
            this.rbPayment.Location = new System.Drawing.Point(3, 4);
            this.rbPayment.Name = "rbPayment";
            this.rbPayment.Size = new System.Drawing.Size(70, 16);
            this.rbPayment.TabIndex = 1;
            this.rbPayment.Text = "Payment";
            this.rbPayment.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // rbTerm
            // 
            this.rbTerm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbTerm.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.rbTerm.ForeColor = System.Drawing.Color.White;
            this.rbTerm.Location = new System.Drawing.Point(97, 4);
            this.rbTerm.Name = "rbTerm";
            this.rbTerm.Size = new System.Drawing.Size(50, 16);
            this.rbTerm.TabIndex = 2;
            this.rbTerm.Text = "Term";
            this.rbTerm.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // rbPrincipal
            // 
            this.rbPrincipal.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.rbPrincipal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.rbPrincipal.ForeColor = System.Drawing.Color.White;
            this.rbPrincipal.Location = new System.Drawing.Point(171, 4);
            this.rbPrincipal.Name = "rbPrincipal";
            this.rbPrincipal.Size = new System.Drawing.Size(65, 16);
            this.rbPrincipal.TabIndex = 3;
            this.rbPrincipal.Text = "Amount";
            this.rbPrincipal.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.Text = "Loan Amount:";
            // 
            // txtGross
            // 
            this.txtGross.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtGross.Location = new System.Drawing.Point(115, 29);
            this.txtGross.Multiline = true;
            this.txtGross.Name = "txtGross";
            this.txtGross.Size = new System.Drawing.Size(120, 20);
            this.txtGross.TabIndex = 4;
            this.txtGross.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGross.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            this.txtGross.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 16);
            this.label2.Text = "Term:";
            // 
            // ddlbTerm
            // 
            this.ddlbTerm.Location = new System.Drawing.Point(73, 51);
            this.ddlbTerm.Name = "ddlbTerm";
            this.ddlbTerm.Size = new System.Drawing.Size(75, 22);
            this.ddlbTerm.TabIndex = 5;
            this.ddlbTerm.SelectedIndexChanged += new System.EventHandler(this.ddlbTerm_SelectedIndexChanged);
            // 
            // ddlbTermValue
            // 
            this.ddlbTermValue.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.ddlbTermValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlbTermValue.Items.Add("");
            this.ddlbTermValue.Items.Add("3");
            this.ddlbTermValue.Items.Add("5");
            this.ddlbTermValue.Items.Add("7");
            this.ddlbTermValue.Items.Add("10");
            this.ddlbTermValue.Items.Add("15");
            this.ddlbTermValue.Items.Add("20");
            this.ddlbTermValue.Items.Add("30");
            this.ddlbTermValue.Items.Add("40");
            this.ddlbTermValue.Location = new System.Drawing.Point(152, 51);
            this.ddlbTermValue.Name = "ddlbTermValue";
            this.ddlbTermValue.Size = new System.Drawing.Size(83, 22);
            this.ddlbTermValue.TabIndex = 6;
            this.ddlbTermValue.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            this.ddlbTermValue.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.Text = "Interest %:";
            // 
            // txtIntRate
            // 
            this.txtIntRate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtIntRate.Location = new System.Drawing.Point(115, 74);
            this.txtIntRate.Multiline = true;
            this.txtIntRate.Name = "txtIntRate";
            this.txtIntRate.Size = new System.Drawing.Size(120, 20);
            this.txtIntRate.TabIndex = 7;
            this.txtIntRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntRate.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            this.txtIntRate.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.Text = "Payment Type:";
            // 
            // ddlbPmtFreq
            // 
            this.ddlbPmtFreq.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.ddlbPmtFreq.Location = new System.Drawing.Point(115, 96);
            this.ddlbPmtFreq.Name = "ddlbPmtFreq";
            this.ddlbPmtFreq.Size = new System.Drawing.Size(120, 22);
            this.ddlbPmtFreq.TabIndex = 8;
            this.ddlbPmtFreq.SelectedIndexChanged += new System.EventHandler(this.DDLBPaymentFreq_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.Text = "Payment:";
            // 
            // txtPayment
            // 
            this.txtPayment.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtPayment.BackColor = System.Drawing.Color.White;
            this.txtPayment.Location = new System.Drawing.Point(115, 120);
            this.txtPayment.Multiline = true;
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.Size = new System.Drawing.Size(120, 20);
            this.txtPayment.TabIndex = 9;
            this.txtPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayment.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            this.txtPayment.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            // 
            // tpOptions
            // 
            this.tpOptions.AutoScroll = true;
            this.tpOptions.BackColor = System.Drawing.Color.LightBlue;
            this.tpOptions.Controls.Add(this.pnlAmort);
            this.tpOptions.Controls.Add(this.label7);
            this.tpOptions.Controls.Add(this.rbDPayPer);
            this.tpOptions.Controls.Add(this.nudDPayPer);
            this.tpOptions.Controls.Add(this.rbDPayFixed);
            this.tpOptions.Controls.Add(this.txtDPayFixed);
            this.tpOptions.Controls.Add(this.cbDownPmt);
            this.tpOptions.Location = new System.Drawing.Point(0, 0);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Size = new System.Drawing.Size(232, 242);
            this.tpOptions.Text = "Options";
            // 
            // pnlAmort
            // 
            this.pnlAmort.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.pnlAmort.AutoScroll = true;
            this.pnlAmort.BackColor = System.Drawing.Color.LightBlue;
            this.pnlAmort.Controls.Add(this.cbPrinReduc);
            this.pnlAmort.Controls.Add(this.rbPrinRedPmt);
            this.pnlAmort.Controls.Add(this.rbPrinRedYear);
            this.pnlAmort.Controls.Add(this.txtPrinRed);
            this.pnlAmort.Controls.Add(this.label10);
            this.pnlAmort.Controls.Add(this.label9);
            this.pnlAmort.Location = new System.Drawing.Point(0, 94);
            this.pnlAmort.Name = "pnlAmort";
            this.pnlAmort.Size = new System.Drawing.Size(232, 93);
            // 
            // cbPrinReduc
            // 
            this.cbPrinReduc.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbPrinReduc.ForeColor = System.Drawing.Color.Blue;
            this.cbPrinReduc.Location = new System.Drawing.Point(4, 72);
            this.cbPrinReduc.Name = "cbPrinReduc";
            this.cbPrinReduc.Size = new System.Drawing.Size(195, 16);
            this.cbPrinReduc.TabIndex = 17;
            this.cbPrinReduc.TabStop = false;
            this.cbPrinReduc.Text = "Include Prin Reduct in Sum/Amort";
            // 
            // rbPrinRedPmt
            // 
            this.rbPrinRedPmt.Location = new System.Drawing.Point(85, 48);
            this.rbPrinRedPmt.Name = "rbPrinRedPmt";
            this.rbPrinRedPmt.Size = new System.Drawing.Size(100, 16);
            this.rbPrinRedPmt.TabIndex = 16;
            this.rbPrinRedPmt.TabStop = false;
            this.rbPrinRedPmt.Text = "Per Payment";
            // 
            // rbPrinRedYear
            // 
            this.rbPrinRedYear.Location = new System.Drawing.Point(4, 48);
            this.rbPrinRedYear.Name = "rbPrinRedYear";
            this.rbPrinRedYear.Size = new System.Drawing.Size(75, 16);
            this.rbPrinRedYear.TabIndex = 15;
            this.rbPrinRedYear.TabStop = false;
            this.rbPrinRedYear.Text = "Per Year";
            // 
            // txtPrinRed
            // 
            this.txtPrinRed.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtPrinRed.Location = new System.Drawing.Point(110, 22);
            this.txtPrinRed.Name = "txtPrinRed";
            this.txtPrinRed.Size = new System.Drawing.Size(110, 21);
            this.txtPrinRed.TabIndex = 14;
            this.txtPrinRed.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            this.txtPrinRed.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(4, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.Text = "Principal Reduct:";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label9.ForeColor = System.Drawing.Color.Green;
            this.label9.Location = new System.Drawing.Point(4, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.Text = "Amortization";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.LightBlue;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label7.ForeColor = System.Drawing.Color.Green;
            this.label7.Location = new System.Drawing.Point(4, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.Text = "Down Payment";
            // 
            // rbDPayPer
            // 
            this.rbDPayPer.Checked = true;
            this.rbDPayPer.Location = new System.Drawing.Point(4, 24);
            this.rbDPayPer.Name = "rbDPayPer";
            this.rbDPayPer.Size = new System.Drawing.Size(81, 16);
            this.rbDPayPer.TabIndex = 1;
            this.rbDPayPer.TabStop = false;
            this.rbDPayPer.Text = "Percent";
            // 
            // nudDPayPer
            // 
            this.nudDPayPer.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.nudDPayPer.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudDPayPer.Location = new System.Drawing.Point(110, 22);
            this.nudDPayPer.Name = "nudDPayPer";
            this.nudDPayPer.Size = new System.Drawing.Size(110, 22);
            this.nudDPayPer.TabIndex = 2;
            // 
            // rbDPayFixed
            // 
            this.rbDPayFixed.Location = new System.Drawing.Point(4, 50);
            this.rbDPayFixed.Name = "rbDPayFixed";
            this.rbDPayFixed.Size = new System.Drawing.Size(81, 16);
            this.rbDPayFixed.TabIndex = 3;
            this.rbDPayFixed.TabStop = false;
            this.rbDPayFixed.Text = "Amount";
            // 
            // txtDPayFixed
            // 
            this.txtDPayFixed.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtDPayFixed.Location = new System.Drawing.Point(110, 48);
            this.txtDPayFixed.Name = "txtDPayFixed";
            this.txtDPayFixed.Size = new System.Drawing.Size(110, 21);
            this.txtDPayFixed.TabIndex = 4;
            this.txtDPayFixed.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            this.txtDPayFixed.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            // 
            // cbDownPmt
            // 
            this.cbDownPmt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbDownPmt.ForeColor = System.Drawing.Color.Blue;
            this.cbDownPmt.Location = new System.Drawing.Point(4, 74);
            this.cbDownPmt.Name = "cbDownPmt";
            this.cbDownPmt.Size = new System.Drawing.Size(165, 16);
            this.cbDownPmt.TabIndex = 5;
            this.cbDownPmt.TabStop = false;
            this.cbDownPmt.Text = "Include Down in Calculation";
            // 
            // tpSummary
            // 
            this.tpSummary.AutoScroll = true;
            this.tpSummary.BackColor = System.Drawing.Color.LightBlue;
            this.tpSummary.Controls.Add(this.lbxSummary);
            this.tpSummary.Controls.Add(this.txtFileName);
            this.tpSummary.Controls.Add(this.btnSaveSum);
            this.tpSummary.Controls.Add(this.btnCompare);
            this.tpSummary.Location = new System.Drawing.Point(0, 0);
            this.tpSummary.Name = "tpSummary";
            this.tpSummary.Size = new System.Drawing.Size(240, 245);
            this.tpSummary.Text = "Summary";
            // 
            // lbxSummary
            // 
            this.lbxSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbxSummary.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.lbxSummary.Location = new System.Drawing.Point(0, 0);
            this.lbxSummary.Name = "lbxSummary";
            this.lbxSummary.Size = new System.Drawing.Size(240, 134);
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
            // btnSaveSum
            // 
            this.btnSaveSum.BackColor = System.Drawing.Color.Teal;
            this.btnSaveSum.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnSaveSum.ForeColor = System.Drawing.Color.White;
            this.btnSaveSum.Location = new System.Drawing.Point(124, 136);
            this.btnSaveSum.Name = "btnSaveSum";
            this.btnSaveSum.Size = new System.Drawing.Size(40, 20);
            this.btnSaveSum.TabIndex = 3;
            this.btnSaveSum.Text = "Save";
            this.btnSaveSum.Click += new System.EventHandler(this.btnSave_Click);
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
            // tpAmort
            // 
            this.tpAmort.AutoScroll = true;
            this.tpAmort.BackColor = System.Drawing.Color.LightBlue;
            this.tpAmort.Controls.Add(this.dgAmort);
            this.tpAmort.Location = new System.Drawing.Point(0, 0);
            this.tpAmort.Name = "tpAmort";
            this.tpAmort.Size = new System.Drawing.Size(232, 242);
            this.tpAmort.Text = "Amort";
            // 
            // dgAmort
            // 
            this.dgAmort.BackgroundColor = System.Drawing.Color.LightBlue;
            this.dgAmort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAmort.GridLineColor = System.Drawing.Color.LightBlue;
            this.dgAmort.HeaderBackColor = System.Drawing.Color.Teal;
            this.dgAmort.HeaderForeColor = System.Drawing.Color.White;
            this.dgAmort.Location = new System.Drawing.Point(0, 0);
            this.dgAmort.Name = "dgAmort";
            this.dgAmort.RowHeadersVisible = false;
            this.dgAmort.SelectionBackColor = System.Drawing.Color.Teal;
            this.dgAmort.SelectionForeColor = System.Drawing.Color.White;
            this.dgAmort.Size = new System.Drawing.Size(232, 242);
            this.dgAmort.TabIndex = 0;
            // 
            // ipnlEntry
            // 
            this.ipnlEntry.EnabledChanged += new System.EventHandler(this.ipnlEntry_EnabledChanged);
            // 
            // Loan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tcLoan);
            this.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mnuLoan;
            this.MinimizeBox = false;
            this.Name = "Loan";
            this.Text = "Loan";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Loan_Closing);
            this.Load += new System.EventHandler(this.Loan_Load);
            this.tcLoan.ResumeLayout(false);
            this.tpLoan.ResumeLayout(false);
            this.pnlLoan.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.pnlAmort.ResumeLayout(false);
            this.tpSummary.ResumeLayout(false);
            this.tpAmort.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#region Form Load and Close

		/// <summary>
		/// The drop-downs are filled while IsFormLoading is set, so their SelectedIndexChanged
		/// handlers skip. Saved options are applied afterwards, when the handlers must run so that
		/// choosing a payment frequency reloads the term list.
		/// </summary>
		private void Loan_Load(object sender, System.EventArgs e)
		{
			IsFormLoading = true;
			PrepareComboBoxDataSource();
			IsFormLoading = false;
			RetrieveUserOption();
		}

		/// <summary>
		/// Disposes the input panel, menu, panels and tab control explicitly and empties the
		/// Controls collection while the form closes; the Closing event is never cancelled.
		/// </summary>
		private void Loan_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ipnlEntry.Dispose();
            mnuLoan.Dispose();
			pnlAmort.Dispose();
			pnlLoan.Dispose();
			tcLoan.Dispose();
			this.Controls.Clear();
		}

		#endregion

		/// <summary>
		/// Both focus handlers are shared by the numeric entry boxes and the editable term combo,
		/// and delegate to CusVal, so entry and exit formatting is decided there.
		/// </summary>
		private void TextBox_GotFocus(object sender, System.EventArgs e)
		{
			CusVal.TextBox_GotFocus(sender, e);
		}

		private void TextBox_LostFocus(object sender, System.EventArgs e)
		{
			CusVal.TextBox_LostFocus(sender, e);
		}

		/// <summary>
		/// Keeps the tabs above the soft keyboard: while the panel is enabled, tcLoan takes the
		/// height of the visible desktop; otherwise it takes the height saved in the constructor.
		/// </summary>
		private void ipnlEntry_EnabledChanged(object sender, System.EventArgs e)
		{
			if (ipnlEntry.Enabled)
			{
				VisibleRect = ipnlEntry.VisibleDesktop;
				tcLoan.Height = VisibleRect.Height;
			}
			else
			{
				tcLoan.Height = tabOrigHeight;
			}
		}

		#region DDLB Selected Index Changed

		/// <summary>
		/// Rebuilds the term-value list as multiples of the selected unit's Value. For example, a
		/// Value of 12 yields blank, 36, 60, 84, 120, 180, 240, 360 and 480. The previous index is
		/// restored afterwards; the list always has nine entries, so the index stays in range and
		/// -1 stays unselected.
		/// </summary>
		private void ddlbTerm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!IsFormLoading && ddlbTerm.SelectedIndex > -1)
			{
				int termValueIndex = ddlbTermValue.SelectedIndex;
				ddlbTermValue.Items.Clear();
				int i = Convert.ToInt32(ddlbTerm.SelectedValue.ToString());
				ddlbTermValue.Items.Add("");
				ddlbTermValue.Items.Add(i * 3);
				ddlbTermValue.Items.Add(i * 5);
				ddlbTermValue.Items.Add(i * 7);
				ddlbTermValue.Items.Add(i * 10);
				ddlbTermValue.Items.Add(i * 15);
				ddlbTermValue.Items.Add(i * 20);
				ddlbTermValue.Items.Add(i * 30);
				ddlbTermValue.Items.Add(i * 40);
				ddlbTermValue.SelectedIndex = termValueIndex;
			}
		}

		/// <summary>
		/// Index 3 is the Amort page. Closing the input panel there lets ipnlEntry_EnabledChanged
		/// give the grid the full original height.
		/// </summary>
		private void tcLoan_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tcLoan.SelectedIndex == 3)
			{
				if (ipnlEntry.Enabled)
				{
					ipnlEntry.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Reloads ddlbTerm through AppCons with a filter on Value and the DescTerm display field.
		/// Frequencies up to 12 use the frequency itself as the upper bound (for example, 4 gives
		/// "Value &lt;= 4"); larger frequencies use a fixed bound.
		/// </summary>
		private void DDLBPaymentFreq_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.IsFormLoading == true)
				return;

			int iPmtFreq = Convert.ToInt32(this.ddlbPmtFreq.SelectedValue.ToString());
			string sFilter = "";
			if (iPmtFreq < 12)
			{
				sFilter = "Value <= " + iPmtFreq;
			}
			else if (iPmtFreq == 12)
			{
				sFilter = "Value <= " + iPmtFreq;
			}
			else
			{
				sFilter = "Value <= '4'";
			}

			AppCons.LoadDropDownBox(this.ddlbTerm, sFilter, "DescTerm");
		}

		#endregion

		#region RadioButton Changed
		/// <summary>
		/// Makes the field chosen as the unknown read-only and shaded, then EnableFields reopens
		/// the other two. EnableFields only ever enables, so this call is what undoes the shading
		/// left by the previous choice. RetrieveUserOption also calls it directly with nulls.
		/// </summary>
		private void RB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbPayment.Checked)
			{
				txtPayment.ReadOnly = true;    // to be calculated in DoCalculate
				txtPayment.BackColor = Color.LightBlue;
				EnableFields(true, true, false);
			}
			else if (rbTerm.Checked)
			{
				ddlbTermValue.Enabled = false; // to be calculated in DoCalculate
				ddlbTermValue.BackColor = Color.LightBlue;
				EnableFields(true, false, true);
			}
			else if (rbPrincipal.Checked)
			{
				txtGross.ReadOnly = true;      // to be calculated in DoCalculate
				txtGross.BackColor = Color.LightBlue;
				EnableFields(false, true, true);
			}
		}
		#endregion

		#region DoCalculate

		/// <summary>
		/// Reads every input into a fresh lnValues, solves for the field chosen on the Loan tab,
		/// then builds the summary and grid. Both displays are cleared first, so any failure leaves
		/// them empty and ends with a message box.
		/// </summary>
		private void DoCalculate()
		{
			// empty off summary and amortization
			this.lbxSummary.DataSource = null;
			this.dgAmort.DataSource = null;

			lnValues = new LnValues();

			// Initialize the values
			lnValues.GrossAmount = Convert.ToDouble(CusVal.ConvertStringToDecimal(this.txtGross.Text.Trim(), 2));
			if (this.txtDPayFixed.Text.Trim() != string.Empty)
			{
                lnValues.DwnPmtFixed = Convert.ToDouble(CusVal.ConvertStringToDecimal(this.txtDPayFixed.Text.Trim(), 2));
			}
			else
			{
				lnValues.DwnPmtFixed = 0;
			}

			// The up-down control's text is parsed like the text boxes, to two decimals.
			lnValues.DwnPmtPercent = Convert.ToDouble(CusVal.ConvertStringToDecimal(this.nudDPayPer.Text.Trim(), 2));
			// The down payment counts only when the box is ticked; otherwise DwnPmtCalc keeps its
			// default from the new LnValues. Example: gross 200,000 at 10 percent gives 200,000 *
			// 0.10 = 20,000.00, and Principal becomes 180,000.
			if (this.cbDownPmt.Checked)
			{
				if (this.rbDPayPer.Checked)
				{
					lnValues.DwnPmtCalc = lnValues.GrossAmount * (lnValues.DwnPmtPercent / 100);
				}
				else if (this.rbDPayFixed.Checked)
				{
					lnValues.DwnPmtCalc = lnValues.DwnPmtFixed;
				}
				lnValues.DwnPmtCalc = Convert.ToDouble(Decimal.Round(Convert.ToDecimal(lnValues.DwnPmtCalc),2));
			}
			lnValues.Principal = lnValues.GrossAmount - lnValues.DwnPmtCalc;
			// The rate keeps four decimals, so a value such as 5.1250 is kept in full.
			lnValues.IntRate = Convert.ToDouble(CusVal.ConvertStringToDecimal(this.txtIntRate.Text.Trim(), 4));
			try
			{
				// Term has its own try because the combo is editable and non-numeric text fails
				// here; the message sends the user back to that box.
				lnValues.Term = CusVal.ConvertStringToInteger(this.ddlbTermValue.Text.Trim());
			}
			catch
			{
				MessageBox.Show("Invalid Term!", "Error");
				this.ddlbTermValue.Focus();
				this.Menu = mnuLoan;
				return;
			}
			// TermFreq is the Value of the selected term unit and PaymentFreq the Value of the
			// selected payment frequency. The Calc methods use their ratio to turn term units into
			// a payment count.
			lnValues.TermFreq = CusVal.ConvertStringToInteger(this.ddlbTerm.SelectedValue.ToString());
			lnValues.Payment = Convert.ToDouble(CusVal.ConvertStringToDecimal(this.txtPayment.Text.Trim(), 2));
			lnValues.PaymentFreq = Convert.ToInt32(CusVal.ConvertStringToDecimal(this.ddlbPmtFreq.SelectedValue.ToString(),2));

			// Determine Loan Calculation Method
			try
			{
				// The target field is blanked before validation, so an old result never stays on
				// screen when inputs are rejected. The flags passed to CheckRequiredFields are
				// amount, term, rate and payment, with the solved one left out.
				if (rbPayment.Checked)
				{
					this.txtPayment.Text = "";
					if (!CheckRequiredFields(true, true, true, false))
					{
						this.Menu = mnuLoan;
						return;
					}
					CalcPayment();
				}
				else if (rbTerm.Checked)
				{
					this.ddlbTermValue.Text = "";
					if (!CheckRequiredFields(true, false, true, true))
					{
						this.Menu = mnuLoan;
						return;
					}
					CalcTerm();
				}
				else if (rbPrincipal.Checked)
				{
					this.txtGross.Text = "";
					if (!CheckRequiredFields(false, true, true, true))
					{
						this.Menu = mnuLoan;
						return;
					}
					CalcAmount();
				}
				else
				{
					return;
				}
			}
			catch
			{
				MessageBox.Show("Check input values!", "Error");
				this.Menu = mnuLoan;
				return;
			}

			// Summary and grid are built only after a successful solve; GridStyleFormat runs after
			// the grid has its new DataSource.
			try
			{
				// Compute The Amortization
				DoSummary();
				GridStyleFormat();
			}
			catch
			{
				MessageBox.Show("Error generating summary!", "Error");
				this.Menu = mnuLoan;
			}
		}

		/// <summary>
		/// Calculates Monthly Payment.
		/// </summary>
		private void CalcPayment()
		{
			//Convert interest rate from annual to monthly as a decimal
			double monthlyRate = lnValues.IntRate / lnValues.PaymentFreq;

			//Convert loan term from year to months
			decimal ttlPmtC = lnValues.PaymentFreq / lnValues.TermFreq;
			// Payment count is Term times payments per term unit. With PaymentFreq 12, TermFreq 1
			// and a term of 30, that is 30 * 12 = 360 payments, at a per-period rate of IntRate /
			// PaymentFreq, for example 6 / 12 = 0.5.
			int numOfPayments = Convert.ToInt32(lnValues.Term * ttlPmtC);

			//Calculate monthly payment
			decimal monthPayment = LoanCalc.CalculateLoanMonthlyPayment(lnValues.Principal, numOfPayments, monthlyRate);
			// In the accelerated modes the regular monthly payment is split, halved for biweekly
			// and quartered for weekly, and that smaller amount is charged every period in the
			// amortization.
			if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD BIWEEKLY")
				monthPayment = monthPayment / 2;
			if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD WEEKLY")
				monthPayment = monthPayment / 4;

			//Populate the textbox "txtPayment" with data
			this.txtPayment.Text = monthPayment.ToString("C2");
			// The box shows currency text, while lnValues keeps the payment rounded to cents for
			// the amortization.
			lnValues.Payment = Convert.ToDouble(Decimal.Round(monthPayment, 2));
		}

		/// <summary>
		/// Solves for the term. CalculateLoanTerm receives the monthly-equivalent payment, with
		/// accelerated amounts scaled back up by 2 or 4. The returned payment count is multiplied
		/// by TermFreq / PaymentFreq to express it in term units: 360 payments with TermFreq 1 and
		/// PaymentFreq 12 give 30, and Convert.ToInt32 rounds any fraction to the nearest whole
		/// unit.
		/// </summary>
		private void CalcTerm()
		{
			//Convert interest rate from annual to monthly as a decimal
			double monthlyRate = lnValues.IntRate / lnValues.PaymentFreq;

			// calculate the number of pmts that can be supported 
			// by a payment of this.Payment amount

			decimal numMths = new decimal(0);
			if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD BIWEEKLY")
				numMths = LoanCalc.CalculateLoanTerm(lnValues.Principal, lnValues.Payment * 2, monthlyRate);
			else if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD WEEKLY")
				numMths = LoanCalc.CalculateLoanTerm(lnValues.Principal, lnValues.Payment * 4, monthlyRate);
			else
                numMths = LoanCalc.CalculateLoanTerm(lnValues.Principal, lnValues.Payment, monthlyRate);
			decimal ttlPmt = Convert.ToDecimal(lnValues.TermFreq) / Convert.ToDecimal(lnValues.PaymentFreq);
			numMths = numMths * ttlPmt;
			lnValues.Term = Convert.ToInt32(numMths);
			this.ddlbTermValue.Text = lnValues.Term.ToString();
		}

		/// <summary>
		/// Solves for the financed amount from payment, rate and payment count (counted as in
		/// CalcPayment), then rebuilds the gross amount by adding back the down payment.
		/// </summary>
		private void CalcAmount()
		{
			//Convert interest rate from annual to monthly as a decimal
			double monthlyRate = lnValues.IntRate / lnValues.PaymentFreq;

			//Convert loan term from year to months
			decimal ttlPmt = lnValues.PaymentFreq / lnValues.TermFreq;
			int numOfPayments = Convert.ToInt32(lnValues.Term * ttlPmt);

			//Calculate loan amount
			decimal loanAmount = new decimal(0);
			if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD BIWEEKLY")
				loanAmount = LoanCalc.CalculateLoanAmount(lnValues.Payment * 2, monthlyRate, numOfPayments);
			else if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD WEEKLY")
				loanAmount = LoanCalc.CalculateLoanAmount(lnValues.Payment * 4, monthlyRate, numOfPayments);
			else
                loanAmount = LoanCalc.CalculateLoanAmount(lnValues.Payment, monthlyRate, numOfPayments);

			// Principal is fixed to cents before the gross amount is derived from it.
			loanAmount = Decimal.Round(loanAmount, 2);
			lnValues.Principal = Convert.ToDouble(loanAmount);

			// A percent down payment is grossed up, so 180,000 / (1 - 0.10) = 200,000 with a down
			// payment of 20,000. A fixed one is added as is, and DwnPmtCalc already holds it from
			// DoCalculate.
			if (this.cbDownPmt.Checked)
			{
				if (this.rbDPayPer.Checked)
				{
					lnValues.GrossAmount = lnValues.Principal / (1 - (lnValues.DwnPmtPercent / 100));
					lnValues.DwnPmtCalc = lnValues.GrossAmount * (lnValues.DwnPmtPercent / 100);
				}
				if (this.rbDPayFixed.Checked)
				{
					lnValues.GrossAmount = lnValues.Principal + lnValues.DwnPmtFixed;
				}
			}
			else
			{
				lnValues.GrossAmount = lnValues.Principal;
                lnValues.DwnPmtCalc = 0;
			}
			this.txtGross.Text = lnValues.GrossAmount.ToString("C2");
		}

		/// <summary>
		/// Checks lnValues in the fixed order amount, term, rate, payment. The first failure shows
		/// a message, moves focus to that control and returns false, so one problem is reported at
		/// a time. A zero amount fails, and so does an amount below the computed down payment.
		/// </summary>
		private bool CheckRequiredFields(bool isPrincipal, bool isTerm, bool isIntRate, bool isPayment)
		{
			if (isPrincipal)
			{
				if (lnValues.GrossAmount == 0)
				{
					MessageBox.Show("Amount required!", "Required");
					this.txtGross.Focus();
					return false;
				}
				if (lnValues.GrossAmount < lnValues.DwnPmtCalc)
				{
					MessageBox.Show("Amount should be greater than Down Payment!", "Error");
					this.txtGross.Focus();
					return false;
				}
			}
			if (isTerm)
			{
				if (lnValues.Term <= 0)
				{
					MessageBox.Show("Term required!", "Required");
					this.ddlbTermValue.Focus();
					return false;
				}
			}
			if (isIntRate)
			{
				if (lnValues.IntRate <= 0)
				{
					MessageBox.Show("Interest Rate required!", "Required");
					this.txtIntRate.Focus();
					return false;
				}
			}
			if (isPayment)
			{
				if (lnValues.Payment <= 0)
				{
					MessageBox.Show("Payment required!", "Required");
					this.txtPayment.Focus();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Only turns fields on; RB_CheckedChanged disables the single field being solved for.
		/// </summary>
		private void EnableFields(bool isPrincipal, bool isTerm, bool isPayment)
		{
			if (isPrincipal)
			{
				this.txtGross.ReadOnly = false;
				this.txtGross.BackColor = Color.White;
			}
			if (isTerm)
			{
				this.ddlbTermValue.Enabled = true;
				this.ddlbTermValue.BackColor = Color.White;
			}
			if (isPayment)
			{
				this.txtPayment.ReadOnly = false;
				this.txtPayment.BackColor = Color.White;
			}
		}

		#region DoSummary - Summary / Amortization
		/// <summary>
		/// Runs the four steps in order: values first, then the table, then the rows, then the
		/// summary, which reads totals that CalculateAmortization stores in lnAmortValues. Errors
		/// are shown here and not passed on.
		/// </summary>
		private void DoSummary()
		{
			try
			{
				//Empty off the Summary and Amortization display
				this.lbxSummary.DataSource = null;
				this.dgAmort.DataSource = null;

				//Define the Amortization Table
				InitializeAmortizationValues();
				DefineAmortizationTable();

				//Calculate the Amortization based on defined amort variables
				CalculateAmortization();

				//Build Summary Information
				BuildSummaryInfo();
			}
			catch (Exception expn)
			{
				MessageBox.Show(expn.Message, "Summary / Amortization Failed.");
				this.Menu = mnuLoan;
			}
		}

		/// <summary>
		/// Initialize the Amortization Variable Values from the Form
		/// </summary>
		private void InitializeAmortizationValues()
		{
			// Build the structure of required value fields
			lnAmortValues = new LnAmortValues();
            // Principal is the amount after any down payment. Payment is already the per-period
            // amount, including the halving or quartering for the accelerated modes.
            lnAmortValues.Principal = (decimal)lnValues.Principal;
			lnAmortValues.Payment = Convert.ToDecimal(lnValues.Payment);
            lnAmortValues.PmtFreqText = this.ddlbPmtFreq.Text;

			// Accelerated modes are only recognised when the frequency Value is 12. They switch to
			// 52 or 26 periods with a rate on a 360-day basis: 6 percent gives 6 / 360 * 7 =
			// 0.1167 weekly or 6 / 360 * 14 = 0.2333 biweekly. Every other mode uses IntRate /
			// PaymentFreq, for example 6 / 12 = 0.5.
			if (lnValues.PaymentFreq == 12)
			{
				if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD BIWEEKLY" ||
					this.ddlbPmtFreq.Text.ToUpper() == "ACLTD WEEKLY")
				{                           
					if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD WEEKLY")
					{
						lnAmortValues.PmtFreq = 52;
						lnAmortValues.IntRate = Convert.ToDecimal((lnValues.IntRate / 360) * 7);
					}
					if (this.ddlbPmtFreq.Text.ToUpper() == "ACLTD BIWEEKLY")
					{
						lnAmortValues.PmtFreq = 26;
						lnAmortValues.IntRate = Convert.ToDecimal((lnValues.IntRate / 360) * 14);
					}
				}
				else
				{
					lnAmortValues.PmtFreq = lnValues.PaymentFreq;
					lnAmortValues.IntRate = Convert.ToDecimal(lnValues.IntRate / lnValues.PaymentFreq);
				}
			}
			else
			{
				lnAmortValues.PmtFreq = lnValues.PaymentFreq;
				lnAmortValues.IntRate = Convert.ToDecimal(lnValues.IntRate / lnValues.PaymentFreq);
			}
			// Extra principal per period is used only when the option is ticked and an amount is
			// entered. A yearly figure is spread over the periods, so 1,200 at 12 periods is 100
			// per payment; the value is then rounded to cents in every case.
			lnAmortValues.PrinRedcn = new decimal(0);
			if (this.cbPrinReduc.Checked && this.txtPrinRed.Text.Trim() != string.Empty)
			{
				if (rbPrinRedYear.Checked)
				{
					lnAmortValues.PrinRedcn = CusVal.ConvertStringToDecimal(this.txtPrinRed.Text, 2) / lnAmortValues.PmtFreq;
				}
				else
				{
					lnAmortValues.PrinRedcn = CusVal.ConvertStringToDecimal(this.txtPrinRed.Text.Trim(), 2);
				}
			}
			lnAmortValues.PrinRedcn = Decimal.Round(lnAmortValues.PrinRedcn, 2);
		}

		/// <summary>
		/// Settting up the Amortization DataTable layout
		/// </summary>
		private void DefineAmortizationTable()
		{
			// Recreated on each run so old rows never mix with a new schedule; the column names
			// are the keys used when rows are filled.
			dtAmort = new System.Data.DataTable();
			dtAmort.Columns.Add("P#", System.Type.GetType("System.Int32"));
			dtAmort.Columns.Add("Payment", System.Type.GetType("System.Decimal"));
			dtAmort.Columns.Add("Interest", System.Type.GetType("System.Decimal"));
			dtAmort.Columns.Add("Principal", System.Type.GetType("System.Decimal"));
			dtAmort.Columns.Add("PrnRdn", System.Type.GetType("System.Decimal"));
			dtAmort.Columns.Add("Balance", System.Type.GetType("System.Decimal"));
		}

		/// <summary>
		/// Calculate the Amortization
		/// </summary>
		private void CalculateAmortization()
		{
			// Walks the balance down one payment per row until it is no longer positive, adding
			// interest to a running total along the way.
			DataRow objROW;
			int pmtCntr = 0;
			decimal runBalance = lnAmortValues.Principal;
			decimal runInterest = new decimal(0);
			decimal iPrincipal = new decimal(0);
			decimal prnInt = new decimal(0);

			// Scheduled number of payments, computed as in CalcPayment; it is used only to spot
			// the last scheduled payment.
			decimal cntTimeYear = Convert.ToDecimal(lnValues.PaymentFreq / lnValues.TermFreq);
			int pmtCnt = Convert.ToInt32(lnValues.Term * cntTimeYear);

			while (runBalance > 0)
			{
				pmtCntr += 1;

				objROW = dtAmort.NewRow();
				objROW["P#"] = pmtCntr;	
				
				// calc the interest
				prnInt = Decimal.Round(runBalance * (lnAmortValues.IntRate / 100), 2);
				// Interest is the balance times the per-period rate taken as a percentage, rounded
				// to cents. For example, 180,000 at 0.5 gives 900.00.
				runInterest += prnInt;
				objROW["Interest"] = Decimal.Round(prnInt, 2);

				// calc the principal
				if (runBalance + prnInt < lnAmortValues.Payment)
				{	// last payment
					// Last payment: when balance plus interest is below the regular payment, the
					// row pays exactly the balance plus interest.
					iPrincipal = runBalance;
					objROW["Payment"] = runBalance + prnInt;
				}
				else if (lnAmortValues.PrinRedcn == 0 && pmtCntr == pmtCnt &&
					(lnValues.PaymentFreq == lnAmortValues.PmtFreq))
				{
					// On the last scheduled payment of a plain schedule (no extra reduction, not
					// accelerated), the whole remaining balance is paid, so cent rounding does not
					// add a tiny extra row.
					iPrincipal = runBalance;
					objROW["Payment"] = iPrincipal + prnInt;
				}
				else
				{	// regular usage
					// Regular case: the fixed payment minus this period's interest goes to
					// principal.
					iPrincipal = lnAmortValues.Payment - prnInt;
					objROW["Payment"] = lnAmortValues.Payment;	
				}
				objROW["Principal"] = Decimal.Round(iPrincipal, 2);

				// update the balance here
				if ((runBalance - iPrincipal) > lnAmortValues.PrinRedcn)
				{
					// The extra reduction is taken in full only if it leaves a positive balance.
					// Otherwise the remainder is booked as reduction and the balance becomes zero,
					// which ends the loop. A remaining 150 against a reduction of 200 records 150
					// and sets the balance to 0.
					objROW["PrnRdn"] = Decimal.Round(lnAmortValues.PrinRedcn, 2);
					runBalance = runBalance - iPrincipal - lnAmortValues.PrinRedcn;
				}
				else
				{
					objROW["PrnRdn"] = Decimal.Round(runBalance - iPrincipal, 2);
					runBalance = runBalance - iPrincipal - (runBalance - iPrincipal);
				}
				objROW["Balance"] = Decimal.Round(runBalance, 2);
				dtAmort.Rows.Add(objROW);
			}
			
			// get the other required values here for display in summary
			decimal temp = Convert.ToDecimal(pmtCntr) / Convert.ToDecimal(lnAmortValues.PmtFreq);
			temp = Decimal.Round(temp, 2);
			lnAmortValues.TermYearsAmort = temp;
			temp = Convert.ToDecimal(lnValues.Term) / Convert.ToInt32(this.ddlbTerm.SelectedValue);
			temp = Decimal.Round(temp, 2);
			lnAmortValues.TermYearsOrig = temp;
			// Total paid is all interest plus the financed principal, so the down payment is not
			// part of it.
			lnAmortValues.TotalInt = runInterest;
			lnAmortValues.TotalPmt = runInterest + lnAmortValues.Principal;
			lnAmortValues.PmtsCount = pmtCntr;

			// fire this assignment so as to put data into datagrid
			this.dgAmort.DataSource = dtAmort;
		}

		/// <summary>
		/// Prints out the summary
		/// </summary>
		private void BuildSummaryInfo()
		{
			// Builds the thirteen summary lines. Each label is padded so the text up to and
			// including "=" is exactly 14 characters, which SaveSummary removes.
			this.lbxSummary.DataSource = null;
			
			// fill up the collection
			arrSum = new ArrayList();

			string strSum = string.Format("Gross Amount = {0:c}", lnValues.GrossAmount);
			this.arrSum.Add(strSum); 
			strSum = string.Format("Down Payment = {0:c}", lnValues.DwnPmtCalc);
			this.arrSum.Add(strSum); 
			strSum = string.Format("Loan Amount  = {0:c}", lnValues.Principal);
			this.arrSum.Add(strSum); 
			// The term figure and " Years" are joined into one string before it is formatted.
			strSum = string.Format("Term Orig    = {0:n2}", lnAmortValues.TermYearsOrig + " Years");
			arrSum.Add(strSum);
			strSum = string.Format("Intrst Rate  = {0:f4} %", lnValues.IntRate);
			arrSum.Add(strSum);
			strSum = string.Format("Prin Reduct  = {0:c}", lnAmortValues.PrinRedcn);
			arrSum.Add(strSum);
			strSum = " ==========  = ======";
			this.arrSum.Add(strSum);
			strSum = string.Format("Term Amort   = {0:n2}", lnAmortValues.TermYearsAmort + " Years");
			arrSum.Add(strSum);
			strSum = string.Format("Payment Type = {0}", lnAmortValues.PmtFreqText);
			arrSum.Add(strSum);
			strSum = string.Format("Payment      = {0:c}", lnAmortValues.Payment);
			arrSum.Add(strSum);
			strSum = string.Format("Payments #   = {0}", lnAmortValues.PmtsCount);
			arrSum.Add(strSum);
			strSum = string.Format("Total Intrst = {0:c}", lnAmortValues.TotalInt);
			arrSum.Add(strSum);
			strSum = string.Format("Total Payment= {0:c}", lnAmortValues.TotalPmt);			
			arrSum.Add(strSum);		
			
			// hook up to the control
			this.lbxSummary.DataSource = arrSum;
			// Selects the final line, Total Payment.
			this.lbxSummary.SelectedIndex = this.lbxSummary.Items.Count - 1;
		}
		#endregion
		#endregion
		#region MENU Selected Index Changed
		/// <summary>
		/// Switches to the Loan tab before calculating and shows a wait cursor until the run ends.
		/// </summary>
		private void smnuCalculate_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				tcLoan.SelectedIndex = 0;
				DoCalculate();
			}
			catch
			{
				MessageBox.Show("Check Input Values!", "Error");
				this.Menu = mnuLoan;
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Needs a built summary and a file name. On success the name box is cleared; a write error
		/// is shown in a message box, and the menu is reassigned either way.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (this.lbxSummary.Items.Count <= 0)
			{
				MessageBox.Show("Summary not found!.", "Info");
				this.Menu = mnuLoan;
				return;
			}
			if (this.txtFileName.Text.Trim() == string.Empty)
			{
				MessageBox.Show("File Name required!.", "Required");
				this.Menu = mnuLoan;
				this.txtFileName.Focus();
				return;
			}

			try
			{
				SaveSummary();
				MessageBox.Show("Loan " + this.txtFileName.Text + " saved.");
				this.txtFileName.Text = "";
			}
			catch(Exception expn)
			{
				MessageBox.Show(expn.Message, "Error");
			}
			finally
			{
				this.Menu = mnuLoan;
			}
		}

		/// <summary>
		/// Both option menu items report any exception from the settings XML in a message box
		/// instead of letting it escape the click.
		/// </summary>
		private void smnuOptionsSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				SaveUserOption();
			}
			catch(Exception expn)
			{
				MessageBox.Show(expn.Message, "Error");
				this.Menu = mnuLoan;
			}
		}

		private void smnuOptionsRetrieve_Click(object sender, System.EventArgs e)
		{
			try
			{
				RetrieveUserOption();
			}
			catch(Exception expn)
			{
				MessageBox.Show(expn.Message, "Error");
				this.Menu = mnuLoan;
			}
		}

		private void smnuClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Opens the Compare dialog with its loan option preselected, waits for it modally, and
		/// disposes it when it returns.
		/// </summary>
		private void btnCompare_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			Compare comp = new Compare();
			comp.rbLoan.Checked = true;
			Cursor.Current = Cursors.Default;
			comp.ShowDialog();
			comp.Dispose();
		}
		#endregion
		#region Miscellaneous Functions

		/// <summary>
		/// Fills the payment-frequency and term-unit lists through AppCons with the given filter
		/// expressions and display fields; it runs only while IsFormLoading is true.
		/// </summary>
		private void PrepareComboBoxDataSource()
		{
			AppCons.LoadDropDownBox(this.ddlbPmtFreq, "Value < '365'", "DescComp");
			AppCons.LoadDropDownBox(this.ddlbTerm, "Value < '26'", "DescTerm");
		}

		private void SaveSummary()
		{
			// Summary files go in a Loan folder under the application directory, which is created
			// on the first save; the file name is the typed name after a fixed prefix.
			string dirPath = FileDirIO.GetAppDir() + "\\Loan";
			if (!FileDirIO.IsDirExists(dirPath))
			{
				FileDirIO.CreateDir(dirPath);
			}

			System.String filePath = dirPath + "\\XYZ" + this.txtFileName.Text.Trim();
			System.String line;
			System.Collections.ArrayList objSum = new System.Collections.ArrayList();
			// Only the value part of each line is written: the first 14 characters (label and "=")
			// are dropped, so "Payments #   = 360" becomes " 360".
			for (int i = 0; i < arrSum.Count; i++)
			{
				line = arrSum[i].ToString();
				line = line.Substring(14);
				objSum.Add(line);
			}
			FileDirIO.WriteTextFile(filePath, objSum);
		}

        /// <summary>
        /// Applies saved options from the children of APP/LN in the settings XML, matched by tag
        /// name. Unknown tags are ignored, and a missing tag leaves its control unchanged. CALRB,
        /// DPAYRB and AMOTRB hold single letters that pick a radio button; the INCL tags tick their
        /// box on "Y" and untick it on anything else.
        /// </summary>
        private void RetrieveUserOption()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(FileDirIO.GetAppSettingDoc());
            XmlNode xParentNode = xDoc.SelectSingleNode("APP/LN");
            foreach (XmlNode childNode in xParentNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "CALRB":
                        {
                            if (childNode.InnerText == "P")
                            {
                                this.rbPayment.Checked = true;
                            }
                            if (childNode.InnerText == "T")
                            {
                                this.rbTerm.Checked = true;
                            }
                            if (childNode.InnerText == "A")
                            {
                                this.rbPrincipal.Checked = true;
                            }
                            // Called directly so the read-only shading is reapplied even when the
                            // checked state did not change and no CheckedChanged event fired.
                            this.RB_CheckedChanged(null, null);
                            break;
                        }
                    case "PMTCB":
                        {
                            // The stored index is applied to the frequency list, then the handler
                            // reloads the term units. TRMCB is applied to whatever term list
                            // exists when it is reached, so the order of PMTCB and TRMCB in the
                            // document decides which list that index points into.
                            this.ddlbPmtFreq.SelectedIndex = Int16.Parse(childNode.InnerText);
                            this.DDLBPaymentFreq_SelectedIndexChanged(null, null);
                            break;
                        }
                    case "TRMCB":
                        {
                            this.ddlbTerm.SelectedIndex = Int16.Parse(childNode.InnerText);
                            this.ddlbTerm_SelectedIndexChanged(null, null);
                            break;
                        }
                    case "DPAYRB":
                        {
                            if (childNode.InnerText == "F")
                            {
                                this.rbDPayFixed.Checked = true;
                            }
                            if (childNode.InnerText == "P")
                            {
                                this.rbDPayPer.Checked = true;
                            }
                            break;
                        }
                    case "DPAYP":
                        {
                            // Decimal.Parse throws on non-numeric text; from the Retrieve menu,
                            // that exception is shown in a message box.
                            this.nudDPayPer.Value = Decimal.Parse(childNode.InnerText);
                            break;
                        }
                    case "DPAYF":
                        {
                            this.txtDPayFixed.Text = childNode.InnerText.Trim();
                            break;
                        }
                    case "DPAYINCL":
                        {
                            if (childNode.InnerText == "Y")
                            {
                                this.cbDownPmt.Checked = true;
                            }
                            else
                            {
                                this.cbDownPmt.Checked = false;
                            }
                            break;
                        }
                    case "AMOTAMT":
                        {
                            this.txtPrinRed.Text = childNode.InnerText.Trim();
                            break;
                        }
                    case "AMOTRB":
                        {
                            if (childNode.InnerText == "Y")
                            {
                                this.rbPrinRedYear.Checked = true;
                            }
                            if (childNode.InnerText == "P")
                            {
                                this.rbPrinRedPmt.Checked = true;
                            }
                            break;
                        }
                    case "AMOTINCL":
                        {
                            if (childNode.InnerText == "Y")
                            {
                                this.cbPrinReduc.Checked = true;
                            }
                            else
                            {
                                this.cbPrinReduc.Checked = false;
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the control states into the existing children of APP/LN, using the same codes
        /// RetrieveUserOption reads, and stores the whole document back. Tags absent from the
        /// document are not created.
        /// </summary>
        private void SaveUserOption()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(FileDirIO.GetAppSettingDoc());
            XmlNode xParentNode = xDoc.SelectSingleNode("APP/LN");
            foreach (XmlNode childNode in xParentNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "CALRB":
                        {
                            if (this.rbPayment.Checked)
                            {
                                childNode.InnerText = "P";
                            }
                            if (this.rbTerm.Checked)
                            {
                                childNode.InnerText = "T";
                            }
                            if (this.rbPrincipal.Checked)
                            {
                                childNode.InnerText = "A";
                            }
                            break;
                        }
                    case "PMTCB":
                        {
                            // Indexes are stored rather than values, so they refer to positions in
                            // the lists as loaded at save time.
                            childNode.InnerText = this.ddlbPmtFreq.SelectedIndex.ToString();
                            break;
                        }
                    case "TRMCB":
                        {
                            childNode.InnerText = this.ddlbTerm.SelectedIndex.ToString();
                            break;
                        }
                    case "DPAYRB":
                        {
                            if (this.rbDPayFixed.Checked)
                            {
                                childNode.InnerText = "F";
                            }
                            if (this.rbDPayPer.Checked)
                            {
                                childNode.InnerText = "P";
                            }
                            break;
                        }
                    case "DPAYP":
                        {
                            childNode.InnerText = this.nudDPayPer.Value.ToString();
                            break;
                        }
                    case "DPAYF":
                        {
                            childNode.InnerText = this.txtDPayFixed.Text.Trim();
                            break;
                        }
                    case "DPAYINCL":
                        {
                            if (this.cbDownPmt.Checked)
                            {
                                childNode.InnerText = "Y";
                            }
                            else
                            {
                                childNode.InnerText = "N";
                            }
                            break;
                        }
                    case "AMOTAMT":
                        {
                            childNode.InnerText = this.txtPrinRed.Text.Trim();
                            break;
                        }
                    case "AMOTRB":
                        {
                            if (this.rbPrinRedYear.Checked)
                            {
                                childNode.InnerText = "Y";
                            }
                            if (this.rbPrinRedPmt.Checked)
                            {
                                childNode.InnerText = "P";
                            }
                            break;
                        }
                    case "AMOTINCL":
                        {
                            if (this.cbPrinReduc.Checked)
                            {
                                childNode.InnerText = "Y";
                            }
                            else
                            {
                                childNode.InnerText = "N";
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            FileDirIO.SetAppSettingDoc(xDoc.InnerXml);
        }
		#endregion
		#region My Private Event Handlers

		/// <summary>
		/// Clears earlier table styles so the new grid styling starts from the default layout.
		/// </summary>
		private void GridStyleFormat()
		{
			this.dgAmort.TableStyles.Clear();

			// The first handler receives a Graphics from the form, which is disposed as soon as
			// its constructor returns. The second handler then replaces the field and is the one
			// given the even and odd row colours.
			System.Drawing.Graphics g = this.CreateGraphics();

			this.gridHandler = new DataGridEvenOddHandler( this.dgAmort, 5,  g );
			g.Dispose();

			this.gridHandler = new DataGridEvenOddHandler( this.dgAmort );
			this.gridHandler.EvenRowColor  = Color.White;
			this.gridHandler.OddRowColor = Color.LightBlue;
			this.gridHandler.EvenRowTextColor = Color.Black;
		}
		#endregion
	}
}
