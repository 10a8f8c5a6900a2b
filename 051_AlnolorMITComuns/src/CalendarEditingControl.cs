using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnolor.MIT.Comuns {
	class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl {
		DataGridView dataGridView;
		private int rowIndex;
		private bool valueChanged = false;

		public CalendarEditingControl() {
			this.Format = DateTimePickerFormat.Short;
		}

		//Implements the IDataGridViewEditingControl.EditingControlFormattedValue
		//property. 
		public object EditingControlFormattedValue {
			get {
				// The short date string drops the time part, so a cell committed from this control
				// loses its original time of day.
				return this.Value.ToShortDateString();
			}
			set {
				if (value is String) {
					// DateTime.Parse uses the current culture and throws on text it cannot read.
					// Non-string values are ignored.
					this.Value = DateTime.Parse((String)value);
				}
			}
		}

		//Implements the 
		//IDataGridViewEditingControl.GetEditingControlFormattedValue method.
		public object GetEditingControlFormattedValue(
			DataGridViewDataErrorContexts context) {
			return EditingControlFormattedValue;
		}

		//Implements the 
		//IDataGridViewEditingControl.ApplyCellStyleToEditingControl method.
		public void ApplyCellStyleToEditingControl(
			DataGridViewCellStyle dataGridViewCellStyle) {
			this.Font = dataGridViewCellStyle.Font;
			this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
			this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
		}

		//Implements the IDataGridViewEditingControl.EditingControlRowIndex 
		//property.
		public int EditingControlRowIndex {
			get {
				return rowIndex;
			}
			set {
				rowIndex = value;
			}
		}

		//Implements the IDataGridViewEditingControl.EditingControlWantsInputKey 
		//method.
		public bool EditingControlWantsInputKey(
			Keys key, bool dataGridViewWantsInputKey) {
			// Let the DateTimePicker handle the keys listed.
			switch (key & Keys.KeyCode) {
				case Keys.Left:
				case Keys.Up:
				case Keys.Down:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
				case Keys.PageDown:
				case Keys.PageUp:
					return true;
				default:
					return false;
			}
		}

		//Implements the 
		//IDataGridViewEditingControl.PrepareEditingControlForEdit method.
		public void PrepareEditingControlForEdit(bool selectAll) {
			// No preparation needs to be done.
		}

		//Implements the IDataGridViewEditingControl
		//.RepositionEditingControlOnValueChange property.
		public bool RepositionEditingControlOnValueChange {
			get {
				return false;
			}
		}

		//Implements the IDataGridViewEditingControl
		//.EditingControlDataGridView property.
		public DataGridView EditingControlDataGridView {
			get {
				return dataGridView;
			}
			set {
				dataGridView = value;
			}
		}

		//Implements the IDataGridViewEditingControl
		//.EditingControlValueChanged property.
		public bool EditingControlValueChanged {
			get {
				return valueChanged;
			}
			set {
				valueChanged = value;
			}
		}

		//Implements the IDataGridViewEditingControl
		//.EditingPanelCursor property.
		public Cursor EditingPanelCursor {
			get {
				return base.Cursor;
			}
		}

		protected override void OnValueChanged(EventArgs eventargs) {
			// Notify the DataGridView that the contents of the cell
			// have changed.
			valueChanged = true;
			this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
			base.OnValueChanged(eventargs);
		}
	}
}
