using System;
using System.Windows.Forms;

namespace Alnolor.MIT.Comuns {
	public class CalendarCell : DataGridViewTextBoxCell {
		#region Optional Extras
		public CalendarCell() {
			// Use the short date format.
			this.Style.Format = "d";
		}

		//When Editing we want a calendar not a textbox
		public override void InitializeEditingControl(int rowIndex, object
			initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {

			// Errors are swallowed, including a null ctl when another editing control is active,
			// so a value that is not a DateTime just leaves the picker unchanged.
			try {
				// Set the value of the editing control to the current cell value.
				base.InitializeEditingControl(rowIndex, initialFormattedValue,
					dataGridViewCellStyle);
				CalendarEditingControl ctl =
					this.DataGridView.EditingControl as CalendarEditingControl;
				// Use default value if value undefined.
				if (this.Value == null) this.Value = DateTime.Now;
				ctl.Value = (DateTime)this.Value;
			} catch {
			}
		}
		//Our editing control will be a calendar
		public override Type EditType {
			get {
				return typeof(CalendarEditingControl);
			}
		}

		//Our calendar will return a datetime by default
		public override Type ValueType {
			get {
				// Return the type of the value that CalendarCell contains.
				return typeof(DateTime);
			}
		}

		//Set the default value to now
		//This will be used when a new row is added in the DataGridView
		public override object DefaultNewRowValue {
			get {
				// Use the current date and time as the default value.
				return DateTime.Now;
			}
		}
		#endregion
	}
}
