/*
 * Edits the records of table tbCE4, keyed by CE4_CODIGO, through navGeral, which drives the
 * business object FCampoExtra4Negocio. When a record is shown, OnPreencheDadosFormulario copies
 * the business object's FCampoExtra4TO into the boxes. Before a save, NavGeral_AntesDeSalvar
 * checks the connection and the data, then copies the boxes back into the TO with each line of
 * Dados padded to 56 characters. The two alignment buttons set FAlinhamentoTexto and reformat the
 * text. The other handlers react to navGeral and business-object events: they clear or enable
 * controls, rewrite the code without its leading zero, refresh the count and write process log
 * entries.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    using System;
    using System.Windows.Forms;
    using Alnolor.Componentes;
    using Alnolor.MGV7.Formularios.Base;
    using Alnolor.MGV7.Formularios.Controles;
    using Alnolor.MGV7.Formularios.Controles.Enums;
    using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
    using Alnolor.MGV7.Negocio;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.Componentes.Logger;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Formularios.Properties;

    /// <summary>
    /// navGeral, the panels, ErrorProviderCad, ConfiguraBotoes, MostraMensagem and TrataException
    /// are not declared in this class, so they come from frManutencaoCad.
    /// </summary>
    public class frCadCampoExtra4 : frManutencaoCad
    {
        #region Atributos

            private System.Windows.Forms.Label lbCodigo;
            private System.Windows.Forms.Label lbNumeroLinhas;
            private System.Windows.Forms.Label lbData;
            private System.Windows.Forms.Label lbObservacao;
            private System.Windows.Forms.Label lbDados;
            private ValidacaoTextBox txtData;
            private ValidacaoTextBox txtCodigo;
            private ValidacaoTextBox txtObservacao;
            private ValidacaoTextBox txtNumeroLinhas;
            private ValidacaoTextBox txtDados;
            private System.Windows.Forms.Button btnAlinhaCentralizado;
            private System.Windows.Forms.Button btnAlinhaEsquerda;
            /// <summary>
            /// Validates txtDados as label text; InitializeComponent sets it to 56 characters per
            /// line and at most 5 lines.
            /// </summary>
            private EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;
            /// <summary>
            /// Shared by txtCodigo and the search box txtCmpPesquisa, which both also use the
            /// pattern "0?[1-9][0-9]*".
            /// </summary>
            private InteirosProvedorValidacao FInteirosProvedorValidacao;
            /// <summary>
            /// Assigned as navGeral.Cadastro, so navGeral loads, saves and deletes through it; its
            /// FCampoExtra4TO carries the record's fields between the form and persistence.
            /// </summary>
            private CampoExtra4Negocio FCampoExtra4Negocio;

            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Only the two alignment buttons change this value. LimpaCampos does not reset it.
            /// </summary>
            private TipoAlinhamentoEnum FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
        #endregion

        #region Destrutores

            /// <summary>
            /// Libera os recursos que estão sendo utilizados.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // Owned components are only released on an explicit Dispose, not from the
                // finalizer path; the base form is released in both cases.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        #endregion Destrutores

        #region Código gerado pelo Designer

            /// <summary>
            /// txtCodigo, txtData and txtNumeroLinhas start disabled, and txtData and
            /// txtNumeroLinhas are also read-only and out of the tab order, so their text is only
            /// ever set from code in this class.
            /// </summary>
            private void InitializeComponent()
            {
                this.lbCodigo = new System.Windows.Forms.Label();
                this.lbNumeroLinhas = new System.Windows.Forms.Label();
                this.lbData = new System.Windows.Forms.Label();
                this.lbObservacao = new System.Windows.Forms.Label();
                this.lbDados = new System.Windows.Forms.Label();
                this.txtCodigo = new ValidacaoTextBox();
                this.FInteirosProvedorValidacao = new InteirosProvedorValidacao();
                this.txtData = new ValidacaoTextBox();
                this.txtNumeroLinhas = new ValidacaoTextBox();
                this.txtObservacao = new ValidacaoTextBox();
                this.txtDados = new ValidacaoTextBox();
                this.FEtiquetaProvedorValidacao = new EtiquetaProvedorValidacao();
                this.btnAlinhaCentralizado = new System.Windows.Forms.Button();
                this.btnAlinhaEsquerda = new System.Windows.Forms.Button();
                this.FCampoExtra4Negocio = new CampoExtra4Negocio();
                ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
                this.pConsulta.SuspendLayout();
                this.pOrganizaBotoes.SuspendLayout();
                this.pTraducao.SuspendLayout();
                this.pPrincipal.SuspendLayout();
                this.SuspendLayout();
                // 
                // navGeral
                // 
                this.navGeral.Cadastro = this.FCampoExtra4Negocio;
                this.navGeral.EditControlado = this.txtCodigo;
                this.navGeral.Formulario = this;
                this.navGeral.Location = new System.Drawing.Point(430, 0);
                this.navGeral.Size = new System.Drawing.Size(90, 276);
                this.navGeral.AntesDeSalvar += new System.EventHandler(this.NavGeral_AntesDeSalvar);
                this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
                this.navGeral.AposIgnorar += new System.EventHandler(this.NavGeral_AposIgnorar);
                this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
                this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
                // 
                // pConsulta
                // 
                this.pConsulta.Size = new System.Drawing.Size(520, 49);
                // 
                // pOrganizaBotoes
                // 
                this.pOrganizaBotoes.Location = new System.Drawing.Point(166, 0);
                // 
                // pTraducao
                // 
                this.pTraducao.Controls.Add(this.txtCodigo);
                this.pTraducao.Controls.Add(this.txtDados);
                this.pTraducao.Controls.Add(this.txtData);
                this.pTraducao.Controls.Add(this.txtNumeroLinhas);
                this.pTraducao.Controls.Add(this.txtObservacao);
                this.pTraducao.Controls.Add(this.lbCodigo);
                this.pTraducao.Controls.Add(this.lbDados);
                this.pTraducao.Controls.Add(this.lbData);
                this.pTraducao.Controls.Add(this.lbNumeroLinhas);
                this.pTraducao.Controls.Add(this.lbObservacao);
                this.pTraducao.Size = new System.Drawing.Size(430, 246);
                this.pTraducao.TabIndex = 0;
                // 
                // pPrincipal
                // 
                this.pPrincipal.Controls.Add(this.btnAlinhaCentralizado);
                this.pPrincipal.Controls.Add(this.btnAlinhaEsquerda);
                this.pPrincipal.Size = new System.Drawing.Size(520, 276);
                this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
                this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
                this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
                this.pPrincipal.Controls.SetChildIndex(this.btnAlinhaEsquerda, 0);
                this.pPrincipal.Controls.SetChildIndex(this.btnAlinhaCentralizado, 0);
                // 
                // pContador
                // 
                this.pContador.Location = new System.Drawing.Point(0, 246);
                this.pContador.Size = new System.Drawing.Size(430, 30);
                // 
                // txtCmpPesquisa
                // 
                this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
                this.txtCmpPesquisa.MaxLength = 4;
                this.txtCmpPesquisa.Preset = PresetProvedorValidacaoEnum.Customizado;
                this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
                this.txtCmpPesquisa.ShortcutsEnabled = false;
                this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
                this.txtCmpPesquisa.TagErro = 13500;
                // 
                // lbCodigo
                // 
                this.lbCodigo.AutoSize = true;
                this.lbCodigo.Location = new System.Drawing.Point(9, 17);
                this.lbCodigo.Name = "lbCodigo";
                this.lbCodigo.Size = new System.Drawing.Size(54, 13);
                this.lbCodigo.TabIndex = 10040;
                this.lbCodigo.Tag = "13001";
                this.lbCodigo.Text = "CódigoXX";
                // 
                // lbNumeroLinhas
                // 
                this.lbNumeroLinhas.AutoSize = true;
                this.lbNumeroLinhas.Location = new System.Drawing.Point(237, 17);
                this.lbNumeroLinhas.Name = "lbNumeroLinhas";
                this.lbNumeroLinhas.Size = new System.Drawing.Size(103, 13);
                this.lbNumeroLinhas.TabIndex = 10058;
                this.lbNumeroLinhas.Tag = "14203";
                this.lbNumeroLinhas.Text = "Número de linhasXX";
                this.lbNumeroLinhas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                // 
                // lbData
                // 
                this.lbData.AutoSize = true;
                this.lbData.Location = new System.Drawing.Point(122, 17);
                this.lbData.Name = "lbData";
                this.lbData.Size = new System.Drawing.Size(106, 13);
                this.lbData.TabIndex = 10052;
                this.lbData.Tag = "14202";
                this.lbData.Text = "Data de alteraçãoXX";
                // 
                // lbObservacao
                // 
                this.lbObservacao.AutoSize = true;
                this.lbObservacao.Location = new System.Drawing.Point(9, 65);
                this.lbObservacao.Name = "lbObservacao";
                this.lbObservacao.Size = new System.Drawing.Size(79, 13);
                this.lbObservacao.TabIndex = 10054;
                this.lbObservacao.Tag = "14204";
                this.lbObservacao.Text = "ObservaçãoXX";
                // 
                // lbDados
                // 
                this.lbDados.AutoSize = true;
                this.lbDados.Location = new System.Drawing.Point(9, 133);
                this.lbDados.Name = "lbDados";
                this.lbDados.Size = new System.Drawing.Size(89, 13);
                this.lbDados.TabIndex = 10056;
                this.lbDados.Tag = "14205";
                this.lbDados.Text = "Campo extra 4XX";
                // 
                // txtCodigo
                // 
                this.txtCodigo.ControleNavegacao = this.navGeral;
                this.txtCodigo.Enabled = false;
                this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
                this.txtCodigo.Location = new System.Drawing.Point(12, 35);
                this.txtCodigo.MaxLength = 6;
                this.txtCodigo.Name = "txtCodigo";
                this.txtCodigo.Obrigatorio = true;
                this.txtCodigo.Preset = PresetProvedorValidacaoEnum.Customizado;
                this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
                this.txtCodigo.ShortcutsEnabled = false;
                this.txtCodigo.Size = new System.Drawing.Size(96, 20);
                this.txtCodigo.TabIndex = 1;
                this.txtCodigo.TagErro = 13500;
                this.txtCodigo.ValidaEmTempoDeDigitacao = true;
                // 
                // txtData
                // 
                this.txtData.ControleNavegacao = this.navGeral;
                this.txtData.Enabled = false;
                this.txtData.ExpressaoRegular = "[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]";
                this.txtData.Location = new System.Drawing.Point(125, 35);
                this.txtData.MaxLength = 0;
                this.txtData.Name = "txtData";
                this.txtData.Obrigatorio = false;
                this.txtData.Preset = PresetProvedorValidacaoEnum.Nenhum;
                this.txtData.ProvedorValidacao = null;
                this.txtData.ReadOnly = true;
                this.txtData.Size = new System.Drawing.Size(102, 20);
                this.txtData.TabIndex = 4;
                this.txtData.TabStop = false;
                this.txtData.TagErro = 0;
                this.txtData.ValidaEmTempoDeDigitacao = true;
                // 
                // txtNumeroLinhas
                // 
                this.txtNumeroLinhas.ControleNavegacao = this.navGeral;
                this.txtNumeroLinhas.Enabled = false;
                this.txtNumeroLinhas.ExpressaoRegular = "";
                this.txtNumeroLinhas.Location = new System.Drawing.Point(240, 35);
                this.txtNumeroLinhas.Name = "txtNumeroLinhas";
                this.txtNumeroLinhas.Obrigatorio = true;
                this.txtNumeroLinhas.Preset = PresetProvedorValidacaoEnum.Inteiros;
                this.txtNumeroLinhas.ProvedorValidacao = null;
                this.txtNumeroLinhas.ReadOnly = true;
                this.txtNumeroLinhas.Size = new System.Drawing.Size(98, 20);
                this.txtNumeroLinhas.TabIndex = 5;
                this.txtNumeroLinhas.TabStop = false;
                this.txtNumeroLinhas.TagErro = 0;
                this.txtNumeroLinhas.ValidaEmTempoDeDigitacao = true;
                // 
                // txtObservacao
                // 
                this.txtObservacao.ControleNavegacao = this.navGeral;
                this.txtObservacao.ExpressaoRegular = "";
                this.txtObservacao.Location = new System.Drawing.Point(12, 83);
                this.txtObservacao.MaxLength = 100;
                this.txtObservacao.Multiline = true;
                this.txtObservacao.Name = "txtObservacao";
                this.txtObservacao.Obrigatorio = false;
                this.txtObservacao.Preset = PresetProvedorValidacaoEnum.Nenhum;
                this.txtObservacao.ProvedorValidacao = null;
                this.txtObservacao.Size = new System.Drawing.Size(400, 40);
                this.txtObservacao.TabIndex = 2;
                this.txtObservacao.TagErro = 0;
                this.txtObservacao.ValidaEmTempoDeDigitacao = true;
                // 
                // txtDados
                // 
                this.txtDados.ControleNavegacao = this.navGeral;
                this.txtDados.ExpressaoRegular = "";
                this.txtDados.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtDados.Location = new System.Drawing.Point(12, 151);
                this.txtDados.MaxLength = 32000;
                this.txtDados.Multiline = true;
                this.txtDados.Name = "txtDados";
                this.txtDados.Obrigatorio = true;
                this.txtDados.Preset = PresetProvedorValidacaoEnum.Etiqueta;
                this.txtDados.ProvedorValidacao = this.FEtiquetaProvedorValidacao;
                this.txtDados.Size = new System.Drawing.Size(400, 89);
                this.txtDados.TabIndex = 3;
                this.txtDados.TagErro = 0;
                this.txtDados.ValidaEmTempoDeDigitacao = true;
                this.txtDados.TextChanged += new System.EventHandler(this.txtDados_TextChanged);
                // 
                // FEtiquetaProvedorValidacao
                // 
                this.FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha = 56;
                this.FEtiquetaProvedorValidacao.QuantidadeMaximaDeLinhas = 5;
                // 
                // btnAlinhaCentralizado
                // 
                this.btnAlinhaCentralizado.Image = Resources.icoBtAlignCenter;
                this.btnAlinhaCentralizado.Location = new System.Drawing.Point(477, 186);
                this.btnAlinhaCentralizado.Name = "btnAlinhaCentralizado";
                this.btnAlinhaCentralizado.Size = new System.Drawing.Size(35, 23);
                this.btnAlinhaCentralizado.TabIndex = 10053;
                this.btnAlinhaCentralizado.UseVisualStyleBackColor = true;
                this.btnAlinhaCentralizado.Click += new System.EventHandler(this.btnTextoCentralizado_Click);
                // 
                // btnAlinhaEsquerda
                // 
                this.btnAlinhaEsquerda.Image = Resources.icoBtAlignLeft;
                this.btnAlinhaEsquerda.Location = new System.Drawing.Point(437, 186);
                this.btnAlinhaEsquerda.Name = "btnAlinhaEsquerda";
                this.btnAlinhaEsquerda.Size = new System.Drawing.Size(35, 23);
                this.btnAlinhaEsquerda.TabIndex = 10052;
                this.btnAlinhaEsquerda.UseVisualStyleBackColor = true;
                this.btnAlinhaEsquerda.Click += new System.EventHandler(this.btnTextoEsquerda_Click);
                // 
                // FCampoExtra4Negocio
                // 
                this.FCampoExtra4Negocio.CamposCadastro = "*";
                this.FCampoExtra4Negocio.CamposListaRegistro = "*";
                this.FCampoExtra4Negocio.Chave = "CE4_CODIGO";
                this.FCampoExtra4Negocio.Codigo = "";
                this.FCampoExtra4Negocio.Conexao = null;
                this.FCampoExtra4Negocio.ControleTransacionalViaSQLTransaction = true;
                this.FCampoExtra4Negocio.Filtro = null;
                this.FCampoExtra4Negocio.IndiceAtual = "";
                this.FCampoExtra4Negocio.MensagemErroCadastro = null;
                this.FCampoExtra4Negocio.NomeCampoSequencial = null;
                this.FCampoExtra4Negocio.NovoRegistro = false;
                this.FCampoExtra4Negocio.NumeroUnidadeNegocio = 0;
                this.FCampoExtra4Negocio.Ordem = "CE4_CODIGO";
                this.FCampoExtra4Negocio.RealizaAuditoria = false;
                this.FCampoExtra4Negocio.SalvarEmLote = false;
                this.FCampoExtra4Negocio.StringConexao = null;
                this.FCampoExtra4Negocio.Tabela = "tbCE4";
                this.FCampoExtra4Negocio.TabelaModoSupervisao = "";
                this.FCampoExtra4Negocio.TabelaRegistrosEmLote = null;
                this.FCampoExtra4Negocio.TrabalharDesconectado = true;
                this.FCampoExtra4Negocio.Transaction = null;
                this.FCampoExtra4Negocio.UltimaExcecao = null;
                this.FCampoExtra4Negocio.UtilizaConexaoMatriz = false;
                this.FCampoExtra4Negocio.UtilizaSP = false;
                this.FCampoExtra4Negocio.ValorCampoSequencial = 0;
                this.FCampoExtra4Negocio.onAposAlterar += new System.EventHandler(this.FCampoExtra4Negocio_onAposAlterar);
                this.FCampoExtra4Negocio.OnCadastroVazio += new System.EventHandler(this.FCampoExtra4Negocio_OnCadastroVazio);
                // 
                // frCadCampoExtra4
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(520, 325);
                this.ContaRegistros = true;
                this.MinimumSize = new System.Drawing.Size(520, 350);
                this.Name = "frCadCampoExtra4";
                this.Tag = "14200";
                this.Text = "Cadastro de Campos Extras 4XX";
                this.OnPreencheDadosFormulario += new System.EventHandler(this.frCadCampoExtra4_OnPreencheDadosFormulario);
                this.Load += new System.EventHandler(this.frCadCampoExtra4_Load);
                ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
                this.pConsulta.ResumeLayout(false);
                this.pConsulta.PerformLayout();
                this.pOrganizaBotoes.ResumeLayout(false);
                this.pTraducao.ResumeLayout(false);
                this.pTraducao.PerformLayout();
                this.pPrincipal.ResumeLayout(false);
                this.ResumeLayout(false);
            }

        #endregion

        #region Métodos

            #region Construtor

            /// <summary>
            /// Construtor padrão da classe.
            /// </summary>
            public frCadCampoExtra4()
                : base()
            {
                // Any failure while building the form is logged with the current user's code and
                // then handed to TrataException.
                try
                {
                    InitializeComponent();
                    // This runs after InitializeComponent because the designer sets TagErro to 0
                    // for this box.
                    txtDados.TagErro = Convert.ToInt32("20005");

                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataException(ex);

                }
            }

            #endregion Construtor
            #region Eventos

            /// <summary>
            /// Runs when the base form asks for the current record to be shown; the code is read
            /// from the business object itself, while every other value comes from its TO.
            /// </summary>
            private void frCadCampoExtra4_OnPreencheDadosFormulario(object sender, EventArgs e)
            {
                // Only the date part is shown, in the current culture's short format, so the time
                // saved in NavGeral_AntesDeSalvar is not visible here.
                txtData.Text = FCampoExtra4Negocio.FCampoExtra4TO.Data.ToShortDateString();
                txtCodigo.Text = FCampoExtra4Negocio.Codigo;
                // This splits Dados back into 56-character lines, using the stored NumeroLinhas as
                // the line count, and joins them with "\r\n" so the multiline box shows one label
                // line per row.
                txtDados.Text = Alnolor.MGV7.Comuns.Utils.Formatacao.InsereQuebraDeLinha(FCampoExtra4Negocio.FCampoExtra4TO.Dados, 56, FCampoExtra4Negocio.FCampoExtra4TO.NumeroLinhas, "\r\n");
                // This must stay after the txtDados assignment: setting txtDados.Text fires
                // txtDados_TextChanged, which writes a count taken from the box, and this line
                // then replaces it with the stored count.
                txtNumeroLinhas.Text = FCampoExtra4Negocio.FCampoExtra4TO.NumeroLinhas.ToString();
                // The observation is copied as stored, with no line splitting.
                txtObservacao.Text = FCampoExtra4Negocio.FCampoExtra4TO.Observacao;
            }

            /// <summary>
            /// Runs once when the form is loaded.
            /// </summary>
            private void frCadCampoExtra4_Load(object sender, EventArgs e)
            {
                // ConfiguraBotoes is skipped in the designer, where no logged-in user or store is
                // available.
                if (!DesignMode)
                {
                    ConfiguraBotoes(TipoDadoEnum.AIC_CAMPO_EXTRA_4, true);
                }
            }

            /// <summary>
            /// Evento disparado antes do componente Nav gravar um registro.
            /// </summary>
            private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
            {
                try
                {
                    // The connection is checked before validation, so a lost connection reports a
                    // connection error rather than invalid data.
                    if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                    {
                        // Setting CancelaProximaAcao stops navGeral from going on with the save.
                        navGeral.CancelaProximaAcao = true;
                        ErroConexao();
                        return;
                    }
                    else
                        if (!ValidaDados())
                        {
                            // Dados inválidos.
                            MostraMensagem(998);
                            navGeral.CancelaProximaAcao = true;
                        }
                        else
                        {
                            // The code goes to both the business object and its TO;
                            // OnPreencheDadosFormulario reads it back from the business object.
                            FCampoExtra4Negocio.Codigo = txtCodigo.Text;
                            FCampoExtra4Negocio.FCampoExtra4TO.Codigo = txtCodigo.Text;
                            FCampoExtra4Negocio.FCampoExtra4TO.Observacao = Convert.ToString(txtObservacao.Text);
                            // The line count is stored with the record and used on load as the
                            // line limit for InsereQuebraDeLinha. It is taken from the box, not
                            // from the formatted Dados.
                            FCampoExtra4Negocio.FCampoExtra4TO.NumeroLinhas = txtDados.Lines.Length;
                            // The width 56 must match
                            // FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha and the
                            // width used to split the text on load and on alignment. Otherwise a
                            // saved record no longer splits back into the lines it was typed with.
                            FCampoExtra4Negocio.FCampoExtra4TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(txtDados.Text, 56, "\r\n");
                            // The change date is always the moment of the save. txtData is
                            // read-only, so the user never sets it.
                            FCampoExtra4Negocio.FCampoExtra4TO.Data = DateTime.Now;
                            // Validation marks from an earlier failed attempt are removed only
                            // once the record has been filled.
                            ErrorProviderCad.Clear();
                        }
                }
                catch (Exception ex)
                {
                    // A failure while filling the record cancels the save, so nothing half-filled
                    // is written.
                    navGeral.CancelaProximaAcao = true;
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataException(ex);
                }
            }

            #endregion Eventos
            #region Métodos

            #region [UC03] Consultar Campo Extra 4

            #region [Passo 1 - Enable das Condições de Filtro] (sem evento)

            /// <summary>
            /// Método responsável por limpar os campos
            /// </summary>
            private void LimpaCampos()
            {
                // A blank record shows the current date and time in this format. Loaded records
                // show only the short date.
                txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
                // Clearing txtDados below fires txtDados_TextChanged, which sets the line count to
                // 1.
                txtCodigo.Text = string.Empty;
                txtDados.Text = string.Empty;
                // This runs after txtDados is cleared, so the empty register shows 0 lines rather
                // than the 1 set by the text-change handler.
                txtNumeroLinhas.Text = 0.ToString();
                txtObservacao.Text = string.Empty;

                // The alignment buttons stay off on an empty register. AposIncluir turns them back
                // on.
                btnAlinhaCentralizado.Enabled = false;
                btnAlinhaEsquerda.Enabled = false;
            }
            /// <summary>
            /// Both alignment handlers differ only in the value they store in FAlinhamentoTexto
            /// before calling AlinhaTexto.
            /// </summary>
            private void btnTextoEsquerda_Click(object sender, EventArgs e)
            {
                try
                {
                    // An empty text is not realigned and does not put the record into editing.
                    if (!string.IsNullOrEmpty(txtDados.Text))
                    {
                        // navGeral is put in insert/edit state before the text changes, so a
                        // realignment is treated as an edit of the record.
                        navGeral.EstadoInsercaoEdicao();
                        FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
                        // The stored alignment is applied to the whole text, not just the line
                        // holding the cursor.
                        AlinhaTexto();
                    }
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataException(ex);
                }
            }

            /// <summary>
            /// Same flow as btnTextoEsquerda_Click, but for centred text.
            /// </summary>
            private void btnTextoCentralizado_Click(object sender, EventArgs e)
            {
                try
                {
                    if (!string.IsNullOrEmpty(txtDados.Text))
                    {
                        navGeral.EstadoInsercaoEdicao();
                        FAlinhamentoTexto = TipoAlinhamentoEnum.Centro;
                        AlinhaTexto();
                    }
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataException(ex);
                }
            }
            /// <summary>
            /// Rebuilds every line of txtDados at width 56 with "\r\n" between lines; assigning
            /// Text fires txtDados_TextChanged, so the line count follows the new text.
            /// </summary>
            private void AlinhaTexto()
            {
                // The width 56 has to stay equal to the one used when saving and loading, or
                // centred lines would be padded to a different width.
                txtDados.Text = Alnolor.MGV7.Comuns.Utils.Formatacao.AlinharTexto(txtDados.Text, 56, FAlinhamentoTexto, "\r\n");
            }
            #endregion

            #region [Passo 3 - Obter Quantidade de Registros] (sem evento)

            /// <summary>
            /// Método que retorna a quantidade de registros.
            /// </summary>
            public override int ObtemQuantidadeRegistros()
            {
                // This assumes navGeral.Cadastro implements INegocio. If it does not, the cast
                // gives null and the call throws.
                INegocio Negocio = navGeral.Cadastro as INegocio;
                return Negocio.ContaRegistros();
            }

            #endregion Passo 3

            #region [Passo 4 - Obter Pesquisa Avançada]

            /// <summary>
            /// Handler for navGeral's cancel of an insert or edit.
            /// </summary>
            private void NavGeral_AposIgnorar(object sender, EventArgs e)
            {
                try
                {
                    // The record count is refreshed after a cancel, because a discarded insert may
                    // have changed it.
                    AtualizaQuantidadeRegistros();
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataException(ex);
                }
            }

            /// <summary>
            /// Método para criar a pesquisa avançada 
            /// </summary>
            /// <returns>Retornar um formulario frPesquisaAvancada com os campos 
            /// preenchidos corretamente para pesquisa.</returns>
            public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
            {
                // Stays null if any step below fails, and that null is what the caller receives.
                frPesquisaAvancada oPesquisaAvancada = null;
                try
                {
                    // The search fields and their layout come from XMLCampoExtra4.xml, read
                    // through LeitorXmlPesquisaAvancada.
                    Alnolor.MGV7.Formularios.Controles.Utils.LeitorXmlPesquisaAvancada oLeitorPesquisaXML =
                        new Alnolor.MGV7.Formularios.Controles.Utils.LeitorXmlPesquisaAvancada();

                    Alnolor.MGV7.Formularios.Controles.VOs.PesquisaAvancadaVO oPesquisaAvancadaVO =
                        oLeitorPesquisaXML.ObtemPesquisaAvancada(@"XMLCampoExtra4.xml");

                    // This is a separate business object for the logged-in store, not
                    // FCampoExtra4Negocio, so the search works on its own instance.
                    CampoExtra4Negocio CampoExtra4Negocio = new CampoExtra4Negocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // The search form is built from the XML definition and then given the business
                    // object it queries.
                    oPesquisaAvancada = new frPesquisaAvancada(oPesquisaAvancadaVO);
                    oPesquisaAvancada.ObjetoNegocio = CampoExtra4Negocio;
                }
                catch (Exception ex)
                {
                    // A malformed XMLCampoExtra4.xml shows message 993; any other error goes to
                    // TrataException. The error is logged in both cases, and null is returned.
                    if (ex is XmlFormatoInvalidoException)
                        MostraMensagem(993);
                    else
                        TrataException(ex);
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                }
                return oPesquisaAvancada;
            }

            #endregion Passo 4

            #endregion Métodos

            #endregion
        #endregion

        #region Componentes

            /// <summary>
            /// Fires on every keystroke and on every Text assignment in this class; for example
            /// "AB\r\nCD" has two entries in Lines, so the count becomes "2".
            /// </summary>
            private void txtDados_TextChanged(object sender, EventArgs e)
            {
                // An empty box has zero Lines, but the count shown is never below 1.
                if(txtDados.Lines.Length!=0)
                        txtNumeroLinhas.Text = txtDados.Lines.Length.ToString();
                else
                    txtNumeroLinhas.Text = 1.ToString();
            }

        /// <summary>
        /// Handler for navGeral's insert of a new record.
        /// </summary>
        private void NavGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                btnAlinhaCentralizado.Enabled = true;
                btnAlinhaEsquerda.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// After a save, the code box is rewritten in its plain numeric form.
        /// </summary>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                // An empty code is skipped, because Convert.ToInt32 throws on an empty string.
                if (string.IsNullOrEmpty(txtCodigo.Text) == false)
                {
                    // MaxLength 6 keeps the code within the range of Int32.
                    int codigo = Convert.ToInt32(txtCodigo.Text);
                    // The text is rewritten while txtCodigo is detached from navGeral, then
                    // reattached, so navGeral does not react to this change. The pattern
                    // "0?[1-9][0-9]*" accepts one leading zero, so "0125" is shown back as "125".
                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = codigo.ToString();
                    txtCodigo.ControleNavegacao = navGeral;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Fires when the business object reports that there are no records, so the form shows a
        /// blank register.
        /// </summary>
        private void FCampoExtra4Negocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                LimpaCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        /// <summary>
        /// Logs the deletion as a process event for the logged-in store.
        /// </summary>
        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // This is logged with an OK status every time navGeral reports a completed deletion.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.C83_EventoLogEstruturaComercialCampoExtraExcluido, RetornoMsgLogEnum.C01_RetornoOK, LogAlnolorMessageSituacaoEnum.S83_Sucesso);
        }
        #region ControlesP10
        /// <summary>
        /// Logs a change as a process event for the logged-in store; it uses the same success
        /// status as the deletion log but a different event code.
        /// </summary>
        private void FCampoExtra4Negocio_onAposAlterar(object sender, EventArgs e)
        {
            // This is logged with an OK status every time the business object reports a completed
            // change.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.C84_EventoLogEstruturaComercialCampoExtraAlterado, RetornoMsgLogEnum.C01_RetornoOK, LogAlnolorMessageSituacaoEnum.S83_Sucesso);
        }
        #endregion

        #endregion
}
}
