/*
 * Maintains conservation text records through a navigation control, navGeral, bound to a
 * ConservacaoNegocio object that holds the current record. The business object's events drive the
 * form: OnDadoAtualizado copies a loaded record into the text boxes, OnCadastroVazio blanks them,
 * and the two error events are handed to the base form. On save, NavGeral_AntesDeSalvar checks the
 * connection and the input, then copies the boxes back into the business object. The text is kept
 * as fixed 56-character lines. It is padded on save, broken into lines again on load, and
 * realigned by the two alignment buttons using the width from FEtiquetaProvedorValidacao. Changes
 * and deletions are written to a process log.
 */
using System;
using System.Windows.Forms;

using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Formularios.Controles.VOs;
using System.Reflection;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Formulário que permite gerenciar informações de conservação para uso na etiqueta especial.<br></br>
    /// Formulário de manutenção.
    /// </summary>
    public class frCadConservacao : frManutencao
    {
        private Label lbCodigo;
        private Label lbData;
        /// <summary>
        /// Business object set as navGeral.Cadastro; its properties carry the current record
        /// between the form and the table, and InitializeComponent wires its events to this form's
        /// handlers.
        /// </summary>
        private ConservacaoNegocio FConservacaoNegocio;
        private Label lbNumeroLinhas;
        private Label lbObservacao;
        private Label lbConservacao;
        /// <summary>
        /// Alignment last chosen with the buttons; it starts as left and is read only by
        /// AlinhaTexto.
        /// </summary>
        private TipoAlinhamentoEnum FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
        private Button btnAlinhaCentro;
        private Button btnAlinhaEsquerda;
        /// <summary>
        /// Navigation button configuration; InitializeComponent turns on all nine buttons it
        /// exposes.
        /// </summary>
        private EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtData;
        private ValidacaoTextBox txtNumeroLinhas;
        private ValidacaoTextBox txtObservacao;
        private ValidacaoTextBox txtDados;
        /// <summary>
        /// Validation for txtDados, set to 56 characters per line and at most 10 lines; AlinhaTexto
        /// takes its line width from here.
        /// </summary>
        private EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;
        /// <summary>
        /// Integer validation shared by txtCodigo and the search box.
        /// </summary>
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer FComponents = null;

        /// <summary>
        /// Construtor de <see cref="frCadConservacao"/>.
        /// </summary>
        public frCadConservacao()
        {
            try
            {
                InitializeComponent();
                // The error message number for the text box is set here, after
                // InitializeComponent, which sets it to 0.
                txtDados.TagErro = Convert.ToInt32("20005");
            }
            catch (Exception e)
            {
                // Construction failures are logged and reported but not rethrown, so the
                // constructor still returns a form.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                    e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(e);
            }
        }

        /// <summary>
        /// Blanks the form when the business object raises OnCadastroVazio, logging and reporting
        /// any failure.
        /// </summary>
        private void conservacaoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                LimparCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                    ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Resets the form for an empty table: the date shows the current time, and the alignment
        /// buttons are disabled until a new record is started.
        /// </summary>
        private void LimparCampos()
        {
            txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
            txtCodigo.Text = string.Empty;
            txtObservacao.Text = string.Empty;
            txtDados.Text = string.Empty;
            // Must follow the clearing of txtDados: clearing fires txtDados_TextChanged, which
            // writes 1, and this line then writes 0; in the reverse order the box would end at 1.
            txtNumeroLinhas.Text = 0.ToString();
            // The search box inherited from the base form is cleared as well.
            txtCmpPesquisa.Text = string.Empty;

            btnAlinhaCentro.Enabled = false;
            btnAlinhaEsquerda.Enabled = false;
        }

        /// <summary>
        /// Runs each time the business object raises OnDadoAtualizado, copying the current record
        /// into the boxes and then refreshing the record count.
        /// </summary>
        private void conservacaoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                txtCodigo.Text = FConservacaoNegocio.Codigo;
                txtObservacao.Text = FConservacaoNegocio.Observacao.ToString();
                // Stored text carries no line breaks; breaks are re-inserted every 56 characters,
                // limited to NumeroLinhas lines, so a record saved with 3 lines and 168 characters
                // shows as three 56-character rows.
                txtDados.Text = Formatacao.InsereQuebraDeLinha(FConservacaoNegocio.Dados, 56, FConservacaoNegocio.NumeroLinhas);
                // Written after txtDados, so the stored count replaces the one
                // txtDados_TextChanged computed from the re-broken text.
                txtNumeroLinhas.Text = FConservacaoNegocio.NumeroLinhas.ToString();
                txtData.Text = FConservacaoNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                    ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Both error events are passed to the base form's reporting methods with no further
        /// handling here.
        /// </summary>
        private void conservacaoNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void conservacaoNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // The connection is checked before validation so a lost connection shows the
                // connection error rather than a data message; CancelaProximaAcao stops the save
                // from going ahead.
                if (!((AbstractNegocio)navGeral.Cadastro).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // Invalid input shows a generic message and cancels the save before anything is
                // copied into the business object.
                if (!ValidaDados())
                {
                    MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                    return;
                }

                // NumeroLinhas is updated only when the box holds an integer; otherwise the
                // business object keeps its previous count.
                int numLinhas;
                if (int.TryParse(txtNumeroLinhas.Text, out numLinhas))
                    FConservacaoNegocio.NumeroLinhas = int.Parse(txtNumeroLinhas.Text);

                // The code is copied as typed, so "05" reaches the business object with its
                // leading zero; navGeral_AposSalvar rewrites the box afterwards.
                FConservacaoNegocio.Codigo = txtCodigo.Text;
                FConservacaoNegocio.Observacao = Convert.ToString(txtObservacao.Text);
                // Each line is right-padded with spaces to 56 characters, so the stored text is
                // fixed-width and can be split again on load at every 56th character; a
                // 10-character line is stored as that line plus 46 spaces.
                FConservacaoNegocio.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(txtDados.Text, 56);
                // The change date is always the moment of saving, never a value typed in the form.
                FConservacaoNegocio.Data = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Any failure while copying cancels the save, so it does not go ahead with only
                // part of the values copied.
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                    ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Obtem a quantidade de registros.
        /// </summary>
        /// <returns>A quantidade de registros.</returns>
        public override int 
            ObtemQuantidadeRegistros()
        {
            // The count is delegated to the business object's ContaRegistros; the cast throws if
            // navGeral.Cadastro does not implement INegocio.
            INegocio navCadastro = (INegocio)navGeral.Cadastro;
            return navCadastro.ContaRegistros();
        }

        /// <summary>
        /// After changes are discarded, only the record count is refreshed here.
        /// </summary>
        private void NavGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                   ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The line count follows the text as it is typed; an empty box still reports one line,
        /// while LimparCampos sets the box to 0 before clearing the text.
        /// </summary>
        private void txtDados_TextChanged(object sender, EventArgs e)
        {
            // Lines.Length counts a trailing empty line after a final line break, so "abc"
            // followed by a break reports 2.
            if (txtDados.Lines.Length != 0)
                txtNumeroLinhas.Text = txtDados.Lines.Length.ToString();
            else
                txtNumeroLinhas.Text = 1.ToString();
        }

        private void btnAlinhaEsquerda_Click(object sender, EventArgs e)
        {
            try
            {
                // Aligning empty text does nothing, and the form is not switched into edit state
                // for it.
                if (!string.IsNullOrEmpty(txtDados.Text))
                {
                    // Switching to insert/edit state first makes the alignment change count as an
                    // edit that must be saved or ignored.
                    navGeral.EstadoInsercaoEdicao();
                    // Stored before AlinhaTexto runs, because AlinhaTexto reads this field rather
                    // than taking a parameter.
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
                    AlinhaTexto();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                    ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Same steps as btnAlinhaEsquerda_Click, choosing centre alignment instead.
        /// </summary>
        private void btnAlinhaCentro_Click(object sender, EventArgs e)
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
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                    ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Assigning Text fires txtDados_TextChanged, so the line count is recomputed from the
        /// aligned text.
        /// </summary>
        private void AlinhaTexto()
        {
            // Alignment width comes from the validation provider (56 characters per line), which
            // matches the width used when loading and saving.
            txtDados.Text = Formatacao.AlinharTexto(txtDados.Text, FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha, FAlinhamentoTexto);
        }

        private void frCadConservacao_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Skipped in the designer, where the runtime configuration is not available.
                ConfiguraBotoes(TipoDadoEnum.AIC_CONSERVACAO, true);
            }
        }

        /// <summary>
        /// Cria o formulário de pesquisa avançada.
        /// </summary>
        /// <returns>O objeto com o formulário de pesquisa avançada.</returns>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            // Stays null if reading the search definition or creating the form fails; callers must
            // handle a null result.
            frPesquisaAvancada retorno = null;

            try
            {
                Controles.Utils.LeitorXmlPesquisaAvancada leitor = new Controles.Utils.LeitorXmlPesquisaAvancada();
                // The search fields are read from XMLConservacao.xml by LeitorXmlPesquisaAvancada.
                PesquisaAvancadaVO pesquisaAvancada = leitor.ObtemPesquisaAvancada("XMLConservacao.xml");
                // The search uses its own business object for the logged-in store, so searching
                // does not move the record shown in this form.
                ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                retorno = new frPesquisaAvancada(pesquisaAvancada);
                retorno.ObjetoNegocio = conservacaoNegocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                    ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }

            return retorno;
        }

        /// <summary>
        /// The alignment buttons are enabled only once an insert begins; LimparCampos disables them
        /// again.
        /// </summary>
        private void NavGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                btnAlinhaCentro.Enabled = true;
                btnAlinhaEsquerda.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha,
                    ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
		/// <summary>
		/// After saving, the code is rewritten as an integer so a leading zero allowed by the
		/// pattern, such as "05", shows as "5".
		/// </summary>
		private void navGeral_AposSalvar(object sender, EventArgs e)
		{
			try
			{
                // An empty code is left as it is, so Convert.ToInt32 is never called on an empty
                // string.
                if(!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    // Convert.ToInt32 throws on text that is not an integer; the catch below logs
                    // and reports it.
                    int codigo = Convert.ToInt32(txtCodigo.Text);
				    // The navigation control is detached while the text is rewritten so the change
				    // is not taken as a user edit; it is reattached afterwards.
				    txtCodigo.ControleNavegacao = null;
				    txtCodigo.Text = codigo.ToString();
				    txtCodigo.ControleNavegacao = navGeral;
                }
            }
			catch (Exception ex)
			{
				LoggerApp.GeraLog( Componentes.Logger.CategoriaLogAplicacao.Falha, 
					ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null );
				TrataException( ex );
			}
        }
        /// <summary>
        /// Changes and deletions are written to the process log; inserts are not logged here.
        /// </summary>
        private void FConservacaoNegocio_onAposAlterar(object sender, EventArgs e)
        {
            // Raised by the business object's onAposAlterar event; the entry is always recorded as
            // confirmed and finished successfully.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(
                EventosLogEnumP10.AlterarCadastroConservacao, RetornoMsgLogEnum.Confirmou, LogAlnolorMessageSituacaoEnum.FinalizadaSucesso);
        }


        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // Raised by navGeral after a deletion, recorded with the same confirmed and successful
            // status as a change.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(
                EventosLogEnumP10.ExcluirCadastroConservacao, RetornoMsgLogEnum.Confirmou, LogAlnolorMessageSituacaoEnum.FinalizadaSucesso);
        }

        /// <summary>
        /// FComponents is released only on an explicit dispose; the base form is disposed in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (FComponents != null)
                {
                    FComponents.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and binds them: navGeral gets FConservacaoNegocio as its record
        /// source and txtCodigo as its controlled edit, and each text box gets navGeral as its
        /// navigation control. The business object is pointed at table tbConservacao with key and
        /// order CNS_CODIGO. txtCodigo and the search box share the pattern 0?[1-9][0-9]* and a
        /// limit of 4 characters; the pattern allows an optional leading zero, as in "05". txtData
        /// and txtNumeroLinhas are disabled and filled only by code. txtDados uses Courier New, a
        /// monospaced font, so each character takes one column and the 56-character lines show as
        /// stored.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCodigo = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.FConservacaoNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConservacaoNegocio();
            this.lbNumeroLinhas = new System.Windows.Forms.Label();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.lbConservacao = new System.Windows.Forms.Label();
            this.btnAlinhaEsquerda = new System.Windows.Forms.Button();
            this.btnAlinhaCentro = new System.Windows.Forms.Button();
            this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtNumeroLinhas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtDados = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FEtiquetaProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FConservacaoNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = ((System.Windows.Forms.Control)(this.txtCodigo));
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(432, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 306);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.NavGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.NavGeral_AposIgnorar);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(522, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(168, 0);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtDados);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.txtNumeroLinhas);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbConservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.lbNumeroLinhas);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(432, 306);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.btnAlinhaCentro);
            this.pPrincipal.Controls.Add(this.btnAlinhaEsquerda);
            this.pPrincipal.Size = new System.Drawing.Size(522, 336);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnAlinhaEsquerda, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnAlinhaCentro, 0);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 306);
            this.pContador.Size = new System.Drawing.Size(522, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 4;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TagErro = ((short)(12999));
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 17);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 1;
            this.lbCodigo.Tag = "12001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(122, 17);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10033;
            this.lbData.Tag = "12002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // FConservacaoNegocio
            // 
            this.FConservacaoNegocio.CamposCadastro = "*";
            this.FConservacaoNegocio.CamposListaRegistro = "*";
            this.FConservacaoNegocio.Chave = "CNS_CODIGO";
            this.FConservacaoNegocio.Codigo = "";
            this.FConservacaoNegocio.Conexao = null;
            this.FConservacaoNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FConservacaoNegocio.Dados = "";
            this.FConservacaoNegocio.Data = new System.DateTime(2008, 5, 14, 10, 33, 4, 15);
            this.FConservacaoNegocio.Filtro = null;
            this.FConservacaoNegocio.GroupBy = null;
            this.FConservacaoNegocio.IndiceAtual = "";
            this.FConservacaoNegocio.Join = null;
            this.FConservacaoNegocio.LogErro = null;
            this.FConservacaoNegocio.MensagemErroCadastro = null;
            this.FConservacaoNegocio.NomeCampoSequencial = null;
            this.FConservacaoNegocio.NovoRegistro = false;
            this.FConservacaoNegocio.NumeroLinhas = 0;
            this.FConservacaoNegocio.Observacao = "";
            this.FConservacaoNegocio.Ordem = "CNS_CODIGO";
            this.FConservacaoNegocio.RealizaAuditoria = false;
            this.FConservacaoNegocio.SalvarEmLote = false;
            this.FConservacaoNegocio.StringConexao = null;
            this.FConservacaoNegocio.Tabela = "tbConservacao";
            this.FConservacaoNegocio.TabelaModoSupervisao = "";
            this.FConservacaoNegocio.TabelaRegistrosEmLote = null;
            this.FConservacaoNegocio.TrabalharDesconectado = true;
            this.FConservacaoNegocio.Transaction = null;
            this.FConservacaoNegocio.UltimaExcecao = null;
            this.FConservacaoNegocio.UtilizaSP = false;
            this.FConservacaoNegocio.ValorCampoSequencial = 0;
            this.FConservacaoNegocio.onAposAlterar += new System.EventHandler(this.FConservacaoNegocio_onAposAlterar);
            this.FConservacaoNegocio.OnCadastroVazio += new System.EventHandler(this.conservacaoNegocio_OnCadastroVazio);
            this.FConservacaoNegocio.OnDadoAtualizado += new System.EventHandler(this.conservacaoNegocio_OnDadoAtualizado);
            this.FConservacaoNegocio.OnErroCadastro += new System.EventHandler(this.conservacaoNegocio_OnErroCadastro);
            this.FConservacaoNegocio.OnErroConexao += new System.EventHandler(this.conservacaoNegocio_OnErroConexao);
            // 
            // lbNumeroLinhas
            // 
            this.lbNumeroLinhas.AutoSize = true;
            this.lbNumeroLinhas.Location = new System.Drawing.Point(237, 17);
            this.lbNumeroLinhas.Name = "lbNumeroLinhas";
            this.lbNumeroLinhas.Size = new System.Drawing.Size(103, 13);
            this.lbNumeroLinhas.TabIndex = 10034;
            this.lbNumeroLinhas.Tag = "12003";
            this.lbNumeroLinhas.Text = "Número de linhasXX";
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(9, 65);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10035;
            this.lbObservacao.Tag = "12004";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // lbConservacao
            // 
            this.lbConservacao.AutoSize = true;
            this.lbConservacao.Location = new System.Drawing.Point(9, 133);
            this.lbConservacao.Name = "lbConservacao";
            this.lbConservacao.Size = new System.Drawing.Size(84, 13);
            this.lbConservacao.TabIndex = 10036;
            this.lbConservacao.Tag = "12005";
            this.lbConservacao.Text = "ConservaçãoXX";
            // 
            // btnAlinhaEsquerda
            // 
            this.btnAlinhaEsquerda.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignLeft;
            this.btnAlinhaEsquerda.Location = new System.Drawing.Point(439, 186);
            this.btnAlinhaEsquerda.Name = "btnAlinhaEsquerda";
            this.btnAlinhaEsquerda.Size = new System.Drawing.Size(35, 23);
            this.btnAlinhaEsquerda.TabIndex = 10021;
            this.btnAlinhaEsquerda.UseVisualStyleBackColor = true;
            this.btnAlinhaEsquerda.Click += new System.EventHandler(this.btnAlinhaEsquerda_Click);
            // 
            // btnAlinhaCentro
            // 
            this.btnAlinhaCentro.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignCenter;
            this.btnAlinhaCentro.Location = new System.Drawing.Point(479, 186);
            this.btnAlinhaCentro.Name = "btnAlinhaCentro";
            this.btnAlinhaCentro.Size = new System.Drawing.Size(35, 23);
            this.btnAlinhaCentro.TabIndex = 10022;
            this.btnAlinhaCentro.UseVisualStyleBackColor = true;
            this.btnAlinhaCentro.Click += new System.EventHandler(this.btnAlinhaCentro_Click);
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
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(12, 35);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(91, 20);
            this.txtCodigo.TabIndex = 10039;
            this.txtCodigo.TagErro = ((short)(12999));
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.SystemColors.Control;
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(125, 35);
            this.txtData.MaxLength = 16;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.Size = new System.Drawing.Size(102, 20);
            this.txtData.TabIndex = 10040;
            this.txtData.TagErro = ((short)(0));
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // txtNumeroLinhas
            // 
            this.txtNumeroLinhas.BackColor = System.Drawing.SystemColors.Control;
            this.txtNumeroLinhas.ControleNavegacao = this.navGeral;
            this.txtNumeroLinhas.Enabled = false;
            this.txtNumeroLinhas.ExpressaoRegular = "^[0-9]+$";
            this.txtNumeroLinhas.Location = new System.Drawing.Point(240, 35);
            this.txtNumeroLinhas.MaxLength = 5;
            this.txtNumeroLinhas.Name = "txtNumeroLinhas";
            this.txtNumeroLinhas.Obrigatorio = true;
            this.txtNumeroLinhas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtNumeroLinhas.ProvedorValidacao = null;
            this.txtNumeroLinhas.Size = new System.Drawing.Size(98, 20);
            this.txtNumeroLinhas.TabIndex = 10041;
            this.txtNumeroLinhas.TagErro = ((short)(0));
            this.txtNumeroLinhas.Text = "1";
            this.txtNumeroLinhas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(400, 40);
            this.txtObservacao.TabIndex = 10042;
            this.txtObservacao.TagErro = ((short)(0));
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDados
            // 
            this.txtDados.ControleNavegacao = this.navGeral;
            this.txtDados.ExpressaoRegular = "";
            this.txtDados.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDados.Location = new System.Drawing.Point(12, 151);
            this.txtDados.Multiline = true;
            this.txtDados.Name = "txtDados";
            this.txtDados.Obrigatorio = true;
            this.txtDados.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Etiqueta;
            this.txtDados.ProvedorValidacao = this.FEtiquetaProvedorValidacao;
            this.txtDados.Size = new System.Drawing.Size(400, 150);
            this.txtDados.TabIndex = 10043;
            this.txtDados.TagErro = ((short)(0));
            this.txtDados.ValidaEmTempoDeDigitacao = true;
            this.txtDados.TextChanged += new System.EventHandler(this.txtDados_TextChanged);
            // 
            // FEtiquetaProvedorValidacao
            // 
            this.FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha = 56;
            this.FEtiquetaProvedorValidacao.QuantidadeMaximaDeLinhas = 10;
            // 
            // frCadConservacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 385);
            this.ContaRegistros = true;
            this.Name = "frCadConservacao";
            this.Tag = "12000";
            this.Text = "Cadastro de ConservaçõesXX";
            this.Load += new System.EventHandler(this.frCadConservacao_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
