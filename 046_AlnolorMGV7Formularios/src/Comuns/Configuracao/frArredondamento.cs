using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// The rounding rule of the total price (ConfiguracaoAplicacao's RegraArredondamentoPrecoTotal), as the tare register's
    /// Arredondamento button opens it: it shows the current rule and saves the one chosen.
    /// </summary>
    public class frArredondamento : frBase
    {
        private readonly ComboBox cbRegra;

        public frArredondamento()
        {
            Text = "Arredondamento";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 80);

            cbRegra = new ComboBox { Name = "cbRegra", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 276, DisplayMember = "Texto", ValueMember = "Valor" };
            cbRegra.DataSource = PopulaComboBox.MontaListaTraduzida(typeof(ArredondamentoPrecoTotalEnum));
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Location = new Point(132, 45), DialogResult = DialogResult.OK };
            Button btnCancelar = new Button { Name = "btnCancelar", Text = "Cancelar", Location = new Point(213, 45), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { cbRegra, btnOk, btnCancelar });
            AcceptButton = btnOk;
            CancelButton = btnCancelar;
            Load += (s, e) => CarregaRegra();
        }

        private void CarregaRegra()
        {
            try
            {
                using (ConfiguracaoAplicacaoNegocio configuracao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    configuracao.CarregaConfiguracaoAtual();
                    cbRegra.SelectedValue = configuracao.FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal;
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                using (ConfiguracaoAplicacaoNegocio configuracao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    configuracao.CarregaConfiguracaoAtual();
                    configuracao.FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal = (ArredondamentoPrecoTotalEnum)cbRegra.SelectedValue;
                    configuracao.Salva();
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
