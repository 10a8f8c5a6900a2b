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
            // 
            // pLote
            // 
            this.pLote.BackColor = System.Drawing.Color.White;
            this.pLote.ColumnCount = 1;
            this.pLote.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pLote.Controls.Add(this.rbLoteEstendido, 0, 6);
            this.pLote.Controls.Add(this.lbLote, 0, 0);
            this.pLote.Controls.Add(this.ckAtivaImprLote, 0, 1);
            this.pLote.Controls.Add(this.ckDigitacaoLote, 0, 2);
            this.pLote.Controls.Add(this.rbTipoLoteTemporario, 0, 4);
            this.pLote.Controls.Add(this.rbTipoLoteFixo, 0, 3);
            this.pLote.Controls.Add(this.rbTipoLoteSolicitado, 0, 5);
            this.pLote.Location = new System.Drawing.Point(298, 348);
            this.pLote.Name = "pLote";
            this.pLote.RowCount = 7;
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pLote.Size = new System.Drawing.Size(280, 162);
            this.pLote.TabIndex = 34;
            this.pLote.TabStop = true;
            // 
            // rbLoteEstendido
            // 
            this.rbLoteEstendido.AutoSize = true;
            this.rbLoteEstendido.ControleNavegacao = this.navGeral;
            this.rbLoteEstendido.Location = new System.Drawing.Point(23, 141);
            this.rbLoteEstendido.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.rbLoteEstendido.Name = "rbLoteEstendido";
            this.rbLoteEstendido.Size = new System.Drawing.Size(112, 17);
            this.rbLoteEstendido.TabIndex = 10022;
            this.rbLoteEstendido.Tag = "3084";
            this.rbLoteEstendido.Text = "Lote estendido XX";
            this.rbLoteEstendido.UseVisualStyleBackColor = true;
            this.rbLoteEstendido.CheckedChanged += new System.EventHandler(this.rbLoteEstendido_CheckedChanged);
            // 
            // lbLote
            // 
            this.lbLote.AutoSize = true;
            this.lbLote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbLote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLote.Location = new System.Drawing.Point(0, 0);
            this.lbLote.Margin = new System.Windows.Forms.Padding(0);
            this.lbLote.Name = "lbLote";
            this.lbLote.Size = new System.Drawing.Size(280, 23);
            this.lbLote.TabIndex = 10021;
            this.lbLote.Tag = "3008";
            this.lbLote.Text = "LoteXX";
            this.lbLote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprLote
            // 
            this.ckAtivaImprLote.AutoSize = true;
            this.ckAtivaImprLote.ControleNavegacao = this.navGeral;
            this.ckAtivaImprLote.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprLote.Name = "ckAtivaImprLote";
            this.ckAtivaImprLote.Size = new System.Drawing.Size(238, 17);
            this.ckAtivaImprLote.TabIndex = 35;
            this.ckAtivaImprLote.Tag = "3030";
            this.ckAtivaImprLote.Text = "Imprime legenda LOTE ao invés de DATAXX";
            this.ckAtivaImprLote.UseVisualStyleBackColor = true;
            // 
            // ckDigitacaoLote
            // 
            this.ckDigitacaoLote.AutoSize = true;
            this.ckDigitacaoLote.ControleNavegacao = this.navGeral;
            this.ckDigitacaoLote.Location = new System.Drawing.Point(3, 49);
            this.ckDigitacaoLote.Name = "ckDigitacaoLote";
            this.ckDigitacaoLote.Size = new System.Drawing.Size(201, 17);
            this.ckDigitacaoLote.TabIndex = 36;
            this.ckDigitacaoLote.Tag = "3031";
            this.ckDigitacaoLote.Text = "Ativa digitação do lote na balançaXX";
            this.ckDigitacaoLote.UseVisualStyleBackColor = true;
            this.ckDigitacaoLote.CheckedChanged += new System.EventHandler(this.ckDigitacaoLote_CheckedChanged);
            // 
            // rbTipoLoteTemporario
            // 
            this.rbTipoLoteTemporario.AutoSize = true;
            this.rbTipoLoteTemporario.ControleNavegacao = this.navGeral;
            this.rbTipoLoteTemporario.Location = new System.Drawing.Point(23, 95);
            this.rbTipoLoteTemporario.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.rbTipoLoteTemporario.Name = "rbTipoLoteTemporario";
            this.rbTipoLoteTemporario.Size = new System.Drawing.Size(151, 17);
            this.rbTipoLoteTemporario.TabIndex = 38;
            this.rbTipoLoteTemporario.Tag = "3033";
            this.rbTipoLoteTemporario.Text = "Lote Temporário (Prix 5)XX";
            this.rbTipoLoteTemporario.UseVisualStyleBackColor = true;
            this.rbTipoLoteTemporario.CheckedChanged += new System.EventHandler(this.rbTipoLoteTemporario_CheckedChanged);
            // 
            // rbTipoLoteFixo
            // 
            this.rbTipoLoteFixo.AutoSize = true;
            this.rbTipoLoteFixo.Checked = true;
            this.rbTipoLoteFixo.ControleNavegacao = this.navGeral;
            this.rbTipoLoteFixo.Location = new System.Drawing.Point(23, 72);
            this.rbTipoLoteFixo.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.rbTipoLoteFixo.Name = "rbTipoLoteFixo";
            this.rbTipoLoteFixo.Size = new System.Drawing.Size(155, 17);
            this.rbTipoLoteFixo.TabIndex = 37;
            this.rbTipoLoteFixo.TabStop = true;
            this.rbTipoLoteFixo.Tag = "3032";
            this.rbTipoLoteFixo.Text = "Lote Fixo (Prix 4 e Prix 5)XX";
            this.rbTipoLoteFixo.UseVisualStyleBackColor = true;
            this.rbTipoLoteFixo.CheckedChanged += new System.EventHandler(this.rbTipoLoteFixo_CheckedChanged);
            // 
            // rbTipoLoteSolicitado
            // 
            this.rbTipoLoteSolicitado.AutoSize = true;
            this.rbTipoLoteSolicitado.ControleNavegacao = this.navGeral;
            this.rbTipoLoteSolicitado.Location = new System.Drawing.Point(23, 118);
            this.rbTipoLoteSolicitado.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.rbTipoLoteSolicitado.Name = "rbTipoLoteSolicitado";
            this.rbTipoLoteSolicitado.Size = new System.Drawing.Size(144, 17);
            this.rbTipoLoteSolicitado.TabIndex = 39;
            this.rbTipoLoteSolicitado.Tag = "3034";
            this.rbTipoLoteSolicitado.Text = "Lote Solicitado (Prix 5)XX";
            this.rbTipoLoteSolicitado.UseVisualStyleBackColor = true;
            this.rbTipoLoteSolicitado.CheckedChanged += new System.EventHandler(this.rbTipoLoteSolicitado_CheckedChanged);
            // 
            // pDescritivoItem
            // 
            this.pDescritivoItem.BackColor = System.Drawing.Color.White;
            this.pDescritivoItem.ColumnCount = 1;
            this.pDescritivoItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pDescritivoItem.Controls.Add(this.lbDescritivoItem, 0, 0);
            this.pDescritivoItem.Controls.Add(this.rbTipoDescritivoUmaLinha, 0, 1);
            this.pDescritivoItem.Controls.Add(this.rbTipoDescritivoDuasLinhas, 0, 2);
            this.pDescritivoItem.Location = new System.Drawing.Point(298, 48);
            this.pDescritivoItem.Name = "pDescritivoItem";
            this.pDescritivoItem.RowCount = 3;
            this.pDescritivoItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDescritivoItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDescritivoItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDescritivoItem.Size = new System.Drawing.Size(280, 69);
            this.pDescritivoItem.TabIndex = 3;
            this.pDescritivoItem.TabStop = true;
            // 
            // lbDescritivoItem
            // 
            this.lbDescritivoItem.AutoSize = true;
            this.lbDescritivoItem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbDescritivoItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDescritivoItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescritivoItem.Location = new System.Drawing.Point(0, 0);
            this.lbDescritivoItem.Margin = new System.Windows.Forms.Padding(0);
            this.lbDescritivoItem.Name = "lbDescritivoItem";
            this.lbDescritivoItem.Size = new System.Drawing.Size(280, 23);
            this.lbDescritivoItem.TabIndex = 0;
            this.lbDescritivoItem.Tag = "3005";
            this.lbDescritivoItem.Text = "Descritivo do itemXX";
            this.lbDescritivoItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbTipoDescritivoUmaLinha
            // 
            this.rbTipoDescritivoUmaLinha.AutoSize = true;
            this.rbTipoDescritivoUmaLinha.Checked = true;
            this.rbTipoDescritivoUmaLinha.ControleNavegacao = this.navGeral;
            this.rbTipoDescritivoUmaLinha.Location = new System.Drawing.Point(3, 26);
            this.rbTipoDescritivoUmaLinha.Name = "rbTipoDescritivoUmaLinha";
            this.rbTipoDescritivoUmaLinha.Size = new System.Drawing.Size(144, 17);
            this.rbTipoDescritivoUmaLinha.TabIndex = 4;
            this.rbTipoDescritivoUmaLinha.TabStop = true;
            this.rbTipoDescritivoUmaLinha.Tag = "3021";
            this.rbTipoDescritivoUmaLinha.Text = "1 linha (25 caracteres)XX";
            this.rbTipoDescritivoUmaLinha.UseVisualStyleBackColor = true;
            this.rbTipoDescritivoUmaLinha.CheckedChanged += new System.EventHandler(this.rbTipoDescritivoUmaLinha_CheckedChanged);
            // 
            // rbTipoDescritivoDuasLinhas
            // 
            this.rbTipoDescritivoDuasLinhas.AutoSize = true;
            this.rbTipoDescritivoDuasLinhas.ControleNavegacao = this.navGeral;
            this.rbTipoDescritivoDuasLinhas.Location = new System.Drawing.Point(3, 49);
            this.rbTipoDescritivoDuasLinhas.Name = "rbTipoDescritivoDuasLinhas";
            this.rbTipoDescritivoDuasLinhas.Size = new System.Drawing.Size(149, 17);
            this.rbTipoDescritivoDuasLinhas.TabIndex = 5;
            this.rbTipoDescritivoDuasLinhas.Tag = "3022";
            this.rbTipoDescritivoDuasLinhas.Text = "2 linhas (50 caracteres)XX";
            this.rbTipoDescritivoDuasLinhas.UseVisualStyleBackColor = true;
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
            // 
            // pModoComanda
            // 
            this.pModoComanda.BackColor = System.Drawing.Color.White;
            this.pModoComanda.ColumnCount = 1;
            this.pModoComanda.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pModoComanda.Controls.Add(this.label1, 0, 0);
            this.pModoComanda.Controls.Add(this.rbMCLigadoComBarcode, 0, 3);
            this.pModoComanda.Controls.Add(this.rbMCDesligado, 0, 1);
            this.pModoComanda.Controls.Add(this.rbMCLigadoSemBarcode, 0, 2);
            this.pModoComanda.Controls.Add(this.rbMCLigadoComQrcode, 0, 4);
            this.pModoComanda.Location = new System.Drawing.Point(601, 370);
            this.pModoComanda.Name = "pModoComanda";
            this.pModoComanda.RowCount = 5;
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pModoComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pModoComanda.Size = new System.Drawing.Size(291, 115);
            this.pModoComanda.TabIndex = 10034;
            this.pModoComanda.TabStop = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(291, 23);
            this.label1.TabIndex = 10021;
            this.label1.Tag = "3509";
            this.label1.Text = "ModoComandaXX";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbMCLigadoComBarcode
            // 
            this.rbMCLigadoComBarcode.AutoSize = true;
            this.rbMCLigadoComBarcode.ControleNavegacao = this.navGeral;
            this.rbMCLigadoComBarcode.Location = new System.Drawing.Point(3, 72);
            this.rbMCLigadoComBarcode.Name = "rbMCLigadoComBarcode";
            this.rbMCLigadoComBarcode.Size = new System.Drawing.Size(244, 17);
            this.rbMCLigadoComBarcode.TabIndex = 10025;
            this.rbMCLigadoComBarcode.Tag = "3508";
            this.rbMCLigadoComBarcode.Text = "Ligado, com impressão do código de barrasXX";
            this.rbMCLigadoComBarcode.UseVisualStyleBackColor = true;
            this.rbMCLigadoComBarcode.CheckedChanged += new System.EventHandler(this.rbMCLigadoComBarcode_CheckedChanged);
            // 
            // rbMCDesligado
            // 
            this.rbMCDesligado.AutoSize = true;
            this.rbMCDesligado.Checked = true;
            this.rbMCDesligado.ControleNavegacao = this.navGeral;
            this.rbMCDesligado.Location = new System.Drawing.Point(3, 26);
            this.rbMCDesligado.Name = "rbMCDesligado";
            this.rbMCDesligado.Size = new System.Drawing.Size(86, 17);
            this.rbMCDesligado.TabIndex = 10022;
            this.rbMCDesligado.TabStop = true;
            this.rbMCDesligado.Tag = "3506";
            this.rbMCDesligado.Text = "DesligadoXX";
            this.rbMCDesligado.UseVisualStyleBackColor = true;
            this.rbMCDesligado.CheckedChanged += new System.EventHandler(this.rbMCDesligado_CheckedChanged);
            // 
            // rbMCLigadoSemBarcode
            // 
            this.rbMCLigadoSemBarcode.AutoSize = true;
            this.rbMCLigadoSemBarcode.ControleNavegacao = this.navGeral;
            this.rbMCLigadoSemBarcode.Location = new System.Drawing.Point(3, 49);
            this.rbMCLigadoSemBarcode.Name = "rbMCLigadoSemBarcode";
            this.rbMCLigadoSemBarcode.Size = new System.Drawing.Size(243, 17);
            this.rbMCLigadoSemBarcode.TabIndex = 10024;
            this.rbMCLigadoSemBarcode.Tag = "3507";
            this.rbMCLigadoSemBarcode.Text = "Ligado, sem impressão do código de barrasXX";
            this.rbMCLigadoSemBarcode.UseVisualStyleBackColor = true;
            this.rbMCLigadoSemBarcode.CheckedChanged += new System.EventHandler(this.rbMCLigadoSemBarcode_CheckedChanged);
            // 
            // rbMCLigadoComQrcode
            // 
            this.rbMCLigadoComQrcode.AutoSize = true;
            this.rbMCLigadoComQrcode.ControleNavegacao = this.navGeral;
            this.rbMCLigadoComQrcode.Location = new System.Drawing.Point(3, 95);
            this.rbMCLigadoComQrcode.Name = "rbMCLigadoComQrcode";
            this.rbMCLigadoComQrcode.Size = new System.Drawing.Size(250, 17);
            this.rbMCLigadoComQrcode.TabIndex = 10026;
            this.rbMCLigadoComQrcode.Tag = "3514";
            this.rbMCLigadoComQrcode.Text = "Ligado, com impressão do código de QrCodeXX";
            this.rbMCLigadoComQrcode.UseVisualStyleBackColor = true;
            this.rbMCLigadoComQrcode.CheckedChanged += new System.EventHandler(this.rbMCLigadoComQrcode_CheckedChanged);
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
