namespace Alnolor.MGV6.Formularios.Comuns
{
    partial class frConsultarDadosGerenciais
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSolicitarRecepcao = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.pPerformanceVendas = new System.Windows.Forms.TabPage();
            this.ucConsultaDadosGerenciais_Vendas1 = new Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_Vendas();
            this.FResultadoConsultaRelatorio = new System.Data.DataTable();
            this.pEtiquetasImpressas = new System.Windows.Forms.TabPage();
            this.ucConsultaDadosGerenciais_EtqImpressas1 = new Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_EtqImpressas();
            this.pTransacoes = new System.Windows.Forms.TabPage();
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1 = new Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciaisPadrao_Transacoes();
            this.tcConsultas = new System.Windows.Forms.TabControl();
            this.pControleSobrecarga = new System.Windows.Forms.TabPage();
            this.ucConsultaDadosGerenciais_ControleSobrecarga1 = new Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_ControleSobrecarga();
            this.pCapturaZeroInicial = new System.Windows.Forms.TabPage();
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1 = new Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_CapturaZeroInicial();
            this.pTransacoesPorOperador = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucConsultaDadosGerenciais_TransOperadores1 = new Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_TransOperadores();
            this.pModoQuebra = new System.Windows.Forms.TabPage();
            this.ucConsultaDadosGerenciais_ModoQuebra1 = new Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_ModoQuebra();
            this.pTransacoesCanceladas = new System.Windows.Forms.TabPage();
            this.ucConsultaDadosGerenciais_TransCanceladas1 = new Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_TransCanceladas();
            this.btnExibir = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnAgendaExportacao = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.pPerformanceVendas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FResultadoConsultaRelatorio)).BeginInit();
            this.pEtiquetasImpressas.SuspendLayout();
            this.pTransacoes.SuspendLayout();
            this.tcConsultas.SuspendLayout();
            this.pControleSobrecarga.SuspendLayout();
            this.pCapturaZeroInicial.SuspendLayout();
            this.pTransacoesPorOperador.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pModoQuebra.SuspendLayout();
            this.pTransacoesCanceladas.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pPrincipal.Size = new System.Drawing.Size(1008, 575);
            this.pPrincipal.TabIndex = 0;
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnAgendaExportacao);
            this.pBotoes.Controls.Add(this.btnExportar);
            this.pBotoes.Controls.Add(this.btnExibir);
            this.pBotoes.Controls.Add(this.btnImprimir);
            this.pBotoes.Controls.Add(this.btnSolicitarRecepcao);
            this.pBotoes.Location = new System.Drawing.Point(903, 0);
            this.pBotoes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pBotoes.Size = new System.Drawing.Size(105, 575);
            this.pBotoes.TabIndex = 1;
            this.pBotoes.Controls.SetChildIndex(this.btnSolicitarRecepcao, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnImprimir, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnExibir, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnExportar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAgendaExportacao, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(14, 216);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSalvar.Size = new System.Drawing.Size(83, 24);
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.Location = new System.Drawing.Point(14, 246);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(6, 4);
            this.btnFechar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnFechar.Size = new System.Drawing.Size(95, 24);
            this.btnFechar.TabIndex = 24;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.tcConsultas);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pTraducao.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pTraducao.Size = new System.Drawing.Size(903, 575);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 542);
            this.pSair.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pSair.Size = new System.Drawing.Size(105, 33);
            this.pSair.TabIndex = 2;
            // 
            // btnSolicitarRecepcao
            // 
            this.btnSolicitarRecepcao.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.asymmetric_network_next_16;
            this.btnSolicitarRecepcao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSolicitarRecepcao.Location = new System.Drawing.Point(6, 12);
            this.btnSolicitarRecepcao.Name = "btnSolicitarRecepcao";
            this.btnSolicitarRecepcao.Size = new System.Drawing.Size(95, 24);
            this.btnSolicitarRecepcao.TabIndex = 20;
            this.btnSolicitarRecepcao.Tag = "114001";
            this.btnSolicitarRecepcao.Text = "ReceberXX";
            this.btnSolicitarRecepcao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSolicitarRecepcao.UseVisualStyleBackColor = true;
            this.btnSolicitarRecepcao.Click += new System.EventHandler(this.btnSolicitarRecepcao_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.printer_16;
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(6, 39);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(95, 24);
            this.btnImprimir.TabIndex = 23;
            this.btnImprimir.Tag = "114002";
            this.btnImprimir.Text = "ImprimirXX";
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // pPerformanceVendas
            // 
            this.pPerformanceVendas.BackColor = System.Drawing.Color.Transparent;
            this.pPerformanceVendas.Controls.Add(this.ucConsultaDadosGerenciais_Vendas1);
            this.pPerformanceVendas.Location = new System.Drawing.Point(4, 22);
            this.pPerformanceVendas.Name = "pPerformanceVendas";
            this.pPerformanceVendas.Padding = new System.Windows.Forms.Padding(3);
            this.pPerformanceVendas.Size = new System.Drawing.Size(890, 549);
            this.pPerformanceVendas.TabIndex = 0;
            this.pPerformanceVendas.Tag = "114003";
            this.pPerformanceVendas.Text = "Performance de VendasXX";
            this.pPerformanceVendas.UseVisualStyleBackColor = true;
            // 
            // ucConsultaDadosGerenciais_Vendas1
            // 
            this.ucConsultaDadosGerenciais_Vendas1.Ativa = false;
            this.ucConsultaDadosGerenciais_Vendas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDadosGerenciais_Vendas1.Filtro = null;
            this.ucConsultaDadosGerenciais_Vendas1.Location = new System.Drawing.Point(3, 3);
            this.ucConsultaDadosGerenciais_Vendas1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucConsultaDadosGerenciais_Vendas1.Name = "ucConsultaDadosGerenciais_Vendas1";
            this.ucConsultaDadosGerenciais_Vendas1.Size = new System.Drawing.Size(884, 543);
            this.ucConsultaDadosGerenciais_Vendas1.TabIndex = 0;
            // 
            // pEtiquetasImpressas
            // 
            this.pEtiquetasImpressas.BackColor = System.Drawing.Color.Transparent;
            this.pEtiquetasImpressas.Controls.Add(this.ucConsultaDadosGerenciais_EtqImpressas1);
            this.pEtiquetasImpressas.Location = new System.Drawing.Point(4, 22);
            this.pEtiquetasImpressas.Name = "pEtiquetasImpressas";
            this.pEtiquetasImpressas.Size = new System.Drawing.Size(470, 356);
            this.pEtiquetasImpressas.TabIndex = 2;
            this.pEtiquetasImpressas.Tag = "114026";
            this.pEtiquetasImpressas.Text = "Etiquetas ImpressasXX";
            this.pEtiquetasImpressas.UseVisualStyleBackColor = true;
            // 
            // ucConsultaDadosGerenciais_EtqImpressas1
            // 
            this.ucConsultaDadosGerenciais_EtqImpressas1.Ativa = false;
            this.ucConsultaDadosGerenciais_EtqImpressas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDadosGerenciais_EtqImpressas1.Filtro = null;
            this.ucConsultaDadosGerenciais_EtqImpressas1.Location = new System.Drawing.Point(0, 0);
            this.ucConsultaDadosGerenciais_EtqImpressas1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucConsultaDadosGerenciais_EtqImpressas1.Name = "ucConsultaDadosGerenciais_EtqImpressas1";
            this.ucConsultaDadosGerenciais_EtqImpressas1.Size = new System.Drawing.Size(470, 356);
            this.ucConsultaDadosGerenciais_EtqImpressas1.TabIndex = 0;
            // 
            // pTransacoes
            // 
            this.pTransacoes.BackColor = System.Drawing.Color.Transparent;
            this.pTransacoes.Controls.Add(this.ucConsultaDadosGerenciaisPadrao_Transacoes1);
            this.pTransacoes.Location = new System.Drawing.Point(4, 22);
            this.pTransacoes.Name = "pTransacoes";
            this.pTransacoes.Padding = new System.Windows.Forms.Padding(3);
            this.pTransacoes.Size = new System.Drawing.Size(1151, 688);
            this.pTransacoes.TabIndex = 1;
            this.pTransacoes.Tag = "114038";
            this.pTransacoes.Text = "TransaçõesXX";
            this.pTransacoes.UseVisualStyleBackColor = true;
            // 
            // ucConsultaDadosGerenciaisPadrao_Transacoes1
            // 
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Ativa = false;
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Filtro = null;
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Location = new System.Drawing.Point(3, 3);
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Name = "ucConsultaDadosGerenciaisPadrao_Transacoes1";
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Size = new System.Drawing.Size(1145, 682);
            this.ucConsultaDadosGerenciaisPadrao_Transacoes1.TabIndex = 0;
            // 
            // tcConsultas
            // 
            this.tcConsultas.Controls.Add(this.pPerformanceVendas);
            this.tcConsultas.Controls.Add(this.pTransacoes);
            this.tcConsultas.Controls.Add(this.pEtiquetasImpressas);
            this.tcConsultas.Controls.Add(this.pControleSobrecarga);
            this.tcConsultas.Controls.Add(this.pCapturaZeroInicial);
            this.tcConsultas.Controls.Add(this.pTransacoesPorOperador);
            this.tcConsultas.Controls.Add(this.pModoQuebra);
            this.tcConsultas.Controls.Add(this.pTransacoesCanceladas);
            this.tcConsultas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcConsultas.Location = new System.Drawing.Point(0, 0);
            this.tcConsultas.Name = "tcConsultas";
            this.tcConsultas.SelectedIndex = 0;
            this.tcConsultas.Size = new System.Drawing.Size(898, 575);
            this.tcConsultas.TabIndex = 1;
            this.tcConsultas.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChangedAbas);
            // 
            // pControleSobrecarga
            // 
            this.pControleSobrecarga.BackColor = System.Drawing.Color.Transparent;
            this.pControleSobrecarga.Controls.Add(this.ucConsultaDadosGerenciais_ControleSobrecarga1);
            this.pControleSobrecarga.Location = new System.Drawing.Point(4, 22);
            this.pControleSobrecarga.Name = "pControleSobrecarga";
            this.pControleSobrecarga.Padding = new System.Windows.Forms.Padding(3);
            this.pControleSobrecarga.Size = new System.Drawing.Size(470, 356);
            this.pControleSobrecarga.TabIndex = 3;
            this.pControleSobrecarga.Tag = "114052";
            this.pControleSobrecarga.Text = "Controle de SobrecargaXX";
            this.pControleSobrecarga.UseVisualStyleBackColor = true;
            // 
            // ucConsultaDadosGerenciais_ControleSobrecarga1
            // 
            this.ucConsultaDadosGerenciais_ControleSobrecarga1.Ativa = false;
            this.ucConsultaDadosGerenciais_ControleSobrecarga1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDadosGerenciais_ControleSobrecarga1.Filtro = null;
            this.ucConsultaDadosGerenciais_ControleSobrecarga1.Location = new System.Drawing.Point(3, 3);
            this.ucConsultaDadosGerenciais_ControleSobrecarga1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucConsultaDadosGerenciais_ControleSobrecarga1.Name = "ucConsultaDadosGerenciais_ControleSobrecarga1";
            this.ucConsultaDadosGerenciais_ControleSobrecarga1.Size = new System.Drawing.Size(464, 350);
            this.ucConsultaDadosGerenciais_ControleSobrecarga1.TabIndex = 0;
            // 
            // pCapturaZeroInicial
            // 
            this.pCapturaZeroInicial.BackColor = System.Drawing.Color.Transparent;
            this.pCapturaZeroInicial.Controls.Add(this.ucConsultaDadosGerenciais_CapturaZeroInicial1);
            this.pCapturaZeroInicial.Location = new System.Drawing.Point(4, 22);
            this.pCapturaZeroInicial.Name = "pCapturaZeroInicial";
            this.pCapturaZeroInicial.Padding = new System.Windows.Forms.Padding(3);
            this.pCapturaZeroInicial.Size = new System.Drawing.Size(470, 356);
            this.pCapturaZeroInicial.TabIndex = 4;
            this.pCapturaZeroInicial.Tag = "114064";
            this.pCapturaZeroInicial.Text = "Captura de Zero InicialXX";
            this.pCapturaZeroInicial.UseVisualStyleBackColor = true;
            // 
            // ucConsultaDadosGerenciais_CapturaZeroInicial1
            // 
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Ativa = false;
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Filtro = null;
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Location = new System.Drawing.Point(3, 3);
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Name = "ucConsultaDadosGerenciais_CapturaZeroInicial1";
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Size = new System.Drawing.Size(464, 350);
            this.ucConsultaDadosGerenciais_CapturaZeroInicial1.TabIndex = 0;
            // 
            // pTransacoesPorOperador
            // 
            this.pTransacoesPorOperador.Controls.Add(this.panel2);
            this.pTransacoesPorOperador.Location = new System.Drawing.Point(4, 22);
            this.pTransacoesPorOperador.Name = "pTransacoesPorOperador";
            this.pTransacoesPorOperador.Padding = new System.Windows.Forms.Padding(3);
            this.pTransacoesPorOperador.Size = new System.Drawing.Size(470, 356);
            this.pTransacoesPorOperador.TabIndex = 5;
            this.pTransacoesPorOperador.Tag = "114139";
            this.pTransacoesPorOperador.Text = "Transações por OperadorX";
            this.pTransacoesPorOperador.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucConsultaDadosGerenciais_TransOperadores1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(464, 350);
            this.panel2.TabIndex = 1;
            // 
            // ucConsultaDadosGerenciais_TransOperadores1
            // 
            this.ucConsultaDadosGerenciais_TransOperadores1.Ativa = false;
            this.ucConsultaDadosGerenciais_TransOperadores1.ConfiguracaoAplicacao = null;
            this.ucConsultaDadosGerenciais_TransOperadores1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDadosGerenciais_TransOperadores1.Filtro = null;
            this.ucConsultaDadosGerenciais_TransOperadores1.Location = new System.Drawing.Point(0, 0);
            this.ucConsultaDadosGerenciais_TransOperadores1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucConsultaDadosGerenciais_TransOperadores1.Name = "ucConsultaDadosGerenciais_TransOperadores1";
            this.ucConsultaDadosGerenciais_TransOperadores1.Size = new System.Drawing.Size(464, 350);
            this.ucConsultaDadosGerenciais_TransOperadores1.TabIndex = 0;
            // 
            // pModoQuebra
            // 
            this.pModoQuebra.Controls.Add(this.ucConsultaDadosGerenciais_ModoQuebra1);
            this.pModoQuebra.Location = new System.Drawing.Point(4, 22);
            this.pModoQuebra.Name = "pModoQuebra";
            this.pModoQuebra.Padding = new System.Windows.Forms.Padding(3);
            this.pModoQuebra.Size = new System.Drawing.Size(470, 356);
            this.pModoQuebra.TabIndex = 6;
            this.pModoQuebra.Tag = "114143";
            this.pModoQuebra.Text = "Modo Quebra X";
            this.pModoQuebra.UseVisualStyleBackColor = true;
            // 
            // ucConsultaDadosGerenciais_ModoQuebra1
            // 
            this.ucConsultaDadosGerenciais_ModoQuebra1.Ativa = false;
            this.ucConsultaDadosGerenciais_ModoQuebra1.ConfiguracaoAplicacao = null;
            this.ucConsultaDadosGerenciais_ModoQuebra1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDadosGerenciais_ModoQuebra1.Filtro = null;
            this.ucConsultaDadosGerenciais_ModoQuebra1.Location = new System.Drawing.Point(3, 3);
            this.ucConsultaDadosGerenciais_ModoQuebra1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucConsultaDadosGerenciais_ModoQuebra1.Name = "ucConsultaDadosGerenciais_ModoQuebra1";
            this.ucConsultaDadosGerenciais_ModoQuebra1.Size = new System.Drawing.Size(464, 350);
            this.ucConsultaDadosGerenciais_ModoQuebra1.TabIndex = 0;
            // 
            // pTransacoesCanceladas
            // 
            this.pTransacoesCanceladas.Controls.Add(this.ucConsultaDadosGerenciais_TransCanceladas1);
            this.pTransacoesCanceladas.Location = new System.Drawing.Point(4, 22);
            this.pTransacoesCanceladas.Margin = new System.Windows.Forms.Padding(2);
            this.pTransacoesCanceladas.Name = "pTransacoesCanceladas";
            this.pTransacoesCanceladas.Size = new System.Drawing.Size(890, 549);
            this.pTransacoesCanceladas.TabIndex = 7;
            this.pTransacoesCanceladas.Tag = "114600";
            this.pTransacoesCanceladas.Text = "Transações CanceladasX";
            this.pTransacoesCanceladas.UseVisualStyleBackColor = true;
            // 
            // ucConsultaDadosGerenciais_TransCanceladas1
            // 
            this.ucConsultaDadosGerenciais_TransCanceladas1.Ativa = false;
            this.ucConsultaDadosGerenciais_TransCanceladas1.ConfiguracaoAplicacao = null;
            this.ucConsultaDadosGerenciais_TransCanceladas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDadosGerenciais_TransCanceladas1.Filtro = null;
            this.ucConsultaDadosGerenciais_TransCanceladas1.Location = new System.Drawing.Point(0, 0);
            this.ucConsultaDadosGerenciais_TransCanceladas1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucConsultaDadosGerenciais_TransCanceladas1.Name = "ucConsultaDadosGerenciais_TransCanceladas1";
            this.ucConsultaDadosGerenciais_TransCanceladas1.Size = new System.Drawing.Size(890, 549);
            this.ucConsultaDadosGerenciais_TransCanceladas1.TabIndex = 0;
            // 
            // btnExibir
            // 
            this.btnExibir.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.refresh_16x16;
            this.btnExibir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExibir.Location = new System.Drawing.Point(6, 94);
            this.btnExibir.Name = "btnExibir";
            this.btnExibir.Size = new System.Drawing.Size(95, 24);
            this.btnExibir.TabIndex = 24;
            this.btnExibir.Tag = "114160";
            this.btnExibir.Text = "AtualizarXX";
            this.btnExibir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExibir.UseVisualStyleBackColor = true;
            this.btnExibir.Click += new System.EventHandler(this.btnExibir_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.excel_16x16;
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(6, 67);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(95, 24);
            this.btnExportar.TabIndex = 25;
            this.btnExportar.Tag = "114229    ";
            this.btnExportar.Text = "ExportarXX";
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnAgendaExportacao
            // 
            this.btnAgendaExportacao.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.clock;
            this.btnAgendaExportacao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgendaExportacao.Location = new System.Drawing.Point(6, 124);
            this.btnAgendaExportacao.Name = "btnAgendaExportacao";
            this.btnAgendaExportacao.Size = new System.Drawing.Size(95, 44);
            this.btnAgendaExportacao.TabIndex = 26;
            this.btnAgendaExportacao.Tag = "114348  ";
            this.btnAgendaExportacao.Text = "Agendar exportaçãoX";
            this.btnAgendaExportacao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAgendaExportacao.UseVisualStyleBackColor = true;
            this.btnAgendaExportacao.Click += new System.EventHandler(this.btnAgendaExportacao_Click);
            // 
            // frConsultarDadosGerenciais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 575);
            this.ControlBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1024, 614);
            this.Name = "frConsultarDadosGerenciais";
            this.Tag = "114000";
            this.Text = "Consultar Dados GerenciaisXX";
            this.Load += new System.EventHandler(this.frConsultarDadosGerenciais_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.pPerformanceVendas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FResultadoConsultaRelatorio)).EndInit();
            this.pEtiquetasImpressas.ResumeLayout(false);
            this.pTransacoes.ResumeLayout(false);
            this.tcConsultas.ResumeLayout(false);
            this.pControleSobrecarga.ResumeLayout(false);
            this.pCapturaZeroInicial.ResumeLayout(false);
            this.pTransacoesPorOperador.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pModoQuebra.ResumeLayout(false);
            this.pTransacoesCanceladas.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSolicitarRecepcao;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.TabControl tcConsultas;
        private System.Windows.Forms.TabPage pTransacoes;
        private System.Windows.Forms.TabPage pEtiquetasImpressas;
        private System.Windows.Forms.TabPage pPerformanceVendas;
        private System.Windows.Forms.TabPage pControleSobrecarga;
        private System.Windows.Forms.TabPage pCapturaZeroInicial;
        private System.Data.DataTable FResultadoConsultaRelatorio;
        private System.Windows.Forms.TabPage pTransacoesPorOperador;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnExibir;
        private Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_TransOperadores ucConsultaDadosGerenciais_TransOperadores1;
        private Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_CapturaZeroInicial ucConsultaDadosGerenciais_CapturaZeroInicial1;
        private Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_ControleSobrecarga ucConsultaDadosGerenciais_ControleSobrecarga1;
        private Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_EtqImpressas ucConsultaDadosGerenciais_EtqImpressas1;
        private Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_Vendas ucConsultaDadosGerenciais_Vendas1;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.TabPage pModoQuebra;
        private Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_ModoQuebra ucConsultaDadosGerenciais_ModoQuebra1;
        private System.Windows.Forms.Button btnAgendaExportacao;
        private System.Windows.Forms.TabPage pTransacoesCanceladas;
        private Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_TransCanceladas ucConsultaDadosGerenciais_TransCanceladas1;
        private Alnolor.MGV6.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciaisPadrao_Transacoes ucConsultaDadosGerenciaisPadrao_Transacoes1;
    }
}
