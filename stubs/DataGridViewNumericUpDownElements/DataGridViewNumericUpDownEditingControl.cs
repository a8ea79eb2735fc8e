// Stand-in for DataGridViewNumericUpDownElements.DataGridViewNumericUpDownEditingControl from the
// DataGridViewNumericUpDownElements sample library: the NumericUpDown a DataGridViewNumericUpDownCell is edited in.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
    public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        // True while the grid loads a value, which is no change by the user.
        private bool loading;

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            }
            set
            {
                decimal number;
                if (DataGridViewNumericUpDownCell.TryDecimal(value, out number))
                {
                    loading = true;
                    try
                    {
                        Value = Clamp(number);
                    }
                    finally
                    {
                        loading = false;
                    }
                }
            }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            if (!dataGridViewCellStyle.BackColor.IsEmpty)
            {
                BackColor = Color.FromArgb(255, dataGridViewCellStyle.BackColor);
            }
            switch (dataGridViewCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    TextAlign = HorizontalAlignment.Right;
                    break;
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    TextAlign = HorizontalAlignment.Center;
                    break;
                default:
                    TextAlign = HorizontalAlignment.Left;
                    break;
            }
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // These keys always stay with the control, whatever the caret position or value; the
            // library's control hands arrows, Home, End and Delete back to the grid when the caret
            // or value is already at that end, so there Right at the end of the text moves to the
            // next cell.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                case Keys.Back:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            if (UserEdit)
            {
                ValidateEditText();
            }
            return Value.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture);
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // With selectAll false the caret is left where it is, whereas the library's control
            // moves it to the end of the text.
            if (selectAll)
            {
                Select(0, Text.Length);
            }
        }

        internal void Load(int decimalPlaces, decimal increment, decimal minimum, decimal maximum, object value)
        {
            loading = true;
            try
            {
                DecimalPlaces = decimalPlaces;
                Increment = increment;
                Minimum = minimum;
                Maximum = Math.Max(minimum, maximum);
                decimal number;
                Value = DataGridViewNumericUpDownCell.TryDecimal(value, out number) ? Clamp(number) : Minimum;
            }
            finally
            {
                loading = false;
            }
            EditingControlValueChanged = false;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            NotifyGrid();
        }

        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            base.OnTextBoxTextChanged(source, e);
            NotifyGrid();
        }

        private decimal Clamp(decimal number)
        {
            return Math.Max(Minimum, Math.Min(Maximum, number));
        }

        private void NotifyGrid()
        {
            if (loading)
            {
                return;
            }
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
