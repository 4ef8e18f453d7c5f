/*
 * Checks the helpers directly without running a form: the filtered drop-down lists, text-to-number
 * conversion, number keys, grid colouring and device path mapping. The constructor sets en-US, so
 * the separators and currency symbol match the expected values.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaVan.Mobile.AppTrial;
using DrasaVan.Mobile.CustomControls;
using DrasaVan.Mobile.LLSRPRO_PPCWIN;
using Xunit;

namespace Tests
{
	// The rules the forms' jobs rest on.
	public class RuleTests
	{
		public RuleTests()
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
		}

		/// <summary>
		/// Filters that quote the number and filters with bare numbers both select by Value, and
		/// the rows come back in list order.
		/// </summary>
		[Theory]
		[InlineData("DescComp", "Value > '0'", "1 2 4 12 12 12 26 52 365")]
		[InlineData("DescComp", "Value <> '26' AND Value <> '52'", "1 2 4 12 12 12 365")]
		[InlineData("DescTerm", "Value <= 12", "1 2 4 12")]
		[InlineData("DescTerm", "Value = '1'", "1")]
		public void LoadDropDownBox_FiltersTheListByValue(string list, string filter, string values)
		{
			ComboBox box = new ComboBox();
			AppCons.LoadDropDownBox(box, filter, list);
			DataView rows = (DataView)box.DataSource;
			Assert.Equal(values, string.Join(" ", rows.Cast<DataRowView>().Select(row => row["Value"])));
		}

		/// <summary>
		/// Below 365, Monthly and the two accelerated entries share the value 12. Skipping Monthly
		/// leaves the accelerated entries in order.
		/// </summary>
		[Fact]
		public void LoadDropDownBox_PaymentList_HoldsTheAcceleratedPayments()
		{
			ComboBox box = new ComboBox();
			AppCons.LoadDropDownBox(box, "Value < '365'", "DescComp");
			DataView rows = (DataView)box.DataSource;
			Assert.Equal(new[] { "ACLTD BIWEEKLY", "ACLTD WEEKLY" }, rows.Cast<DataRowView>()
				.Where(row => (int)row["Value"] == 12).Skip(1).Select(row => row[box.DisplayMember].ToString().ToUpper()));
		}

		/// <summary>
		/// Blank text gives 0, and spaces around typed text are allowed. 1234.567 rounds to two
		/// places, and text with a dollar sign and grouping parses as well.
		/// </summary>
		[Theory]
		[InlineData("", 0)]
		[InlineData(" 1234.567 ", 1234.57)]
		[InlineData("$1,234.50", 1234.50)]
		public void ConvertStringToDecimal_ReadsBlankTypedAndCurrency(string text, double expected)
		{
			Assert.Equal((decimal)expected, CusVal.ConvertStringToDecimal(text, 2));
		}

		/// <summary>
		/// The currency style lets Int32.Parse take grouping, and text with letters throws
		/// FormatException from both conversions.
		/// </summary>
		[Fact]
		public void Conversions_ThrowOnTextThatIsNoNumber()
		{
			Assert.Equal(0, CusVal.ConvertStringToInteger(" "));
			Assert.Equal(1200, CusVal.ConvertStringToInteger("1,200"));
			Assert.Throws<FormatException>(() => CusVal.ConvertStringToInteger("ten"));
			Assert.Throws<FormatException>(() => CusVal.ConvertStringToDecimal("6%x", 2));
		}

		/// <summary>
		/// Exposes the protected OnKeyPress: a key is taken when the handler leaves Handled false.
		/// </summary>
		private class KeyedTextBox : NumericTextBox
		{
			public bool Takes(char key)
			{
				KeyPressEventArgs e = new KeyPressEventArgs(key);
				OnKeyPress(e);
				return !e.Handled;
			}
		}

		/// <summary>
		/// Under en-US, ',' is the group separator, so it is refused while AllowGrouping is false.
		/// '-' needs AllowNegative.
		/// </summary>
		[Fact]
		public void NumericTextBox_TakesOnlyTheKeysItsSettingsAllow()
		{
			KeyedTextBox box = new KeyedTextBox { AllowDecimal = true };
			Assert.True(box.Takes('7'));
			Assert.True(box.Takes('.'));
			Assert.False(box.Takes('a'));
			Assert.False(box.Takes('-'));
			Assert.False(box.Takes(','));
			box.AllowDecimal = false;
			box.AllowNegative = true;
			Assert.False(box.Takes('.'));
			Assert.True(box.Takes('-'));
			box.Text = "";
			Assert.Equal(0, box.DoubleValue);
		}

		/// <summary>
		/// Setting the odd row colour writes it to both the grid and its new table style, and the
		/// colour stays after the Graphics used for measuring is disposed.
		/// </summary>
		[Fact]
		public void DataGridEvenOddHandler_ColoursTheGridItSized()
		{
			DataTable table = new DataTable("Amort");
			table.Columns.Add("Pmt");
			table.Rows.Add("1");
			DataGrid grid = new DataGrid();
			grid.DataSource = table;
			using (Form form = new Form())
			using (System.Drawing.Graphics g = form.CreateGraphics())
			{
				DataGridEvenOddHandler handler = new DataGridEvenOddHandler(grid, 5, g);
				handler.OddRowColor = System.Drawing.Color.LightBlue;
			}
			Assert.Equal(System.Drawing.Color.LightBlue, grid.AlternatingBackColor);
			Assert.Equal(System.Drawing.Color.LightBlue, grid.TableStyles[0].AlternatingBackColor);
		}

		/// <summary>
		/// Paths joined with backslashes land in the real folder. The list holds sorted names
		/// without the folder part, and it is empty before the folder exists.
		/// </summary>
		[Fact]
		public void FileDirIO_MapsTheDevicePathsAndListsNamesOnly()
		{
			string dir = FileDirIO.GetAppDir() + "\\RuleTest";
			Assert.Empty(FileDirIO.GetFileList(dir));
			try
			{
				FileDirIO.CreateDir(dir);
				FileDirIO.WriteTextFile(dir + "\\XYZb", new ArrayList { " $1.00", " 2" });
				FileDirIO.WriteTextFile(dir + "\\XYZa", new ArrayList());
				Assert.Equal(new ArrayList { "XYZa", "XYZb" }, FileDirIO.GetFileList(dir));
				Assert.Equal(new ArrayList { " $1.00", " 2" }, FileDirIO.ReadTextFile(dir + "\\XYZb"));
				Assert.True(File.Exists(Path.Combine(FileDirIO.GetAppDir(), "RuleTest", "XYZb")));
			}
			finally
			{
				Directory.Delete(Path.Combine(FileDirIO.GetAppDir(), "RuleTest"), true);
			}
		}
	}
}
