/*
 * Stores a color as a hex string, starting at "000000", and shows it in a preview label. The
 * button opens a color dialog and assigns the chosen color, converted to hex, to CorSelecionada.
 * That setter therefore handles both user picks and assignments from code.
 */
using Alnolor.MGV7.Comuns.Utils;
using System;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    public partial class ucColorPicker : UserControl
    {
        private string corSelecionada = "000000";

        public ucColorPicker()
        {
            InitializeComponent();
        }

        public event EventHandler<EventArgs> CorSelecionadaChanged;

        public string CorSelecionada
        {
            get => corSelecionada;

            // A null value is ignored. Any other value, even one equal to the current one,
            // repaints the preview, raises CorSelecionadaChanged and calls EstadoInsercaoEdicao on
            // ControleNavegacao when that control is set.
            set
            {
                if (value != null)
                {
                    corSelecionada = value;
                    lblPreviewCor.BackColor = Funcoes.ConvertHexToColor(value);
                    CorSelecionadaChanged?.Invoke(this, EventArgs.Empty);
                    ControleNavegacao?.EstadoInsercaoEdicao();
                }
            }
        }

        private void btnSelecaoCor_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
                CorSelecionada = Funcoes.GetValorHexa(colorDialog.Color);
        }

        public Alnolor.Componentes.Navegacao ControleNavegacao { get; set; }
    }
}
