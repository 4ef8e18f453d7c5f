/*
 * A form that converts an interest rate between APR and APY for a compounding frequency picked
 * from a drop-down list. The checked radio button marks which box gets the result: its text box
 * becomes read-only and the other box holds the input. Both the Calculate menu item and any change
 * of frequency run DoConvert, which parses the input, calls IntRateCalc, rounds to four decimal
 * places and writes the result back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DrasaVan.Mobile.TimeValue;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
	/// <summary>
	/// Converts between APR and APY for a chosen compounding frequency.
	/// </summary>
	public class APRAPY : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MainMenu mnuAPRAPY;
		private System.Windows.Forms.MenuItem smnuCalculate;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox ddlbCompFreq;
		private System.Windows.Forms.RadioButton rbAPR;
		private System.Windows.Forms.RadioButton rbAPY;
		private System.Windows.Forms.TextBox txtAPR;
		private System.Windows.Forms.TextBox txtAPY;

		public APRAPY()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}
		#region Global variables
		/// <summary>
		/// Last input and result of DoConvert, overwritten on every conversion.
		/// </summary>
		private decimal APR, APY;
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(APRAPY));
			this.mnuAPRAPY = new System.Windows.Forms.MainMenu();
			this.smnuCalculate = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ddlbCompFreq = new System.Windows.Forms.ComboBox();
			this.rbAPR = new System.Windows.Forms.RadioButton();
			this.rbAPY = new System.Windows.Forms.RadioButton();
			this.txtAPR = new System.Windows.Forms.TextBox();
			this.txtAPY = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuAPRAPY
			// 
			this.mnuAPRAPY.MenuItems.Add(this.smnuCalculate);
			// 
			// smnuCalculate
			// 
			this.smnuCalculate.Text = "Calculate";
			this.smnuCalculate.Click += new System.EventHandler(this.smnuCalculate_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Teal;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(238, 25);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(85, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 16);
			this.label1.Text = "APR / APY";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(4, 29);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.Text = "Compounded:";
			// 
			// ddlbCompFreq
			// 
			this.ddlbCompFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ddlbCompFreq.Location = new System.Drawing.Point(115, 29);
			this.ddlbCompFreq.Name = "ddlbCompFreq";
			this.ddlbCompFreq.Size = new System.Drawing.Size(118, 22);
			this.ddlbCompFreq.TabIndex = 0;
			this.ddlbCompFreq.SelectedIndexChanged += new System.EventHandler(this.ddlbCompFreq_SelectedIndexChanged);
			// 
			// rbAPR
			// 
			this.rbAPR.Location = new System.Drawing.Point(4, 59);
			this.rbAPR.Name = "rbAPR";
			this.rbAPR.Size = new System.Drawing.Size(50, 16);
			this.rbAPR.TabIndex = 5;
			this.rbAPR.Text = "APR:";
			this.rbAPR.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbAPY
			// 
			this.rbAPY.Location = new System.Drawing.Point(4, 83);
			this.rbAPY.Name = "rbAPY";
			this.rbAPY.Size = new System.Drawing.Size(50, 16);
			this.rbAPY.TabIndex = 6;
			this.rbAPY.Text = "APY:";
			this.rbAPY.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// txtAPR
			// 
			this.txtAPR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAPR.Location = new System.Drawing.Point(115, 55);
			this.txtAPR.Multiline = true;
			this.txtAPR.Name = "txtAPR";
			this.txtAPR.Size = new System.Drawing.Size(118, 20);
			this.txtAPR.TabIndex = 16;
			this.txtAPR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAPR.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
			this.txtAPR.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
			// 
			// txtAPY
			// 
			this.txtAPY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAPY.Location = new System.Drawing.Point(115, 79);
			this.txtAPY.Multiline = true;
			this.txtAPY.Name = "txtAPY";
			this.txtAPY.Size = new System.Drawing.Size(118, 20);
			this.txtAPY.TabIndex = 17;
			this.txtAPY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAPY.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
			this.txtAPY.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
			// 
			// APRAPY
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightBlue;
			this.ClientSize = new System.Drawing.Size(238, 268);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.ddlbCompFreq);
			this.Controls.Add(this.txtAPR);
			this.Controls.Add(this.rbAPR);
			this.Controls.Add(this.txtAPY);
			this.Controls.Add(this.rbAPY);
			this.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mnuAPRAPY;
			this.MinimizeBox = false;
			this.Name = "APRAPY";
			this.Text = "APR/APY";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.APRAPY_Closing);
			this.Load += new System.EventHandler(this.APRAPY_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Screen events
		private void APRAPY_Load(object sender, System.EventArgs e)
		{
			// DoConvert later parses the selected value with int.Parse, so the list must supply
			// integer values.
			AppCons.LoadDropDownBox(ddlbCompFreq, "Value > '0'","DescComp");

			// Checking APY fires rb_CheckedChanged, which locks txtAPY and leaves txtAPR open as
			// the input box.
			rbAPY.Checked = true; //default
		}

		private void APRAPY_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mnuAPRAPY.Dispose();

			panel1.Dispose();
			// Each pass disposes the first remaining child, and the loop ends once no controls are
			// left in the collection.
			while (this.Controls.Count > 0)
				this.Controls[0].Dispose();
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

		private void rb_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons share this handler, so one switch runs it twice; it only reads
			// the current state, so both runs give the same result.
			if (rbAPR.Checked == true)
			{
				txtAPR.ReadOnly = true;
				txtAPR.BackColor = Color.LightBlue;

				txtAPY.ReadOnly = false;
				txtAPY.BackColor = Color.White;
			}
			else
			{
				txtAPY.ReadOnly = true;
				txtAPY.BackColor = Color.LightBlue;

				txtAPR.ReadOnly = false;
				txtAPR.BackColor = Color.White;
			}
		}

		#endregion

		#region Control events
		private void smnuCalculate_Click(object sender, System.EventArgs e)
		{
			DoConvert();
		}

		private void ddlbCompFreq_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DoConvert();
		}

		private void mnuClose_Click(object sender, System.EventArgs e)
		{
			 this.Close();
		}
		#endregion

		#region Internal calculation
		private void DoConvert()
		{
			// A failed parse, or no selected frequency, lands in the catch block and shows the
			// message.
			try
			{
				if(rbAPY.Checked == true) //convert APY
				{
					APR = CusVal.ConvertStringToDecimal(txtAPR.Text.Trim(), 4);

					APY = (decimal) IntRateCalc.GetAPY((double)APR,
					int.Parse(ddlbCompFreq.SelectedValue.ToString()));
					// Decimal.Round rounds a midpoint to the even digit: 5.12675 becomes 5.1268.
					APY = Decimal.Round(APY, 4);
					txtAPY.Text = APY.ToString();
				}
				else if(rbAPR.Checked == true) //convert APR
				{
					// Reverse direction: txtAPY is the input and txtAPR receives the result.
					APY = CusVal.ConvertStringToDecimal(txtAPY.Text.Trim(), 4);

					APR = (decimal) IntRateCalc.GetAPR((double)APY,
					int.Parse(ddlbCompFreq.SelectedValue.ToString()));
					APR = Decimal.Round(APR, 4);
					txtAPR.Text = APR.ToString();
				}
			}
			catch
			{
				MessageBox.Show("Check input values!", "Error");
				this.Menu = mnuAPRAPY;
			}
		}
		#endregion
	}
}
