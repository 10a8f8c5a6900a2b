namespace Alnolor.MGV7.Formularios.Comuns.AutoManager
{
    partial class frConfigurarHardware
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
            this.FOfdArquivo = new System.Windows.Forms.OpenFileDialog();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbTipoBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.FTipoBalancaNegocio = new Alnolor.MGV7.Negocio.Persistencia.TipoBalancaNegocio();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCodigoHardware = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtTipoHardware = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtModeloTerminal = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtTipoInformativa = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(371, 255);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(285, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 255);
            // 
            // btnSalvar
            // 
            this.btnSalvar.TabIndex = 5;
            // 
            // btnCancelar
            // 
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Tag = "35";
            // 
            // btnFechar
            // 
            this.btnFechar.TabIndex = 7;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtTipoInformativa);
            this.pTraducao.Controls.Add(this.txtModeloTerminal);
            this.pTraducao.Controls.Add(this.txtTipoHardware);
            this.pTraducao.Controls.Add(this.txtCodigoHardware);
            this.pTraducao.Controls.Add(this.label5);
            this.pTraducao.Controls.Add(this.label4);
            this.pTraducao.Controls.Add(this.label3);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.cbTipoBalanca);
            this.pTraducao.Controls.Add(this.label2);
            this.pTraducao.Size = new System.Drawing.Size(283, 255);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 214);
            // 
            // FOfdArquivo
            // 
            this.FOfdArquivo.Filter = "Texto (*.txt)|*.txt";
            this.FOfdArquivo.Tag = "";
            this.FOfdArquivo.Title = "Selecione um arquivo...XX";
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // cbTipoBalanca
            // 
            this.cbTipoBalanca.ControleNavegacao = null;
            this.cbTipoBalanca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoBalanca.FormattingEnabled = true;
            this.cbTipoBalanca.Location = new System.Drawing.Point(12, 25);
            this.cbTipoBalanca.Name = "cbTipoBalanca";
            this.cbTipoBalanca.Obrigatorio = true;
            this.cbTipoBalanca.Size = new System.Drawing.Size(195, 21);
            this.cbTipoBalanca.TabIndex = 0;
            this.cbTipoBalanca.SelectedIndexChanged += new System.EventHandler(this.cbTipoBalanca_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 4;
            this.label2.Tag = "130417";
            this.label2.Text = "Tipo de BalançaXX";
            // 
            // FTipoBalancaNegocio
            // 
            this.FTipoBalancaNegocio.CamposCadastro = "*";
            this.FTipoBalancaNegocio.CamposListaRegistro = "*";
            this.FTipoBalancaNegocio.Chave = "TPB_CODIGO";
            this.FTipoBalancaNegocio.Codigo = "";
            this.FTipoBalancaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FTipoBalancaNegocio.Filtro = null;
            this.FTipoBalancaNegocio.IndiceAtual = "";
            this.FTipoBalancaNegocio.MensagemErroCadastro = null;
            this.FTipoBalancaNegocio.NomeCampoSequencial = null;
            this.FTipoBalancaNegocio.NovoRegistro = false;
            this.FTipoBalancaNegocio.NumeroUnidadeNegocio = 0;
            this.FTipoBalancaNegocio.Ordem = "TPB_CODIGO";
            this.FTipoBalancaNegocio.SalvarEmLote = false;
            this.FTipoBalancaNegocio.StringConexao = null;
            this.FTipoBalancaNegocio.Tabela = "tbTipoBalanca";
            this.FTipoBalancaNegocio.TabelaModoSupervisao = "";
            this.FTipoBalancaNegocio.TabelaRegistrosEmLote = null;
            this.FTipoBalancaNegocio.TrabalharDesconectado = true;
            this.FTipoBalancaNegocio.Transaction = null;
            this.FTipoBalancaNegocio.UltimaExcecao = null;
            this.FTipoBalancaNegocio.UtilizaConexaoMatriz = false;
            this.FTipoBalancaNegocio.UtilizaSP = false;
            this.FTipoBalancaNegocio.ValorCampoSequencial = 0;
            this.FTipoBalancaNegocio.OnDadoAtualizado += new System.EventHandler(this.FTipoBalancaNegocio_OnDadoAtualizado);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 7;
            this.label1.Tag = "130418";
            this.label1.Text = "Código do HardwareXX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 9;
            this.label3.Tag = "130419";
            this.label3.Text = "Tipo do HardwareXX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 13);
            this.label4.TabIndex = 11;
            this.label4.Tag = "130420";
            this.label4.Text = "Modelo do TerminalXX";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 191);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 13);
            this.label5.TabIndex = 13;
            this.label5.Tag = "130421";
            this.label5.Text = "Tipo de InformativaXX";
            // 
            // txtCodigoHardware
            // 
            this.txtCodigoHardware.ControleNavegacao = null;
            this.txtCodigoHardware.ExpressaoRegular = "[^\\s]+|^$";
            this.txtCodigoHardware.Location = new System.Drawing.Point(11, 80);
            this.txtCodigoHardware.MaxLength = 8;
            this.txtCodigoHardware.Name = "txtCodigoHardware";
            this.txtCodigoHardware.Obrigatorio = false;
            this.txtCodigoHardware.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigoHardware.ProvedorValidacao = null;
            this.txtCodigoHardware.Size = new System.Drawing.Size(119, 20);
            this.txtCodigoHardware.TabIndex = 1;
            this.txtCodigoHardware.TagErro = 45505;
            this.txtCodigoHardware.ValidaEmTempoDeDigitacao = true;
            // 
            // txtTipoHardware
            // 
            this.txtTipoHardware.ControleNavegacao = null;
            this.txtTipoHardware.ExpressaoRegular = "[^\\s]+|^$";
            this.txtTipoHardware.Location = new System.Drawing.Point(11, 123);
            this.txtTipoHardware.MaxLength = 8;
            this.txtTipoHardware.Name = "txtTipoHardware";
            this.txtTipoHardware.Obrigatorio = false;
            this.txtTipoHardware.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtTipoHardware.ProvedorValidacao = null;
            this.txtTipoHardware.Size = new System.Drawing.Size(119, 20);
            this.txtTipoHardware.TabIndex = 2;
            this.txtTipoHardware.TagErro = 45505;
            this.txtTipoHardware.ValidaEmTempoDeDigitacao = true;
            // 
            // txtModeloTerminal
            // 
            this.txtModeloTerminal.ControleNavegacao = null;
            this.txtModeloTerminal.ExpressaoRegular = "[^\\s]+|^$";
            this.txtModeloTerminal.Location = new System.Drawing.Point(11, 166);
            this.txtModeloTerminal.MaxLength = 8;
            this.txtModeloTerminal.Name = "txtModeloTerminal";
            this.txtModeloTerminal.Obrigatorio = false;
            this.txtModeloTerminal.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtModeloTerminal.ProvedorValidacao = null;
            this.txtModeloTerminal.Size = new System.Drawing.Size(119, 20);
            this.txtModeloTerminal.TabIndex = 3;
            this.txtModeloTerminal.TagErro = 45505;
            this.txtModeloTerminal.ValidaEmTempoDeDigitacao = true;
            // 
            // txtTipoInformativa
            // 
            this.txtTipoInformativa.ControleNavegacao = null;
            this.txtTipoInformativa.ExpressaoRegular = "[^\\s]+|^$";
            this.txtTipoInformativa.Location = new System.Drawing.Point(11, 209);
            this.txtTipoInformativa.MaxLength = 8;
            this.txtTipoInformativa.Name = "txtTipoInformativa";
            this.txtTipoInformativa.Obrigatorio = false;
            this.txtTipoInformativa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtTipoInformativa.ProvedorValidacao = null;
            this.txtTipoInformativa.Size = new System.Drawing.Size(119, 20);
            this.txtTipoInformativa.TabIndex = 4;
            this.txtTipoInformativa.TagErro = 45505;
            this.txtTipoInformativa.ValidaEmTempoDeDigitacao = true;
            // 
            // frConfigurarHardware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 255);
            this.Name = "frConfigurarHardware";
            this.Tag = "130416";
            this.Text = "Configuração dos HardwaresXX";
            this.OnSalvar += new System.EventHandler(this.frConfigurarHardware_OnSalvar);
            this.OnCancelar += new System.EventHandler(this.frConfigurarHardware_OnCancelar);
            this.Load += new System.EventHandler(this.frConfigurarHardware_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
