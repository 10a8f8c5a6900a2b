/*
 * A settings panel for automatic updating that holds an IPv4 address and a TCP port, with the port
 * defaulting to 9050. Load moves the checkbox out of the group box. After that, each check change
 * runs HabilitaConfiguracao, which either enables the group and fills a blank port, or disables it
 * and blanks both fields. ucValido checks the address with the same pattern as
 * ucPreCfgGerenciadorWeb and the port through Funcoes.ValidaPortaTCP, marking each field that
 * fails.
 */
namespace Alnolor.MGV6.Formularios.UserControlsConfiguracao
{
    using System.Windows.Forms;
    using Alnolor.MGV6.Comuns.Utils;
    using System.Text.RegularExpressions;
    using System;
    using Alnolor.MGV6.Formularios.Comuns.PreConfiguracao;

    public partial class ucPreCfgMitManager : System.Windows.Forms.UserControl
    {
        public ucPreCfgMitManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para>Propriedade para acessar a porta</para>
        /// </summary>
        public string Porta
        {
            get {
                return txtPorta.Text;
            }
            set
            {
                txtPorta.Text = value;
            }
        }

        /// <summary>
        /// <para>Propriedade para acessar o endereço IP</para>
        /// </summary>
        public string EnderecoIP
        {
            get
            {
                return txtEnderecoIP.Text;
            }
            set
            {
                // Unlike the IP setter in ucPreCfgGerenciadorWeb, any text is accepted here; it is
                // checked only in ucValido.
                txtEnderecoIP.Text = value;
            }
        }

        /// <summary>
        /// <para>Propriedade para chacar ou pegar se irá atualizar automaticamente</para>
        /// </summary>
        public bool AtualizaAutomaticamente
        {
            get { return ckAtualizaAutomaticamenteMitManager.Checked; }
            // Setting true runs HabilitaConfiguracao even when the box is already checked, so a
            // blank port still gets its default; false depends on CheckedChanged, which fires only
            // on a real change.
            set
            {
                ckAtualizaAutomaticamenteMitManager.Checked = value;
                if (value) HabilitaConfiguracao();
            }
        }

        /// <summary>
        /// Moving the checkbox to the group box's parent, with its location shifted by the group's
        /// offset, keeps it clickable while HabilitaConfiguracao disables the group and its
        /// children.
        /// </summary>
        private void ColocaCheckBoxNoGroupBox(CheckBox ck, GroupBox gb)
        {
            if (ck.Parent == gb)
            {
                gb.Parent.Controls.Add(ck);
                ck.Location = new System.Drawing.Point(ck.Left + gb.Left, ck.Top + gb.Top);
                ck.BringToFront();
            }
        }

        private void btnSelecionaIP_Click(object sender, EventArgs e)
        {
            using (frConsultaIps consultaIps = new frConsultaIps(false))
            {
                consultaIps.ShowDialog();
                if (consultaIps.SelectedIp.Length > 0) txtEnderecoIP.Text = consultaIps.SelectedIp;
            }
        }

        private void ckAtualizaAutomaticamenteMitManager_CheckedChanged(object sender, EventArgs e)
        {
            HabilitaConfiguracao();
        }

        private void ucPreCfgMitManager_Load(object sender, EventArgs e)
        {
            ColocaCheckBoxNoGroupBox(ckAtualizaAutomaticamenteMitManager, gbCfgMitManager);
            HabilitaConfiguracao();
        }

        /// <summary>
        /// <para>Habilita as configurações da balança</para>
        /// </summary>
        private void HabilitaConfiguracao()
        {
            if (ckAtualizaAutomaticamenteMitManager.Checked)
            {
                gbCfgMitManager.Enabled = true;
                // Only a blank port is replaced, so a value loaded earlier survives rechecking.
                if (string.IsNullOrEmpty(Porta))
                    Porta = "9050";
            }
            else
            {
                gbCfgMitManager.Enabled = false;
                Porta = string.Empty;
                EnderecoIP = string.Empty;
            }
        }
        private struct CONSTANTES
        {
            public const int TAG_ERRO_ENDERECO_IP = 115024;
        }

        /// <summary>
        /// <para>Valida os campos do controle</para>
        /// </summary>
        /// <returns>True se os dados estiverem validos</returns>
        public bool ucValido()
        {
            TraducaoAlnolor t = TraducaoAlnolor.ObtemInstancia();
            bool pRetorno = true;
            FProvedorErros.Clear();
            Match m = Regex.Match(txtEnderecoIP.Text, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$");
            if (!m.Success)
            {
                FProvedorErros.SetError(txtEnderecoIP, t.TraduzTag(CONSTANTES.TAG_ERRO_ENDERECO_IP));
                pRetorno = false;
            }

            // For an empty port the first test is false and Length is 0, so the port check is
            // skipped; any non-empty text enters.
            if (!string.IsNullOrEmpty(txtPorta.Text) || (txtPorta.Text.Length >= 4))
            {
                // Exactly 0000 or 00000 skips the port check and counts as valid; 0 or 000 still
                // go to ValidaPortaTCP.
                if ((txtPorta.Text != "0000") && (txtPorta.Text != "00000"))
                {
                    if (!Funcoes.ValidaPortaTCP(txtPorta.Text, true))
                    {
                        FProvedorErros.SetError(this.txtPorta, t.TraduzTag(1510));
                        pRetorno = false;
                    }
                }
            }
            
            // Errors are cleared at the start, so after a failure only the fields that failed
            // this check show a marker.
            if (pRetorno) FProvedorErros.Clear();

            return pRetorno;
        }
    }
}
