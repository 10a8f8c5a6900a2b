/*
 * Shows a colour sample for a message model, drawn as lblModelo on pnlBackGround, in one of four
 * modes. The mode sets the control's size and font size, and decides which side panel shows: the
 * radio button for marking or the colour button for viewing. Colours are kept as hex strings and
 * turned into Color values whenever Inicializa or the constructor applies them. The colour button
 * opens a dialog and reapplies the chosen colours through Inicializa. Radio changes are reported
 * through onMarcarDesmarcar unless Desmarcar holds them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Enum;

namespace Alnolor.MGV6.Formularios.Comuns.MensagemPublicitaria
{
    public partial class ucModeloMsgPublicitaria : UserControl
    {
        /// <summary>
        /// Visualizacao modes show the colour button and hide the radio panel. Marcacao modes do
        /// the opposite. Simples modes use the small size and TamanhoFonteSimples, Cheia modes the
        /// full size and TamanhoFonteCheia.
        /// </summary>
        public enum ModoEnum
        {
            VisualizacaoSimples,
            VisualizacaoCheia,
            MarcacaoSimples,
            MarcacaoCheia
        }

        /// <summary>
        /// The constructor never calls AtualizaControle. Until Modo, a size or a font property is
        /// set, the designer layout stays: 210x41, a 14pt bold label, and both side panels visible.
        /// </summary>
        private ModoEnum _modo = ModoEnum.MarcacaoCheia;
        /// <summary>
        /// The full-mode defaults match the designer size of 210x41. The simple modes shrink the
        /// control to 95x26.
        /// </summary>
        private Size _tamanhoModoVisualizacaoSimples = new Size(95, 26);
        private Size _tamanhoModoVisualizacaoCheia = new Size(210, 41);

        private Size _tamanhoModoMarcacaoSimples = new Size(95, 26);
        private Size _tamanhoModoMarcacaoCheia = new Size(210, 41);

        /// <summary>
        /// Point sizes passed to AplicaFonte, 8 for the simple modes and 17 for the full ones.
        /// </summary>
        private float _tamanhoFonteSimples = 8;
        private float _tamanhoFonteCheia = 17;
        /// <summary>
        /// Six-digit hex strings that the public getters return and that seed the colour dialog.
        /// </summary>
        private String _foreGroundColorHex;
        private String _backGroundColorHex;

        /// <summary>
        /// False only while Desmarcar clears the radio, so that change raises no onMarcarDesmarcar.
        /// </summary>
        private bool processar = true;

        /// <summary>
        /// The font made by AplicaFonte. It belongs to this control and is disposed when a new one
        /// replaces it.
        /// </summary>
        private Font _fonteModelo;

        /// <summary>
        /// Raised after the user confirms new colours in the dialog, always with
        /// TipoOperacaoEnum.Muda.
        /// </summary>
        public delegate void AposSelecaoCor(TipoOperacaoEnum tipoOperacao);
        public event AposSelecaoCor onAposSelecaoCor;

        public ucModeloMsgPublicitaria()
        {
            InitializeComponent();

            // Runs after InitializeComponent so that the designer controls already exist when they
            // are translated.
            Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            // White text on black replaces the designer's green background.
            _foreGroundColorHex = "FFFFFF";
            _backGroundColorHex = "000000";

            pnlBackGround.BackColor = Alnolor.MGV6.Comuns.Utils.Funcoes.ConvertHexToColor(_backGroundColorHex);
            lblModelo.ForeColor = Alnolor.MGV6.Comuns.Utils.Funcoes.ConvertHexToColor(_foreGroundColorHex);
        }

        public String ForeGroundColorHex
        {
            get { return _foreGroundColorHex; }
        }

        public String BackGroundColorHex
        {
            get { return _backGroundColorHex; }
        }

        /// <summary>
        /// Each set reapplies the layout at once, even when the value is the same.
        /// </summary>
        public ModoEnum Modo
        {
            get
            {
                return _modo;
            }
            set
            {
                _modo = value;
                AtualizaControle(value);
            }
        }

        /// <summary>
        /// Each size and font setter reruns AtualizaControle for the current mode. A change to an
        /// inactive mode is stored and shows only once that mode is set.
        /// </summary>
        public Size TamanhoModoVisualizacaoSimples
        {
            get { return _tamanhoModoVisualizacaoSimples; }
            set
            {
                _tamanhoModoVisualizacaoSimples = value;
                AtualizaControle(Modo);
            }
        }

        public Size TamanhoModoVisualizacaoCheia
        {
            get { return _tamanhoModoVisualizacaoCheia; }
            set
            {
                _tamanhoModoVisualizacaoCheia = value;
                AtualizaControle(Modo);
            }
        }

        public Size TamanhoModoMarcacaoSimples
        {
            get { return _tamanhoModoMarcacaoSimples; }
            set
            {
                _tamanhoModoMarcacaoSimples = value;
                AtualizaControle(Modo);
            }
        }

        public Size TamanhoModoMarcacaoCheia
        {
            get { return _tamanhoModoMarcacaoCheia; }
            set
            {
                _tamanhoModoMarcacaoCheia = value;
                AtualizaControle(Modo);
            }
        }

        public float TamanhoFonteSimples
        {
            get { return _tamanhoFonteSimples; }
            set
            {
                _tamanhoFonteSimples = value;
                AtualizaControle(Modo);
            }
        }

        public float TamanhoFonteCheia
        {
            get { return _tamanhoFonteCheia; }
            set
            {
                _tamanhoFonteCheia = value;
                AtualizaControle(Modo);
            }
        }

        public bool Marcado
        {
            get { return rbSelecao.Checked; }
        }

        /// <summary>
        /// Carries the radio's new checked state together with TipoOperacaoEnum.Muda.
        /// </summary>
        public event EventHandler<EventoBoolean> onMarcarDesmarcar;

        //inicializacao
        public void Inicializa(String foreGroundColorHex, String backGroundColorHex, ModoEnum modo)
        {
            // The hex fields are stored first, so the getters and the next colour dialog see the
            // new values.
            _backGroundColorHex = backGroundColorHex;
            _foreGroundColorHex = foreGroundColorHex;
            Modo = modo;

            pnlBackGround.BackColor = Alnolor.MGV6.Comuns.Utils.Funcoes.ConvertHexToColor(backGroundColorHex);
            lblModelo.ForeColor = Alnolor.MGV6.Comuns.Utils.Funcoes.ConvertHexToColor(foreGroundColorHex);
        }

        private void AtualizaControle(ModoEnum modo)
        {
            // Example: MarcacaoSimples sets the control to 95x26 with an 8pt font, shows the radio
            // panel and hides the colour panel.
            switch (modo)
            {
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
            }
        }

        private void AplicaFonte(float tamanho)
        {
            // An equal font would not replace the one the label shows, which would then be disposed.
            if (_fonteModelo != null && _fonteModelo.Size == tamanho)
                return;
            // The old font is disposed only after the label has switched to the new one, so the
            // label never holds a disposed font. On the first call nothing is disposed. The new
            // font takes the label's family name with regular style, so the designer's bold is
            // lost.
            Font anterior = _fonteModelo;
            _fonteModelo = new Font(lblModelo.Font.Name, tamanho);
            lblModelo.Font = _fonteModelo;
            if (anterior != null)
                anterior.Dispose();
        }

        public void Desmarcar()
        {
            try
            {
                // The finally block turns processar back on even if setting Checked throws.
                processar = false;
                rbSelecao.Checked = false;
            }
            finally
            {
                processar = true;
            }
        }

        public void Marcar()
        {
            // Raises onMarcarDesmarcar only if the radio was not already checked, because
            // CheckedChanged fires only on a change.
            rbSelecao.Checked = true;
        }


        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // rbSelecao is alone in pnlSelecao, and a click can only check it. A user click
            // therefore raises this event only with true.
            if (!processar) return;

            if (onMarcarDesmarcar != null)
                onMarcarDesmarcar(this, new EventoBoolean(rbSelecao.Checked, TipoOperacaoEnum.Muda));
        }

        private void btnSelecaoCor_Click(object sender, EventArgs e)
        {
            using (frSelecionaCorMensagem seleciona = new frSelecionaCorMensagem())
            {
                // The dialog takes background then foreground, while Inicializa below takes
                // foreground then background.
                seleciona.SelecionaCor(BackGroundColorHex, ForeGroundColorHex);
                if (seleciona.ShowDialog() == DialogResult.OK)
                {
                    // The current mode is kept. On Cancel nothing changes and no event is raised.
                    Inicializa(seleciona.ForeGroundColorHex, seleciona.BackGroundColorHex, Modo);
                    if (onAposSelecaoCor != null)
                        onAposSelecaoCor.Invoke(TipoOperacaoEnum.Muda);
                }
            }
        }
    }
}
