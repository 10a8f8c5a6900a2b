using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Promocao
{
    /// <summary>
    /// The logged store's smart promotions with their configuration (PromocoesInteligentesNegocio); they can all be removed.
    /// </summary>
    public class frPromocoesInteligentes : frBase
    {
        private readonly DataGridView dgvPromocoes;

        public frPromocoesInteligentes()
        {
            Text = "Promoções inteligentes";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(800, 480);

            FlowLayoutPanel pnlAcoes = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            Button btnAtualizar = new Button { Text = "Atualizar", AutoSize = true };
            Button btnExcluirTodas = new Button { Text = "Excluir todas", AutoSize = true };
            btnAtualizar.Click += (s, e) => Consulta();
            btnExcluirTodas.Click += btnExcluirTodas_Click;
            pnlAcoes.Controls.AddRange(new Control[] { btnAtualizar, btnExcluirTodas });

            dgvPromocoes = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(dgvPromocoes);
            Controls.Add(pnlAcoes);
            Load += (s, e) => Consulta();
        }

        private void Consulta()
        {
            try
            {
                using (PromocoesInteligentesNegocio promocoesNegocio = new PromocoesInteligentesNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    dgvPromocoes.DataSource = promocoesNegocio.SelecionaTOComDescConfiguracao();
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void btnExcluirTodas_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Excluir todas as promoções?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                using (PromocoesInteligentesNegocio promocoesNegocio = new PromocoesInteligentesNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    promocoesNegocio.ExcluirTodasPromocoes();
                }
                Consulta();
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }
    }
}
