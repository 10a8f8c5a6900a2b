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
            this.pTempoVisualizacao.Location = new System.Drawing.Point(600, 172);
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
            this.pTraducao.Controls.Add(this.panelCfgCodigoBarras);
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
            this.pDescritivoItem.Location = new System.Drawing.Point(10, 43);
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
            this.pHora.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pHora.Controls.Add(this.lbHora, 0, 0);
            this.pHora.Controls.Add(this.ckAtivaImprHora, 0, 1);
            this.pHora.RowCount = 2;
            this.pHora.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pHora.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pHora.Size = new System.Drawing.Size(280, 46);
            this.pHora.TabIndex = 12;
            this.pHora.TabStop = true;
            // 
            // lbHora
            // 
            this.lbHora.AutoSize = true;
            this.lbHora.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbHora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHora.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHora.Location = new System.Drawing.Point(0, 0);
            this.lbHora.Margin = new System.Windows.Forms.Padding(0);
            this.lbHora.Name = "lbHora";
            this.lbHora.Size = new System.Drawing.Size(280, 23);
            this.lbHora.TabIndex = 10021;
            this.lbHora.Tag = "3009";
            this.lbHora.Text = "HoraXX";
            this.lbHora.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprHora
            // 
            this.ckAtivaImprHora.AutoSize = true;
            this.ckAtivaImprHora.Checked = true;
            this.ckAtivaImprHora.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprHora.ControleNavegacao = this.navGeral;
            this.ckAtivaImprHora.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprHora.Name = "ckAtivaImprHora";
            this.ckAtivaImprHora.Size = new System.Drawing.Size(100, 17);
            this.ckAtivaImprHora.TabIndex = 13;
            this.ckAtivaImprHora.Tag = "3035";
            this.ckAtivaImprHora.Text = "Imprime horaXX";
            this.ckAtivaImprHora.UseVisualStyleBackColor = true;
            // 
            // pPreEmpacotamento
            // 
            this.pPreEmpacotamento.BackColor = System.Drawing.Color.White;
            this.pPreEmpacotamento.ColumnCount = 1;
            this.pPreEmpacotamento.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pPreEmpacotamento.Controls.Add(this.lbPreEmpacotamento, 0, 0);
            this.pPreEmpacotamento.Controls.Add(this.ckAtivaComandoImpr, 0, 1);
            this.pPreEmpacotamento.Location = new System.Drawing.Point(10, 490);
            this.pPreEmpacotamento.Name = "pPreEmpacotamento";
            this.pPreEmpacotamento.RowCount = 2;
            this.pPreEmpacotamento.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPreEmpacotamento.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPreEmpacotamento.Size = new System.Drawing.Size(280, 46);
            this.pPreEmpacotamento.TabIndex = 21;
            this.pPreEmpacotamento.TabStop = true;
            // 
            // lbPreEmpacotamento
            // 
            this.lbPreEmpacotamento.AutoSize = true;
            this.lbPreEmpacotamento.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbPreEmpacotamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPreEmpacotamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPreEmpacotamento.Location = new System.Drawing.Point(0, 0);
            this.lbPreEmpacotamento.Margin = new System.Windows.Forms.Padding(0);
            this.lbPreEmpacotamento.Name = "lbPreEmpacotamento";
            this.lbPreEmpacotamento.Size = new System.Drawing.Size(280, 23);
            this.lbPreEmpacotamento.TabIndex = 10021;
            this.lbPreEmpacotamento.Tag = "3015";
            this.lbPreEmpacotamento.Text = "Pré-empacotamentoXX";
            this.lbPreEmpacotamento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaComandoImpr
            // 
            this.ckAtivaComandoImpr.AutoSize = true;
            this.ckAtivaComandoImpr.Checked = true;
            this.ckAtivaComandoImpr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaComandoImpr.ControleNavegacao = this.navGeral;
            this.ckAtivaComandoImpr.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaComandoImpr.Name = "ckAtivaComandoImpr";
            this.ckAtivaComandoImpr.Size = new System.Drawing.Size(169, 17);
            this.ckAtivaComandoImpr.TabIndex = 22;
            this.ckAtivaComandoImpr.Tag = "3047";
            this.ckAtivaComandoImpr.Text = "Ativa impressão automáticaXX";
            this.ckAtivaComandoImpr.UseVisualStyleBackColor = true;
            // 
            // pTara
            // 
            this.pTara.BackColor = System.Drawing.Color.White;
            this.pTara.ColumnCount = 1;
            this.pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTara.Controls.Add(this.ckBloqueiaAtivaTaraPredeterminada, 0, 3);
            this.pTara.Controls.Add(this.ckAtivaTaraProgramada, 0, 2);
            this.pTara.Controls.Add(this.lbTara, 0, 0);
            this.pTara.Controls.Add(this.ckAtivaImprTara, 0, 1);
            this.pTara.Controls.Add(this.tbLayoutPanelTipoSolicitacaoTara, 0, 4);
            this.pTara.Location = new System.Drawing.Point(298, 514);
            this.pTara.Name = "pTara";
            this.pTara.RowCount = 5;
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pTara.Size = new System.Drawing.Size(280, 124);
            this.pTara.TabIndex = 31;
            this.pTara.TabStop = true;
            // 
            // ckBloqueiaAtivaTaraPredeterminada
            // 
            this.ckBloqueiaAtivaTaraPredeterminada.AutoSize = true;
            this.ckBloqueiaAtivaTaraPredeterminada.ControleNavegacao = this.navGeral;
            this.ckBloqueiaAtivaTaraPredeterminada.Enabled = false;
            this.ckBloqueiaAtivaTaraPredeterminada.Location = new System.Drawing.Point(3, 72);
            this.ckBloqueiaAtivaTaraPredeterminada.Name = "ckBloqueiaAtivaTaraPredeterminada";
            this.ckBloqueiaAtivaTaraPredeterminada.Size = new System.Drawing.Size(213, 17);
            this.ckBloqueiaAtivaTaraPredeterminada.TabIndex = 10023;
            this.ckBloqueiaAtivaTaraPredeterminada.Tag = "116752";
            this.ckBloqueiaAtivaTaraPredeterminada.Text = "Bloqueia ativa a tara predeterminadaXX";
            this.ckBloqueiaAtivaTaraPredeterminada.UseVisualStyleBackColor = true;
            // 
            // ckAtivaTaraProgramada
            // 
            this.ckAtivaTaraProgramada.AutoSize = true;
            this.ckAtivaTaraProgramada.ControleNavegacao = this.navGeral;
            this.ckAtivaTaraProgramada.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaTaraProgramada.Name = "ckAtivaTaraProgramada";
            this.ckAtivaTaraProgramada.Size = new System.Drawing.Size(164, 17);
            this.ckAtivaTaraProgramada.TabIndex = 10022;
            this.ckAtivaTaraProgramada.Tag = "3024";
            this.ckAtivaTaraProgramada.Text = "Ativa tara pré-determinadaXX";
            this.ckAtivaTaraProgramada.UseVisualStyleBackColor = true;
            this.ckAtivaTaraProgramada.CheckedChanged += new System.EventHandler(this.ckAtivaTaraProgramada_CheckedChanged);
            // 
            // lbTara
            // 
            this.lbTara.AutoSize = true;
            this.lbTara.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbTara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTara.Location = new System.Drawing.Point(0, 0);
            this.lbTara.Margin = new System.Windows.Forms.Padding(0);
            this.lbTara.Name = "lbTara";
            this.lbTara.Size = new System.Drawing.Size(280, 23);
            this.lbTara.TabIndex = 10021;
            this.lbTara.Tag = "3006";
            this.lbTara.Text = "TaraXX";
            this.lbTara.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprTara
            // 
            this.ckAtivaImprTara.AutoSize = true;
            this.ckAtivaImprTara.Checked = true;
            this.ckAtivaImprTara.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprTara.ControleNavegacao = this.navGeral;
            this.ckAtivaImprTara.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprTara.Name = "ckAtivaImprTara";
            this.ckAtivaImprTara.Size = new System.Drawing.Size(97, 17);
            this.ckAtivaImprTara.TabIndex = 32;
            this.ckAtivaImprTara.Tag = "3023";
            this.ckAtivaImprTara.Text = "Imprime taraXX";
            this.ckAtivaImprTara.UseVisualStyleBackColor = true;
            // 
            // tbLayoutPanelTipoSolicitacaoTara
            // 
            this.tbLayoutPanelTipoSolicitacaoTara.ColumnCount = 2;
            this.tbLayoutPanelTipoSolicitacaoTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbLayoutPanelTipoSolicitacaoTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tbLayoutPanelTipoSolicitacaoTara.Controls.Add(this.lbTipoSolicitacaoTara, 0, 0);
            this.tbLayoutPanelTipoSolicitacaoTara.Controls.Add(this.cbTiposDeTaras, 1, 0);
            this.tbLayoutPanelTipoSolicitacaoTara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLayoutPanelTipoSolicitacaoTara.Margin = new System.Windows.Forms.Padding(0);
            this.tbLayoutPanelTipoSolicitacaoTara.Name = "tbLayoutPanelTipoSolicitacaoTara";
            this.tbLayoutPanelTipoSolicitacaoTara.RowCount = 1;
            this.tbLayoutPanelTipoSolicitacaoTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lbTipoSolicitacaoTara.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTipoSolicitacaoTara.AutoSize = true;
            this.lbTipoSolicitacaoTara.Name = "lbTipoSolicitacaoTara";
            this.cbTiposDeTaras.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbTiposDeTaras.ControleNavegacao = this.navGeral;
            this.cbTiposDeTaras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTiposDeTaras.Name = "cbTiposDeTaras";
            this.cbTiposDeTaras.Size = new System.Drawing.Size(94, 21);
            // 
            // pDatas
            // 
            this.pDatas.BackColor = System.Drawing.Color.White;
            this.pDatas.ColumnCount = 1;
            this.pDatas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pDatas.Controls.Add(this.ckDataSacrificio, 0, 5);
            this.pDatas.Controls.Add(this.lbDatas, 0, 0);
            this.pDatas.Controls.Add(this.ckContarDia, 0, 4);
            this.pDatas.Controls.Add(this.ckAtivaImprDataEmbalagem, 0, 1);
            this.pDatas.Controls.Add(this.ckAtivaImprDataValidade, 0, 2);
            this.pDatas.Controls.Add(this.ckAtivaDataRetroativa, 0, 3);
            this.pDatas.Location = new System.Drawing.Point(298, 43);
            this.pDatas.Name = "pDatas";
            this.pDatas.RowCount = 6;
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDatas.Size = new System.Drawing.Size(280, 140);
            this.pDatas.TabIndex = 6;
            this.pDatas.TabStop = true;
            // 
            // ckDataSacrificio
            // 
            this.ckDataSacrificio.AutoSize = true;
            this.ckDataSacrificio.Checked = true;
            this.ckDataSacrificio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDataSacrificio.ControleNavegacao = this.navGeral;
            this.ckDataSacrificio.Location = new System.Drawing.Point(3, 118);
            this.ckDataSacrificio.Name = "ckDataSacrificio";
            this.ckDataSacrificio.Size = new System.Drawing.Size(228, 17);
            this.ckDataSacrificio.TabIndex = 10022;
            this.ckDataSacrificio.Tag = "3083";
            this.ckDataSacrificio.Text = "Habilita solicitação de data de sacrifícioXX";
            this.ckDataSacrificio.UseVisualStyleBackColor = true;
            // 
            // lbDatas
            // 
            this.lbDatas.AutoSize = true;
            this.lbDatas.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbDatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDatas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDatas.Location = new System.Drawing.Point(0, 0);
            this.lbDatas.Margin = new System.Windows.Forms.Padding(0);
            this.lbDatas.Name = "lbDatas";
            this.lbDatas.Size = new System.Drawing.Size(280, 23);
            this.lbDatas.TabIndex = 10021;
            this.lbDatas.Tag = "3007";
            this.lbDatas.Text = "DatasXX";
            this.lbDatas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckContarDia
            // 
            this.ckContarDia.AutoSize = true;
            this.ckContarDia.Checked = true;
            this.ckContarDia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckContarDia.ControleNavegacao = this.navGeral;
            this.ckContarDia.Location = new System.Drawing.Point(3, 95);
            this.ckContarDia.Name = "ckContarDia";
            this.ckContarDia.Size = new System.Drawing.Size(211, 17);
            this.ckContarDia.TabIndex = 11;
            this.ckContarDia.Tag = "3029";
            this.ckContarDia.Text = "Contar dia atual na data de validadeXX";
            this.ckContarDia.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprDataEmbalagem
            // 
            this.ckAtivaImprDataEmbalagem.AutoSize = true;
            this.ckAtivaImprDataEmbalagem.Checked = true;
            this.ckAtivaImprDataEmbalagem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprDataEmbalagem.ControleNavegacao = this.navGeral;
            this.ckAtivaImprDataEmbalagem.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprDataEmbalagem.Name = "ckAtivaImprDataEmbalagem";
            this.ckAtivaImprDataEmbalagem.Size = new System.Drawing.Size(172, 17);
            this.ckAtivaImprDataEmbalagem.TabIndex = 7;
            this.ckAtivaImprDataEmbalagem.Tag = "3025";
            this.ckAtivaImprDataEmbalagem.Text = "Imprime data de embalagemXX";
            this.ckAtivaImprDataEmbalagem.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprDataValidade
            // 
            this.ckAtivaImprDataValidade.AutoSize = true;
            this.ckAtivaImprDataValidade.Checked = true;
            this.ckAtivaImprDataValidade.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprDataValidade.ControleNavegacao = this.navGeral;
            this.ckAtivaImprDataValidade.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprDataValidade.Name = "ckAtivaImprDataValidade";
            this.ckAtivaImprDataValidade.Size = new System.Drawing.Size(158, 17);
            this.ckAtivaImprDataValidade.TabIndex = 8;
            this.ckAtivaImprDataValidade.Tag = "3026";
            this.ckAtivaImprDataValidade.Text = "Imprime data de validadeXX";
            this.ckAtivaImprDataValidade.UseVisualStyleBackColor = true;
            // 
            // ckAtivaDataRetroativa
            // 
            this.ckAtivaDataRetroativa.AutoSize = true;
            this.ckAtivaDataRetroativa.ControleNavegacao = this.navGeral;
            this.ckAtivaDataRetroativa.Location = new System.Drawing.Point(3, 72);
            this.ckAtivaDataRetroativa.Name = "ckAtivaDataRetroativa";
            this.ckAtivaDataRetroativa.Size = new System.Drawing.Size(135, 17);
            this.ckAtivaDataRetroativa.TabIndex = 9;
            this.ckAtivaDataRetroativa.Tag = "3027";
            this.ckAtivaDataRetroativa.Text = "Ativa data retroativaXX";
            this.ckAtivaDataRetroativa.UseVisualStyleBackColor = true;
            // 
            // pInfoComplementar
            // 
            this.pInfoComplementar.BackColor = System.Drawing.Color.White;
            this.pInfoComplementar.ColumnCount = 1;
            this.pInfoComplementar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pInfoComplementar.Controls.Add(this.lbInfoComplementar, 0, 0);
            this.pInfoComplementar.Controls.Add(this.ckAtivaImprInformacaoExtra, 0, 1);
            this.pInfoComplementar.Controls.Add(this.ckAtivaImprInformacaoNutricional, 0, 2);
            this.pInfoComplementar.Location = new System.Drawing.Point(10, 664);
            this.pInfoComplementar.Name = "pInfoComplementar";
            this.pInfoComplementar.RowCount = 3;
            this.pInfoComplementar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pInfoComplementar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pInfoComplementar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pInfoComplementar.Size = new System.Drawing.Size(280, 69);
            this.pInfoComplementar.TabIndex = 14;
            this.pInfoComplementar.TabStop = true;
            // 
            // lbInfoComplementar
            // 
            this.lbInfoComplementar.AutoSize = true;
            this.lbInfoComplementar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbInfoComplementar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInfoComplementar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfoComplementar.Location = new System.Drawing.Point(0, 0);
            this.lbInfoComplementar.Margin = new System.Windows.Forms.Padding(0);
            this.lbInfoComplementar.Name = "lbInfoComplementar";
            this.lbInfoComplementar.Size = new System.Drawing.Size(280, 23);
            this.lbInfoComplementar.TabIndex = 10021;
            this.lbInfoComplementar.Tag = "3011";
            this.lbInfoComplementar.Text = "Informações complementaresXX";
            this.lbInfoComplementar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprInformacaoExtra
            // 
            this.ckAtivaImprInformacaoExtra.AutoSize = true;
            this.ckAtivaImprInformacaoExtra.Checked = true;
            this.ckAtivaImprInformacaoExtra.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprInformacaoExtra.ControleNavegacao = this.navGeral;
            this.ckAtivaImprInformacaoExtra.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprInformacaoExtra.Name = "ckAtivaImprInformacaoExtra";
            this.ckAtivaImprInformacaoExtra.Size = new System.Drawing.Size(166, 17);
            this.ckAtivaImprInformacaoExtra.TabIndex = 15;
            this.ckAtivaImprInformacaoExtra.Tag = "3037";
            this.ckAtivaImprInformacaoExtra.Text = "Imprime a informação extraXX";
            this.ckAtivaImprInformacaoExtra.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprInformacaoNutricional
            // 
            this.ckAtivaImprInformacaoNutricional.AutoSize = true;
            this.ckAtivaImprInformacaoNutricional.Checked = true;
            this.ckAtivaImprInformacaoNutricional.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprInformacaoNutricional.ControleNavegacao = this.navGeral;
            this.ckAtivaImprInformacaoNutricional.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprInformacaoNutricional.Name = "ckAtivaImprInformacaoNutricional";
            this.ckAtivaImprInformacaoNutricional.Size = new System.Drawing.Size(191, 17);
            this.ckAtivaImprInformacaoNutricional.TabIndex = 16;
            this.ckAtivaImprInformacaoNutricional.Tag = "3038";
            this.ckAtivaImprInformacaoNutricional.Text = "Imprime a informação nutricionalXX";
            this.ckAtivaImprInformacaoNutricional.UseVisualStyleBackColor = true;
            // 
            // btnPadrao
            // 
            this.btnPadrao.Location = new System.Drawing.Point(3, 3);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(75, 23);
            this.btnPadrao.TabIndex = 200008;
            this.btnPadrao.Tag = "3062";
            this.btnPadrao.Text = "PadrãoXX";
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // pnlBotaoPadrao
            // 
            this.pnlBotaoPadrao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBotaoPadrao.Controls.Add(this.btnPadrao);
            this.pnlBotaoPadrao.Location = new System.Drawing.Point(922, 187);
            this.pnlBotaoPadrao.Name = "pnlBotaoPadrao";
            this.pnlBotaoPadrao.Size = new System.Drawing.Size(81, 30);
            this.pnlBotaoPadrao.TabIndex = 200007;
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
            // 
            // pDataValidade
            // 
            this.pDataValidade.BackColor = System.Drawing.Color.White;
            this.pDataValidade.ColumnCount = 1;
            this.pDataValidade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pDataValidade.Controls.Add(this.lbControleDataValidade, 0, 0);
            this.pDataValidade.Controls.Add(this.ckSolicitaDataInvesDias, 0, 1);
            this.pDataValidade.Location = new System.Drawing.Point(8, 1053);
            this.pDataValidade.Name = "pDataValidade";
            this.pDataValidade.RowCount = 2;
            this.pDataValidade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDataValidade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDataValidade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pDataValidade.Size = new System.Drawing.Size(280, 46);
            this.pDataValidade.TabIndex = 10035;
            this.pDataValidade.TabStop = true;
            // 
            // lbControleDataValidade
            // 
            this.lbControleDataValidade.AutoSize = true;
            this.lbControleDataValidade.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbControleDataValidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbControleDataValidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbControleDataValidade.Location = new System.Drawing.Point(0, 0);
            this.lbControleDataValidade.Margin = new System.Windows.Forms.Padding(0);
            this.lbControleDataValidade.Name = "lbControleDataValidade";
            this.lbControleDataValidade.Size = new System.Drawing.Size(280, 23);
            this.lbControleDataValidade.TabIndex = 10021;
            this.lbControleDataValidade.Tag = "3510";
            this.lbControleDataValidade.Text = "Controle de Data de ValidadeXX";
            this.lbControleDataValidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckSolicitaDataInvesDias
            // 
            this.ckSolicitaDataInvesDias.AutoSize = true;
            this.ckSolicitaDataInvesDias.ControleNavegacao = this.navGeral;
            this.ckSolicitaDataInvesDias.Location = new System.Drawing.Point(3, 26);
            this.ckSolicitaDataInvesDias.Name = "ckSolicitaDataInvesDias";
            this.ckSolicitaDataInvesDias.Size = new System.Drawing.Size(236, 17);
            this.ckSolicitaDataInvesDias.TabIndex = 43;
            this.ckSolicitaDataInvesDias.Tag = "3512";
            this.ckSolicitaDataInvesDias.Text = "Solicita data ao invés de dias de validadeXX";
            this.ckSolicitaDataInvesDias.UseVisualStyleBackColor = true;
            // 
            // pOperadores
            // 
            this.pOperadores.BackColor = System.Drawing.Color.White;
            this.pOperadores.ColumnCount = 1;
            this.pOperadores.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pOperadores.Controls.Add(this.ckBloqueiaTecladoOperador, 0, 2);
            this.pOperadores.Controls.Add(this.label2, 0, 0);
            this.pOperadores.Controls.Add(this.ckOperadores, 0, 1);
            this.pOperadores.Location = new System.Drawing.Point(601, 504);
            this.pOperadores.Name = "pOperadores";
            this.pOperadores.RowCount = 3;
            this.pOperadores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pOperadores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pOperadores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pOperadores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pOperadores.Size = new System.Drawing.Size(291, 70);
            this.pOperadores.TabIndex = 10036;
            this.pOperadores.TabStop = true;
            // 
            // ckBloqueiaTecladoOperador
            // 
            this.ckBloqueiaTecladoOperador.AutoSize = true;
            this.ckBloqueiaTecladoOperador.ControleNavegacao = this.navGeral;
            this.ckBloqueiaTecladoOperador.Location = new System.Drawing.Point(3, 49);
            this.ckBloqueiaTecladoOperador.Name = "ckBloqueiaTecladoOperador";
            this.ckBloqueiaTecladoOperador.Size = new System.Drawing.Size(180, 17);
            this.ckBloqueiaTecladoOperador.TabIndex = 10025;
            this.ckBloqueiaTecladoOperador.Tag = "3088";
            this.ckBloqueiaTecladoOperador.Text = "Bloqueia o teclado para login XX";
            this.ckBloqueiaTecladoOperador.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(291, 23);
            this.label2.TabIndex = 10021;
            this.label2.Tag = "3078";
            this.label2.Text = "OperadoresXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckOperadores
            // 
            this.ckOperadores.AutoSize = true;
            this.ckOperadores.ControleNavegacao = this.navGeral;
            this.ckOperadores.Location = new System.Drawing.Point(3, 26);
            this.ckOperadores.Name = "ckOperadores";
            this.ckOperadores.Size = new System.Drawing.Size(223, 17);
            this.ckOperadores.TabIndex = 43;
            this.ckOperadores.Tag = "3079";
            this.ckOperadores.Text = "Ativa  o gerenciamento de  operadoresXX";
            this.ckOperadores.UseVisualStyleBackColor = true;
            // 
            // ckModoComunicaOpera
            // 
            this.ckModoComunicaOpera.AutoSize = true;
            this.ckModoComunicaOpera.ControleNavegacao = this.navGeral;
            this.ckModoComunicaOpera.Location = new System.Drawing.Point(3, 26);
            this.ckModoComunicaOpera.Name = "ckModoComunicaOpera";
            this.ckModoComunicaOpera.Size = new System.Drawing.Size(173, 17);
            this.ckModoComunicaOpera.TabIndex = 57;
            this.ckModoComunicaOpera.Tag = "3077";
            this.ckModoComunicaOpera.Text = "Ativa Modo comunica-operaXX";
            this.ckModoComunicaOpera.UseVisualStyleBackColor = true;
            // 
            // pComunicaOpera
            // 
            this.pComunicaOpera.BackColor = System.Drawing.Color.White;
            this.pComunicaOpera.ColumnCount = 1;
            this.pComunicaOpera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pComunicaOpera.Controls.Add(this.label4, 0, 0);
            this.pComunicaOpera.Controls.Add(this.ckModoComunicaOpera, 0, 1);
            this.pComunicaOpera.Location = new System.Drawing.Point(600, 317);
            this.pComunicaOpera.Name = "pComunicaOpera";
            this.pComunicaOpera.RowCount = 2;
            this.pComunicaOpera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pComunicaOpera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pComunicaOpera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pComunicaOpera.Size = new System.Drawing.Size(292, 46);
            this.pComunicaOpera.TabIndex = 56;
            this.pComunicaOpera.TabStop = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(292, 23);
            this.label4.TabIndex = 10021;
            this.label4.Tag = "3513";
            this.label4.Text = "Modo comunica-opera";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblModoQuebra
            // 
            this.tblModoQuebra.BackColor = System.Drawing.Color.White;
            this.tblModoQuebra.ColumnCount = 1;
            this.tblModoQuebra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblModoQuebra.Controls.Add(this.label3, 0, 0);
            this.tblModoQuebra.Controls.Add(this.ckAtivaModoQuebra, 0, 1);
            this.tblModoQuebra.Location = new System.Drawing.Point(601, 577);
            this.tblModoQuebra.Name = "tblModoQuebra";
            this.tblModoQuebra.RowCount = 2;
            this.tblModoQuebra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblModoQuebra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblModoQuebra.Size = new System.Drawing.Size(291, 46);
            this.tblModoQuebra.TabIndex = 10038;
            this.tblModoQuebra.TabStop = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(291, 23);
            this.label3.TabIndex = 10021;
            this.label3.Tag = "3100";
            this.label3.Text = "Modo QuebraXX";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaModoQuebra
            // 
            this.ckAtivaModoQuebra.AutoSize = true;
            this.ckAtivaModoQuebra.ControleNavegacao = this.navGeral;
            this.ckAtivaModoQuebra.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaModoQuebra.Name = "ckAtivaModoQuebra";
            this.ckAtivaModoQuebra.Size = new System.Drawing.Size(129, 17);
            this.ckAtivaModoQuebra.TabIndex = 22;
            this.ckAtivaModoQuebra.Tag = "3101";
            this.ckAtivaModoQuebra.Text = "Ativa modo quebraXX";
            this.ckAtivaModoQuebra.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbTempoRetorno, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(600, 275);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(291, 39);
            this.tableLayoutPanel2.TabIndex = 10039;
            this.tableLayoutPanel2.TabStop = true;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(178, 26);
            this.label6.TabIndex = 10021;
            this.label6.Tag = "3202";
            this.label6.Text = "Tempo para retorno automático (em segundos)XX";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTempoRetorno
            // 
            this.cbTempoRetorno.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbTempoRetorno.ControleNavegacao = this.navGeral;
            this.cbTempoRetorno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempoRetorno.FormattingEnabled = true;
            this.cbTempoRetorno.Items.AddRange(new object[] { "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60" });
            this.cbTempoRetorno.Location = new System.Drawing.Point(194, 7);
            this.cbTempoRetorno.Name = "cbTempoRetorno";
            this.cbTempoRetorno.Obrigatorio = false;
            this.cbTempoRetorno.Size = new System.Drawing.Size(86, 21);
            this.cbTempoRetorno.TabIndex = 50;
            this.cbTempoRetorno.ValidaMesmoInvisivelOuDisable = false;
            // 
            // pnlSolicitacaoFornecedor
            // 
            this.pnlSolicitacaoFornecedor.BackColor = System.Drawing.Color.White;
            this.pnlSolicitacaoFornecedor.ColumnCount = 2;
            this.pnlSolicitacaoFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlSolicitacaoFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pnlSolicitacaoFornecedor.Controls.Add(this.label7, 0, 0);
            this.pnlSolicitacaoFornecedor.Controls.Add(this.cbSolicitacaoFornecedor, 1, 0);
            this.pnlSolicitacaoFornecedor.Location = new System.Drawing.Point(600, 966);
            this.pnlSolicitacaoFornecedor.Name = "pnlSolicitacaoFornecedor";
            this.pnlSolicitacaoFornecedor.RowCount = 1;
            this.pnlSolicitacaoFornecedor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.pnlSolicitacaoFornecedor.Size = new System.Drawing.Size(291, 39);
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.cbSolicitacaoFornecedor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbSolicitacaoFornecedor.ControleNavegacao = this.navGeral;
            this.cbSolicitacaoFornecedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSolicitacaoFornecedor.Size = new System.Drawing.Size(86, 21);
            // 
            // tpConfigIA: its title, the recognition panel (rows and sizes set in part 3) and the special parameters button
            // 
            this.tpConfigIA.BackColor = System.Drawing.Color.White;
            this.tpConfigIA.ColumnCount = 1;
            this.tpConfigIA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpConfigIA.Controls.Add(this.label8, 0, 0);
            this.tpConfigIA.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tpConfigIA.Controls.Add(this.btnParamsEspeciais, 0, 2);
            this.tpConfigIA.Location = new System.Drawing.Point(298, 1053);
            this.tpConfigIA.Name = "tpConfigIA";
            this.tpConfigIA.RowCount = 3;
            this.tpConfigIA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tpConfigIA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tpConfigIA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tpConfigIA.Size = new System.Drawing.Size(292, 217);
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbTipoReconhecimento, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbMetodoReconhecimento, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.ckFalaBalanca, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.ckReconhecimentoOperador, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.ckColetaAutomaticaFotosTreinamento, 0, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.panelCfgCodigoBarras.Visible = false;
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
