namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frAgendamentosAttFirmware
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.ckAtivado = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lbHorario = new System.Windows.Forms.Label();
            this.FAgendamentoNegocio = new Alnolor.MGV7.Negocio.Persistencia.AgendamentoNegocio();
            this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.ckSimultaneidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            this.lbNumeroTentativas = new System.Windows.Forms.Label();
            this.lbNovaVersao = new System.Windows.Forms.Label();
            this.gbItensSelecionados = new System.Windows.Forms.GroupBox();
            this.lbxItensSelecionados = new System.Windows.Forms.ListBox();
            this.lbData = new System.Windows.Forms.Label();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.gbTentativasComunicacao.SuspendLayout();
            this.gbItensSelecionados.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FAgendamentoNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.KeyDown += new System.Windows.Forms.KeyEventHandler(this.navGeral_KeyDown);
            this.navGeral.Location = new System.Drawing.Point(704, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 231);
            this.navGeral.TabIndex = 0;
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(794, 49);
            this.pConsulta.TabIndex = 0;
            // 
            // lbCodigoPesquisa
            // 
            this.lbCodigoPesquisa.TabIndex = 0;
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(440, 0);
            this.pOrganizaBotoes.TabIndex = 2;
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.Location = new System.Drawing.Point(270, 13);
            this.btnConsultaComplexa.TabIndex = 1;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.Location = new System.Drawing.Point(189, 13);
            this.btnConsultaSimples.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbTentativasComunicacao);
            this.pTraducao.Controls.Add(this.lbNovaVersao);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.gbItensSelecionados);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.ckSimultaneidade);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Controls.Add(this.ckAtivado);
            this.pTraducao.Controls.Add(this.lbHorario);
            this.pTraducao.Size = new System.Drawing.Size(704, 231);
            this.pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(794, 268);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 231);
            this.pContador.Size = new System.Drawing.Size(794, 37);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 9;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 107500;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(4, 13);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(57, 13);
            this.lbCodigo.TabIndex = 0;
            this.lbCodigo.Tag = "24007";
            this.lbCodigo.Text = "Código:XX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.SystemColors.Control;
            this.txtCodigo.ControleNavegacao = null;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(55, 9);
            this.txtCodigo.MaxLength = 0;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = false;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new System.Drawing.Size(50, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TagErro = 0;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "";
            this.txtDescricao.Location = new System.Drawing.Point(179, 9);
            this.txtDescricao.MaxLength = 255;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(297, 20);
            this.txtDescricao.TabIndex = 2;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(119, 13);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(72, 13);
            this.lbDescricao.TabIndex = 1;
            this.lbDescricao.Tag = "24008";
            this.lbDescricao.Text = "Descrição:XX";
            // 
            // ckAtivado
            // 
            this.ckAtivado.AutoSize = true;
            this.ckAtivado.ControleNavegacao = this.navGeral;
            this.ckAtivado.Location = new System.Drawing.Point(498, 11);
            this.ckAtivado.Name = "ckAtivado";
            this.ckAtivado.Size = new System.Drawing.Size(76, 17);
            this.ckAtivado.TabIndex = 3;
            this.ckAtivado.Tag = "24009";
            this.ckAtivado.Text = "AtivadoXX";
            this.ckAtivado.UseVisualStyleBackColor = true;
            // 
            // lbHorario
            // 
            this.lbHorario.AutoSize = true;
            this.lbHorario.Location = new System.Drawing.Point(12, 76);
            this.lbHorario.Name = "lbHorario";
            this.lbHorario.Size = new System.Drawing.Size(152, 13);
            this.lbHorario.TabIndex = 5;
            this.lbHorario.Tag = "24013";
            this.lbHorario.Text = "Horário inicial da execução:XX";
            // 
            // FAgendamentoNegocio
            // 
            this.FAgendamentoNegocio.Ativado = false;
            this.FAgendamentoNegocio.Balancas = null;
            this.FAgendamentoNegocio.CamposCadastro = "*";
            this.FAgendamentoNegocio.CamposListaRegistro = "*";
            this.FAgendamentoNegocio.Chave = "AGN_CODIGO";
            this.FAgendamentoNegocio.Codigo = "";
            this.FAgendamentoNegocio.Conexao = null;
            this.FAgendamentoNegocio.ConfComunicacaoTO = null;
            this.FAgendamentoNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FAgendamentoNegocio.DataExecucao = new System.DateTime(2008, 11, 25, 14, 33, 15, 163);
            this.FAgendamentoNegocio.Departamentos = null;
            this.FAgendamentoNegocio.Descricao = "";
            this.FAgendamentoNegocio.Filtro = "tbAgendamento.CCO_CODIGO in (SELECT CCO_CODIGO FROM tbCfgComunicacao WHERE CCO_TIP" +
                "O = 10)";
            this.FAgendamentoNegocio.GroupBy = null;
            this.FAgendamentoNegocio.HorarioInicialExecucao = new System.DateTime(2008, 11, 25, 14, 33, 15, 163);
            this.FAgendamentoNegocio.IndiceAtual = "";
            this.FAgendamentoNegocio.InsertCampoIdentity = false;
            this.FAgendamentoNegocio.Join = null;
            this.FAgendamentoNegocio.ListaOpcoesComunicacao = null;
            this.FAgendamentoNegocio.LogErro = null;
            this.FAgendamentoNegocio.MensagemErroCadastro = null;
            this.FAgendamentoNegocio.NomeCampoSequencial = null;
            this.FAgendamentoNegocio.NovoRegistro = false;
            this.FAgendamentoNegocio.NumeroTentativas = 0;
            this.FAgendamentoNegocio.Ordem = "AGN_CODIGO";
            this.FAgendamentoNegocio.PeriodoExecucao = false;
            this.FAgendamentoNegocio.RealizaAuditoria = false;
            this.FAgendamentoNegocio.SalvarEmLote = false;
            this.FAgendamentoNegocio.Simultaneo = false;
            this.FAgendamentoNegocio.StringConexao = null;
            this.FAgendamentoNegocio.Tabela = "tbAgendamento";
            this.FAgendamentoNegocio.TabelaModoSupervisao = "";
            this.FAgendamentoNegocio.TabelaRegistrosEmLote = null;
            this.FAgendamentoNegocio.Tipo = Alnolor.MGV7.Comuns.Enums.TipoConfiguracaoComunicacaoEnum.AtualizarFirmwareBalancas;
            this.FAgendamentoNegocio.TrabalharDesconectado = true;
            this.FAgendamentoNegocio.Transaction = null;
            this.FAgendamentoNegocio.UltimaExcecao = null;
            this.FAgendamentoNegocio.UtilizaSP = false;
            this.FAgendamentoNegocio.ValorCampoSequencial = 0;
            this.FAgendamentoNegocio.VersaoAtualizacaoAutomatica = null;
            this.FAgendamentoNegocio.OnCadastroVazio += new System.EventHandler(this.FAgendamentoNegocio_OnCadastroVazio);
            this.FAgendamentoNegocio.OnDadoAtualizado += new System.EventHandler(this.FAgendamentoNegocio_OnDadoAtualizado);
            this.FAgendamentoNegocio.OnErroCadastro += new System.EventHandler(this.FAgendamentoNegocio_OnErroCadastro);
            this.FAgendamentoNegocio.OnErroConexao += new System.EventHandler(this.FAgendamentoNegocio_OnErroConexao);
            // 
            // FEstadoBotoesNavegacao
            // 
            this.FEstadoBotoesNavegacao.botaoAnterior = true;
            this.FEstadoBotoesNavegacao.botaoExcluir = true;
            this.FEstadoBotoesNavegacao.botaoIgnorar = true;
            this.FEstadoBotoesNavegacao.botaoInclusao = true;
            this.FEstadoBotoesNavegacao.botaoPrimeiro = true;
            this.FEstadoBotoesNavegacao.botaoProximo = true;
            this.FEstadoBotoesNavegacao.botaoSair = true;
            this.FEstadoBotoesNavegacao.botaoSalvar = true;
            this.FEstadoBotoesNavegacao.botaoUltimo = true;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // ckSimultaneidade
            // 
            this.ckSimultaneidade.AutoSize = true;
            this.ckSimultaneidade.ControleNavegacao = this.navGeral;
            this.ckSimultaneidade.Location = new System.Drawing.Point(580, 11);
            this.ckSimultaneidade.Name = "ckSimultaneidade";
            this.ckSimultaneidade.Size = new System.Drawing.Size(230, 17);
            this.ckSimultaneidade.TabIndex = 4;
            this.ckSimultaneidade.Tag = "22038";
            this.ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            this.ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // gbTentativasComunicacao
            // 
            this.gbTentativasComunicacao.Controls.Add(this.lbNumeroTentativas);
            this.gbTentativasComunicacao.Location = new System.Drawing.Point(264, 69);
            this.gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            this.gbTentativasComunicacao.Size = new System.Drawing.Size(430, 41);
            this.gbTentativasComunicacao.TabIndex = 0;
            this.gbTentativasComunicacao.TabStop = false;
            this.gbTentativasComunicacao.Tag = "22035";
            this.gbTentativasComunicacao.Text = "Tentativas de ComunicaçãoXX";
            // 
            // lbNumeroTentativas
            // 
            this.lbNumeroTentativas.AutoSize = true;
            this.lbNumeroTentativas.Location = new System.Drawing.Point(3, 20);
            this.lbNumeroTentativas.Name = "lbNumeroTentativas";
            this.lbNumeroTentativas.Size = new System.Drawing.Size(275, 13);
            this.lbNumeroTentativas.TabIndex = 0;
            this.lbNumeroTentativas.Tag = "22036";
            this.lbNumeroTentativas.Text = "Número de tentativas durante a transmissão de dadosXX";
            // 
            // lbNovaVersao
            // 
            this.lbNovaVersao.AutoSize = true;
            this.lbNovaVersao.Location = new System.Drawing.Point(267, 46);
            this.lbNovaVersao.Name = "lbNovaVersao";
            this.lbNovaVersao.Size = new System.Drawing.Size(88, 13);
            this.lbNovaVersao.TabIndex = 1;
            this.lbNovaVersao.Tag = "2002249";
            this.lbNovaVersao.Text = "Nova versão: XX";
            // 
            // gbItensSelecionados
            // 
            this.gbItensSelecionados.Controls.Add(this.lbxItensSelecionados);
            this.gbItensSelecionados.Location = new System.Drawing.Point(7, 98);
            this.gbItensSelecionados.Name = "gbItensSelecionados";
            this.gbItensSelecionados.Size = new System.Drawing.Size(248, 130);
            this.gbItensSelecionados.TabIndex = 1000;
            this.gbItensSelecionados.TabStop = false;
            this.gbItensSelecionados.Tag = "2002251";
            this.gbItensSelecionados.Text = "Balança(s) para atualizarXX";
            // 
            // lbxItensSelecionados
            // 
            this.lbxItensSelecionados.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lbxItensSelecionados.FormattingEnabled = true;
            this.lbxItensSelecionados.HorizontalScrollbar = true;
            this.lbxItensSelecionados.Location = new System.Drawing.Point(6, 19);
            this.lbxItensSelecionados.Name = "lbxItensSelecionados";
            this.lbxItensSelecionados.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbxItensSelecionados.Size = new System.Drawing.Size(226, 95);
            this.lbxItensSelecionados.TabIndex = 0;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(12, 46);
            this.lbData.MaximumSize = new System.Drawing.Size(244, 0);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(240, 13);
            this.lbData.TabIndex = 2;
            this.lbData.Tag = "24011";
            this.lbData.Text = "Data agendada para atualização automaática:XX";
            this.lbData.Click += new System.EventHandler(this.lbData_Click);
            // 
            // frAgendamentosAttFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 317);
            this.ContaRegistros = true;
            this.KeyPreview = true;
            this.Name = "frAgendamentosAttFirmware";
            this.Tag = "2002248";
            this.Text = "Agendamentos atualização automáticaXX";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frCadAgendamentoCargas_KeyPress);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.gbTentativasComunicacao.ResumeLayout(false);
            this.gbTentativasComunicacao.PerformLayout();
            this.gbItensSelecionados.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDescricao;
        private System.Windows.Forms.Label lbDescricao;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckAtivado;
        private System.Windows.Forms.Label lbHorario;
        private Alnolor.MGV7.Negocio.Persistencia.AgendamentoNegocio FAgendamentoNegocio;
        private Alnolor.Componentes.EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckSimultaneidade;
        private System.Windows.Forms.GroupBox gbTentativasComunicacao;
        private System.Windows.Forms.Label lbNumeroTentativas;
        private System.Windows.Forms.Label lbNovaVersao;
        private System.Windows.Forms.Label lbData;
        private System.Windows.Forms.GroupBox gbItensSelecionados;
        private System.Windows.Forms.ListBox lbxItensSelecionados;
    }
}
