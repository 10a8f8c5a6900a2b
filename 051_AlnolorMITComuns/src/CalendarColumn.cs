using System.Windows.Forms;

namespace Alnolor.MIT.Comuns {
	public class CalendarColumn : DataGridViewColumn {
		public CalendarColumn()
			: base(new CalendarCell()) {
		}
		#region Necessite to make this work
		public override DataGridViewCell CellTemplate {
			get {
				return base.CellTemplate;
			}
			set {
				// Ensure that the cell used for the template is a CalendarCell.
				if (value != null && !value.GetType().IsAssignableFrom(typeof(CalendarCell))) {
					throw new System.InvalidCastException("Must be a CalendarCell");
				}
				base.CellTemplate = value;
			}
		}
		#endregion
	}
}
