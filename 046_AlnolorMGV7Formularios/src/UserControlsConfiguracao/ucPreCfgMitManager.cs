/*
 * Edits the address and TCP port of the MIT Manager inside a group box that a checkbox turns on
 * and off. Turning it on fills in a default port when the port is empty, and turning it off clears
 * both fields. ucValido checks the address against an IPv4 pattern and checks the port before the
 * host saves. Unlike the web manager control, EnderecoIP here stores any text.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    public partial class ucPreCfgMitManager : UserControl
    {
        private struct CONSTANTES
        {
            public const int TAG_ERRO_ENDERECO_IP = 115024;
        }

        #region Construtores
        public ucPreCfgMitManager()
        {
            InitializeComponent();
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// The designer limits txtPorta to digits and to five characters.
        /// </summary>
        public string Porta
        {
            get { return this.txtPorta.Text; }
            set { this.txtPorta.Text = value; }
        }

        public string EnderecoIP
        {
            get { return this.txtEnderecoIP.Text; }
            set { this.txtEnderecoIP.Text = value; }
        }

        public bool AtualizaAutomaticamente
        {
            // Assigning true calls HabilitaConfiguracao even when Checked does not change and
            // CheckedChanged does not fire. Assigning false relies on CheckedChanged to disable
            // and clear the fields.
            set
            {
                this.ckAtualizaAutomaticamenteMitManager.Checked = value;
                if (value)
                {
                    this.HabilitaConfiguracao();
                }
            }
            get { return this.ckAtualizaAutomaticamenteMitManager.Checked; }
        }
        #endregion

        /// <summary>
        /// Moves the checkbox out of the group so that disabling the group leaves it clickable. The
        /// ck.Parent check stops it from being moved a second time.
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
        #region Eventos

        private void btnSelecionaIP_Click(object sender, EventArgs e)
        {
            using (frConsultaIps tela = new frConsultaIps(false))
            {
                tela.ShowDialog();
                if (tela.SelectedIp.Length > 0)
                    this.txtEnderecoIP.Text = tela.SelectedIp;
            }
        }

        private void ckAtualizaAutomaticamenteMitManager_CheckedChanged(object sender, EventArgs e)
        {
            this.HabilitaConfiguracao();
        }

        private void ucPreCfgMitManager_Load(object sender, EventArgs e)
        {
            ColocaCheckBoxNoGroupBox(ckAtualizaAutomaticamenteMitManager, gbCfgMitManager);
            this.HabilitaConfiguracao();
        }

        /// <summary>
        /// Runs on Load, on every checkbox change and after AtualizaAutomaticamente is set to true.
        /// A port the user has already entered is kept.
        /// </summary>
        private void HabilitaConfiguracao()
        {
            if (this.ckAtualizaAutomaticamenteMitManager.Checked)
            {
                this.gbCfgMitManager.Enabled = true;
                if (string.IsNullOrEmpty(Porta))
                {
                    this.Porta = "9050"; //Default Mit Manager
                }
            }
            else
            {
                this.gbCfgMitManager.Enabled = false;
                this.Porta = string.Empty;
                this.EnderecoIP = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Returns false when either field fails. The error markers remain on the failed fields for
        /// the user to see.
        /// </summary>
        public bool ucValido()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            bool ret = true;
            FProvedorErros.Clear();

            // The pattern accepts four octets from 0 to 255 or an empty string, so an empty
            // address passes.
            if (!Regex.Match(txtEnderecoIP.Text, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$").Success)
            {
                FProvedorErros.SetError(this.txtEnderecoIP, traducao.TraduzTag(CONSTANTES.TAG_ERRO_ENDERECO_IP));
                ret = false;
            }

            // For text that is never null, this is true exactly when the port is non-empty, so an
            // empty port is not checked.
            if (!string.IsNullOrEmpty(txtPorta.Text) || txtPorta.Text.Length >= 4)
            {
                // "0000" and "00000" are accepted outright. Anything else, such as "9050" or "0",
                // must pass Funcoes.ValidaPortaTCP.
                if (txtPorta.Text != "0000" && txtPorta.Text != "00000" && !Funcoes.ValidaPortaTCP(txtPorta.Text, true))
                {
                    FProvedorErros.SetError(this.txtPorta, traducao.TraduzTag(1510)); //Porta inválida
                    ret = false;
                }
            }
            // Errors are cleared at the start, so after a failure only the fields that failed
            // this check show a marker.
            if (ret)
                FProvedorErros.Clear();

            return ret;
        }
    }
}
