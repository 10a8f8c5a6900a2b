/*
 * Shows a message model label in its own foreground and background colours, in one of four modes
 * that set the control's size, the label's font size and whether the selection radio button or the
 * colour button is shown. Colours are kept as hex strings, and Inicializa or the colour dialog
 * converts them and repaints the label and its panel. Each mode, size or font-size setter calls
 * AtualizaControle, so a change shows at once. Checking the radio button raises onMarcarDesmarcar
 * unless Desmarcar is clearing it, and a colour dialog closed with OK raises onAposSelecaoCor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria {
    public partial class ucModeloMsgPublicitaria : UserControl {
        /// <summary>
        /// Raised only after the colour dialog returns OK and the new colours are applied, always
        /// with inclusao.
        /// </summary>
        public delegate void AposSelecaoCor(Alnolor.Componentes.Enum.TipoOperacaoEnum tipoOperacao);
        public event AposSelecaoCor onAposSelecaoCor;

        /// <summary>
        /// Carries the radio button's new checked state, always with inclusao, and is not raised
        /// while Desmarcar clears the button.
        /// </summary>
        public event System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean> onMarcarDesmarcar;

        /// <summary>
        /// Simples or Cheia picks the size and font size, while Visualizacao shows the colour
        /// button and hides the radio button and Marcacao does the reverse.
        /// </summary>
        public enum ModoEnum {
            VisualizacaoSimples = 0,
            VisualizacaoCheia = 1,
            MarcacaoSimples = 2,
            MarcacaoCheia = 3,
        }

        string _foreGroundColorHex;
        public string ForeGroundColorHex {
            get {
                return _foreGroundColorHex;
            }
        }

        string _backGroundColorHex;
        public string BackGroundColorHex {
            get {
                return _backGroundColorHex;
            }
        }

        /// <summary>
        /// The field initialiser does not run the setter, so until Modo is assigned the control
        /// keeps the designer's 210x41 size and 14pt bold label font.
        /// </summary>
        private ModoEnum _modo = ModoEnum.MarcacaoCheia;
        public ModoEnum Modo {
            get {
                return _modo;
            }
            set {
                _modo = value;
                AtualizaControle(value);
            }
        }

        /// <summary>
        /// Each size setter re-applies the current mode, so a new size for another mode is stored
        /// but changes nothing on screen yet.
        /// </summary>
        Size _tamanhoModoVisualizacaoSimples = new Size(95, 26);
        public Size TamanhoModoVisualizacaoSimples {
            get {
                return _tamanhoModoVisualizacaoSimples;
            }
            set {
                _tamanhoModoVisualizacaoSimples = value;
                AtualizaControle(this.Modo);
            }
        }

        Size _tamanhoModoVisualizacaoCheia = new Size(210, 41);
        public Size TamanhoModoVisualizacaoCheia {
            get {
                return _tamanhoModoVisualizacaoCheia;
            }
            set {
                _tamanhoModoVisualizacaoCheia = value;
                AtualizaControle(this.Modo);
            }
        }

        Size _tamanhoModoMarcacaoSimples = new Size(95, 26);
        public Size TamanhoModoMarcacaoSimples {
            get {
                return _tamanhoModoMarcacaoSimples;
            }
            set {
                _tamanhoModoMarcacaoSimples = value;
                AtualizaControle(this.Modo);
            }
        }

        Size _tamanhoModoMarcacaoCheia = new Size(210, 41);
        public Size TamanhoModoMarcacaoCheia {
            get {
                return _tamanhoModoMarcacaoCheia;
            }
            set {
                _tamanhoModoMarcacaoCheia = value;
                AtualizaControle(this.Modo);
            }
        }

        /// <summary>
        /// The simple font size serves both simple modes and the full size serves both full modes.
        /// </summary>
        float _tamanhoFonteSimples = 8f;
        public float TamanhoFonteSimples {
            get {
                return _tamanhoFonteSimples;
            }
            set {
                _tamanhoFonteSimples = value;
                AtualizaControle(this.Modo);
            }
        }

        float _tamanhoFonteCheia = 17f;
        public float TamanhoFonteCheia {
            get {
                return _tamanhoFonteCheia;
            }
            set {
                _tamanhoFonteCheia = value;
                AtualizaControle(this.Modo);
            }
        }

        public bool Marcado {
            get {
                return rbSelecao.Checked;
            }
        }

        public ucModeloMsgPublicitaria() {
            InitializeComponent();

            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            // White on black replaces the designer's green background until Inicializa or the
            // colour dialog sets other colours.
            _foreGroundColorHex = "FFFFFF";
            _backGroundColorHex = "000000";

            pnlBackGround.BackColor = Alnolor.MGV7.Comuns.Utils.Funcoes.ConvertHexToColor(_backGroundColorHex);
            lblModelo.ForeColor = Alnolor.MGV7.Comuns.Utils.Funcoes.ConvertHexToColor(_foreGroundColorHex);
        }

        /// <summary>
        /// Setting Modo always runs AtualizaControle, so even the current mode re-applies its size
        /// and font before the colours are converted and painted.
        /// </summary>
        public void Inicializa(string foreGroundColorHex, string backGroundColorHex, ModoEnum modo) {
            _backGroundColorHex = backGroundColorHex;
            _foreGroundColorHex = foreGroundColorHex;
            this.Modo = modo;

            pnlBackGround.BackColor = Alnolor.MGV7.Comuns.Utils.Funcoes.ConvertHexToColor(backGroundColorHex);
            lblModelo.ForeColor = Alnolor.MGV7.Comuns.Utils.Funcoes.ConvertHexToColor(foreGroundColorHex);
        }

        /// <summary>
        /// An enum value outside the four cases leaves size, font and panels as they were.
        /// </summary>
        private void AtualizaControle(ModoEnum modo) {
            switch (modo) {
                case ModoEnum.VisualizacaoSimples:
                    this.Size = TamanhoModoVisualizacaoSimples;
                    AplicaFonte(TamanhoFonteSimples);
                    pnlSelecao.Visible = false;
                    pnAlterarCor.Visible = true;
                    break;
                case ModoEnum.VisualizacaoCheia:
                    this.Size = TamanhoModoVisualizacaoCheia;
                    AplicaFonte(TamanhoFonteCheia);
                    pnlSelecao.Visible = false;
                    pnAlterarCor.Visible = true;
                    break;
                case ModoEnum.MarcacaoSimples:
                    this.Size = TamanhoModoMarcacaoSimples;
                    AplicaFonte(TamanhoFonteSimples);
                    pnlSelecao.Visible = true;
                    pnAlterarCor.Visible = false;
                    break;
                case ModoEnum.MarcacaoCheia:
                    this.Size = TamanhoModoMarcacaoCheia;
                    AplicaFonte(TamanhoFonteCheia);
                    pnlSelecao.Visible = true;
                    pnAlterarCor.Visible = false;
                    break;
                default:
                    break;
            }
        }

        Font _fonteModelo;
        /// <summary>
        /// Builds a regular-style font in the label's family, so the designer's bold is lost on the
        /// first call, and keeps it in a field so it can be disposed when replaced. Going from full
        /// to simple, 17 becomes 8: the 8pt font is assigned and the 17pt one disposed, and a
        /// second call with 8 returns early.
        /// </summary>
        private void AplicaFonte(float tamanho) {
            // An equal font would not replace the one the label shows, which would then be disposed.
            if (_fonteModelo != null && _fonteModelo.Size == tamanho)
                return;
            // The new font is assigned before the old one is disposed, so the label never holds a
            // disposed font.
            Font anterior = _fonteModelo;
            _fonteModelo = new Font(lblModelo.Font.Name, tamanho);
            lblModelo.Font = _fonteModelo;
            if (anterior != null)
                anterior.Dispose();
        }

        /// <summary>
        /// While false, the CheckedChanged handler returns at once, and the finally block restores
        /// it even if the assignment throws.
        /// </summary>
        bool processar = true;
        public void Desmarcar() {
            try {
                processar = false;
                rbSelecao.Checked = false;
            } finally {
                processar = true;
            }
        }

        /// <summary>
        /// Unlike Desmarcar, this raises onMarcarDesmarcar with true if the button was not already
        /// checked. The radio button is alone in its panel, so a click cannot clear it, and only
        /// Desmarcar does.
        /// </summary>
        public void Marcar() {
            rbSelecao.Checked = true;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            if (!processar) {
                return;
            }
            if (onMarcarDesmarcar != null) {
                onMarcarDesmarcar(this, new Alnolor.Componentes.Eventos.EventoBoolean(rbSelecao.Checked, Alnolor.Componentes.Enum.TipoOperacaoEnum.inclusao));
            }
        }

        /// <summary>
        /// The dialog starts from the current colours and is disposed by the using block. On OK the
        /// current mode is passed back so the layout stays, and on any other result nothing changes
        /// and no event is raised.
        /// </summary>
        private void btnSelecaoCor_Click(object sender, EventArgs e) {
            using (frSelecionaCorMensagem form = new frSelecionaCorMensagem()) {
                form.SelecionaCor(this.BackGroundColorHex, this.ForeGroundColorHex);

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    this.Inicializa(form.ForeGroundColorHex, form.BackGroundColorHex, this.Modo);

                    if (onAposSelecaoCor != null) {
                        onAposSelecaoCor(Alnolor.Componentes.Enum.TipoOperacaoEnum.inclusao);
                    }
                }
            }
        }
    }
}
