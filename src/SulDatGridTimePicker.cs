/*
 * Defines a DataGridView column whose cells hold DateTime values, display them as 24-hour hours
 * and minutes, and are edited through TimeEditingControl. The column's constructor supplies a
 * TimeCell as its cell template, and the CellTemplate setter rejects other cell types. When
 * editing begins, each TimeCell copies its value into the editing control, using the current time
 * when the cell is empty or DBNull.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ElteZo
{
    public class SulDatGridTimePicker : System.Windows.Forms.DataGridViewColumn
    {
        private System.ComponentModel.IContainer components = null;

        public SulDatGridTimePicker()
            : base(new TimeCell())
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
                // A null template passes this check and is handed to the base setter.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(TimeCell)))
                {
                    throw new InvalidCastException("Must be a TimeCell");
                }
                base.CellTemplate = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    public class TimeCell : System.Windows.Forms.DataGridViewTextBoxCell
    {

        public TimeCell()
            : base()
        {
            // "HH:mm" is a 24-hour format with minutes, so 2:05 PM shows as "14:05".
            this.Style.Format = "HH:mm";
        }

        public override void InitializeEditingControl(int rowIndex,
        object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                                          dataGridViewCellStyle);
            // By the time the base call returns, the grid has created the editing control of
            // EditType, so the "as" cast finds a TimeEditingControl.
            TimeEditingControl ctl =
                DataGridView.EditingControl as TimeEditingControl;

            if (this.Value == null || this.Value is DBNull)
            {
                // Empty and database-null cells start the editor at DefaultNewRowValue, which is
                // the current time.
                ctl.Value = (DateTime)this.DefaultNewRowValue;
            }
            else
            {
                ctl.Value = (DateTime)this.Value;
            }
        }

        public override Type EditType
        {
            // Return the type of the editing contol that TimeCell uses.
            get { return typeof(TimeEditingControl); }
        }

        public override Type ValueType
        {
            // Return the type of the value that TimeCell contains.
            get { return typeof(DateTime); }
        }

        public override object DefaultNewRowValue
        {
            // The value is read again on every access, so each new row gets the date and time at
            // the moment it is created, not a fixed value.
            get { return DateTime.Now; }
        }
    }
}
