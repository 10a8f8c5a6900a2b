using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.ContingenciaMGVCloud
{
    /// <summary>
    /// Control-panel setting of the MGV Cloud contingency: whether it is on and its mode (ConfiguracaoSistemaNegocio
    /// ContigenciaAtivada / ContigenciaModo, which the main window reads at start).
    /// </summary>
    public class frContigenciaMGVCloudForm : frBase
    {
        private readonly CheckBox chkAtivada;
        private readonly ComboBox cbModo;

        public frContigenciaMGVCloudForm()
        {
            Text = "Contingência MGV Cloud";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 120);

            chkAtivada = new CheckBox { Text = "Contingência ativada", Location = new Point(12, 12), AutoSize = true };
            cbModo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 44), Width = 290, DataSource = Enum.GetValues(typeof(EnumContingenciaModo)) };
            Button btnSalvar = new Button { Text = "Salvar", Location = new Point(146, 82), DialogResult = DialogResult.OK };
            Button btnCancelar = new Button { Text = "Cancelar", Location = new Point(227, 82), DialogResult = DialogResult.Cancel };
            btnSalvar.Click += btnSalvar_Click;
            Controls.AddRange(new Control[] { chkAtivada, cbModo, btnSalvar, btnCancelar });
            AcceptButton = btnSalvar;
            CancelButton = btnCancelar;
            Load += frContigenciaMGVCloudForm_Load;
        }

        private void frContigenciaMGVCloudForm_Load(object sender, EventArgs e)
        {
            try
            {
                using (ConfiguracaoSistemaNegocio configSistema = new ConfiguracaoSistemaNegocio())
                {
                    configSistema.CarregaConfiguracaoAtual();
                    chkAtivada.Checked = configSistema.ContigenciaAtivada;
                    cbModo.SelectedItem = (EnumContingenciaModo)configSistema.ContigenciaModo;
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                using (ConfiguracaoSistemaNegocio configSistema = new ConfiguracaoSistemaNegocio())
                {
                    configSistema.CarregaConfiguracaoAtual();
                    configSistema.ContigenciaAtivada = chkAtivada.Checked;
                    configSistema.ContigenciaModo = (int)(EnumContingenciaModo)cbModo.SelectedItem;
                    configSistema.Salva();
                }
            }
            catch (Exception ex)
            {
                DialogResult = DialogResult.None;
                TrataException(ex);
            }
        }
    }
}
