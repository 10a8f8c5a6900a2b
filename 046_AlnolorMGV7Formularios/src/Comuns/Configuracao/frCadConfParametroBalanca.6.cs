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


        private System.Windows.Forms.TableLayoutPanel pTempoVisualizacao;
        private ValidacaoComboBox cbTempoVisualizacaoDescritivo;
        private System.Windows.Forms.Label lbTempoVisualizacaoPreco;
        private ValidacaoComboBox cbTempoVisualizacaoPreco;
        private System.Windows.Forms.Label lbTempoVisualizacaoDescritivo;
        private ValidacaoCheckBox ckAtivaSupressao;
        private System.Windows.Forms.Label lbTempoVisualizacao;
    }
}
