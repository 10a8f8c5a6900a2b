using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Comuns.WizardMigracaoMGV6
{
    /// <summary>
    /// Migration assistant MGV6 -> MGV7: the MGV6 central database, the store pairs (MGV6 code -> MGV7 code) and the data
    /// to bring, run by Migracao.ProcessaColetaDados.
    /// </summary>
    public class frWizardPrincipal : frBase
    {
        private readonly TextBox txtConexaoMGV6;
        private readonly DataGridView dgvLojas;
        private readonly CheckedListBox clbDados;
        private readonly Label lblAndamento;
        private readonly Button btnIniciar;

        public frWizardPrincipal()
        {
            Text = "Assistente de migração MGV6";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 460);

            Label lblConexao = new Label { Text = "Conexão do banco central MGV6:", Location = new Point(12, 12), AutoSize = true };
            txtConexaoMGV6 = new TextBox { Location = new Point(12, 32), Width = 536, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };

            dgvLojas = new DataGridView { Location = new Point(12, 64), Size = new Size(260, 320), AllowUserToAddRows = true };
            dgvLojas.Columns.Add(new DataGridViewTextBoxColumn { Name = "LojaMGV6", HeaderText = "Loja MGV6", ValueType = typeof(int) });
            dgvLojas.Columns.Add(new DataGridViewTextBoxColumn { Name = "LojaMGV7", HeaderText = "Loja MGV7", ValueType = typeof(int) });

            clbDados = new CheckedListBox { Location = new Point(288, 64), Size = new Size(260, 320), CheckOnClick = true };
            foreach (string dado in new[] { "Lojas", "Balanças", "Parâmetros das balanças", "Configuração de loja", "Dados de departamento", "Texto genérico", "Teclados", "Mensagens publicitárias", "Imagens", "Operadores" })
            {
                clbDados.Items.Add(dado, true);
            }

            lblAndamento = new Label { Location = new Point(12, 396), Size = new Size(440, 40) };
            btnIniciar = new Button { Text = "Iniciar", Location = new Point(468, 396), Size = new Size(80, 28) };
            btnIniciar.Click += btnIniciar_Click;

            Controls.AddRange(new Control[] { lblConexao, txtConexaoMGV6, dgvLojas, clbDados, lblAndamento, btnIniciar });
            Load += (s, e) =>
            {
                // the MGV7 stores already configured are offered as targets of the same code
                foreach (var loja in Migracao.ConsultaLojasMGV7())
                {
                    dgvLojas.Rows.Add(Convert.ToInt32(loja.Codigo), Convert.ToInt32(loja.Codigo));
                }
            };
        }

        private async void btnIniciar_Click(object sender, EventArgs e)
        {
            Dictionary<int, int> lojas = new Dictionary<int, int>();
            foreach (DataGridViewRow linha in dgvLojas.Rows)
            {
                if (!linha.IsNewRow && linha.Cells[0].Value != null && linha.Cells[1].Value != null && !lojas.ContainsKey(Convert.ToInt32(linha.Cells[0].Value)))
                {
                    lojas.Add(Convert.ToInt32(linha.Cells[0].Value), Convert.ToInt32(linha.Cells[1].Value));
                }
            }

            Migracao.RealizaMigracaoLojas = clbDados.GetItemChecked(0);
            Migracao.RealizaMigracaoBalancas = clbDados.GetItemChecked(1);
            Migracao.RealizaMigracaoParametroBalancas = clbDados.GetItemChecked(2);
            Migracao.RealizaMigracaoConfiguracaoDeLoja = clbDados.GetItemChecked(3);
            Migracao.RealizaMigracaoDadosDepartamento = clbDados.GetItemChecked(4);
            Migracao.RealizaMigracaoTextoGenerico = clbDados.GetItemChecked(5);
            Migracao.RealizaMigracaoTeclados = clbDados.GetItemChecked(6);
            Migracao.RealizaMigracaoMensagensPublicitarias = clbDados.GetItemChecked(7);
            Migracao.RealizaMigracaoImagens = clbDados.GetItemChecked(8);
            Migracao.RealizaMigracaoOperadores = clbDados.GetItemChecked(9);

            string loja = string.Empty;
            Migracao.OnLojaAtualChange = new Progress<string>(l => { loja = l; lblAndamento.Text = loja; });
            Migracao.OnProcessoChange = new Progress<string>(p => lblAndamento.Text = loja + ": " + p);
            Migracao.OnProgressoChange = new Progress<Tuple<int, bool>>(p => { });

            btnIniciar.Enabled = false;
            try
            {
                string conexao = txtConexaoMGV6.Text;
                string caminhoMGV7 = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
                await Task.Run(() => Migracao.ProcessaColetaDados(lojas, caminhoMGV7, conexao));
                lblAndamento.Text = "Migração concluída";
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
            finally
            {
                btnIniciar.Enabled = true;
            }
        }
    }
}
