using System;
using System.Globalization;
using System.Windows.Forms;

namespace DrasaVan.Mobile.CustomControls
{
	public enum NumericTextBoxFormatType
	{
		Number,
		Percent
	}

	/// <summary>
	/// A text box that takes only the keys of a number its Allow settings permit.
	/// </summary>
	public class NumericTextBox : TextBox
	{
		public bool AllowDecimal { get; set; }
		public bool AllowGrouping { get; set; }
		public bool AllowNegative { get; set; }
		public bool AllowSpace { get; set; }
		public int DecimalPlaces { get; set; }
		public NumericTextBoxFormatType FormatType { get; set; }

		/// <summary>
		/// The number in the Text, as typed or written as currency; blank reads 0.
		/// </summary>
		public double DoubleValue
		{
			// The decimal becomes a double, so digits beyond about fifteen significant places are
			// lost.
			get { return Convert.ToDouble(NumericKeys.Value(Text)); }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			e.Handled = !NumericKeys.Accepts(e.KeyChar, AllowDecimal, AllowGrouping, AllowNegative, AllowSpace);
			base.OnKeyPress(e);
		}
	}

	/// <summary>
	/// The rules NumericTextBox and NumericComboBox share; CusVal reads the forms' other fields by Value too.
	/// </summary>
	internal sealed class NumericKeys
	{
		private NumericKeys()
		{
		}

		/// <summary>
		/// Judges one key at a time. Digits and control keys such as Backspace always pass,
		/// whatever the flags. A separator longer than one character never matches, so its key is
		/// refused.
		/// </summary>
		public static bool Accepts(char key, bool allowDecimal, bool allowGrouping, bool allowNegative, bool allowSpace)
		{
			// The separators follow the current culture. Where the group separator is a space,
			// allowGrouping decides before allowSpace is reached.
			NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
			string text = key.ToString();
			if (Char.IsDigit(key) || Char.IsControl(key))
				return true;
			if (text == format.NumberDecimalSeparator)
				return allowDecimal;
			if (text == format.NumberGroupSeparator)
				return allowGrouping;
			if (text == format.NegativeSign)
				return allowNegative;
			if (key == ' ')
				return allowSpace;
			return false;
		}

		public static decimal Value(string text)
		{
			// Blank or all-space text reads 0.
			if (text.Trim() == string.Empty)
				return 0;
			// Currency style takes a currency symbol, grouping and parentheses, so "$1,234.50"
			// reads 1234.50 and "(5)" reads -5 under en-US. Other text throws FormatException.
			return Decimal.Parse(text, NumberStyles.Currency);
		}
	}
}
