namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frConfEmailAlerta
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FEmailAlertaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoEmailAlertaNegocio();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbConfiguracoesEmail = new System.Windows.Forms.GroupBox();
            this.nudLimiteZonaCritica = new System.Windows.Forms.NumericUpDown();
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.lbContaEmail = new System.Windows.Forms.Label();
            this.lblAssunto = new System.Windows.Forms.Label();
            this.lblLimiteZona = new System.Windows.Forms.Label();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbTipoEmailAlerta = new System.Windows.Forms.GroupBox();
            this.rbDesativado = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbTodosCasos = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbSobrecarga = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbZonaCritica = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.cbContaEmail = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtAssunto = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.gbConfiguracoesEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLimiteZonaCritica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.gbTipoEmailAlerta.SuspendLayout();
            this.SuspendLayout();
            //
            // pPrincipal
            //
            this.pPrincipal.Size = new System.Drawing.Size(386, 467);
            //
            // pBotoes
            //
            this.pBotoes.Location = new System.Drawing.Point(300, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 467);
            //
            // btnCancelar
            //
            this.btnCancelar.Visible = false;
            //
            // btnFechar
            //
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Location = new System.Drawing.Point(8, 7);
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            //
            // pTraducao
            //
            this.pTraducao.Controls.Add(this.gbTipoEmailAlerta);
            this.pTraducao.Controls.Add(this.gbConfiguracoesEmail);
            this.pTraducao.Size = new System.Drawing.Size(297, 467);
            //
            // pSair
            //
            this.pSair.Location = new System.Drawing.Point(0, 426);
            //
            // gbConfiguracoesEmail
            //
            this.gbConfiguracoesEmail.Controls.Add(this.txtAssunto);
            this.gbConfiguracoesEmail.Controls.Add(this.cbContaEmail);
            this.gbConfiguracoesEmail.Controls.Add(this.nudLimiteZonaCritica);
            this.gbConfiguracoesEmail.Controls.Add(this.txtMensagem);
            this.gbConfiguracoesEmail.Controls.Add(this.lbContaEmail);
            this.gbConfiguracoesEmail.Controls.Add(this.lblAssunto);
            this.gbConfiguracoesEmail.Controls.Add(this.lblLimiteZona);
            this.gbConfiguracoesEmail.Controls.Add(this.lblMensagem);
            this.gbConfiguracoesEmail.Location = new System.Drawing.Point(8, 132);
            this.gbConfiguracoesEmail.Name = "gbConfiguracoesEmail";
            this.gbConfiguracoesEmail.Size = new System.Drawing.Size(286, 326);
            this.gbConfiguracoesEmail.TabIndex = 6;
            this.gbConfiguracoesEmail.TabStop = false;
            this.gbConfiguracoesEmail.Tag = "85002";
            this.gbConfiguracoesEmail.Text = "EmailXX";
            //
            // nudLimiteZonaCritica
            //
            this.nudLimiteZonaCritica.Location = new System.Drawing.Point(7, 296);
            this.nudLimiteZonaCritica.Maximum = new decimal(new int[] {
                                                                          9,
                                                                          0,
                                                                          0,
                                                                          0});
            this.nudLimiteZonaCritica.Minimum = new decimal(new int[] {
                                                                          1,
                                                                          0,
                                                                          0,
                                                                          0});
            this.nudLimiteZonaCritica.Name = "nudLimiteZonaCritica";
            this.nudLimiteZonaCritica.Size = new System.Drawing.Size(120, 20);
            this.nudLimiteZonaCritica.TabIndex = 3;
            this.nudLimiteZonaCritica.Value = new decimal(new int[] {
                                                                        9,
                                                                        0,
                                                                        0,
                                                                        0});
            //
            // txtMensagem
            //
            this.txtMensagem.Location = new System.Drawing.Point(7, 126);
            this.txtMensagem.MaxLength = 1024;
            this.txtMensagem.Multiline = true;
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.Size = new System.Drawing.Size(263, 148);
            this.txtMensagem.TabIndex = 1;
            //
            // lbContaEmail
            //
            this.lbContaEmail.AutoSize = true;
            this.lbContaEmail.Location = new System.Drawing.Point(4, 22);
            this.lbContaEmail.Name = "lbContaEmail";
            this.lbContaEmail.Size = new System.Drawing.Size(95, 13);
            this.lbContaEmail.TabIndex = 0;
            this.lbContaEmail.Tag = "85003";
            this.lbContaEmail.Text = "Conta de Email:XX";
            //
            // lblAssunto
            //
            this.lblAssunto.AutoSize = true;
            this.lblAssunto.Location = new System.Drawing.Point(4, 66);
            this.lblAssunto.Name = "lblAssunto";
            this.lblAssunto.Size = new System.Drawing.Size(62, 13);
            this.lblAssunto.TabIndex = 0;
            this.lblAssunto.Tag = "85004";
            this.lblAssunto.Text = "Assunto:XX";
            //
            // lblLimiteZona
            //
            this.lblLimiteZona.AutoSize = true;
            this.lblLimiteZona.Location = new System.Drawing.Point(4, 279);
            this.lblLimiteZona.Name = "lblLimiteZona";
            this.lblLimiteZona.Size = new System.Drawing.Size(128, 13);
            this.lblLimiteZona.TabIndex = 0;
            this.lblLimiteZona.Tag = "85006";
            this.lblLimiteZona.Text = "Limite da Zona Crítica:XX";
            //
            // lblMensagem
            //
            this.lblMensagem.AutoSize = true;
            this.lblMensagem.Location = new System.Drawing.Point(3, 110);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(76, 13);
            this.lblMensagem.TabIndex = 0;
            this.lblMensagem.Tag = "85005";
            this.lblMensagem.Text = "Mensagem:XX";
            //
            // errorProvider1
            //
            this.errorProvider1.ContainerControl = this;
            //
            // gbTipoEmailAlerta
            //
            this.gbTipoEmailAlerta.Controls.Add(this.rbDesativado);
            this.gbTipoEmailAlerta.Controls.Add(this.rbTodosCasos);
            this.gbTipoEmailAlerta.Controls.Add(this.rbSobrecarga);
            this.gbTipoEmailAlerta.Controls.Add(this.rbZonaCritica);
            this.gbTipoEmailAlerta.Location = new System.Drawing.Point(8, 7);
            this.gbTipoEmailAlerta.Name = "gbTipoEmailAlerta";
            this.gbTipoEmailAlerta.Size = new System.Drawing.Size(287, 119);
            this.gbTipoEmailAlerta.TabIndex = 7;
            this.gbTipoEmailAlerta.TabStop = false;
            this.gbTipoEmailAlerta.Tag = "85001";
            this.gbTipoEmailAlerta.Text = "Tipo de email de alertaXX";
            //
            // rbDesativado
            //
            this.rbDesativado.AutoSize = true;
            this.rbDesativado.ControleNavegacao = null;
            this.rbDesativado.Location = new System.Drawing.Point(7, 19);
            this.rbDesativado.Name = "rbDesativado";
            this.rbDesativado.Size = new System.Drawing.Size(93, 17);
            this.rbDesativado.TabIndex = 1;
            this.rbDesativado.TabStop = true;
            this.rbDesativado.Tag = "85007";
            this.rbDesativado.Text = "DesativadoXX";
            this.rbDesativado.UseVisualStyleBackColor = true;
            //
            // rbTodosCasos
            //
            this.rbTodosCasos.AutoSize = true;
            this.rbTodosCasos.ControleNavegacao = null;
            this.rbTodosCasos.Location = new System.Drawing.Point(7, 89);
            this.rbTodosCasos.Name = "rbTodosCasos";
            this.rbTodosCasos.Size = new System.Drawing.Size(114, 17);
            this.rbTodosCasos.TabIndex = 4;
            this.rbTodosCasos.TabStop = true;
            this.rbTodosCasos.Tag = "85010";
            this.rbTodosCasos.Text = "Todos os casosXX";
            this.rbTodosCasos.UseVisualStyleBackColor = true;
            this.rbTodosCasos.CheckedChanged += new System.EventHandler(this.rbTodosCasos_CheckedChanged);
            //
            // rbSobrecarga
            //
            this.rbSobrecarga.AutoSize = true;
            this.rbSobrecarga.ControleNavegacao = null;
            this.rbSobrecarga.Location = new System.Drawing.Point(7, 43);
            this.rbSobrecarga.Name = "rbSobrecarga";
            this.rbSobrecarga.Size = new System.Drawing.Size(162, 17);
            this.rbSobrecarga.TabIndex = 2;
            this.rbSobrecarga.TabStop = true;
            this.rbSobrecarga.Tag = "85008";
            this.rbSobrecarga.Text = "Ocorrência de sobrecargaXX";
            this.rbSobrecarga.UseVisualStyleBackColor = true;
            //
            // rbZonaCritica
            //
            this.rbZonaCritica.AutoSize = true;
            this.rbZonaCritica.ControleNavegacao = null;
            this.rbZonaCritica.Location = new System.Drawing.Point(7, 66);
            this.rbZonaCritica.Name = "rbZonaCritica";
            this.rbZonaCritica.Size = new System.Drawing.Size(189, 17);
            this.rbZonaCritica.TabIndex = 3;
            this.rbZonaCritica.TabStop = true;
            this.rbZonaCritica.Tag = "85009";
            this.rbZonaCritica.Text = "Zona crítica de captura de zeroXX";
            this.rbZonaCritica.UseVisualStyleBackColor = true;
            this.rbZonaCritica.CheckedChanged += new System.EventHandler(this.rbZonaCritica_CheckedChanged);
            //
            // FEmailAlertaNegocio
            //
            this.FEmailAlertaNegocio.CamposCadastro = "*";
            this.FEmailAlertaNegocio.CamposListaRegistro = "*";
            this.FEmailAlertaNegocio.Chave = "EAL_CODIGO";
            this.FEmailAlertaNegocio.Codigo = "";
            this.FEmailAlertaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FEmailAlertaNegocio.Filtro = null;
            this.FEmailAlertaNegocio.IndiceAtual = "";
            this.FEmailAlertaNegocio.InsertCampoIdentity = false;
            this.FEmailAlertaNegocio.MensagemErroCadastro = null;
            this.FEmailAlertaNegocio.NomeCampoSequencial = null;
            this.FEmailAlertaNegocio.NovoRegistro = false;
            this.FEmailAlertaNegocio.NumeroUnidadeNegocio = 0;
            this.FEmailAlertaNegocio.Ordem = "EAL_CODIGO";
            this.FEmailAlertaNegocio.RealizaAuditoria = false;
            this.FEmailAlertaNegocio.SalvarEmLote = false;
            this.FEmailAlertaNegocio.StringConexao = null;
            this.FEmailAlertaNegocio.Tabela = "tbEmailAlerta";
            this.FEmailAlertaNegocio.TabelaModoSupervisao = "";
            this.FEmailAlertaNegocio.TabelaRegistrosEmLote = null;
            this.FEmailAlertaNegocio.TrabalharDesconectado = true;
            this.FEmailAlertaNegocio.Transaction = null;
            this.FEmailAlertaNegocio.UltimaExcecao = null;
            this.FEmailAlertaNegocio.UtilizaConexaoMatriz = false;
            this.FEmailAlertaNegocio.UtilizaSP = false;
            this.FEmailAlertaNegocio.ValorCampoSequencial = 0;
            this.FEmailAlertaNegocio.OnCadastroVazio += new System.EventHandler(this.FEmailAlertaNegocio_OnCadastroVazio);
            this.FEmailAlertaNegocio.OnDadoAtualizado += new System.EventHandler(this.FEmailAlertaNegocio_OnDadoAtualizado);
            this.FEmailAlertaNegocio.OnErroCadastro += new System.EventHandler(this.FEmailAlertaNegocio_OnErroCadastro);
            this.FEmailAlertaNegocio.OnErroConexao += new System.EventHandler(this.FEmailAlertaNegocio_OnErroConexao);
            //
            // cbContaEmail
            //
            this.cbContaEmail.ControleNavegacao = null;
            this.cbContaEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContaEmail.FormattingEnabled = true;
            this.cbContaEmail.Location = new System.Drawing.Point(7, 38);
            this.cbContaEmail.Name = "cbContaEmail";
            this.cbContaEmail.Obrigatorio = true;
            this.cbContaEmail.Size = new System.Drawing.Size(263, 21);
            this.cbContaEmail.TabIndex = 4;
            //
            // txtAssunto
            //
            this.txtAssunto.ControleNavegacao = null;
            this.txtAssunto.ExpressaoRegular = "";
            this.txtAssunto.Location = new System.Drawing.Point(7, 82);
            this.txtAssunto.MaxLength = 255;
            this.txtAssunto.Name = "txtAssunto";
            this.txtAssunto.Obrigatorio = true;
            this.txtAssunto.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtAssunto.ProvedorValidacao = null;
            this.txtAssunto.Size = new System.Drawing.Size(263, 20);
            this.txtAssunto.TabIndex = 7;
            this.txtAssunto.TagErro = 0;
            this.txtAssunto.ValidaEmTempoDeDigitacao = true;
            //
            // frConfEmailAlerta
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(386, 467);
            this.Name = "frConfEmailAlerta";
            this.Tag = "85000";
            this.Text = "Configurar Email de Alerta dos Relatórios de GestãoXX";
            this.OnSalvar += new System.EventHandler(this.frConfEmailAlerta_OnSalvar);
            this.Load += new System.EventHandler(this.frConfEmailAlerta_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbConfiguracoesEmail.ResumeLayout(false);
            this.gbConfiguracoesEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLimiteZonaCritica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.gbTipoEmailAlerta.ResumeLayout(false);
            this.gbTipoEmailAlerta.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// O group box com as configurações do email.
        /// </summary>
        private System.Windows.Forms.GroupBox gbConfiguracoesEmail;

        /// <summary>
        /// O numeric updown da configuracao do limite da zona critica.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudLimiteZonaCritica;
        
        /// <summary>
        /// A caixa de texto para o campo da mensagem.
        /// </summary>
        private System.Windows.Forms.TextBox txtMensagem;

        /// <summary>
        /// O label para o campo da conta de email.
        /// </summary>
        private System.Windows.Forms.Label lbContaEmail;

        /// <summary>
        /// O label do campo Assunto.
        /// </summary>
        private System.Windows.Forms.Label lblAssunto;

        /// <summary>
        /// O label para o campo do limite da zona critica.
        /// </summary>
        private System.Windows.Forms.Label lblLimiteZona;

        /// <summary>
        /// O label para o campo da mensagem.
        /// </summary>
        private System.Windows.Forms.Label lblMensagem;

        /// <summary>
        /// O objeto de negocio do cadastro de email de alerta dos relatorios de gestao
        /// </summary>
        private Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoEmailAlertaNegocio FEmailAlertaNegocio;

        /// <summary>
        /// O componente error provider.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;

        /// <summary>
        /// O group box de configurações de tipo de emails de alerta.
        /// </summary>
        private System.Windows.Forms.GroupBox gbTipoEmailAlerta;

        private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbDesativado;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbTodosCasos;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbSobrecarga;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbZonaCritica;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbContaEmail;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtAssunto;
    }
}
