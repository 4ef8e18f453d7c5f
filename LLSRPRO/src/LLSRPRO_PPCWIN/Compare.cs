/*
 * Lists saved files from a folder chosen by type (Loan, Lease or Saving), lets the user tick some,
 * and either shows them side by side in a grid or deletes them. Choosing a radio button runs
 * RefreshFiles, which sets fileDir and strInd. CompareFiles and DeleteFiles both build paths from
 * fileDir, so a type must be chosen first. CompareFiles starts from the table returned by
 * AppCons.GetCompareTbl, adds one column per ticked file and fills it from that file's lines.
 * Input panel events resize the tab control to fit the visible desktop.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.WindowsCE.Forms;
using DrasaVan.Mobile.AppTrial;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
    public class Compare : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mnuCompare;
		private System.Windows.Forms.MenuItem smnuCompare;
		private System.Windows.Forms.TabPage tpCompare;
		private System.Windows.Forms.DataGrid dgCompare;
		private System.Windows.Forms.TabPage tpSelect;
		private System.Windows.Forms.Panel pnlCompare;
		public System.Windows.Forms.RadioButton rbLease;
		public System.Windows.Forms.RadioButton rbLoan;
		private System.Windows.Forms.Button btnCompare;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.ListView lvFileList;
		private System.Windows.Forms.ColumnHeader colFileName;
		private System.Windows.Forms.TabControl tcCompare;
		private Microsoft.WindowsCE.Forms.InputPanel ipnlEntry;
        public RadioButton rbSaving;
        private Button btnRefresh;
        private DataTable dtCompare;
        /// <summary>
        /// Form height captured right after InitializeComponent, restored when the input panel is
        /// hidden.
        /// </summary>
        private int tabOrigHeight = 0;
        Rectangle VisibleRect;
        DataGridEvenOddHandler gridHandler = null;

        /// <summary>
        /// Both stay empty until a radio button is checked; CompareFiles treats an empty strInd as
        /// no type chosen.
        /// </summary>
        string fileDir = string.Empty;
		string strInd = string.Empty;

		public Compare()
		{
			InitializeComponent();
			tabOrigHeight = this.Size.Height;
			tcCompare.Height = tabOrigHeight;
            // The panel may already be up when the form opens, and then no EnabledChanged event
            // would arrive, so the handler is run once by hand.
            if (ipnlEntry.Enabled)
            {
                this.ipnlEntry_EnabledChanged(null, null);
            }
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Compare));
			this.mnuCompare = new System.Windows.Forms.MainMenu();
			this.smnuCompare = new System.Windows.Forms.MenuItem();
			this.tpCompare = new System.Windows.Forms.TabPage();
			this.dgCompare = new System.Windows.Forms.DataGrid();
			this.tpSelect = new System.Windows.Forms.TabPage();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.pnlCompare = new System.Windows.Forms.Panel();
			this.rbLoan = new System.Windows.Forms.RadioButton();
			this.rbLease = new System.Windows.Forms.RadioButton();
			this.rbSaving = new System.Windows.Forms.RadioButton();
			this.lvFileList = new System.Windows.Forms.ListView();
			this.colFileName = new System.Windows.Forms.ColumnHeader();
			this.btnCompare = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.tcCompare = new System.Windows.Forms.TabControl();
			this.ipnlEntry = new Microsoft.WindowsCE.Forms.InputPanel();
			this.tpCompare.SuspendLayout();
			this.tpSelect.SuspendLayout();
			this.pnlCompare.SuspendLayout();
			this.tcCompare.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuCompare
			// 
			this.mnuCompare.MenuItems.Add(this.smnuCompare);
			this.smnuCompare.Text = "Compare";
			this.smnuCompare.Click += new System.EventHandler(this.smnuCompare_Click);
			// 
			// tpCompare
			// 
			this.tpCompare.AutoScroll = true;
			this.tpCompare.BackColor = System.Drawing.Color.LightBlue;
			this.tpCompare.Controls.Add(this.dgCompare);
			this.tpCompare.Location = new System.Drawing.Point(0, 0);
			this.tpCompare.Name = "tpCompare";
			this.tpCompare.Size = new System.Drawing.Size(240, 245);
			this.tpCompare.Text = "Compare";
			// 
			// dgCompare
			// 
			this.dgCompare.BackgroundColor = System.Drawing.Color.LightBlue;
			this.dgCompare.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCompare.GridLineColor = System.Drawing.Color.LightBlue;
			this.dgCompare.HeaderBackColor = System.Drawing.Color.Teal;
			this.dgCompare.HeaderForeColor = System.Drawing.Color.White;
			this.dgCompare.Location = new System.Drawing.Point(0, 0);
			this.dgCompare.Name = "dgCompare";
			this.dgCompare.RowHeadersVisible = false;
			this.dgCompare.SelectionBackColor = System.Drawing.Color.Teal;
			this.dgCompare.SelectionForeColor = System.Drawing.Color.White;
			this.dgCompare.Size = new System.Drawing.Size(240, 245);
			this.dgCompare.TabIndex = 8;
			// 
			// tpSelect
			// 
			this.tpSelect.AutoScroll = true;
			this.tpSelect.BackColor = System.Drawing.Color.LightBlue;
			this.tpSelect.Controls.Add(this.btnRefresh);
			this.tpSelect.Controls.Add(this.pnlCompare);
			this.tpSelect.Controls.Add(this.lvFileList);
			this.tpSelect.Controls.Add(this.btnCompare);
			this.tpSelect.Controls.Add(this.btnDelete);
			this.tpSelect.Location = new System.Drawing.Point(0, 0);
			this.tpSelect.Name = "tpSelect";
			this.tpSelect.Size = new System.Drawing.Size(240, 245);
			this.tpSelect.Text = "Select";
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.Teal;
			this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnRefresh.ForeColor = System.Drawing.Color.White;
			this.btnRefresh.Location = new System.Drawing.Point(148, 126);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(70, 20);
			this.btnRefresh.TabIndex = 11;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// pnlCompare
			// 
			this.pnlCompare.BackColor = System.Drawing.Color.Teal;
			this.pnlCompare.Controls.Add(this.rbLoan);
			this.pnlCompare.Controls.Add(this.rbLease);
			this.pnlCompare.Controls.Add(this.rbSaving);
			this.pnlCompare.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCompare.Location = new System.Drawing.Point(0, 0);
			this.pnlCompare.Name = "pnlCompare";
			this.pnlCompare.Size = new System.Drawing.Size(240, 25);
			// 
			// rbLoan
			// 
			this.rbLoan.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbLoan.ForeColor = System.Drawing.Color.White;
			this.rbLoan.Location = new System.Drawing.Point(8, 4);
			this.rbLoan.Name = "rbLoan";
			this.rbLoan.Size = new System.Drawing.Size(60, 16);
			this.rbLoan.TabIndex = 0;
			this.rbLoan.Text = "Loan";
			this.rbLoan.CheckedChanged += new System.EventHandler(this.rbControl_CheckedChanged);
			// 
			// rbLease
			// 
			this.rbLease.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbLease.ForeColor = System.Drawing.Color.White;
			this.rbLease.Location = new System.Drawing.Point(83, 4);
			this.rbLease.Name = "rbLease";
			this.rbLease.Size = new System.Drawing.Size(60, 16);
			this.rbLease.TabIndex = 1;
			this.rbLease.Text = "Lease";
			this.rbLease.CheckedChanged += new System.EventHandler(this.rbControl_CheckedChanged);
			// 
			// rbSaving
			// 
			this.rbSaving.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbSaving.ForeColor = System.Drawing.Color.White;
			this.rbSaving.Location = new System.Drawing.Point(156, 4);
			this.rbSaving.Name = "rbSaving";
			this.rbSaving.Size = new System.Drawing.Size(60, 16);
			this.rbSaving.TabIndex = 2;
			this.rbSaving.Text = "Saving";
			this.rbSaving.CheckedChanged += new System.EventHandler(this.rbControl_CheckedChanged);
			// 
			// lvFileList
			// 
			this.lvFileList.CheckBoxes = true;
			this.lvFileList.Columns.Add(this.colFileName);
			this.lvFileList.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
			this.lvFileList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvFileList.Location = new System.Drawing.Point(0, 25);
			this.lvFileList.Name = "lvFileList";
			this.lvFileList.Size = new System.Drawing.Size(144, 138);
			this.lvFileList.TabIndex = 7;
			this.lvFileList.View = System.Windows.Forms.View.Details;
			// 
			// colFileName
			// 
			this.colFileName.Text = "Saved Lease";
			this.colFileName.Width = 230;
			// 
			// btnCompare
			// 
			this.btnCompare.BackColor = System.Drawing.Color.Teal;
			this.btnCompare.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnCompare.ForeColor = System.Drawing.Color.White;
			this.btnCompare.Location = new System.Drawing.Point(148, 30);
			this.btnCompare.Name = "btnCompare";
			this.btnCompare.Size = new System.Drawing.Size(70, 20);
			this.btnCompare.TabIndex = 10;
			this.btnCompare.Text = "Compare";
			this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.Teal;
			this.btnDelete.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnDelete.ForeColor = System.Drawing.Color.White;
			this.btnDelete.Location = new System.Drawing.Point(148, 78);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(70, 20);
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// tcCompare
			// 
			this.tcCompare.Controls.Add(this.tpSelect);
			this.tcCompare.Controls.Add(this.tpCompare);
			this.tcCompare.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.tcCompare.Location = new System.Drawing.Point(0, 0);
			this.tcCompare.Name = "tcCompare";
			this.tcCompare.SelectedIndex = 0;
			this.tcCompare.Size = new System.Drawing.Size(240, 268);
			this.tcCompare.TabIndex = 0;
			this.tcCompare.SelectedIndexChanged += new System.EventHandler(this.tcCompare_SelectedIndexChanged);
			// 
			// ipnlEntry
			// 
			this.ipnlEntry.EnabledChanged += new System.EventHandler(this.ipnlEntry_EnabledChanged);
			// 
			// Compare
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tcCompare);
			this.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mnuCompare;
			this.MinimizeBox = false;
			this.Name = "Compare";
			this.Text = "Compare";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Compare_Closing);
			this.Load += new System.EventHandler(Compare_Load);
			this.tpCompare.ResumeLayout(false);
			this.tpSelect.ResumeLayout(false);
			this.pnlCompare.ResumeLayout(false);
			this.tcCompare.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Window event handlers

		private void Compare_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ipnlEntry.Dispose();
			this.mnuCompare.Dispose();
			this.pnlCompare.Dispose();
			this.tcCompare.Dispose();
			this.Controls.Clear();
		}

		#endregion

        #region Input panel handling
        
        /// <summary>
        /// Called with null arguments from the constructor, so it must not use sender or e.
        /// </summary>
        private void ipnlEntry_EnabledChanged(object sender, EventArgs e)
        {
            if (ipnlEntry.Enabled)
            {
                // Fit the tab control into the desktop area left visible by the input panel. 
                this.VisibleRect = ipnlEntry.VisibleDesktop;

                tcCompare.Height = this.VisibleRect.Height;
            }
            else
            {
                tcCompare.Height = tabOrigHeight;
            }
        }
        
        #endregion     

		#region Control Event Handlers
		private void tcCompare_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 1 is the Compare page, because tpSelect was added to tcCompare first.
			// Disabling the panel raises EnabledChanged, which restores the full height.
			if(this.tcCompare.SelectedIndex == 1)
			{
				if(this.ipnlEntry.Enabled)
					this.ipnlEntry.Enabled = false;
			}
		}

		private void Compare_Load(object sender, System.EventArgs e)
		{
		}

		private void rbControl_CheckedChanged(object sender, System.EventArgs e)
		{
			// Clearing the list and hiding the grid keeps files or columns of the previous type
			// from staying on screen.
			this.lvFileList.Items.Clear();
			this.dgCompare.TableStyles.Clear();
			this.dgCompare.DataSource = null;
			this.dgCompare.Visible = false;

			this.RefreshFiles();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			this.DeleteFiles();
			this.dgCompare.TableStyles.Clear();
			this.dgCompare.DataSource = null;
			this.dgCompare.Visible = false;

			this.RefreshFiles();
		}

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.dgCompare.TableStyles.Clear();
            this.dgCompare.DataSource = null;
            this.dgCompare.Visible = false;

            this.RefreshFiles();

            // Only the list count is checked, so an empty folder shows this message.
            if (this.lvFileList.Items.Count == 0)
            {
                MessageBox.Show("Saved summary not found.", "Info");
                this.Menu = this.mnuCompare;
                return;
            }
        }

        private void btnCompare_Click(object sender, System.EventArgs e)
		{
			this.CompareFiles();
		}

		private void smnuCompare_Click(object sender, System.EventArgs e)
		{
			this.CompareFiles();
		}

		private void smnuClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		private void RefreshFiles()
		{
			if(this.rbLoan.Checked)
			{
				this.strInd = "Loan";
				// For example, an app dir of "\Program Files\App" gives "\Program Files\App\Loan".
				this.fileDir = FileDirIO.GetAppDir() + "\\" + this.strInd;
			}
			else if(this.rbLease.Checked)
			{
				this.strInd = "Lease";
				this.fileDir = FileDirIO.GetAppDir() + "\\" + this.strInd;
			}
            else if (this.rbSaving.Checked)
            {
                this.strInd = "Saving";
                this.fileDir = FileDirIO.GetAppDir() + "\\" + this.strInd;
            }

			// If no button is checked, fileDir keeps its previous value, which is empty on first
			// use.
			this.lvFileList.Items.Clear();

			ArrayList al = FileDirIO.GetFileList(fileDir);

			if(al.Count > 0)
			{
				for(int i = 0; i < al.Count; i++)
				{
					string strFile = al[i].ToString();
					// The list shows each name without its first three characters. CompareFiles
					// and DeleteFiles prepend "XYZ" to rebuild the path, so saved names are
					// expected to carry that prefix.
					strFile = strFile.Substring(3);
					ListViewItem lvi = new ListViewItem(strFile);
					this.lvFileList.Items.Add(lvi);
				}
			}
		}

		private void CompareFiles()
		{
			this.dgCompare.DataSource = null;

			if(this.strInd != string.Empty)
				this.dtCompare = AppCons.GetCompareTbl(strInd);
			else
			{
				MessageBox.Show("Select Loan / Lease / Saving.", "Info");
				this.Menu = this.mnuCompare;
				return;
			}
			int colCount = 0;
			foreach(ListViewItem lvi in this.lvFileList.Items)
			{
				if(lvi.Checked)
				{
					colCount++;
					// Each ticked file becomes a column named after its list text, appended after
					// the template's own columns.
					this.dtCompare.Columns.Add(lvi.Text);
				}
			}
			if(colCount <= 0)
			{
				MessageBox.Show("No items selected to compare.", "Info");
				this.Menu = this.mnuCompare;
				return;
			}

			try
			{
				ArrayList al;
				// j is raised before use, so the first ticked file fills column 1. Column indexes
				// match the added columns only when the template has exactly one column. For
				// example, two ticked files land in columns 1 and 2.
				int j = 0;
				foreach(ListViewItem lvi in this.lvFileList.Items)
				{
					if(lvi.Checked)
					{
						j++;
						al = FileDirIO.ReadTextFile(this.fileDir + "\\" + "XYZ" + lvi.Text.Trim());
						if(al.Count > 0)
						{
							for(int ri = 0; ri < al.Count; ri++)
							{
								// Rows must already exist in the template. A file with more lines
								// than the table has rows throws, and the catch below reports it.
								this.dtCompare.Rows[ri][j] = al[ri].ToString();
							}
						}
					}
				}
				this.dgCompare.DataSource = this.dtCompare;
			}
			catch
			{
				MessageBox.Show("Error reading files.", "Error");
				this.Menu = this.mnuCompare;
			}

			// This runs even after a read error, so the grid is styled and shown with whatever was
			// filled.
			this.GridStyleFormat();

			this.dgCompare.Visible = true;
			this.tcCompare.SelectedIndex = 1;
		}

		private void DeleteFiles()
		{
			foreach(ListViewItem lvi in this.lvFileList.Items)
			{
				if(lvi.Checked)
				{
					try
					{
						// A failure on one file is reported, and the loop goes on with the
						// remaining ticked files.
						FileDirIO.DeleteFile(this.fileDir + "\\" + "XYZ" + lvi.Text.Trim());
					}
					catch
					{
						MessageBox.Show("Error deleting file " + lvi.Text.Trim(), "Error");
						this.Menu = this.mnuCompare;
					}
				}
			}
		}

		private void GridStyleFormat()
		{
			try
			{
				this.dgCompare.TableStyles.Clear();
				// The first handler is built with a Graphics taken from the form, which is
				// disposed right away. It is then replaced by a second handler, and only that one
				// is kept in the field and given the row colours.
				Graphics g = this.CreateGraphics();
				this.gridHandler = new DataGridEvenOddHandler(dgCompare, 5, g);
				g.Dispose();
				
				this.gridHandler = new DataGridEvenOddHandler(dgCompare);
				this.gridHandler.EvenRowColor = Color.White;
				this.gridHandler.OddRowColor = Color.LightBlue;
				this.gridHandler.EvenRowTextColor = Color.Black;
			}
			catch
			{
				MessageBox.Show("Error creating Grid.", "Error");
				this.Menu = this.mnuCompare;
			}
		}
	}
}
