using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Controles
{
    /// <summary>
    /// Diferença do componente Redzor: é necessário fazer override do método ProcessCmdKey, para que o próprio componente tenha a responsabilidade de 
    /// manipular os cliques do teclado, evitando que outros componentes sejam acionados.
    /// </summary>
    public class CustomCheckedListBox : CheckedListBox
    {
        public CustomCheckedListBox()
        {
            /* Caso o evento já tenha sido adicionado, é necessário remover antes de adicioná-lo novamente. */
            this.KeyUp -= new KeyEventHandler(CustomCheckedListBox_KeyUp);
            this.KeyUp += new KeyEventHandler(CustomCheckedListBox_KeyUp);
        }

        /// <summary>
        /// Because ProcessCmdKey consumes the keys, navigation is done here on key release.
        /// </summary>
        private void CustomCheckedListBox_KeyUp(object sender, KeyEventArgs e)
        {
            int num;
            int height;

            switch (e.KeyValue)
            {
                case 36: //home
                    if (this.Items.Count > 0) this.SelectedIndex = 0;
                    break;
                case 35: //end
                    this.SelectedIndex = this.Items.Count - 1;
                    break;
                case 40: //down
                    // The bounds checks keep the index within the items at the ends of the list.
                    if (this.SelectedIndex < this.Items.Count - 1) ++this.SelectedIndex;
                    break;
                case 38: //up
                    if (this.SelectedIndex > 0) --this.SelectedIndex;
                    break;
                case 32: //space
                    if (this.SelectedIndex >= 0)
                        this.SetItemChecked(this.SelectedIndex, !this.GetItemChecked(this.SelectedIndex));
                    break;
                case 9: //TAB
                    // TAB also has to be handled here, since the control consumes it. Focus goes
                    // to the next control in the parent's tab order, if there is one.
                    if (this.Parent.GetNextControl(this, true) != null)
                        this.Parent.GetNextControl(this, true).Focus();
                    break;
                case 34: //Page down
                    num = this.Size.Height;
                    height = this.GetItemHeight(0);
                    // Items that fit in the box, less one. Example: height 150, item height 15
                    // gives 150 / 15 - 1 = 9.
                    num = num / height - 1;
                    if (this.SelectedIndex + num < this.Items.Count)
                        this.SelectedIndex += num;
                    else
                        this.SelectedIndex = this.Items.Count - 1;
                    break;
                case 33: //Page Up
                    num = this.Size.Height;
                    height = this.GetItemHeight(0);
                    num = num / height - 1;
                    if (this.SelectedIndex - num > -1)
                        this.SelectedIndex -= num;
                    else if (this.Items.Count > 0)
                        this.SelectedIndex = 0;
                    break;
                case 37: //Left
                    break;
                case 39: //Right
                    break;
            }
        }

        /// <summary>
        /// Returning true marks every command key as handled, so form shortcuts and accept or
        /// cancel buttons never receive keys while this list has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return true;
        }
    }
}
