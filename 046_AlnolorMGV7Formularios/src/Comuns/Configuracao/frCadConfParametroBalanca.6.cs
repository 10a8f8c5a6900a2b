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
            // the children of the option panels, each in the panel declared before it
            this.pTraducao.Controls.Add(this.panelCfgCodigoBarras);
            this.tpConfigIA.Controls.Add(this.btnParamsEspeciais);
            this.pLote.Controls.Add(this.lbLote);
            this.pLote.Controls.Add(this.ckAtivaImprLote);
            this.pLote.Controls.Add(this.ckDigitacaoLote);
            this.pLote.Controls.Add(this.rbTipoLoteTemporario);
            this.pLote.Controls.Add(this.rbTipoLoteFixo);
            this.pLote.Controls.Add(this.rbTipoLoteSolicitado);
            this.pLote.Controls.Add(this.rbLoteEstendido);
            this.pLote.Controls.Add(this.rbTipoLoteCodigoBarras);
            this.pDescritivoItem.Controls.Add(this.lbDescritivoItem);
            this.pDescritivoItem.Controls.Add(this.rbTipoDescritivoUmaLinha);
            this.pDescritivoItem.Controls.Add(this.rbTipoDescritivoDuasLinhas);
            this.rbTipoDescritivoUmaLinha.CheckedChanged += new System.EventHandler(this.rbTipoDescritivoUmaLinha_CheckedChanged);
            this.rbTipoDescritivoDuasLinhas.CheckedChanged += new System.EventHandler(this.rbTipoDescritivoDuasLinhas_CheckedChanged);
            this.pPreEmpacotamento.Controls.Add(this.lbPreEmpacotamento);
            this.pPreEmpacotamento.Controls.Add(this.ckAtivaComandoImpr);
            this.pTara.Controls.Add(this.tbLayoutPanelTipoSolicitacaoTara);
            this.tbLayoutPanelTipoSolicitacaoTara.Controls.Add(this.lbTipoSolicitacaoTara);
            this.tbLayoutPanelTipoSolicitacaoTara.Controls.Add(this.cbTiposDeTaras);
            this.pTara.Controls.Add(this.ckBloqueiaAtivaTaraPredeterminada);
            this.pTara.Controls.Add(this.ckAtivaTaraProgramada);
            this.pTara.Controls.Add(this.lbTara);
            this.pTara.Controls.Add(this.ckAtivaImprTara);
            this.pDatas.Controls.Add(this.ckDataSacrificio);
            this.pDatas.Controls.Add(this.lbDatas);
            this.pDatas.Controls.Add(this.ckContarDia);
            this.pDatas.Controls.Add(this.ckAtivaImprDataEmbalagem);
            this.pDatas.Controls.Add(this.ckAtivaImprDataValidade);
            this.pDatas.Controls.Add(this.ckAtivaDataRetroativa);
            this.pInfoComplementar.Controls.Add(this.lbInfoComplementar);
            this.pInfoComplementar.Controls.Add(this.ckAtivaImprInformacaoExtra);
            this.pInfoComplementar.Controls.Add(this.ckAtivaImprInformacaoNutricional);
            this.pnlBotaoPadrao.Controls.Add(this.btnPadrao);
            this.pModoComanda.Controls.Add(this.label1);
            this.pModoComanda.Controls.Add(this.rbMCDesligado);
            this.pModoComanda.Controls.Add(this.rbMCLigadoComQrcode);
            this.pModoComanda.Controls.Add(this.rbMCLigadoComBarcode);
            this.pModoComanda.Controls.Add(this.rbMCLigadoSemBarcode);
            this.pDataValidade.Controls.Add(this.lbControleDataValidade);
            this.pDataValidade.Controls.Add(this.ckSolicitaDataInvesDias);
            this.pOperadores.Controls.Add(this.ckBloqueiaTecladoOperador);
            this.pOperadores.Controls.Add(this.label2);
            this.pOperadores.Controls.Add(this.ckOperadores);
            this.pOperadores.Controls.Add(this.ckModoComunicaOpera);
            this.pComunicaOpera.Controls.Add(this.label4);
            this.tblModoQuebra.Controls.Add(this.label3);
            this.tblModoQuebra.Controls.Add(this.ckAtivaModoQuebra);
            this.tableLayoutPanel2.Controls.Add(this.label6);
            this.tableLayoutPanel2.Controls.Add(this.cbTempoRetorno);
            this.pnlSolicitacaoFornecedor.Controls.Add(this.label7);
            this.pnlSolicitacaoFornecedor.Controls.Add(this.cbSolicitacaoFornecedor);
            this.tpConfigIA.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel3.Controls.Add(this.label9);
            this.tableLayoutPanel3.Controls.Add(this.label10);
            this.tableLayoutPanel3.Controls.Add(this.cbMetodoReconhecimento);
            this.tableLayoutPanel3.Controls.Add(this.cbTipoReconhecimento);
            this.tableLayoutPanel3.Controls.Add(this.ckFalaBalanca);
            this.tableLayoutPanel3.Controls.Add(this.ckColetaAutomaticaFotosTreinamento);
            this.tableLayoutPanel3.Controls.Add(this.ckReconhecimentoOperador);
            this.tpConfigIA.Controls.Add(this.label8);
            this.panelCfgCodigoBarras.Visible = false;
            // seconds before the scale returns to its main screen
            this.cbTempoRetorno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempoRetorno.Items.AddRange(new object[] { "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60" });
            this.label6.AutoSize = true;
            this.label6.Text = "Tempo de retorno (s)";
            this.label7.AutoSize = true;
            this.cbSolicitacaoFornecedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSolicitacaoFornecedor.ControleNavegacao = this.navGeral;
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
