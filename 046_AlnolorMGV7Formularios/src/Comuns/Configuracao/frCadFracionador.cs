/*
 * A Windows Forms maintenance screen for fracionador records. A navigator control, navGeral, is
 * bound to a FracionadorNegocio business object and drives browsing, inserting, saving and
 * deleting, while the form reacts to events from both. When a record loads, its fixed-width Dados
 * text is split into 56-character lines for a multiline editor. Before a save, those lines are
 * padded back to 56 characters and copied into the object together with the code, observation,
 * line count and a fresh timestamp. The line-count box follows the editor on every text change,
 * and the two alignment buttons rewrite the editor text and put the navigator into edit state.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public class frCadFracionador : frManutencao
    {
        private Label lbCodigo;
        private Label lbData;
        /// <summary>
        /// The navigator's Cadastro is this object. The form reads the current record from it and
        /// writes edits back to it, and InitializeComponent subscribes the form to its load, empty,
        /// error and change events.
        /// </summary>
        private FracionadorNegocio FFracionadorNegocio;
        private Label lbNumeroLinhas;
        private Label lbObservacao;
        private Label lbFracionador;
        /// <summary>
        /// The click handlers set this just before AlinhaTexto reads it, so it always holds the
        /// last alignment the user picked.
        /// </summary>
        private TipoAlinhamentoEnum FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
        private Button btnAlinhaCentro;
        private Button btnAlinhaEsquerda;
        private EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtData;
        private ValidacaoTextBox txtNumeroLinhas;
        private ValidacaoTextBox txtObservacao;
        private ValidacaoTextBox txtDados;
        /// <summary>
        /// This validation provider is attached to txtDados and is set to 56 characters per line
        /// and at most 5 lines. AlinhaTexto takes its line width from here.
        /// </summary>
        private EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        /// <summary>
        /// Dispose releases this container when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer FComponents = null;

        #region Construtor
        /// <summary>
        /// Construction failures are logged and passed to TrataException rather than rethrown.
        /// </summary>
        public frCadFracionador()
        {
            try
            {
                InitializeComponent();
                // Error message id for the text box is assigned after InitializeComponent, which
                // sets it to 0 for this control.
                txtDados.TagErro = Convert.ToInt32("20005");
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        #endregion

        #region Evento

        /// <summary>
        /// The business object raises this when there is no record to show, so the editor is reset
        /// to a blank state.
        /// </summary>
        private void fracionadorNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                LimparCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void LimparCampos()
        {
            // A cleared form shows the current time as the change date; it is replaced at save
            // time anyway.
            txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
            txtCodigo.Text = string.Empty;
            txtObservacao.Text = string.Empty;
            txtDados.Text = string.Empty;
            // One, not zero, matches the floor that txtDados_TextChanged keeps for an empty
            // editor.
            txtNumeroLinhas.Text = 1.ToString();
            txtCmpPesquisa.Text = string.Empty;
            // Alignment buttons stay disabled on an empty form and are re-enabled only after an
            // insert begins.
            btnAlinhaCentro.Enabled = false;
            btnAlinhaEsquerda.Enabled = false;
        }

        /// <summary>
        /// Copies the business object's current record into the controls each time it moves to or
        /// reloads a record.
        /// </summary>
        private void fracionadorNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                txtCodigo.Text = FFracionadorNegocio.Codigo;
                txtObservacao.Text = FFracionadorNegocio.Observacao.ToString();
                // Stored text is one run of fixed-width lines, so breaks are re-inserted every 56
                // characters for editing, up to NumeroLinhas lines. For example, a stored
                // 112-character value with NumeroLinhas 2 shows as two 56-character lines.
                txtDados.Text = Formatacao.InsereQuebraDeLinha(FFracionadorNegocio.Dados, 56, FFracionadorNegocio.NumeroLinhas, "\r\n");
                // Setting txtDados above fires txtDados_TextChanged, which writes the editor's own
                // line count here first. This line then replaces it with the stored NumeroLinhas,
                // so the box shows the saved value.
                txtNumeroLinhas.Text = FFracionadorNegocio.NumeroLinhas.ToString();
                txtData.Text = FFracionadorNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
                // The record counter is refreshed after every record change.
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Business-object failures are routed to the base form's shared error handlers.
        /// </summary>
        private void fracionadorNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void fracionadorNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// The navigator raises this before it persists. Leaving CancelaProximaAcao false lets the
        /// save go ahead with the values copied in here.
        /// </summary>
        private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // Connection is checked before field validation so an offline save is cancelled
                // with the connection error, not a data-validation message.
                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                if (!ValidaDados())
                {
                    MostraMensagem(int.Parse("998"));
                    // Setting CancelaProximaAcao stops the navigator from carrying on with the
                    // save after this handler returns.
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    int auxTeste;
                    // A non-numeric or empty line count leaves the business object's previous
                    // NumeroLinhas in place rather than failing the save.
                    if (int.TryParse(txtNumeroLinhas.Text, out auxTeste))
                        FFracionadorNegocio.NumeroLinhas = int.Parse(txtNumeroLinhas.Text);
                    // For example, an edited line "ABC" is stored as "ABC" followed by 53 spaces.
                    FFracionadorNegocio.Codigo = txtCodigo.Text;
                    FFracionadorNegocio.Observacao = Convert.ToString(txtObservacao.Text);
                    // Each edited line is right-padded with spaces to 56 characters before
                    // storing, so the saved value keeps the fixed-width layout the display side
                    // splits on.
                    FFracionadorNegocio.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(txtDados.Text, 56, "\r\n");
                    // The change date is stamped at save time, not taken from the read-only date
                    // box.
                    FFracionadorNegocio.Data = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                // Any exception while copying fields cancels the save so a half-filled business
                // object is never persisted.
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Record count comes from whatever business object the navigator is bound to.
        /// </summary>
        public override int ObtemQuantidadeRegistros()
        {
            // The cast relies on the navigator's Cadastro implementing INegocio, as the
            // FracionadorNegocio bound in InitializeComponent does.
            INegocio negocio = (INegocio)navGeral.Cadastro;
            return negocio.ContaRegistros();
        }

        private void btnAlinhaEsquerda_Click(object sender, EventArgs e)
        {
            try
            {
                // Aligning an empty text would still switch the navigator into edit mode; the
                // check avoids entering edit mode with nothing to change.
                if (!string.IsNullOrEmpty(txtDados.Text))
                {
                    // The navigator is put into insert/edit state first, since alignment changes
                    // the record and must be saveable.
                    navGeral.EstadoInsercaoEdicao();
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
                    AlinhaTexto();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// This works the same way as the left-alignment handler but selects centred alignment.
        /// </summary>
        private void btnAlinhaCentro_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDados.Text))
                {
                    navGeral.EstadoInsercaoEdicao();
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Meio;
                    AlinhaTexto();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The realigned text is written back into the editor, which fires txtDados_TextChanged and
        /// so refreshes the line count.
        /// </summary>
        private void AlinhaTexto()
        {
            // Alignment pads each line within the 56-character width set on the label validation
            // provider, so that provider's setting and the storage width must stay equal.
            txtDados.Text = Formatacao.AlinharTexto(txtDados.Text, FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha, FAlinhamentoTexto, "\r\n");
        }

        /// <summary>
        /// ConfiguraBotoes is called with the fracionador data type. What it enables is decided in
        /// the base form.
        /// </summary>
        private void frCadFracionador_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the store and user context are not available.
            if (!DesignMode)
                ConfiguraBotoes(TipoDadoEnum.AIC_FRACIONADOR, true);
        }

        /// <summary>
        /// Any failure while reading the XML definition or building the form is logged, and null is
        /// returned, so callers must handle a null result.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            frPesquisaAvancada retorno = null;

            try
            {
                LeitorXmlPesquisaAvancada leitor = new LeitorXmlPesquisaAvancada();
                PesquisaAvancadaVO pesquisaAvancadaVO = leitor.ObtemPesquisaAvancada("XMLFracionador.xml");
                // The advanced search gets its own business object for the logged store, so
                // searching does not move the form's current record.
                FracionadorNegocio negocio = new FracionadorNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                retorno = new frPesquisaAvancada(pesquisaAvancadaVO);
                retorno.ObjetoNegocio = negocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }

            return retorno;
        }

        /// <summary>
        /// Runs once the navigator starts an insert. It re-enables the alignment buttons that
        /// LimparCampos turned off.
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
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                // An empty code skips the rewrite. A non-numeric code makes Convert.ToInt32 throw,
                // and the catch below logs it.
                if (!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    // The code is reparsed and rewritten to drop leading zeros the input pattern
                    // allows, e.g. "07" becomes "7".
                    int codigo = Convert.ToInt32(txtCodigo.Text);
                    // Navigation is detached while the text is rewritten so the reformatted code
                    // is not taken as a user edit, then reattached.
                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = codigo.ToString();
                    txtCodigo.ControleNavegacao = navGeral;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Keeps the line-count box in step with the editor, so three typed lines show "3".
        /// AlinhaTexto and the record-load handler also reach this handler because they assign
        /// txtDados.Text.
        /// </summary>
        private void txtDados_TextChanged(object sender, EventArgs e)
        {
            // TextBox.Lines is empty for empty text, so the count falls back to 1; this keeps the
            // line count at 1 or more whenever the editor is cleared.
            if (txtDados.Lines.Length > 0)
                txtNumeroLinhas.Text = txtDados.Lines.Length.ToString();
            else
                txtNumeroLinhas.Text = 1.ToString();
        }
        #endregion

        /// <summary>
        /// Runs after the business object reports a successful change and writes a success entry to
        /// the process log for the logged store.
        /// </summary>
        private void FFracionadorNegocio_onAposAlterar(object sender, EventArgs e)
        {
            // Edits and deletions both log with the Excluir situation value.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.FracionadorAlterado, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.Excluir);
        }

        /// <summary>
        /// Runs after the navigator deletes a record and writes the deletion event to the same
        /// process log.
        /// </summary>
        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.FracionadorExcluido, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.Excluir);
        }

        #region Método para limpeza de recursos

        /// <summary>
        /// Disposing is true on an explicit Dispose call. Only then is the component container
        /// released, before the base form cleans up its own controls.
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

        #endregion

        #region Designer

        /// <summary>
        /// Binds navGeral to the business object, which is set up for table tbFracionador keyed and
        /// ordered by FRC_CODIGO, and makes txtCodigo its controlled edit. It also hooks up every
        /// form and business-object handler. txtDados uses a monospaced font so 56-character
        /// columns line up on screen. Both txtCodigo and the search box accept at most 4 characters
        /// matching a pattern that allows one leading zero, which navGeral_AposSalvar later strips.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCodigo = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.FFracionadorNegocio = new Alnolor.MGV7.Negocio.Persistencia.FracionadorNegocio();
            this.lbNumeroLinhas = new System.Windows.Forms.Label();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.lbFracionador = new System.Windows.Forms.Label();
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
            this.navGeral.Cadastro = this.FFracionadorNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(430, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 259);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.NavGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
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
            this.pTraducao.Controls.Add(this.txtDados);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.txtNumeroLinhas);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbFracionador);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.lbNumeroLinhas);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(430, 259);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.btnAlinhaCentro);
            this.pPrincipal.Controls.Add(this.btnAlinhaEsquerda);
            this.pPrincipal.Size = new System.Drawing.Size(520, 289);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnAlinhaEsquerda, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnAlinhaCentro, 0);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 259);
            this.pContador.Size = new System.Drawing.Size(520, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 4;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TagErro = 11999;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 17);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 1;
            this.lbCodigo.Tag = "11001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(122, 17);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10033;
            this.lbData.Tag = "11002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // FFracionadorNegocio
            // 
            this.FFracionadorNegocio.CamposCadastro = "*";
            this.FFracionadorNegocio.CamposListaRegistro = "*";
            this.FFracionadorNegocio.Chave = "FRC_CODIGO";
            this.FFracionadorNegocio.Codigo = "";
            this.FFracionadorNegocio.Conexao = null;
            this.FFracionadorNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FFracionadorNegocio.Dados = "";
            this.FFracionadorNegocio.Data = new System.DateTime(2008, 5, 13, 11, 34, 39, 155);
            this.FFracionadorNegocio.Filtro = null;
            this.FFracionadorNegocio.GroupBy = null;
            this.FFracionadorNegocio.IndiceAtual = "";
            this.FFracionadorNegocio.Join = null;
            this.FFracionadorNegocio.LogErro = null;
            this.FFracionadorNegocio.MensagemErroCadastro = null;
            this.FFracionadorNegocio.NomeCampoSequencial = null;
            this.FFracionadorNegocio.NovoRegistro = false;
            this.FFracionadorNegocio.NumeroLinhas = 0;
            this.FFracionadorNegocio.Observacao = "";
            this.FFracionadorNegocio.Ordem = "FRC_CODIGO";
            this.FFracionadorNegocio.RealizaAuditoria = false;
            this.FFracionadorNegocio.SalvarEmLote = false;
            this.FFracionadorNegocio.StringConexao = null;
            this.FFracionadorNegocio.Tabela = "tbFracionador";
            this.FFracionadorNegocio.TabelaModoSupervisao = "";
            this.FFracionadorNegocio.TabelaRegistrosEmLote = null;
            this.FFracionadorNegocio.TrabalharDesconectado = true;
            this.FFracionadorNegocio.Transaction = null;
            this.FFracionadorNegocio.UltimaExcecao = null;
            this.FFracionadorNegocio.UtilizaSP = false;
            this.FFracionadorNegocio.ValorCampoSequencial = 0;
            this.FFracionadorNegocio.onAposAlterar += new System.EventHandler(this.FFracionadorNegocio_onAposAlterar);
            this.FFracionadorNegocio.OnCadastroVazio += new System.EventHandler(this.fracionadorNegocio_OnCadastroVazio);
            this.FFracionadorNegocio.OnDadoAtualizado += new System.EventHandler(this.fracionadorNegocio_OnDadoAtualizado);
            this.FFracionadorNegocio.OnErroCadastro += new System.EventHandler(this.fracionadorNegocio_OnErroCadastro);
            this.FFracionadorNegocio.OnErroConexao += new System.EventHandler(this.fracionadorNegocio_OnErroConexao);
            // 
            // lbNumeroLinhas
            // 
            this.lbNumeroLinhas.AutoSize = true;
            this.lbNumeroLinhas.Location = new System.Drawing.Point(237, 17);
            this.lbNumeroLinhas.Name = "lbNumeroLinhas";
            this.lbNumeroLinhas.Size = new System.Drawing.Size(103, 13);
            this.lbNumeroLinhas.TabIndex = 10035;
            this.lbNumeroLinhas.Tag = "11003";
            this.lbNumeroLinhas.Text = "Número de linhasXX";
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(9, 65);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10036;
            this.lbObservacao.Tag = "11004";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // lbFracionador
            // 
            this.lbFracionador.AutoSize = true;
            this.lbFracionador.Location = new System.Drawing.Point(9, 135);
            this.lbFracionador.Name = "lbFracionador";
            this.lbFracionador.Size = new System.Drawing.Size(77, 13);
            this.lbFracionador.TabIndex = 10037;
            this.lbFracionador.Tag = "11005";
            this.lbFracionador.Text = "FracionadorXX";
            // 
            // btnAlinhaEsquerda
            // 
            this.btnAlinhaEsquerda.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignLeft;
            this.btnAlinhaEsquerda.Location = new System.Drawing.Point(437, 186);
            this.btnAlinhaEsquerda.Name = "btnAlinhaEsquerda";
            this.btnAlinhaEsquerda.Size = new System.Drawing.Size(35, 23);
            this.btnAlinhaEsquerda.TabIndex = 10041;
            this.btnAlinhaEsquerda.UseVisualStyleBackColor = true;
            this.btnAlinhaEsquerda.Click += new System.EventHandler(this.btnAlinhaEsquerda_Click);
            // 
            // btnAlinhaCentro
            // 
            this.btnAlinhaCentro.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignCenter;
            this.btnAlinhaCentro.Location = new System.Drawing.Point(477, 186);
            this.btnAlinhaCentro.Name = "btnAlinhaCentro";
            this.btnAlinhaCentro.Size = new System.Drawing.Size(35, 23);
            this.btnAlinhaCentro.TabIndex = 10041;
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
            this.txtCodigo.Size = new System.Drawing.Size(92, 20);
            this.txtCodigo.TabIndex = 10038;
            this.txtCodigo.TagErro = 11999;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.SystemColors.Control;
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(125, 35);
            this.txtData.MaxLength = 0;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.Size = new System.Drawing.Size(102, 20);
            this.txtData.TabIndex = 10039;
            this.txtData.TagErro = 0;
            this.txtData.Text = "13/05/2008 11:34";
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // txtNumeroLinhas
            // 
            this.txtNumeroLinhas.BackColor = System.Drawing.SystemColors.Control;
            this.txtNumeroLinhas.ControleNavegacao = this.navGeral;
            this.txtNumeroLinhas.Enabled = false;
            this.txtNumeroLinhas.ExpressaoRegular = "^[0-9]+$";
            this.txtNumeroLinhas.Location = new System.Drawing.Point(240, 35);
            this.txtNumeroLinhas.MaxLength = 4;
            this.txtNumeroLinhas.Name = "txtNumeroLinhas";
            this.txtNumeroLinhas.Obrigatorio = true;
            this.txtNumeroLinhas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtNumeroLinhas.ProvedorValidacao = null;
            this.txtNumeroLinhas.Size = new System.Drawing.Size(98, 20);
            this.txtNumeroLinhas.TabIndex = 10040;
            this.txtNumeroLinhas.TagErro = 0;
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
            this.txtObservacao.TabIndex = 10041;
            this.txtObservacao.TagErro = 0;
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
            this.txtDados.Size = new System.Drawing.Size(400, 99);
            this.txtDados.TabIndex = 10042;
            this.txtDados.TagErro = 0;
            this.txtDados.ValidaEmTempoDeDigitacao = true;
            this.txtDados.TextChanged += new System.EventHandler(this.txtDados_TextChanged);
            // 
            // FEtiquetaProvedorValidacao
            // 
            this.FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha = 56;
            this.FEtiquetaProvedorValidacao.QuantidadeMaximaDeLinhas = 5;
            // 
            // frCadFracionador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 338);
            this.ContaRegistros = true;
            this.Name = "frCadFracionador";
            this.Tag = "11000";
            this.Text = "Cadastro de FracionadoresXX";
            this.Load += new System.EventHandler(this.frCadFracionador_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
