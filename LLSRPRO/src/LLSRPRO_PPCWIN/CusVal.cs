using System;
using System.Globalization;
using DrasaVan.Mobile.CustomControls;
using Microsoft.WindowsCE.Forms;

namespace DrasaVan.Mobile.LLSRPRO_PPCWIN
{
	/// <summary>
	/// Custom validation: reads the entry fields and raises the input panel while one has the focus.
	/// </summary>
	public sealed class CusVal
	{
		/// <summary>
		/// There is one panel for the whole process: every form's entry fields raise and lower the
		/// same soft input panel through it.
		/// </summary>
		private static InputPanel inputPanel = new InputPanel();

		private CusVal()
		{
		}

		/// <summary>
		/// Reads a number as typed or as the forms write it ("C2"), rounded; blank reads 0, other text throws.
		/// </summary>
		public static decimal ConvertStringToDecimal(string value, int decimals)
		{
			return Decimal.Round(NumericKeys.Value(value), decimals);
		}

		/// <summary>
		/// Reads a whole number; blank reads 0, other text throws.
		/// </summary>
		public static int ConvertStringToInteger(string value)
		{
			if (value.Trim() == string.Empty)
				return 0;
			// The currency style also accepts a currency sign and group separators, as in
			// "$1,200".
			return Int32.Parse(value, NumberStyles.Currency);
		}

		public static void TextBox_GotFocus(object sender, EventArgs e)
		{
			inputPanel.Enabled = true;
		}

		public static void TextBox_LostFocus(object sender, EventArgs e)
		{
			inputPanel.Enabled = false;
		}
	}
}
