/*
 * A combo box that drops any typed character NumericKeys.Accepts refuses under its four Allow
 * settings, and reads its Text as a number through NumericKeys.Value, so blank text gives 0.
 */
using System;
using System.Windows.Forms;

namespace DrasaVan.Mobile.CustomControls
{
	public enum NumericComboBoxFormatType
	{
		Right,
		Percent,
		Currency
	}

	/// <summary>
	/// A combo box that takes only the keys of a number its Allow settings permit.
	/// </summary>
	public class NumericComboBox : ComboBox
	{
		public bool AllowDecimal { get; set; }
		public bool AllowGrouping { get; set; }
		public bool AllowNegative { get; set; }
		public bool AllowSpace { get; set; }
		public int DecimalPlaces { get; set; }
		public NumericComboBoxFormatType FormatType { get; set; }

		public decimal DecimalValue
		{
			get { return NumericKeys.Value(Text); }
		}

		/// <summary>
		/// Convert.ToInt32 rounds to the nearest whole number with halves going to even (2.5 gives
		/// 2), and throws outside the int range.
		/// </summary>
		public int IntValue
		{
			get { return Convert.ToInt32(DecimalValue); }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			e.Handled = !NumericKeys.Accepts(e.KeyChar, AllowDecimal, AllowGrouping, AllowNegative, AllowSpace);
			base.OnKeyPress(e);
		}
	}
}
