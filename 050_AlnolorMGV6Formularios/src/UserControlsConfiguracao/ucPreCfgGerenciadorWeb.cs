/*
 * A settings panel that turns automatic updating on or off and holds an IPv4 address, which can be
 * typed or picked from frConsultaIps. Load moves the checkbox out of the group box. After that,
 * every check change runs HabilitaConfiguracao, which either enables the group and raises
 * OnPreencheIG, or disables it and blanks the address. Callers call ucValido before saving; it
 * marks the text box when IPValido rejects the text.
 */
namespace Alnolor.MGV6.Formularios.UserControlsConfiguracao
{
    using System;
    using System.Windows.Forms;
    using Alnolor.MGV6.Comuns.Utils;
    using Alnolor.MGV6.Formularios.Comuns.PreConfiguracao;
    using System.Text.RegularExpressions;

    public partial class ucPreCfgGerenciadorWeb : UserControl
    {
        /// <summary>
        /// Raised by HabilitaConfiguracao each time it runs with the checkbox checked, including on
        /// Load, so a handler may fill EnderecoIP; with no subscriber nothing is raised.
        /// </summary>
        public event EventHandler OnPreencheIG;

        public enum ControlesUserControlEnum
        {
            txtEnderecoIP = 1
        }

        public ucPreCfgGerenciadorWeb()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para>Propriedade para acessar o endereço IP</para>
        /// </summary>
        public string EnderecoIP
        {
            get { return txtEnderecoIP.Text; }
            // Values that fail IPValido are dropped silently and the old text stays; an empty
            // string passes, which is how HabilitaConfiguracao blanks the box.
            set { if (IPValido(value)) txtEnderecoIP.Text = value; }
        }

        /// <summary>
        /// <para>Propriedade para chacar ou pegar se irá atualizar automaticamente</para>
        /// </summary>
        public bool AtualizaAutomaticamente
        {
            get { return ckAtualizaAutomaticamenteIGePorta.Checked; }
            // Changing Checked raises CheckedChanged, which already runs HabilitaConfiguracao; the
            // extra call for true makes OnPreencheIG fire even when the box was already checked,
            // while false relies only on the event.
            set
            {
                ckAtualizaAutomaticamenteIGePorta.Checked = value;
                if (value) HabilitaConfiguracao();
            }
        }

        /// <summary>
        /// Disabling a group box disables its children, so the checkbox is moved to the group's
        /// parent and offset by the group's position to keep its place; the Parent test makes a
        /// second call do nothing.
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

        private void ucPreCfgGerenciadorWeb_Load(object sender, EventArgs e)
        {
            ColocaCheckBoxNoGroupBox(ckAtualizaAutomaticamenteIGePorta, gbCfgGerenciadorWeb);
            HabilitaConfiguracao();
        }

        private void btnSelecionaIP_Click(object sender, EventArgs e)
        {
            using (frConsultaIps consultaIps = new frConsultaIps(false))
            {
                consultaIps.ShowDialog();
                // A non-empty SelectedIp is written straight to the text box, bypassing IPValido;
                // ucValido checks it later.
                if (consultaIps.SelectedIp.Length > 0) txtEnderecoIP.Text = consultaIps.SelectedIp;
            }
        }

        private void ckAtualizaAutomaticamenteIGePorta_CheckedChanged(object sender, EventArgs e)
        {
            HabilitaConfiguracao();
        }

        /// <summary>
        /// <para>Habilita as configurações da balança</para>
        /// </summary>
        private void HabilitaConfiguracao()
        {
            if (ckAtualizaAutomaticamenteIGePorta.Checked)
            {
                gbCfgGerenciadorWeb.Enabled = true;
                if (OnPreencheIG != null) OnPreencheIG(this, new EventArgs());
            }
            else
            {
                gbCfgGerenciadorWeb.Enabled = false;
                EnderecoIP = string.Empty;
            }
        }

        public void LimpaCampos()
        {
            foreach (Control c in gbCfgGerenciadorWeb.Controls)
            {
                if (c is TextBox)
                {
                    TextBox txt = c as TextBox;
                    txt.Clear();
                }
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
            bool pValido = true;
            TraducaoAlnolor t = TraducaoAlnolor.ObtemInstancia();
            if (!IPValido(txtEnderecoIP.Text))
            {
                FProvedorErros.SetError(txtEnderecoIP, t.TraduzTag(CONSTANTES.TAG_ERRO_ENDERECO_IP));
                pValido = false;
            }
            else FProvedorErros.Clear();

            return pValido;
        }

        /// <summary>
        /// <para>Valida o endereço IP</para>
        /// </summary>
        /// <param name="ipValor">Valor que será validado</param>
        /// <returns>True se o endereço estiver válido</returns>
        private bool IPValido(string ipValor) 
        {
            Match m = Regex.Match(ipValor, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$");
            return m.Success;
        }
    }
}
