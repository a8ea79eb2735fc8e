// Stand-in for DataGridViewNumericUpDownElements.DataGridViewNumericUpDownCell from the
// DataGridViewNumericUpDownElements sample library: a text cell showing a number, edited in a NumericUpDown.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        // Mono's DataGridViewTextBoxCell.InitializeEditingControl puts its own TextBox in as the editing control.
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        // Set by the owning DataGridViewNumericUpDownColumn.
        internal int DecimalPlaces;
        internal decimal Increment = 1;
        internal decimal Minimum;
        internal decimal Maximum = 100;

        public override Type EditType
        {
            get { return typeof(DataGridViewNumericUpDownEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(decimal); }
        }

        public override object Clone()
        {
            DataGridViewNumericUpDownCell copy = (DataGridViewNumericUpDownCell)base.Clone();
            copy.DecimalPlaces = DecimalPlaces;
            copy.Increment = Increment;
            copy.Minimum = Minimum;
            copy.Maximum = Maximum;
            return copy;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // On Mono the base DataGridViewTextBoxCell initialization is skipped; the library's
            // cell calls it on every platform before setting up its NumericUpDown.
            if (!OnMono)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }
            DataGridViewNumericUpDownEditingControl control = DataGridView.EditingControl as DataGridViewNumericUpDownEditingControl;
            if (control != null)
            {
                object value = GetValue(rowIndex);
                // The stored cell value is preferred and the formatted text is only a fallback,
                // whereas the library's cell loads the initial formatted text into the control.
                control.Load(DecimalPlaces, Increment, Minimum, Maximum, value ?? initialFormattedValue);
            }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            decimal number;
            if (TryDecimal(value, out number))
            {
                return number.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture);
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        internal static bool TryDecimal(object value, out decimal number)
        {
            number = 0;
            if (value == null || value is DBNull)
            {
                return false;
            }
            string text = value as string;
            if (text != null)
            {
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
            }
            try
            {
                number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception e) when (e is InvalidCastException || e is OverflowException || e is FormatException)
            {
                return false;
            }
        }
    }
}
