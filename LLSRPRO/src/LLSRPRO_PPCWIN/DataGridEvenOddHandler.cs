using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
	/// <summary>
	/// Lays a table style over a grid's table and colours its even and odd rows.
	/// </summary>
	public class DataGridEvenOddHandler
	{
		private DataGrid grid;
		private DataGridTableStyle tableStyle;

		/// <summary>
		/// Adds a table style whose columns fit their header and cells, measured with g, plus padding pixels.
		/// </summary>
		public DataGridEvenOddHandler(DataGrid grid, int padding, Graphics g)
		{
			this.grid = grid;
			// The grid must already be bound to a DataTable, and the style is matched to it by
			// table name.
			DataTable table = (DataTable)grid.DataSource;
			tableStyle = new DataGridTableStyle();
			tableStyle.MappingName = table.TableName;
			// the style takes over the grid's own look
			tableStyle.RowHeadersVisible = grid.RowHeadersVisible;
			tableStyle.HeaderBackColor = grid.HeaderBackColor;
			tableStyle.HeaderForeColor = grid.HeaderForeColor;
			tableStyle.GridLineColor = grid.GridLineColor;
			tableStyle.SelectionBackColor = grid.SelectionBackColor;
			tableStyle.SelectionForeColor = grid.SelectionForeColor;
			foreach (DataColumn column in table.Columns)
			{
				// Each column takes the widest of its header and its cells. A 40.2 px header, a
				// 57.6 px widest cell and padding 5 give 58 + 5 = 63.
				float width = g.MeasureString(column.ColumnName, grid.HeaderFont).Width;
				foreach (DataRow row in table.Rows)
				{
					width = Math.Max(width, g.MeasureString(row[column].ToString(), grid.Font).Width);
				}
				DataGridTextBoxColumn columnStyle = new DataGridTextBoxColumn();
				columnStyle.MappingName = column.ColumnName;
				columnStyle.HeaderText = column.ColumnName;
				columnStyle.Width = (int)Math.Ceiling(width) + padding;
				tableStyle.GridColumnStyles.Add(columnStyle);
			}
			grid.TableStyles.Add(tableStyle);
		}

		/// <summary>
		/// Colours the rows of the table style already laid over the grid.
		/// .NET paints the rows in the table style's colours, Mono in the grid's: both are set.
		/// </summary>
		public DataGridEvenOddHandler(DataGrid grid)
		{
			this.grid = grid;
			// This needs a style already added, as the other constructor does. With none, the
			// index throws.
			tableStyle = grid.TableStyles[0];
		}

		public Color EvenRowColor
		{
			get { return tableStyle.BackColor; }
			set { tableStyle.BackColor = grid.BackColor = value; }
		}

		public Color OddRowColor
		{
			get { return tableStyle.AlternatingBackColor; }
			set { tableStyle.AlternatingBackColor = grid.AlternatingBackColor = value; }
		}

		public Color EvenRowTextColor
		{
			get { return tableStyle.ForeColor; }
			set { tableStyle.ForeColor = grid.ForeColor = value; }
		}
	}
}
