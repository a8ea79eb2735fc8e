// Stand-in for DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn from the
// DataGridViewNumericUpDownElements sample library: a DataGridView column whose cells are edited in a NumericUpDown.
using System;
using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn()
            : base(new DataGridViewNumericUpDownCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                if (value != null && !(value is DataGridViewNumericUpDownCell))
                {
                    throw new InvalidCastException("The cell template must be a DataGridViewNumericUpDownCell.");
                }
                base.CellTemplate = value;
            }
        }

        public int DecimalPlaces
        {
            get { return Template.DecimalPlaces; }
            set { Apply(cell => cell.DecimalPlaces = value); }
        }

        public decimal Increment
        {
            get { return Template.Increment; }
            set { Apply(cell => cell.Increment = value); }
        }

        public decimal Maximum
        {
            get { return Template.Maximum; }
            set { Apply(cell => cell.Maximum = value); }
        }

        public decimal Minimum
        {
            get { return Template.Minimum; }
            set { Apply(cell => cell.Minimum = value); }
        }

        private DataGridViewNumericUpDownCell Template
        {
            get
            {
                DataGridViewNumericUpDownCell template = CellTemplate as DataGridViewNumericUpDownCell;
                if (template == null)
                {
                    throw new InvalidOperationException("The column has no DataGridViewNumericUpDownCell template.");
                }
                return template;
            }
        }

        // A setting goes to the template (so new rows get it) and to the cells of the rows already there.
        private void Apply(Action<DataGridViewNumericUpDownCell> set)
        {
            set(Template);
            if (DataGridView == null)
            {
                return;
            }
            foreach (DataGridViewRow row in DataGridView.Rows)
            {
                DataGridViewNumericUpDownCell cell = row.Cells[Index] as DataGridViewNumericUpDownCell;
                if (cell != null)
                {
                    set(cell);
                }
            }
            DataGridView.InvalidateColumn(Index);
        }
    }
}
