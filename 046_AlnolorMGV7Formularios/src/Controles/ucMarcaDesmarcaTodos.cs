/*
 * A user control whose buttons and labels check or uncheck every item of one linked list control.
 * btnCheck_Click and btnUnCheck_Click serve both the buttons and the labels. A subscriber to
 * onMarcar or onDesmarcar takes over the action entirely. Otherwise the first linked list that is
 * set gets changed and the matching onApos event is raised. The labels are underlined while the
 * mouse is over them.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Alnolor.MGV7.Formularios.Controles
{
    public partial class ucMarcaDesmarcaTodos : UserControl
    {
        public ucMarcaDesmarcaTodos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only one of the three linked controls is used per click, checked in the order
        /// CheckedListBoxParam, ListViewParam, CheckedListBoxControl_Dev.
        /// </summary>
        private CheckedListBox _CheckedListBoxParam;
        public CheckedListBox CheckedListBoxParam
        {
            get { return _CheckedListBoxParam; }
            set { _CheckedListBoxParam = value; }
        }

        private ListView _ListViewParam;
        public ListView ListViewParam
        {
            get { return _ListViewParam; }
            set { _ListViewParam = value; }
        }

        private CheckedListBoxControl _checkedListBoxControl_Dev;
        public CheckedListBoxControl CheckedListBoxControl_Dev
        {
            get { return _checkedListBoxControl_Dev; }
            set { _checkedListBoxControl_Dev = value; }
        }

        #region Eventos
        public event EventHandler onAposMarcar;
        public event EventHandler onAposDesmarcar;
        public event EventHandler onMarcar;
        public event EventHandler onDesmarcar;
        #endregion

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // A handler here replaces the built-in marking, and the early return means
            // onAposMarcar is not raised either.
            if (this.onMarcar != null)
            {
                this.onMarcar(this, e);
                return;
            }

            if (this.CheckedListBoxParam != null)
            {
                for (int i = 0; i < this.CheckedListBoxParam.Items.Count; i++)
                {
                    this.CheckedListBoxParam.SetItemChecked(i, true);
                }
            }
            else if(this.ListViewParam != null)
            {
                foreach (ListViewItem item in this.ListViewParam.Items)
                {
                    item.Checked = true;
                }
            }
            else if(_checkedListBoxControl_Dev != null)
            {
                this._checkedListBoxControl_Dev.CheckAll();
            }

            // Raised even when none of the three list controls is set.
            if (onAposMarcar != null) onAposMarcar(this, new EventArgs());
        }

        private void btnUnCheck_Click(object sender, EventArgs e)
        {
            // Works as in marking: a subscriber replaces the unchecking, and onAposDesmarcar is
            // skipped.
            if (this.onDesmarcar != null)
            {
                this.onDesmarcar(this, e);
                return;
            }

            if (this.CheckedListBoxParam != null)
            {
                for (int i = 0; i < this.CheckedListBoxParam.Items.Count; i++)
                {
                    this.CheckedListBoxParam.SetItemChecked(i, false);
                }
            }
            else if (this.ListViewParam != null)
            {
                foreach (ListViewItem item in this.ListViewParam.Items)
                {
                    item.Checked = false;
                }
            }
            else if (_checkedListBoxControl_Dev != null)
            {
                this._checkedListBoxControl_Dev.UnCheckAll();
            }

            if(onAposDesmarcar != null) onAposDesmarcar(this, new EventArgs());
        }

        private void label9_MouseEnter(object sender, EventArgs e)
        {
            TrocarFonte(sender as Label, System.Drawing.FontStyle.Underline);
        }

        private void label9_MouseLeave(object sender, EventArgs e)
        {
            TrocarFonte(sender as Label, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Swaps the label's font for a copy with the given style.
        /// </summary>
        private void TrocarFonte(Label label, System.Drawing.FontStyle estilo)
        {
            System.Drawing.Font fonteAnterior = label.Font;
            label.Font = new System.Drawing.Font(fonteAnterior, estilo);
            // The old font is disposed only when it is not the parent's Font object. A label that
            // has not set its own font shares its parent's, and disposing that font would affect
            // the parent.
            if (label.Parent != null && fonteAnterior != label.Parent.Font) fonteAnterior.Dispose();
        }
    }
}
