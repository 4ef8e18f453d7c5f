/*
 * A form that projects a property's market value from its purchase price, years owned and annual
 * appreciation rate, then works out an agent fee and the net sales proceeds. The Calculate menu
 * item runs DoCalculate, which reads the input boxes, calls
 * SavingCalc.CalculateInvestmentFutureValue and writes formatted results into the read-only light
 * blue boxes. The two radio buttons choose whether the fee is entered as a percent or as a dollar
 * amount, and rbPercent_CheckedChanged swaps which fee box can be edited. Closing the form
 * disposes the menu, the panel and its child controls.
 */
namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;
    using DrasaVan.Mobile.CustomControls;
    using DrasaVan.Mobile.TimeValue;

    /// <summary>
    /// Summary description for Appraisal.
    /// </summary>
    public class Appraisal : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mnuAppraisal;
        private System.Windows.Forms.Label label1;
        private DrasaVan.Mobile.CustomControls.NumericTextBox ntxtPurchPrice;
        private System.Windows.Forms.Label label2;
        private DrasaVan.Mobile.CustomControls.NumericComboBox nddlbYears;
        private System.Windows.Forms.Label label3;
        private DrasaVan.Mobile.CustomControls.NumericTextBox ntxtAppre;
        private System.Windows.Forms.Label label4;
        private DrasaVan.Mobile.CustomControls.NumericTextBox ntxtValueMkt;
        private System.Windows.Forms.Label label5;
        private DrasaVan.Mobile.CustomControls.NumericTextBox ntxtCommPer;
        private System.Windows.Forms.Label label6;
        private DrasaVan.Mobile.CustomControls.NumericTextBox ntxtCommAmt;
        private System.Windows.Forms.Label label7;
        private DrasaVan.Mobile.CustomControls.NumericTextBox ntxtSalesProceeds;
        private System.Windows.Forms.MenuItem smnuCalculate;
        /// <summary>
        /// Starts checked in InitializeComponent, so the fee percent is the default input and the
        /// fee amount is computed from it.
        /// </summary>
        private System.Windows.Forms.RadioButton rbPercent;
        private System.Windows.Forms.RadioButton rbAmount;
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.Panel pnlAppraisal;

        public Appraisal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the component container is disposed here, and only when disposing is true.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            this.mnuAppraisal = new System.Windows.Forms.MainMenu();
            this.smnuCalculate = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.rbPercent = new System.Windows.Forms.RadioButton();
            this.rbAmount = new System.Windows.Forms.RadioButton();
            this.ntxtPurchPrice = new DrasaVan.Mobile.CustomControls.NumericTextBox();
            this.nddlbYears = new DrasaVan.Mobile.CustomControls.NumericComboBox();
            this.ntxtAppre = new DrasaVan.Mobile.CustomControls.NumericTextBox();
            this.ntxtValueMkt = new DrasaVan.Mobile.CustomControls.NumericTextBox();
            this.ntxtCommPer = new DrasaVan.Mobile.CustomControls.NumericTextBox();
            this.ntxtCommAmt = new DrasaVan.Mobile.CustomControls.NumericTextBox();
            this.ntxtSalesProceeds = new DrasaVan.Mobile.CustomControls.NumericTextBox();
            this.label0 = new System.Windows.Forms.Label();
            this.pnlAppraisal = new System.Windows.Forms.Panel();
            this.pnlAppraisal.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuAppraisal
            // 
            this.mnuAppraisal.MenuItems.Add(this.smnuCalculate);
            // 
            // smnuCalculate
            // 
            this.smnuCalculate.Text = "Calculate";
            this.smnuCalculate.Click += new System.EventHandler(this.smnuCalculate_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 16);
            this.label1.Text = "Purchase Price:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 16);
            this.label2.Text = "Years Owned:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 16);
            this.label3.Text = "Annual Appre %:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 16);
            this.label4.Text = "Market Value:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 16);
            this.label5.Text = "Agent Fee %:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 16);
            this.label6.Text = "Agent Fee $:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 16);
            this.label7.Text = "Sales Proceeds:";
            // 
            // rbPercent
            // 
            this.rbPercent.Checked = true;
            this.rbPercent.Location = new System.Drawing.Point(96, 113);
            this.rbPercent.Name = "rbPercent";
            this.rbPercent.Size = new System.Drawing.Size(16, 16);
            this.rbPercent.TabIndex = 8;
            this.rbPercent.TabStop = false;
            this.rbPercent.CheckedChanged += new System.EventHandler(this.rbPercent_CheckedChanged);
            // 
            // rbAmount
            // 
            this.rbAmount.Location = new System.Drawing.Point(96, 134);
            this.rbAmount.Name = "rbAmount";
            this.rbAmount.Size = new System.Drawing.Size(16, 16);
            this.rbAmount.TabIndex = 10;
            this.rbAmount.TabStop = false;
            // 
            // ntxtPurchPrice
            // 
            this.ntxtPurchPrice.AllowDecimal = true;
            this.ntxtPurchPrice.AllowGrouping = false;
            this.ntxtPurchPrice.AllowNegative = false;
            this.ntxtPurchPrice.AllowSpace = false;
            this.ntxtPurchPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtPurchPrice.DecimalPlaces = 0;
            this.ntxtPurchPrice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ntxtPurchPrice.FormatType = DrasaVan.Mobile.CustomControls.NumericTextBoxFormatType.Percent;
            this.ntxtPurchPrice.Location = new System.Drawing.Point(115, 29);
            this.ntxtPurchPrice.Multiline = true;
            this.ntxtPurchPrice.Name = "ntxtPurchPrice";
            this.ntxtPurchPrice.Size = new System.Drawing.Size(120, 19);
            this.ntxtPurchPrice.TabIndex = 1;
            this.ntxtPurchPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nddlbYears
            // 
            this.nddlbYears.AllowDecimal = false;
            this.nddlbYears.AllowGrouping = false;
            this.nddlbYears.AllowNegative = false;
            this.nddlbYears.AllowSpace = false;
            this.nddlbYears.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nddlbYears.DecimalPlaces = 0;
            this.nddlbYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.nddlbYears.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.nddlbYears.FormatType = DrasaVan.Mobile.CustomControls.NumericComboBoxFormatType.Currency;
            this.nddlbYears.Items.Add("");
            this.nddlbYears.Items.Add("3");
            this.nddlbYears.Items.Add("5");
            this.nddlbYears.Items.Add("7");
            this.nddlbYears.Items.Add("10");
            this.nddlbYears.Items.Add("15");
            this.nddlbYears.Items.Add("20");
            this.nddlbYears.Items.Add("30");
            this.nddlbYears.Location = new System.Drawing.Point(115, 50);
            this.nddlbYears.Name = "nddlbYears";
            this.nddlbYears.Size = new System.Drawing.Size(120, 20);
            this.nddlbYears.TabIndex = 3;
            // 
            // ntxtAppre
            // 
            this.ntxtAppre.AllowDecimal = true;
            this.ntxtAppre.AllowGrouping = false;
            this.ntxtAppre.AllowNegative = false;
            this.ntxtAppre.AllowSpace = false;
            this.ntxtAppre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtAppre.DecimalPlaces = 2;
            this.ntxtAppre.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ntxtAppre.FormatType = DrasaVan.Mobile.CustomControls.NumericTextBoxFormatType.Number;
            this.ntxtAppre.Location = new System.Drawing.Point(115, 71);
            this.ntxtAppre.Multiline = true;
            this.ntxtAppre.Name = "ntxtAppre";
            this.ntxtAppre.Size = new System.Drawing.Size(120, 19);
            this.ntxtAppre.TabIndex = 5;
            this.ntxtAppre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ntxtValueMkt
            // 
            this.ntxtValueMkt.AllowDecimal = false;
            this.ntxtValueMkt.AllowGrouping = false;
            this.ntxtValueMkt.AllowNegative = false;
            this.ntxtValueMkt.AllowSpace = false;
            this.ntxtValueMkt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtValueMkt.BackColor = System.Drawing.Color.LightBlue;
            this.ntxtValueMkt.DecimalPlaces = 0;
            this.ntxtValueMkt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ntxtValueMkt.FormatType = DrasaVan.Mobile.CustomControls.NumericTextBoxFormatType.Percent;
            this.ntxtValueMkt.Location = new System.Drawing.Point(115, 92);
            this.ntxtValueMkt.Multiline = true;
            this.ntxtValueMkt.Name = "ntxtValueMkt";
            this.ntxtValueMkt.ReadOnly = true;
            this.ntxtValueMkt.Size = new System.Drawing.Size(120, 19);
            this.ntxtValueMkt.TabIndex = 7;
            this.ntxtValueMkt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ntxtCommPer
            // 
            this.ntxtCommPer.AllowDecimal = true;
            this.ntxtCommPer.AllowGrouping = false;
            this.ntxtCommPer.AllowNegative = false;
            this.ntxtCommPer.AllowSpace = false;
            this.ntxtCommPer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtCommPer.DecimalPlaces = 2;
            this.ntxtCommPer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ntxtCommPer.FormatType = DrasaVan.Mobile.CustomControls.NumericTextBoxFormatType.Number;
            this.ntxtCommPer.Location = new System.Drawing.Point(115, 113);
            this.ntxtCommPer.Multiline = true;
            this.ntxtCommPer.Name = "ntxtCommPer";
            this.ntxtCommPer.Size = new System.Drawing.Size(120, 19);
            this.ntxtCommPer.TabIndex = 9;
            this.ntxtCommPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ntxtCommAmt
            // 
            this.ntxtCommAmt.AllowDecimal = false;
            this.ntxtCommAmt.AllowGrouping = false;
            this.ntxtCommAmt.AllowNegative = false;
            this.ntxtCommAmt.AllowSpace = false;
            this.ntxtCommAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtCommAmt.BackColor = System.Drawing.Color.LightBlue;
            this.ntxtCommAmt.DecimalPlaces = 0;
            this.ntxtCommAmt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ntxtCommAmt.FormatType = DrasaVan.Mobile.CustomControls.NumericTextBoxFormatType.Percent;
            this.ntxtCommAmt.Location = new System.Drawing.Point(115, 134);
            this.ntxtCommAmt.Multiline = true;
            this.ntxtCommAmt.Name = "ntxtCommAmt";
            this.ntxtCommAmt.ReadOnly = true;
            this.ntxtCommAmt.Size = new System.Drawing.Size(120, 19);
            this.ntxtCommAmt.TabIndex = 11;
            this.ntxtCommAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ntxtSalesProceeds
            // 
            this.ntxtSalesProceeds.AllowDecimal = false;
            this.ntxtSalesProceeds.AllowGrouping = false;
            this.ntxtSalesProceeds.AllowNegative = false;
            this.ntxtSalesProceeds.AllowSpace = false;
            this.ntxtSalesProceeds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtSalesProceeds.BackColor = System.Drawing.Color.LightBlue;
            this.ntxtSalesProceeds.DecimalPlaces = 0;
            this.ntxtSalesProceeds.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ntxtSalesProceeds.FormatType = DrasaVan.Mobile.CustomControls.NumericTextBoxFormatType.Percent;
            this.ntxtSalesProceeds.Location = new System.Drawing.Point(115, 155);
            this.ntxtSalesProceeds.Multiline = true;
            this.ntxtSalesProceeds.Name = "ntxtSalesProceeds";
            this.ntxtSalesProceeds.ReadOnly = true;
            this.ntxtSalesProceeds.Size = new System.Drawing.Size(120, 19);
            this.ntxtSalesProceeds.TabIndex = 12;
            this.ntxtSalesProceeds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label0
            // 
            this.label0.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label0.ForeColor = System.Drawing.Color.White;
            this.label0.Location = new System.Drawing.Point(34, 4);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(170, 16);
            this.label0.Text = "Property Appraisal Calculator";
            // 
            // pnlAppraisal
            // 
            this.pnlAppraisal.BackColor = System.Drawing.Color.Teal;
            this.pnlAppraisal.Controls.Add(this.label0);
            this.pnlAppraisal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAppraisal.Location = new System.Drawing.Point(0, 0);
            this.pnlAppraisal.Name = "pnlAppraisal";
            this.pnlAppraisal.Size = new System.Drawing.Size(238, 25);
            // 
            // Appraisal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(238, 268);
            this.Controls.Add(this.pnlAppraisal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ntxtPurchPrice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nddlbYears);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ntxtAppre);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ntxtValueMkt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rbPercent);
            this.Controls.Add(this.ntxtCommPer);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.rbAmount);
            this.Controls.Add(this.ntxtCommAmt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ntxtSalesProceeds);
            this.Menu = this.mnuAppraisal;
            this.MinimizeBox = false;
            this.Name = "Appraisal";
            this.Text = "Appraisal";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Appraisal_Closing);
            this.Load += new System.EventHandler(this.Appraisal_Load);
            this.pnlAppraisal.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        private void Appraisal_Load(object sender, System.EventArgs e)
        {
        }

        private void Appraisal_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.mnuAppraisal.Dispose();
            this.pnlAppraisal.Dispose();
            // Relies on Dispose removing each control from Controls, so index 0 always holds the
            // next control until the collection is empty.
            while (this.Controls.Count > 0)
                this.Controls[0].Dispose();
            this.Controls.Clear();
  		}

        private void smnuCalculate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception from DoCalculate is caught and reported as an input error.
                DoCalculate();
            }
            catch (Exception)
            {
                MessageBox.Show("Error in Calc - Check Input Values.","Error");
                this.Menu = this.mnuAppraisal;
            }
        }

        /// <summary>
        /// Only rbPercent is wired to this handler, but the two buttons share a parent, so checking
        /// rbAmount clears rbPercent and raises this event too.
        /// </summary>
        private void rbPercent_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbPercent.Checked)
            {
                ntxtCommPer.ReadOnly = false;
                ntxtCommPer.BackColor = System.Drawing.Color.White;
                ntxtCommAmt.ReadOnly = true;
                ntxtCommAmt.BackColor = System.Drawing.Color.LightBlue;
            }
            else
            {
                ntxtCommPer.ReadOnly = true;
                ntxtCommPer.BackColor = System.Drawing.Color.LightBlue;
                ntxtCommAmt.ReadOnly = false;
                ntxtCommAmt.BackColor = System.Drawing.Color.White;
            }
        }

        private void DoCalculate()
        {
            Double inprice = ntxtPurchPrice.DoubleValue;
            Double iny = Convert.ToDouble(nddlbYears.IntValue);
            Double inrate = ntxtAppre.DoubleValue;
            Double comamt = ntxtCommAmt.DoubleValue;
            Double compct = ntxtCommPer.DoubleValue;
            decimal comdecimal;
            Double mkt;
            mkt = SavingCalc.CalculateInvestmentFutureValue(inprice, inrate, iny);
            // The value is formatted as currency with the box's decimal places and then read back,
            // so the fee and proceeds use what the box holds after that formatting.
            ntxtValueMkt.Text = mkt.ToString("c" + ntxtValueMkt.DecimalPlaces);
            mkt = ntxtValueMkt.DoubleValue;
            
            if (rbPercent.Checked)
            {
                // For example, mkt 200000 and compct 6 give comamt 200000 * 6 / 100 = 12000.
                comamt = mkt * compct / 100;
                ntxtCommAmt.Text = comamt.ToString("c" + ntxtCommAmt.DecimalPlaces);
                comamt = ntxtCommAmt.DoubleValue;

            }
            if (rbAmount.Checked)
            {
                // For example, comamt 9000 and mkt 150000 give 6.00. A market value of 0 gives
                // infinity or NaN, which makes Convert.ToDecimal throw, and smnuCalculate_Click
                // reports that error.
                compct = comamt / mkt*100;
                comdecimal = Convert.ToDecimal(compct);
                comdecimal = Decimal.Round(comdecimal, ntxtCommPer.DecimalPlaces);
                ntxtCommPer.Text = comdecimal.ToString("n" + ntxtCommPer.DecimalPlaces);
                compct = ntxtCommPer.DoubleValue;
            }
            
            // Both operands come from the boxes after formatting, so 200000 - 12000 shows 188000.
            double saleproceeds = mkt - comamt;
            ntxtSalesProceeds.Text = saleproceeds.ToString("c" + ntxtSalesProceeds.DecimalPlaces);                    
        }
    }
}
