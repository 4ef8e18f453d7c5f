/*
 * Computes a monthly lease payment from the amounts, term and rates entered on the Lease tab and
 * the down-payment choices on the Options tab, then shows a line-by-line breakdown on the Summary
 * tab that can be saved as a text file. The Calculate menu runs DoCalculate, which reads every
 * input into a fresh LsValues, validates it, and then runs CalculatePayment and DoSummary in that
 * order. DoSummary fills arrSum and binds it to the list box, and SaveSummary later writes arrSum
 * out. The down-payment, sales-tax and term choices are stored in and restored from the
 * application settings XML under APP/LS. The tab control shrinks while the soft input panel is
 * open and regains its height when it closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using DrasaVan.Mobile.CustomControls;
using DrasaVan.Mobile.AppTrial;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
    public class Lease : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the inputs and results of the most recent calculation. DoCalculate replaces it on
        /// every run, and DoSummary reads from it.
        /// </summary>
        private LsValues lsValues;
        /// <summary>
        /// Summary lines bound to lbxSummary. SaveSummary reads this list directly, so its lines
        /// must keep the fixed label layout that DoSummary produces.
        /// </summary>
        private ArrayList arrSum;

        private System.Windows.Forms.MainMenu mnuLease;
        private System.Windows.Forms.MenuItem smnuCalculate;
        private System.Windows.Forms.TabControl tcLease;
        private System.Windows.Forms.TabPage tpLease;
        private System.Windows.Forms.TabPage tpSummary;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tpOptions;
        private System.Windows.Forms.TextBox txtPayment;
        private System.Windows.Forms.TextBox txtResidual;
        private System.Windows.Forms.TextBox txtIntRate;
        public System.Windows.Forms.TextBox txtGross;
        private System.Windows.Forms.ComboBox ddlbTerm;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rbDPayFixed;
        private System.Windows.Forms.RadioButton rbDPayPer;
        public System.Windows.Forms.MenuItem smnuOptions;
        private System.Windows.Forms.MenuItem smnuOptionRetrieve;
        private System.Windows.Forms.MenuItem smnuOptionSave;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListBox lbxSummary;
        private System.Windows.Forms.TextBox txtDPayFixed;
        private System.Windows.Forms.NumericUpDown nudDPayPer;

        private System.Windows.Forms.Panel pnlLease;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.CheckBox cbDownPmt;
        private Microsoft.WindowsCE.Forms.InputPanel ipnlEntry;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Form height captured at construction. It is used to restore tcLease when the input panel
        /// closes.
        /// </summary>
        private int tabOrigHeight;
        private Rectangle VisibleRect;
        /// <summary>
        /// Set only while Lease_Load binds ddlbTerm, so that the binding does not trigger the
        /// rebuild of ddlbTermValue.
        /// </summary>
        private bool IsFormLoading = false;
        private System.Windows.Forms.ComboBox ddlbTermValue;
        private DrasaVan.Mobile.CustomControls.NumericComboBox nddlbSalesTax;

        /// <summary>
        /// Records the full height before any resize. If the input panel is already open when the
        /// form is created, the shrink is applied at once because no EnabledChanged event will
        /// arrive for that state.
        /// </summary>
        public Lease()
        {
            InitializeComponent();

            tabOrigHeight = this.Size.Height;
            tcLease.Height = tabOrigHeight;

            if (ipnlEntry.Enabled)
                ipnlEntry_EnabledChanged(null, null);
        }

        /// <summary>
        /// Binds the term list first and clears the loading flag before restoring options.
        /// RetrieveUserOption then sets ddlbTerm and rebuilds the multiplier list against bound
        /// data.
        /// </summary>
        private void Lease_Load(object sender, EventArgs e)
        {
            IsFormLoading = true;
            PrepareComboBoxDataSource();
            IsFormLoading = false;
            RetrieveUserOption();
        }

        private void Lease_Closing(object sender, CancelEventArgs e)
        {
            ipnlEntry.Dispose();
            mnuLease.Dispose();
            pnlLease.Dispose();
            tcLease.Dispose();

            Controls.Clear();
        }

        private void TextBox_GotFocus(object sender, EventArgs e)
        {
            CusVal.TextBox_GotFocus(sender, e);
        }

        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            CusVal.TextBox_LostFocus(sender, e);
        }

        /// <summary>
        /// Fits the tab control to the desktop area left visible by the soft input panel, and
        /// restores the recorded height when the panel is disabled.
        /// </summary>
        private void ipnlEntry_EnabledChanged(object sender, EventArgs e)
        {
            if (ipnlEntry.Enabled)
            {
                VisibleRect = ipnlEntry.VisibleDesktop;
                tcLease.Height = VisibleRect.Height;
            }
            else
            {
                tcLease.Height = tabOrigHeight;
            }
        }

        /// <summary>
        /// Rebuilds ddlbTermValue as a blank entry followed by 1 to 7 and 10 times the selected
        /// term value. The previously selected position is then restored, so the same multiple is
        /// kept. For example, with a term value of 12 and index 3 selected, the new selection is
        /// 36. The rebuilt list has nine entries, so any earlier index still fits.
        /// </summary>
        private void ddlbTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFormLoading)
                if (ddlbTerm.SelectedIndex > -1)
                {
                    int termValueIndex = ddlbTermValue.SelectedIndex;

                    ddlbTermValue.Items.Clear();
                    int curTerm = Convert.ToInt32(ddlbTerm.SelectedValue.ToString());
                    ddlbTermValue.Items.Add("");
                    ddlbTermValue.Items.Add(curTerm);
                    ddlbTermValue.Items.Add(curTerm * 2);
                    ddlbTermValue.Items.Add(curTerm * 3);
                    ddlbTermValue.Items.Add(curTerm * 4);
                    ddlbTermValue.Items.Add(curTerm * 5);
                    ddlbTermValue.Items.Add(curTerm * 6);
                    ddlbTermValue.Items.Add(curTerm * 7);
                    ddlbTermValue.Items.Add(curTerm * 10);

                    ddlbTermValue.SelectedIndex = termValueIndex;
                }
        }

        /// <summary>
        /// Gathers the inputs, validates them, computes the payment and builds the summary. Each
        /// failure shows a message and puts mnuLease back as the menu before returning, which
        /// leaves the summary list empty.
        /// </summary>
        private void DoCalculate()
        {
            // Unbinds the old summary first. If any later step fails, lbxSummary stays empty, and
            // btnSave_Click then refuses to save stale results.
            lbxSummary.DataSource = null;

            lsValues = new LsValues(); 
            lsValues.Gross = Convert.ToDouble(CusVal.ConvertStringToDecimal(txtGross.Text.Trim(), 2));
            if (txtDPayFixed.Text.Trim() != string.Empty)
                lsValues.DPayFixed = Convert.ToDouble(CusVal.ConvertStringToDecimal(txtDPayFixed.Text.Trim(), 2));
            else
                lsValues.DPayFixed = 0;
            lsValues.DPayPer = Convert.ToDouble(CusVal.ConvertStringToDecimal(nudDPayPer.Text.Trim(), 2));

            // The down payment counts only when the checkbox is ticked. Otherwise DPayCalc keeps
            // the value a new LsValues starts with. With the percent option, a gross of 25000 at
            // 20 gives 25000 × 0.20 = 5000.
            if (cbDownPmt.Checked)
            {
                if (rbDPayPer.Checked)
                {
                    lsValues.DPayCalc = lsValues.Gross * (lsValues.DPayPer / 100);
                }
                else
                {
                    if (rbDPayFixed.Checked)
                    {
                        lsValues.DPayCalc = lsValues.DPayFixed;
                    }
                }
            }
            lsValues.Prin = lsValues.Gross - lsValues.DPayCalc;
            lsValues.Residual = Convert.ToDouble(CusVal.ConvertStringToDecimal(txtResidual.Text.Trim(), 2));

            lsValues.IntRate = CusVal.ConvertStringToDecimal(txtIntRate.Text.Trim(), 4);
            lsValues.SalesTaxPer = CusVal.ConvertStringToDecimal(nddlbSalesTax.Text.Trim(), 4);
            try
            {
                // An entry in the term box that cannot be converted is reported as an invalid
                // term, and focus moves to that box.
                lsValues.Term = CusVal.ConvertStringToInteger(ddlbTermValue.Text.Trim());
            }
            catch
            {
                MessageBox.Show("Invalid Term!", "Required");
                ddlbTermValue.Focus();
                this.Menu = mnuLease;
                return;
            }
            // The term frequency comes from the bound value of ddlbTerm. Term divided by TermFreq
            // is the number of years, as the summary shows.
            lsValues.TermFreq = CusVal.ConvertStringToInteger(ddlbTerm.SelectedValue.ToString());

            if (!CheckRequiredFields(true, true))
            {
                this.Menu = mnuLease;
                return;
            }

            //we will try the calculation
            try
            {
                CalculatePayment();
            }
            catch
            {
                MessageBox.Show("Check Input Values!", "Error");
                this.Menu = mnuLease;
                return;
            }

            try
            {
                DoSummary();
            }
            catch
            {
                MessageBox.Show("Generating summary failed!", "Error");
                this.Menu = mnuLease;
                return;
            }
        }

        /// <summary>
        /// Builds the payment from a depreciation fee and a lease fee plus sales tax. Example: with
        /// Prin 20000, Residual 8000, Term 36, TermFreq 12, IntRate 6 and tax 7, there are 36
        /// months, so the depreciation fee is 12000/36 = 333.33, the money factor is 6/2400 =
        /// 0.0025, and the lease fee is 28000 × 0.0025 = 70.00. The subtotal is 403.33, the tax is
        /// 28.233, and the payment shown is $431.56.
        /// </summary>
        private void CalculatePayment()
        {
            //calculate depreciation fee
            decimal Terms = lsValues.Term / lsValues.TermFreq * 12;
            lsValues.DepreFee = (lsValues.Prin - lsValues.Residual) / Convert.ToDouble(Terms);
            lsValues.DepreFee = Convert.ToDouble(decimal.Round(Convert.ToDecimal(lsValues.DepreFee), 2));
            //calculate lease fee
            decimal MoneyFactor = (lsValues.IntRate / 2400);
            // Only the stored copy is rounded to six places, for display. The lease fee on the
            // next line uses the unrounded factor.
            lsValues.MoneyFactor = Convert.ToDouble(decimal.Round(MoneyFactor, 6));
            lsValues.LeaseFee = (lsValues.Prin + lsValues.Residual) * Convert.ToDouble(MoneyFactor);
            lsValues.LeaseFee = Convert.ToDouble(decimal.Round(Convert.ToDecimal(lsValues.LeaseFee), 2));
            //add the fees DF + LF
            lsValues.Payment = lsValues.DepreFee + lsValues.LeaseFee;
            lsValues.SalesTax = lsValues.Payment * Convert.ToDouble(lsValues.SalesTaxPer / 100);
            // The tax is kept to three decimals and added to the payment. Only the text box
            // display is rounded to two places.
            lsValues.SalesTax = Convert.ToDouble(decimal.Round(Convert.ToDecimal(lsValues.SalesTax), 3));
            lsValues.Payment += lsValues.SalesTax;

            txtPayment.Text = lsValues.Payment.ToString("C2");
        }

        /// <summary>
        /// The two flags choose which groups of checks run. Checks stop at the first failure, which
        /// shows a message, focuses the field to fix and returns false.
        /// </summary>
        private bool CheckRequiredFields(bool isLeaseAmount, bool isTerm)
        {
            if (isLeaseAmount)
            {
                if (lsValues.Gross == 0)
                {
                    MessageBox.Show("Amount required!", "Required");
                    txtGross.Focus();
                    return false;
                }
                if (lsValues.Prin <= 0)
                {
                    MessageBox.Show("Amount should be greater than Down Payment!", "Error");
                    txtGross.Focus();
                    return false;
                }
                // A principal equal to the residual passes this check. It gives a depreciation fee
                // of zero, leaving only the lease fee and tax.
                if (lsValues.Prin < lsValues.Residual)
                {
                    MessageBox.Show("Amount - Down Payment should be greater than Residual Value!", "Error");
                    txtGross.Focus();
                    return false;
                }
            }

            if (isTerm)
            {
                if (lsValues.Term <= 0)
                {
                    MessageBox.Show("Term required!", "Required");
                    ddlbTermValue.Focus();
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Builds the summary in a fixed order. Each label is padded so that the '=' sits at index
        /// 13, which SaveSummary relies on to strip the labels.
        /// </summary>
        private void DoSummary()
        {
            lbxSummary.DataSource = null;

            arrSum = new ArrayList();
            string s1 = string.Format("Gross Amount = {0:c}", lsValues.Gross);
            arrSum.Add(s1);
            s1 = string.Format("Down Payment = {0:c}", lsValues.DPayCalc);
            arrSum.Add(s1);
            s1 = string.Format("Lease Amount = {0:c}", lsValues.Prin);
            arrSum.Add(s1);
            s1 = string.Format("Resid Value  = {0:c}", lsValues.Residual);
            arrSum.Add(s1);
            s1 = string.Format("Term Years   = {0:n2}", (Convert.ToDecimal(lsValues.Term) / Convert.ToDecimal(lsValues.TermFreq)));
            arrSum.Add(s1);
            s1 = string.Format("Intrst Rate  = {0:f4} %", lsValues.IntRate);
            arrSum.Add(s1);
            s1 = string.Format("Sales Tax    = {0:n3} %", lsValues.SalesTaxPer);
            arrSum.Add(s1);  
            s1 = " ==========  = ======";
            arrSum.Add(s1);
            s1 = string.Format("Money Factor = {0:n6}", lsValues.MoneyFactor);
            arrSum.Add(s1);            
            s1 = string.Format("Depre Fee    = {0:c}", lsValues.DepreFee);
            arrSum.Add(s1);
            s1 = string.Format("Lease Fee    = {0:c}", lsValues.LeaseFee);
            arrSum.Add(s1);
            s1 = string.Format("Sales Tax    = {0:c}", lsValues.SalesTax);
            arrSum.Add(s1);
            s1 = string.Format("Total Paymnt = {0:c}", lsValues.Payment);
            arrSum.Add(s1);
            lbxSummary.DataSource = arrSum;
            // Selects the last line so the total payment is highlighted in the list.
            lbxSummary.SelectedIndex = lbxSummary.Items.Count - 1;
        }

        /// <summary>
        /// Switches to the Lease tab before calculating so the payment field is visible. Any
        /// exception that escapes DoCalculate is reported as bad input.
        /// </summary>
        private void smnuCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                tcLease.SelectedIndex = 0;
                DoCalculate();
            }
            catch
            {
                MessageBox.Show("Check Input Values!", "Error");
                this.Menu = mnuLease;
                return;
            }
        }

        private void smnuClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saving needs a summary on screen and a file name. The name box is cleared only after a
        /// successful write, and the menu is restored on every path.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lbxSummary.Items.Count <= 0)
            {
                MessageBox.Show("Summary not found!.", "Info");
                this.Menu = mnuLease;
                return;
            }
            if (txtFileName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("File Name required!.", "Required");
                this.Menu = mnuLease;
                txtFileName.Focus();
                return;
            }

            try
            {
                SaveSummary();
                MessageBox.Show("Lease " + txtFileName.Text + " saved.");
                txtFileName.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
            finally
            {
                this.Menu = mnuLease;
            }
        }

        private void smnuOptionsSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveUserOption();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                this.Menu = mnuLease;
                return;
            }
        }

        private void smnuOptionsRetrieve_Click(object sender, EventArgs e)
        {
            try
            {
                RetrieveUserOption();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                this.Menu = mnuLease;
                return;
            } 
        }

        /// <summary>
        /// Opens the comparison form modally with its lease option preselected, and disposes it
        /// once the dialog closes.
        /// </summary>
        private void btnCompare_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            Compare comp = new Compare();
            comp.rbLease.Checked = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            comp.ShowDialog();
            comp.Dispose();
        }

        #region ------------ Local Procedures ----------
        /// <summary>
        /// Fills ddlbTerm through AppCons using the given row filter and display column.
        /// ddlbTerm.SelectedValue is later read as the term frequency.
        /// </summary>
        private void PrepareComboBoxDataSource()
        {
            // Bind all data for Term
            AppCons.LoadDropDownBox(ddlbTerm, "Value < '26'", "DescTerm");
        }

        /// <summary>
        /// Writes the summary to a Lease folder under the application directory, creating the
        /// folder if needed. The file name is the entered name with a fixed prefix.
        /// </summary>
        private void SaveSummary()
        {
            string SaveDir = FileDirIO.GetAppDir() + "\\Lease";
            if (!FileDirIO.IsDirExists(SaveDir))
            {
                FileDirIO.CreateDir(SaveDir);
            }

            string saveFName = SaveDir + "\\XYZ" + txtFileName.Text.Trim();

            //get the labels in array
            string s1;
            ArrayList arrSummary = new ArrayList();
            for (int i = 0; i < arrSum.Count; i++)
            {
                s1 = arrSum[i].ToString();
                // Removes the first 14 characters, which are the padded label and the '=' at index
                // 13. For example, "Gross Amount = $100.00" becomes " $100.00".
                s1 = s1.Substring(14);
                arrSummary.Add(s1);
            }
            FileDirIO.WriteTextFile(saveFName, arrSummary);
        }

        /// <summary>
        /// Loads the settings XML and copies each recognised child of APP/LS into its control.
        /// Names not listed are ignored. A DPAYRB value other than F or P leaves the radio buttons
        /// as they are. DPAYINCL checks the box only for Y.
        /// </summary>
        private void RetrieveUserOption()
        {
            XmlDocument appSetting = new XmlDocument();
            appSetting.LoadXml(FileDirIO.GetAppSettingDoc());

            XmlNode lsSetting = appSetting.SelectSingleNode("APP/LS");
            foreach (XmlNode lsNode in lsSetting.ChildNodes)
            {
                switch (lsNode.Name)
                {
                    case "TRMCB":
                        {
                            // TRMCB holds a list index, not a term value. The explicit handler
                            // call then rebuilds the multiplier list for it.
                            ddlbTerm.SelectedIndex = short.Parse(lsNode.InnerText);
                            ddlbTerm_SelectedIndexChanged(null, null);
                            break;
                        }
                    case "SLTCB":
                        {
                            nddlbSalesTax.Text = lsNode.InnerText.Trim();
                            break;
                        }
                    case "DPAYRB":
                        {
                            if (lsNode.InnerText == "F") rbDPayFixed.Checked = true;
                            if (lsNode.InnerText == "P") rbDPayPer.Checked = true;
                            break;
                        }
                    case "DPAYP":
                        {
                            nudDPayPer.Value = decimal.Parse(lsNode.InnerText);
                            break;
                        }
                    case "DPAYF":
                        {
                            txtDPayFixed.Text = lsNode.InnerText.Trim();
                            break;
                        }
                    case "DPAYINCL":
                        {
                            if (lsNode.InnerText == "Y" ) cbDownPmt.Checked = true;
                            else cbDownPmt.Checked = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Mirrors RetrieveUserOption. It overwrites only the APP/LS children that already exist,
        /// creates no new nodes, and writes the whole document back through FileDirIO.
        /// </summary>
        private void SaveUserOption()
        {
            XmlDocument appSetting = new XmlDocument();
            appSetting.LoadXml(FileDirIO.GetAppSettingDoc());

            XmlNode lsSetting = appSetting.SelectSingleNode("APP/LS");
            foreach (XmlNode lsNode in lsSetting.ChildNodes)
            {
                switch (lsNode.Name)
                {
                    case "TRMCB":
                        {
                            lsNode.InnerText = ddlbTerm.SelectedIndex.ToString();
                            break;
                        }
                    case "SLTCB":
                        {
                            lsNode.InnerText = nddlbSalesTax.Text.Trim();
                            break;
                        }
                    case "DPAYRB":
                        {
                            // If neither radio button is checked, the stored DPAYRB value is left
                            // unchanged.
                            if (rbDPayFixed.Checked) lsNode.InnerText = "F"; 
                            if (rbDPayPer.Checked) lsNode.InnerText = "P";                        
                            break;
                        }
                    case "DPAYP":
                        {
                            lsNode.InnerText = nudDPayPer.Value.ToString();
                            break;
                        }
                    case "DPAYF":
                        {
                            lsNode.InnerText = txtDPayFixed.Text.Trim();
                            break;
                        }
                    case "DPAYINCL":
                        {
                            if (cbDownPmt.Checked) lsNode.InnerText = "Y";
                            else lsNode.InnerText = "N";
                            break;
                        }
                }
            }

            FileDirIO.SetAppSettingDoc(appSetting.InnerXml);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer components container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the three tabs, the menus and the event wiring. The term and multiplier items
        /// added here are replaced once ddlbTerm has a selection. The sales-tax box is a drop-down
        /// list limited to the listed rates plus a blank entry.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lease));
            this.mnuLease = new System.Windows.Forms.MainMenu();
            this.smnuCalculate = new System.Windows.Forms.MenuItem();
            this.smnuOptions = new System.Windows.Forms.MenuItem();
            this.smnuOptionRetrieve = new System.Windows.Forms.MenuItem();
            this.smnuOptionSave = new System.Windows.Forms.MenuItem();
            this.tcLease = new System.Windows.Forms.TabControl();
            this.tpLease = new System.Windows.Forms.TabPage();
            this.nddlbSalesTax = new DrasaVan.Mobile.CustomControls.NumericComboBox();
            this.pnlLease = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGross = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ddlbTerm = new System.Windows.Forms.ComboBox();
            this.ddlbTermValue = new System.Windows.Forms.ComboBox();
            this.txtPayment = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIntRate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtResidual = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tpOptions = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.rbDPayPer = new System.Windows.Forms.RadioButton();
            this.nudDPayPer = new System.Windows.Forms.NumericUpDown();
            this.rbDPayFixed = new System.Windows.Forms.RadioButton();
            this.txtDPayFixed = new System.Windows.Forms.TextBox();
            this.cbDownPmt = new System.Windows.Forms.CheckBox();
            this.tpSummary = new System.Windows.Forms.TabPage();
            this.lbxSummary = new System.Windows.Forms.ListBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.ipnlEntry = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tcLease.SuspendLayout();
            this.tpLease.SuspendLayout();
            this.pnlLease.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.tpSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuLease
            // 
            this.mnuLease.MenuItems.Add(this.smnuCalculate);
            this.mnuLease.MenuItems.Add(this.smnuOptions);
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
            // tcLease
            // 
            this.tcLease.Controls.Add(this.tpLease);
            this.tcLease.Controls.Add(this.tpOptions);
            this.tcLease.Controls.Add(this.tpSummary);
            this.tcLease.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tcLease.Location = new System.Drawing.Point(0, 0);
            this.tcLease.Name = "tcLease";
            this.tcLease.SelectedIndex = 0;
            this.tcLease.Size = new System.Drawing.Size(238, 268);
            this.tcLease.TabIndex = 0;
            // 
            // tpLease
            // 
            this.tpLease.AutoScroll = true;
            this.tpLease.BackColor = System.Drawing.Color.LightBlue;
            this.tpLease.Controls.Add(this.nddlbSalesTax);
            this.tpLease.Controls.Add(this.pnlLease);
            this.tpLease.Controls.Add(this.label2);
            this.tpLease.Controls.Add(this.txtGross);
            this.tpLease.Controls.Add(this.label3);
            this.tpLease.Controls.Add(this.ddlbTerm);
            this.tpLease.Controls.Add(this.ddlbTermValue);
            this.tpLease.Controls.Add(this.txtPayment);
            this.tpLease.Controls.Add(this.label5);
            this.tpLease.Controls.Add(this.txtIntRate);
            this.tpLease.Controls.Add(this.label6);
            this.tpLease.Controls.Add(this.label7);
            this.tpLease.Controls.Add(this.txtResidual);
            this.tpLease.Controls.Add(this.label8);
            this.tpLease.Location = new System.Drawing.Point(0, 0);
            this.tpLease.Name = "tpLease";
            this.tpLease.Size = new System.Drawing.Size(238, 245);
            this.tpLease.Text = "Lease";
            // 
            // nddlbSalesTax
            // 
            this.nddlbSalesTax.AllowDecimal = true;
            this.nddlbSalesTax.AllowGrouping = false;
            this.nddlbSalesTax.AllowNegative = false;
            this.nddlbSalesTax.AllowSpace = false;
            this.nddlbSalesTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.nddlbSalesTax.DecimalPlaces = 4;
            this.nddlbSalesTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nddlbSalesTax.FormatType = DrasaVan.Mobile.CustomControls.NumericComboBoxFormatType.Right;
            this.nddlbSalesTax.Items.Add("");
            this.nddlbSalesTax.Items.Add("6.000");
            this.nddlbSalesTax.Items.Add("6.125");
            this.nddlbSalesTax.Items.Add("6.250");
            this.nddlbSalesTax.Items.Add("6.375");
            this.nddlbSalesTax.Items.Add("6.500");
            this.nddlbSalesTax.Items.Add("6.625");
            this.nddlbSalesTax.Items.Add("6.750");
            this.nddlbSalesTax.Items.Add("6.875");
            this.nddlbSalesTax.Items.Add("7.000");
            this.nddlbSalesTax.Items.Add("7.125");
            this.nddlbSalesTax.Items.Add("7.250");
            this.nddlbSalesTax.Items.Add("7.375");
            this.nddlbSalesTax.Items.Add("7.500");
            this.nddlbSalesTax.Items.Add("7.625");
            this.nddlbSalesTax.Items.Add("7.750");
            this.nddlbSalesTax.Items.Add("7.875");
            this.nddlbSalesTax.Items.Add("8.000");
            this.nddlbSalesTax.Items.Add("8.125");
            this.nddlbSalesTax.Items.Add("8.250");
            this.nddlbSalesTax.Items.Add("8.500");
            this.nddlbSalesTax.Location = new System.Drawing.Point(115, 95);
            this.nddlbSalesTax.Name = "nddlbSalesTax";
            this.nddlbSalesTax.Size = new System.Drawing.Size(118, 22);
            this.nddlbSalesTax.TabIndex = 5;
            // 
            // pnlLease
            // 
            this.pnlLease.BackColor = System.Drawing.Color.Teal;
            this.pnlLease.Controls.Add(this.label1);
            this.pnlLease.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLease.Location = new System.Drawing.Point(0, 0);
            this.pnlLease.Name = "pnlLease";
            this.pnlLease.Size = new System.Drawing.Size(238, 25);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(46, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 16);
            this.label1.Text = "Monthly Lease Payment";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.Text = "Lease Amount:";
            // 
            // txtGross
            // 
            this.txtGross.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtGross.Location = new System.Drawing.Point(115, 29);
            this.txtGross.Multiline = true;
            this.txtGross.Name = "txtGross";
            this.txtGross.Size = new System.Drawing.Size(118, 20);
            this.txtGross.TabIndex = 1;
            this.txtGross.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGross.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            this.txtGross.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 16);
            this.label3.Text = "Term:";
            // 
            // ddlbTerm
            // 
            this.ddlbTerm.Location = new System.Drawing.Point(73, 51);
            this.ddlbTerm.Name = "ddlbTerm";
            this.ddlbTerm.Size = new System.Drawing.Size(75, 22);
            this.ddlbTerm.TabIndex = 2;
            this.ddlbTerm.SelectedIndexChanged += new System.EventHandler(this.ddlbTerm_SelectedIndexChanged);
            // 
            // ddlbTermValue
            // 
            this.ddlbTermValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ddlbTermValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlbTermValue.Items.Add("");
            this.ddlbTermValue.Items.Add("1");
            this.ddlbTermValue.Items.Add("2");
            this.ddlbTermValue.Items.Add("3");
            this.ddlbTermValue.Items.Add("4");
            this.ddlbTermValue.Items.Add("5");
            this.ddlbTermValue.Items.Add("7");
            this.ddlbTermValue.Items.Add("10");
            this.ddlbTermValue.Location = new System.Drawing.Point(152, 51);
            this.ddlbTermValue.Name = "ddlbTermValue";
            this.ddlbTermValue.Size = new System.Drawing.Size(81, 22);
            this.ddlbTermValue.TabIndex = 3;
            this.ddlbTermValue.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            this.ddlbTermValue.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // txtPayment
            // 
            this.txtPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtPayment.BackColor = System.Drawing.Color.LightBlue;
            this.txtPayment.Location = new System.Drawing.Point(115, 140);
            this.txtPayment.Multiline = true;
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.ReadOnly = true;
            this.txtPayment.Size = new System.Drawing.Size(118, 20);
            this.txtPayment.TabIndex = 7;
            this.txtPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayment.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            this.txtPayment.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.Text = "Interest %:";
            // 
            // txtIntRate
            // 
            this.txtIntRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtIntRate.Location = new System.Drawing.Point(115, 74);
            this.txtIntRate.Multiline = true;
            this.txtIntRate.Name = "txtIntRate";
            this.txtIntRate.Size = new System.Drawing.Size(118, 20);
            this.txtIntRate.TabIndex = 4;
            this.txtIntRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntRate.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            this.txtIntRate.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.Text = "Sales Tax %:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.Text = "Residual Value:";
            // 
            // txtResidual
            // 
            this.txtResidual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtResidual.Location = new System.Drawing.Point(115, 118);
            this.txtResidual.Multiline = true;
            this.txtResidual.Name = "txtResidual";
            this.txtResidual.Size = new System.Drawing.Size(118, 20);
            this.txtResidual.TabIndex = 6;
            this.txtResidual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtResidual.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            this.txtResidual.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.Text = "Mthly Payment:";
            // 
            // tpOptions
            // 
            this.tpOptions.AutoScroll = true;
            this.tpOptions.BackColor = System.Drawing.Color.LightBlue;
            this.tpOptions.Controls.Add(this.label9);
            this.tpOptions.Controls.Add(this.rbDPayPer);
            this.tpOptions.Controls.Add(this.nudDPayPer);
            this.tpOptions.Controls.Add(this.rbDPayFixed);
            this.tpOptions.Controls.Add(this.txtDPayFixed);
            this.tpOptions.Controls.Add(this.cbDownPmt);
            this.tpOptions.Location = new System.Drawing.Point(0, 0);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Size = new System.Drawing.Size(230, 242);
            this.tpOptions.Text = "Options";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label9.ForeColor = System.Drawing.Color.Green;
            this.label9.Location = new System.Drawing.Point(4, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 16);
            this.label9.Text = "Down Payment Choice";
            // 
            // rbDPayPer
            // 
            this.rbDPayPer.Checked = true;
            this.rbDPayPer.Location = new System.Drawing.Point(4, 24);
            this.rbDPayPer.Name = "rbDPayPer";
            this.rbDPayPer.Size = new System.Drawing.Size(100, 16);
            this.rbDPayPer.TabIndex = 1;
            this.rbDPayPer.Text = "Percent";
            // 
            // nudDPayPer
            // 
            this.nudDPayPer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.nudDPayPer.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudDPayPer.Location = new System.Drawing.Point(110, 24);
            this.nudDPayPer.Name = "nudDPayPer";
            this.nudDPayPer.Size = new System.Drawing.Size(110, 22);
            this.nudDPayPer.TabIndex = 2;
            // 
            // rbDPayFixed
            // 
            this.rbDPayFixed.Location = new System.Drawing.Point(4, 50);
            this.rbDPayFixed.Name = "rbDPayFixed";
            this.rbDPayFixed.Size = new System.Drawing.Size(100, 16);
            this.rbDPayFixed.TabIndex = 3;
            this.rbDPayFixed.TabStop = false;
            this.rbDPayFixed.Text = "Amount";
            // 
            // txtDPayFixed
            // 
            this.txtDPayFixed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtDPayFixed.Location = new System.Drawing.Point(110, 50);
            this.txtDPayFixed.Name = "txtDPayFixed";
            this.txtDPayFixed.Size = new System.Drawing.Size(110, 21);
            this.txtDPayFixed.TabIndex = 4;
            this.txtDPayFixed.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            this.txtDPayFixed.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // cbDownPmt
            // 
            this.cbDownPmt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbDownPmt.ForeColor = System.Drawing.Color.Blue;
            this.cbDownPmt.Location = new System.Drawing.Point(4, 76);
            this.cbDownPmt.Name = "cbDownPmt";
            this.cbDownPmt.Size = new System.Drawing.Size(170, 16);
            this.cbDownPmt.TabIndex = 5;
            this.cbDownPmt.Text = "Include Down in Calculation";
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
            // Lease
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 268);
            this.Controls.Add(this.tcLease);
            this.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuLease;
            this.MinimizeBox = false;
            this.Name = "Lease";
            this.Text = "Lease";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Lease_Closing);
            this.Load += new System.EventHandler(this.Lease_Load);
            this.tcLease.ResumeLayout(false);
            this.tpLease.ResumeLayout(false);
            this.pnlLease.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.tpSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
