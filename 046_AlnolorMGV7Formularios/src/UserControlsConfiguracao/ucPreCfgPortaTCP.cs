/*
 * Holds a TCP server port setting: the checkbox decides whether the port text box is enabled, and
 * HabilitaComponentes keeps the box in step with it. ValidaDados checks the port only while the
 * checkbox is ticked, and reports failure through the error provider.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    public partial class ucPreCfgPortaTCP : UserControl
    {
        public ucPreCfgPortaTCP()
        {
            InitializeComponent();
        }

        public bool AtualizaPortaAutomaticamente
        {
            get { return ckAtualizaAutomaticamentePortaTCP.Checked; }
            set
            {
                ckAtualizaAutomaticamentePortaTCP.Checked = value;
                // Setting Checked to its current value raises no CheckedChanged, so this call
                // keeps the text box in step anyway.
                HabilitaComponentes();
            }
        }

        public string PortaTCP
        {
            get { return txtPortaTCP.Text; }
            set
            {
                // The value is dropped while disabled, so set AtualizaPortaAutomaticamente before
                // PortaTCP.
                if (txtPortaTCP.Enabled)
                {
                    txtPortaTCP.Text = value;
                }
            }
        }

        public string LabelPorta
        {
            get { return label1.Text; }
        }

        private void HabilitaComponentes()
        {
            txtPortaTCP.Enabled = ckAtualizaAutomaticamentePortaTCP.Checked;
            // Unticking turns "8080" into empty, so ticking again later yields the 9010 default.
            txtPortaTCP.Text = txtPortaTCP.Enabled ? txtPortaTCP.Text : string.Empty;

            if (txtPortaTCP.Enabled && string.IsNullOrEmpty(txtPortaTCP.Text))
            {
                txtPortaTCP.Text = 9010.ToString();
            }
        }

        public bool ValidaDados()
        {
            bool lbRetorno = true;

            if (ckAtualizaAutomaticamentePortaTCP.Checked && (!Funcoes.ValidaPortaTCP(txtPortaTCP.Text, false)))
            {
                FProvedorErros.SetError(txtPortaTCP, TraducaoAlnolor.TraduzTagCache(1510, ""));
                lbRetorno = false;
            }

            // Errors are cleared only on success, so a failed check keeps its error mark.
            if (lbRetorno == true)
            {
                FProvedorErros.Clear();
            }

            return lbRetorno;
        }

        private void ckAtualizaAutomaticamentePortaTCP_CheckedChanged(object sender, EventArgs e)
        {
            HabilitaComponentes();
        }
    }
}
