using System;
using System.Windows.Forms;
using System.Drawing;


using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.AutoManager
{
    partial class frConfiguraAutoManager : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
    {
        #region Constantes

        public struct CONSTANTES
        {
            public const int TAG_TITULO_PESQUISA = 14619;
        }
        #endregion

        private Button btnFinalizar;
        private Button btnAbreCaixaDialogo;
        private Controles.ValidacaoTextBox txtArquivoAutoManager;
        private OpenFileDialog FOfdArquivo;
        private Label label2;
        private Label label1;
        private Label lbCodigo;
        private ConfiguracaoAplicacaoNegocio FconfiguracaoAplicacaoNegocio;
        private Controles.ValidacaoTextBox txtCodigoEmpresa;
        private Controles.ValidacaoTextBox txtNomeEmpresa;
        private ErrorProvider FProvedorErros;
        private Button btnConfigurarAplicacoes;
        private Button btnConfigurarHardware;
        private Controles.ValidacaoTextBox txtNomeArqLock;
        private Label label5;
        private CheckBox ckLock;
        private Controles.ValidacaoTextBox txtCodTerminal;
        private Label label4;
        private Controles.ValidacaoTextBox txtModeloTerminal;
        private Label label3;
        private Controles.ValidacaoTextBox txtCodTipoHardware;
        private Label label6;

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
            this.btnFinalizar = new System.Windows.Forms.Button();
            this.btnAbreCaixaDialogo = new System.Windows.Forms.Button();
            this.txtArquivoAutoManager = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FOfdArquivo = new System.Windows.Forms.OpenFileDialog();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.FconfiguracaoAplicacaoNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoAplicacaoNegocio();
            this.txtNomeEmpresa = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtCodigoEmpresa = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnConfigurarAplicacoes = new System.Windows.Forms.Button();
            this.btnConfigurarHardware = new System.Windows.Forms.Button();
            this.txtModeloTerminal = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCodTerminal = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckLock = new System.Windows.Forms.CheckBox();
            this.txtNomeArqLock = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCodTipoHardware = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(567, 389);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(481, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 389);
            this.pBotoes.TabIndex = 1;
            // 
            // btnSalvar
            // 
            this.btnSalvar.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Tag = "35";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtCodTipoHardware);
            this.pTraducao.Controls.Add(this.label6);
            this.pTraducao.Controls.Add(this.txtNomeArqLock);
            this.pTraducao.Controls.Add(this.label5);
            this.pTraducao.Controls.Add(this.ckLock);
            this.pTraducao.Controls.Add(this.txtCodTerminal);
            this.pTraducao.Controls.Add(this.label4);
            this.pTraducao.Controls.Add(this.txtModeloTerminal);
            this.pTraducao.Controls.Add(this.label3);
            this.pTraducao.Controls.Add(this.btnConfigurarHardware);
            this.pTraducao.Controls.Add(this.btnConfigurarAplicacoes);
            this.pTraducao.Controls.Add(this.txtCodigoEmpresa);
            this.pTraducao.Controls.Add(this.txtNomeEmpresa);
            this.pTraducao.Controls.Add(this.label2);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.btnAbreCaixaDialogo);
            this.pTraducao.Controls.Add(this.txtArquivoAutoManager);
            this.pTraducao.Controls.Add(this.btnFinalizar);
            this.pTraducao.Size = new System.Drawing.Size(484, 389);
            this.pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 348);
            // 
            // btnFinalizar
            // 
            this.btnFinalizar.Location = new System.Drawing.Point(12, 355);
            this.btnFinalizar.Name = "btnFinalizar";
            this.btnFinalizar.Size = new System.Drawing.Size(200, 23);
            this.btnFinalizar.TabIndex = 10;
            this.btnFinalizar.Tag = "130405";
            this.btnFinalizar.Text = "Desvincular Loja do AutoManagerXX";
            this.btnFinalizar.UseVisualStyleBackColor = true;
            this.btnFinalizar.Click += new System.EventHandler(this.btnFinalizar_Click);
            // 
            // btnAbreCaixaDialogo
            // 
            this.btnAbreCaixaDialogo.Location = new System.Drawing.Point(305, 23);
            this.btnAbreCaixaDialogo.Name = "btnAbreCaixaDialogo";
            this.btnAbreCaixaDialogo.Size = new System.Drawing.Size(24, 21);
            this.btnAbreCaixaDialogo.TabIndex = 1;
            this.btnAbreCaixaDialogo.Text = "...";
            this.btnAbreCaixaDialogo.UseVisualStyleBackColor = true;
            this.btnAbreCaixaDialogo.Click += new System.EventHandler(this.btnAbreCaixaDialogo_Click);
            // 
            // txtArquivoAutoManager
            // 
            this.txtArquivoAutoManager.ControleNavegacao = null;
            this.txtArquivoAutoManager.ExpressaoRegular = "";
            this.txtArquivoAutoManager.Location = new System.Drawing.Point(12, 23);
            this.txtArquivoAutoManager.MaxLength = 20;
            this.txtArquivoAutoManager.Name = "txtArquivoAutoManager";
            this.txtArquivoAutoManager.Obrigatorio = true;
            this.txtArquivoAutoManager.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtArquivoAutoManager.ProvedorValidacao = null;
            this.txtArquivoAutoManager.Size = new System.Drawing.Size(288, 20);
            this.txtArquivoAutoManager.TabIndex = 0;
            this.txtArquivoAutoManager.TagErro = 0;
            this.txtArquivoAutoManager.ValidaEmTempoDeDigitacao = true;
            // 
            // FOfdArquivo
            // 
            this.FOfdArquivo.Filter = "Texto (*.txt)|*.txt";
            this.FOfdArquivo.Tag = "";
            this.FOfdArquivo.Title = "Selecione um arquivo...XX";
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 7);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(129, 13);
            this.lbCodigo.TabIndex = 13;
            this.lbCodigo.Tag = "130401";
            this.lbCodigo.Text = "Arquivo de Integração XX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 14;
            this.label1.Tag = "130402";
            this.label1.Text = "Código da Empresa XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(248, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 15;
            this.label2.Tag = "130403";
            this.label2.Text = "Nome da Empresa XX";
            // 
            // FconfiguracaoAplicacaoNegocio
            // 
            this.FconfiguracaoAplicacaoNegocio.CamposCadastro = "*";
            this.FconfiguracaoAplicacaoNegocio.CamposListaRegistro = "*";
            this.FconfiguracaoAplicacaoNegocio.Chave = "CFG_CODIGO";
            this.FconfiguracaoAplicacaoNegocio.Codigo = "";
            this.FconfiguracaoAplicacaoNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FconfiguracaoAplicacaoNegocio.Filtro = null;
            this.FconfiguracaoAplicacaoNegocio.IndiceAtual = "";
            this.FconfiguracaoAplicacaoNegocio.MensagemErroCadastro = null;
            this.FconfiguracaoAplicacaoNegocio.ModoWizard = false;
            this.FconfiguracaoAplicacaoNegocio.NomeCampoSequencial = null;
            this.FconfiguracaoAplicacaoNegocio.NovoRegistro = false;
            this.FconfiguracaoAplicacaoNegocio.NumeroUnidadeNegocio = 0;
            this.FconfiguracaoAplicacaoNegocio.Ordem = "CFG_CODIGO";
            this.FconfiguracaoAplicacaoNegocio.SalvarEmLote = false;
            this.FconfiguracaoAplicacaoNegocio.StringConexao = null;
            this.FconfiguracaoAplicacaoNegocio.Tabela = "tbConfiguracao";
            this.FconfiguracaoAplicacaoNegocio.TabelaModoSupervisao = "";
            this.FconfiguracaoAplicacaoNegocio.TabelaRegistrosEmLote = null;
            this.FconfiguracaoAplicacaoNegocio.TrabalharDesconectado = true;
            this.FconfiguracaoAplicacaoNegocio.Transaction = null;
            this.FconfiguracaoAplicacaoNegocio.UltimaExcecao = null;
            this.FconfiguracaoAplicacaoNegocio.UtilizaConexaoMatriz = false;
            this.FconfiguracaoAplicacaoNegocio.UtilizaSP = false;
            this.FconfiguracaoAplicacaoNegocio.ValorCampoSequencial = 0;
            this.FconfiguracaoAplicacaoNegocio.OnCadastroVazio += new System.EventHandler(this.FconfiguracaoAplicacaoNegocio_OnCadastroVazio);
            this.FconfiguracaoAplicacaoNegocio.OnDadoAtualizado += new System.EventHandler(this.FconfiguracaoAplicacaoNegocio_OnDadoAtualizado);
            // 
            // txtNomeEmpresa
            // 
            this.txtNomeEmpresa.ControleNavegacao = null;
            this.txtNomeEmpresa.ExpressaoRegular = "[^\\s]+|^$";
            this.txtNomeEmpresa.Location = new System.Drawing.Point(251, 71);
            this.txtNomeEmpresa.MaxLength = 30;
            this.txtNomeEmpresa.Name = "txtNomeEmpresa";
            this.txtNomeEmpresa.Obrigatorio = false;
            this.txtNomeEmpresa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNomeEmpresa.ProvedorValidacao = null;
            this.txtNomeEmpresa.Size = new System.Drawing.Size(200, 20);
            this.txtNomeEmpresa.TabIndex = 2;
            this.txtNomeEmpresa.TagErro = 45505;
            this.txtNomeEmpresa.ValidaEmTempoDeDigitacao = true;
            // 
            // txtCodigoEmpresa
            // 
            this.txtCodigoEmpresa.ControleNavegacao = null;
            this.txtCodigoEmpresa.ExpressaoRegular = "[^\\s]+|^$";
            this.txtCodigoEmpresa.Location = new System.Drawing.Point(12, 71);
            this.txtCodigoEmpresa.MaxLength = 20;
            this.txtCodigoEmpresa.Name = "txtCodigoEmpresa";
            this.txtCodigoEmpresa.Obrigatorio = false;
            this.txtCodigoEmpresa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigoEmpresa.ProvedorValidacao = null;
            this.txtCodigoEmpresa.Size = new System.Drawing.Size(200, 20);
            this.txtCodigoEmpresa.TabIndex = 1;
            this.txtCodigoEmpresa.TagErro = 45505;
            this.txtCodigoEmpresa.ValidaEmTempoDeDigitacao = true;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // btnConfigurarAplicacoes
            // 
            this.btnConfigurarAplicacoes.Location = new System.Drawing.Point(12, 279);
            this.btnConfigurarAplicacoes.Name = "btnConfigurarAplicacoes";
            this.btnConfigurarAplicacoes.Size = new System.Drawing.Size(200, 23);
            this.btnConfigurarAplicacoes.TabIndex = 8;
            this.btnConfigurarAplicacoes.Tag = "130414";
            this.btnConfigurarAplicacoes.Text = "Configurar Aplicações AlnolorXX";
            this.btnConfigurarAplicacoes.UseVisualStyleBackColor = true;
            this.btnConfigurarAplicacoes.Click += new System.EventHandler(this.btnConfigurarAplicacoes_Click);
            // 
            // btnConfigurarHardware
            // 
            this.btnConfigurarHardware.Location = new System.Drawing.Point(12, 317);
            this.btnConfigurarHardware.Name = "btnConfigurarHardware";
            this.btnConfigurarHardware.Size = new System.Drawing.Size(200, 23);
            this.btnConfigurarHardware.TabIndex = 9;
            this.btnConfigurarHardware.Tag = "130415";
            this.btnConfigurarHardware.Text = "Configurar HardwaresXX";
            this.btnConfigurarHardware.UseVisualStyleBackColor = true;
            this.btnConfigurarHardware.Click += new System.EventHandler(this.btnConfigurarHardware_Click);
            // 
            // txtModeloTerminal
            // 
            this.txtModeloTerminal.ControleNavegacao = null;
            this.txtModeloTerminal.ExpressaoRegular = "[^\\s]+|^$";
            this.txtModeloTerminal.Location = new System.Drawing.Point(251, 120);
            this.txtModeloTerminal.MaxLength = 8;
            this.txtModeloTerminal.Name = "txtModeloTerminal";
            this.txtModeloTerminal.Obrigatorio = false;
            this.txtModeloTerminal.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtModeloTerminal.ProvedorValidacao = null;
            this.txtModeloTerminal.Size = new System.Drawing.Size(200, 20);
            this.txtModeloTerminal.TabIndex = 4;
            this.txtModeloTerminal.TagErro = 45505;
            this.txtModeloTerminal.ValidaEmTempoDeDigitacao = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(182, 13);
            this.label3.TabIndex = 17;
            this.label3.Tag = "130094    ";
            this.label3.Text = "Código do Terminal - Pacote MGVXX";
            // 
            // txtCodTerminal
            // 
            this.txtCodTerminal.ControleNavegacao = null;
            this.txtCodTerminal.ExpressaoRegular = "[^\\s]+|^$";
            this.txtCodTerminal.Location = new System.Drawing.Point(12, 120);
            this.txtCodTerminal.MaxLength = 8;
            this.txtCodTerminal.Name = "txtCodTerminal";
            this.txtCodTerminal.Obrigatorio = false;
            this.txtCodTerminal.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodTerminal.ProvedorValidacao = null;
            this.txtCodTerminal.Size = new System.Drawing.Size(200, 20);
            this.txtCodTerminal.TabIndex = 3;
            this.txtCodTerminal.TagErro = 45505;
            this.txtCodTerminal.ValidaEmTempoDeDigitacao = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(188, 13);
            this.label4.TabIndex = 19;
            this.label4.Tag = "130095";
            this.label4.Text = "Código do Hardware - Pacote MGVXX";
            // 
            // ckLock
            // 
            this.ckLock.AutoSize = true;
            this.ckLock.Location = new System.Drawing.Point(12, 205);
            this.ckLock.Name = "ckLock";
            this.ckLock.Size = new System.Drawing.Size(327, 17);
            this.ckLock.TabIndex = 6;
            this.ckLock.Tag = "130096";
            this.ckLock.Text = "Utiliza arquivo de bloqueio (lock) para acesso às informativasXX";
            this.ckLock.UseVisualStyleBackColor = true;
            this.ckLock.CheckedChanged += new System.EventHandler(this.ckLock_CheckedChanged);
            // 
            // txtNomeArqLock
            // 
            this.txtNomeArqLock.ControleNavegacao = null;
            this.txtNomeArqLock.Enabled = false;
            this.txtNomeArqLock.ExpressaoRegular = "[^\\s]+|^$";
            this.txtNomeArqLock.Location = new System.Drawing.Point(34, 241);
            this.txtNomeArqLock.MaxLength = 30;
            this.txtNomeArqLock.Name = "txtNomeArqLock";
            this.txtNomeArqLock.Obrigatorio = false;
            this.txtNomeArqLock.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNomeArqLock.ProvedorValidacao = null;
            this.txtNomeArqLock.Size = new System.Drawing.Size(200, 20);
            this.txtNomeArqLock.TabIndex = 7;
            this.txtNomeArqLock.TagErro = 45505;
            this.txtNomeArqLock.ValidaEmTempoDeDigitacao = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 225);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 13);
            this.label5.TabIndex = 6;
            this.label5.Tag = "130097";
            this.label5.Text = "Nome do arquivo de bloqueioXX";
            // 
            // txtCodTipoHardware
            // 
            this.txtCodTipoHardware.ControleNavegacao = null;
            this.txtCodTipoHardware.ExpressaoRegular = "[^\\s]+|^$";
            this.txtCodTipoHardware.Location = new System.Drawing.Point(12, 167);
            this.txtCodTipoHardware.MaxLength = 8;
            this.txtCodTipoHardware.Name = "txtCodTipoHardware";
            this.txtCodTipoHardware.Obrigatorio = false;
            this.txtCodTipoHardware.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodTipoHardware.ProvedorValidacao = null;
            this.txtCodTipoHardware.Size = new System.Drawing.Size(200, 20);
            this.txtCodTipoHardware.TabIndex = 5;
            this.txtCodTipoHardware.TagErro = 45505;
            this.txtCodTipoHardware.ValidaEmTempoDeDigitacao = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 13);
            this.label6.TabIndex = 22;
            this.label6.Tag = "130437";
            this.label6.Text = "Código do tipo de hardwareXX";
            // 
            // frConfiguraAutoManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 389);
            this.Name = "frConfiguraAutoManager";
            this.Tag = "130400";
            this.Text = "Configuração do Auto ManagerXX";
            this.OnSalvar += new System.EventHandler(this.frConfiguraAutoManager_OnSalvar);
            this.Load += new System.EventHandler(this.frConfiguraAutoManager_Load);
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
