/*
 * Lets the user choose a new situation for a transaction from three radio options. A caller builds
 * the form with the current situation and whether discard by expiry is allowed, shows it, and
 * reads SituacaoSelecionada once it returns DialogResult.OK. The translation pass on Load runs
 * after the constructor has set the controls' Tag values from the enum.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.WebService.Negocio;

namespace Alnolor.MGV7.Formularios.Comuns.GestaoTransacao
{
    public partial class frMudaSituacaoTransacao : frBase
    {
        /// <summary>
        /// Set by the second constructor; the parameterless constructor leaves it at the enum's
        /// default value.
        /// </summary>
        private SituacaoTransacaoBalancaEnum situacaoRecebida ; 
        /// <summary>
        /// Written by button2_Click before the confirmation prompt, so it can hold a value even
        /// when the user declines; read it only after DialogResult.OK.
        /// </summary>
        public SituacaoTransacaoBalancaEnum SituacaoSelecionada { get; set; }

        /// <summary>
        /// Must run after InitializeComponent, because it overwrites the Tag values the designer
        /// set on the radio buttons.
        /// </summary>
        public void CriaTela()
        {
            rbDescarteGenerico.Tag = Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.ACancelarGenerica);
            rbDecartePorVencimento.Tag = Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.ACancelarPrazoValidade);
            rbComercializada.Tag = Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Comercializada);
        }



        public frMudaSituacaoTransacao()
        {
            InitializeComponent();
            CriaTela();
            // Without a received situation there is nothing to show, so the current-situation
            // group is hidden.
            grpSitAtual.Visible = false;
        }

        public frMudaSituacaoTransacao(SituacaoTransacaoBalancaEnum p_situacaoRecebida,bool p_PodeDescarteVencimento)
        {
            situacaoRecebida = p_situacaoRecebida;
            InitializeComponent();
            rbDecartePorVencimento.Enabled = p_PodeDescarteVencimento;
            CriaTela();
            lblSituacaoAtual.Tag = Enumerador.RecuperaTraducaoTagAttribute(p_situacaoRecebida);

            // Preselects the matching option, even the hidden Comercializada one; any other value
            // leaves none checked.
            if (p_situacaoRecebida == SituacaoTransacaoBalancaEnum.Comercializada)
                rbComercializada.Checked = true;

            else if (p_situacaoRecebida == SituacaoTransacaoBalancaEnum.ACancelarGenerica)
                rbDescarteGenerico.Checked = true;

            else if (p_situacaoRecebida == SituacaoTransacaoBalancaEnum.ACancelarPrazoValidade)
                rbDecartePorVencimento.Checked = true;


        }

        private void frMudaSituacaoTransacao_Load(object sender, EventArgs e)
        {

            if (!DesignMode)
            {
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (rbComercializada.Checked)
                SituacaoSelecionada = SituacaoTransacaoBalancaEnum.Comercializada;
            else if (rbDecartePorVencimento.Checked)
                SituacaoSelecionada = SituacaoTransacaoBalancaEnum.ACancelarPrazoValidade;
            else if (rbDescarteGenerico.Checked)
                SituacaoSelecionada = SituacaoTransacaoBalancaEnum.ACancelarGenerica;
            else
            {
                // With no option checked, the user is warned and the dialog stays open.
                Mensagem.Alerta(this, 114234);
                return;
            }

            // Only a Yes answer closes the dialog with OK; any other answer keeps it open.
            if (Mensagem.Confirmacao(this, 114235) == DialogResult.Yes)
                DialogResult = DialogResult.OK;



        }




    }
}
