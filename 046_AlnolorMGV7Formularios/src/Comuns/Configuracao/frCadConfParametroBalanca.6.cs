using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadConfParametroBalanca
    {
        /// <summary>
        /// Método para limpar os recursos que estão sendo utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (FComponents != null))
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Display-time panel (price and description times) and the suppression option.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.pTempoVisualizacao = new System.Windows.Forms.TableLayoutPanel();
            this.lbTempoVisualizacao = new System.Windows.Forms.Label();
            this.lbTempoVisualizacaoPreco = new System.Windows.Forms.Label();
            this.cbTempoVisualizacaoPreco = new ValidacaoComboBox();
            this.lbTempoVisualizacaoDescritivo = new System.Windows.Forms.Label();
            this.cbTempoVisualizacaoDescritivo = new ValidacaoComboBox();
            this.ckAtivaSupressao = new ValidacaoCheckBox();
            this.pTempoVisualizacao.BackColor = System.Drawing.Color.White;
            this.pTempoVisualizacao.ColumnCount = 2;
            this.pTempoVisualizacao.Controls.Add(this.lbTempoVisualizacao, 0, 0);
            this.pTempoVisualizacao.Controls.Add(this.lbTempoVisualizacaoPreco, 0, 1);
            this.pTempoVisualizacao.Controls.Add(this.cbTempoVisualizacaoPreco, 1, 1);
            this.pTempoVisualizacao.Controls.Add(this.lbTempoVisualizacaoDescritivo, 0, 2);
            this.pTempoVisualizacao.Controls.Add(this.cbTempoVisualizacaoDescritivo, 1, 2);
            this.pTempoVisualizacao.Controls.Add(this.ckAtivaSupressao, 0, 3);
            this.pTempoVisualizacao.Location = new System.Drawing.Point(600, 74);
            this.pTempoVisualizacao.Name = "pTempoVisualizacao";
            this.pTempoVisualizacao.RowCount = 4;
            this.pTempoVisualizacao.Size = new System.Drawing.Size(291, 100);
            this.lbTempoVisualizacao.AutoSize = true;
            this.lbTempoVisualizacao.Text = "Tempo de visualização";
            this.lbTempoVisualizacaoPreco.AutoSize = true;
            this.lbTempoVisualizacaoPreco.Text = "Preço";
            this.lbTempoVisualizacaoDescritivo.AutoSize = true;
            this.lbTempoVisualizacaoDescritivo.Text = "Descritivo";
            this.cbTempoVisualizacaoPreco.ControleNavegacao = this.navGeral;
            this.cbTempoVisualizacaoPreco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempoVisualizacaoPreco.Name = "cbTempoVisualizacaoPreco";
            this.cbTempoVisualizacaoDescritivo.ControleNavegacao = this.navGeral;
            this.cbTempoVisualizacaoDescritivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempoVisualizacaoDescritivo.Name = "cbTempoVisualizacaoDescritivo";
            this.ckAtivaSupressao.AutoSize = true;
            this.ckAtivaSupressao.ControleNavegacao = this.navGeral;
            this.ckAtivaSupressao.Name = "ckAtivaSupressao";
            this.ckAtivaSupressao.Text = "Ativa supressão";
            this.pTempoVisualizacao.SetColumnSpan(this.ckAtivaSupressao, 2);
            this.pTraducao.Controls.Add(this.pTempoVisualizacao);
        }

        private System.Windows.Forms.TableLayoutPanel pTempoVisualizacao;
        private ValidacaoComboBox cbTempoVisualizacaoDescritivo;
        private System.Windows.Forms.Label lbTempoVisualizacaoPreco;
        private ValidacaoComboBox cbTempoVisualizacaoPreco;
        private System.Windows.Forms.Label lbTempoVisualizacaoDescritivo;
        private ValidacaoCheckBox ckAtivaSupressao;
        private System.Windows.Forms.Label lbTempoVisualizacao;
    }
}
