namespace Alnolor.MGV6.Formularios.UserControlsConfiguracao
{
    using System;
    using System.Windows.Forms;
    using Alnolor.MGV6.Comuns.Utils;

    public partial class ucPreCfgPortaTCP : UserControl
    {
        public ucPreCfgPortaTCP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para>Propriedade para chacar ou pegar se irá atualizar automaticamente a porta TCP</para>
        /// </summary>
        public bool AtualizaPortaAutomaticamente
        {
            get { return ckAtualizaAutomaticamentePortaTCP.Checked; }
            set 
            { 
                ckAtualizaAutomaticamentePortaTCP.Checked = value; 
                // Runs even when Checked does not change, so the default port and the cleared
                // state are always applied.
                HabilitaComponentes(); 
            }
        }

        /// <summary>
        /// <para>Propriedade para acessar a porta TCP Server</para>
        /// </summary>
        public string PortaTCP
        {
            get { return txtPortaTCP.Text; }
            // Values are ignored while the field is disabled. Set AtualizaPortaAutomaticamente to
            // true before PortaTCP.
            set { if (txtPortaTCP.Enabled) txtPortaTCP.Text = value; }
        }

        /// <summary>
        /// <para>Propriedade para acessar o Label de Porta, no caso é o único componente para acesso externo</para>
        /// </summary>
        public string LabelPorta { get { return label1.Text; } }

        private void HabilitaComponentes()
        {
            txtPortaTCP.Enabled = ckAtualizaAutomaticamentePortaTCP.Checked;
            // A disabled field is emptied, so PortaTCP returns "" when the option is off.
            txtPortaTCP.Text = txtPortaTCP.Enabled ? txtPortaTCP.Text : string.Empty;
            // The default 9010 is applied only to an enabled, empty field.
            if (txtPortaTCP.Enabled && string.IsNullOrEmpty(txtPortaTCP.Text)) txtPortaTCP.Text = "9010";
        }

        /// <summary>
        /// <para>Valida os campos do controle</para>
        /// </summary>
        /// <returns>True se os dados estiverem validos</returns>
        public bool ValidaDados()
        {
            bool ret = true;
            // When the option is unchecked, the port is not checked and the result is always true.
            if (ckAtualizaAutomaticamentePortaTCP.Checked)
            {
                if (!Funcoes.ValidaPortaTCP(txtPortaTCP.Text, false))
                {
                    FProvedorErros.SetError(txtPortaTCP, TraducaoAlnolor.TraduzTagCache(1510, ""));
                    ret = false;
                }
            }
            if (ret) FProvedorErros.Clear();
            return ret;
        }

        private void ckAtualizaAutomaticamentePortaTCP_CheckedChanged(object sender, EventArgs e)
        {
            HabilitaComponentes();
        }
    }
}
