/*
 * Maintenance screen for a table of numbered records, each holding a short note and a block of
 * fixed-width text. The navigator navGeral drives browsing, inserting, saving and deleting over
 * FCampoExtra3Negocio. When a record is shown, the form copies it into the controls; before a
 * save, the form copies the controls back after a connection check and validation. The alignment
 * buttons rewrite the text in place, and txtDados_TextChanged keeps the line-count box in step
 * with the text. After a save the code is normalised, after a delete or change a process log entry
 * is written, and an empty table clears the form.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Form for the extra field 3 table (tbCE3, key CE3_CODIGO). It holds up to 5 lines of 56
    /// characters, edited through the navigator navGeral.
    /// </summary>
    public class frCadCampoExtra3 : frManutencaoCad
    {
        private Label lbCodigo;
        private Label lbNumeroLinhas;
        private Label lbData;
        private Label lbObservacao;
        private Label lbDados;
        /// <summary>
        /// Decides which navigator buttons are available; InitializeComponent turns all nine of
        /// them on.
        /// </summary>
        private EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private ValidacaoTextBox txtData;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtObservacao;
        private ValidacaoTextBox txtNumeroLinhas;
        private ValidacaoTextBox txtDados;
        private Button btnAlinhaCentralizado;
        private Button btnAlinhaEsquerda;
        /// <summary>
        /// Validation for txtDados that limits each line to 56 characters and the text to 5 lines.
        /// </summary>
        private EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;
        /// <summary>
        /// Integer validation shared by txtCodigo and the simple search box txtCmpPesquisa.
        /// </summary>
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        /// <summary>
        /// The business object the navigator reads and writes through navGeral.Cadastro; its
        /// FCampoExtra3TO carries the fields of the current record.
        /// </summary>
        private CampoExtra3Negocio FCampoExtra3Negocio;
        /// <summary>
        /// Remembered between clicks; neither LimpaCampos nor a save resets it, so it persists
        /// until a button chooses a different mode.
        /// </summary>
        private TipoAlinhamentoEnum FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
        /// <summary>
        /// Disposed in Dispose only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Any exception during setup is logged with the current user and handed to TrataException
        /// instead of leaving the constructor.
        /// </summary>
        public frCadCampoExtra3()
        {
            try
            {
                InitializeComponent();
                // Must run after InitializeComponent, which sets txtDados.TagErro to 0 and would
                // overwrite this value.
                txtDados.TagErro = Convert.ToInt32("20005");
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Runs when the base form raises OnPreencheDadosFormulario, which is wired in
        /// InitializeComponent. It has no try/catch, so errors reach whoever raised the event.
        /// </summary>
        private void frCadCampoExtra3_OnPreencheDadosFormulario(object sender, EventArgs e)
        {

            // ToShortDateString follows the current culture's date format, unlike the fixed
            // "dd/MM/yyyy - HH:mm" used by LimpaCampos.
            txtData.Text = FCampoExtra3Negocio.FCampoExtra3TO.Data.ToShortDateString();
            txtCodigo.Text = FCampoExtra3Negocio.Codigo;
            // Stored text is fixed-width, 56 columns per line. The line breaks are rebuilt from
            // NumeroLinhas, so a record with NumeroLinhas 2 shows as two lines of 56.
            txtDados.Text = Formatacao.InsereQuebraDeLinha(FCampoExtra3Negocio.FCampoExtra3TO.Dados, 56,
                FCampoExtra3Negocio.FCampoExtra3TO.NumeroLinhas);
            // Setting txtDados.Text above fires txtDados_TextChanged, which writes the counted
            // lines. This line must come after it so the stored NumeroLinhas is what the box
            // shows.
            txtNumeroLinhas.Text = FCampoExtra3Negocio.FCampoExtra3TO.NumeroLinhas.ToString();
            txtObservacao.Text = FCampoExtra3Negocio.FCampoExtra3TO.Observacao;
        }

        /// <summary>
        /// Handles the navigator's AntesDeSalvar event. It runs three steps in order: connection
        /// check, validation, then copying the controls into the transfer object. A return in
        /// either of the first two leaves the transfer object untouched.
        /// </summary>
        private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // The connection is checked before validation. Setting CancelaProximaAcao stops
                // the navigator from going on with the save.
                if (!((AbstractNegocio)navGeral.Cadastro).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // ValidaDados comes from the base form. A failure shows message 998 and stops the
                // save.
                if (!ValidaDados())
                {
                    MostraMensagem(998);
                    navGeral.CancelaProximaAcao = true;
                    return;
                }

                // The code is set on both the business object and its transfer object.
                FCampoExtra3Negocio.Codigo = txtCodigo.Text;
                FCampoExtra3Negocio.FCampoExtra3TO.Codigo = txtCodigo.Text;
                FCampoExtra3Negocio.FCampoExtra3TO.Observacao = Convert.ToString(txtObservacao.Text);
                // The line count is taken from the box before padding, so it matches the lines the
                // user sees.
                FCampoExtra3Negocio.FCampoExtra3TO.NumeroLinhas = txtDados.Lines.Length;
                // Pads each line with spaces on the right to 56 columns. The reload in
                // frCadCampoExtra3_OnPreencheDadosFormulario splits the stored text by this width
                // and by NumeroLinhas. Keep this 56, the one in AlinhaTexto, the one in the reload
                // and FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha equal.
                FCampoExtra3Negocio.FCampoExtra3TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(txtDados.Text, 56);
                // The change date is always the moment of saving; the read-only date box is never
                // read back.
                FCampoExtra3Negocio.FCampoExtra3TO.Data = DateTime.Now;
                // Removes any error marks left on the controls by validation, now that the data is
                // accepted.
                ErrorProviderCad.Clear();

            }
            catch (Exception ex)
            {
                // Any failure while copying the fields cancels the save, so a partly filled record
                // is not written.
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The buttons are configured for the AIC_CAMPO_EXTRA_3 data type.
        /// </summary>
        private void frCadCampoExtra3_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the button setup would run without a running
            // application.
            if (!DesignMode)
            {
                ConfiguraBotoes(TipoDadoEnum.AIC_CAMPO_EXTRA_3);

            }
        }

        /// <summary>
        /// Called by FCampoExtra3Negocio_OnCadastroVazio when the business object reports an empty
        /// table.
        /// </summary>
        private void LimpaCampos()
        {
            // A cleared form shows date and time, while a loaded record shows only the short date.
            txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
            txtCodigo.Text = string.Empty;
            txtDados.Text = string.Empty;
            // Set after clearing txtDados, so it wins over the 1 that txtDados_TextChanged writes
            // for an empty box.
            txtNumeroLinhas.Text = 0.ToString();
            txtObservacao.Text = string.Empty;
            // On an empty table the alignment buttons stay off until NavGeral_AposIncluir enables
            // them again.
            btnAlinhaCentralizado.Enabled = false;
            btnAlinhaEsquerda.Enabled = false;
        }

        private void btnTextoEsquerda_Click(object sender, EventArgs e)
        {
            try
            {
                // With no text the click does nothing, and the navigator does not enter edit mode.
                if(!String.IsNullOrEmpty(txtDados.Text))
                {
                    // The navigator is put into insert/edit mode before the text is changed.
                    navGeral.EstadoInsercaoEdicao();
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
                    AlinhaTexto();
                }
                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                   InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Mirrors btnTextoEsquerda_Click but selects centred alignment, which then stays in
        /// FAlinhamentoTexto for later calls to AlinhaTexto.
        /// </summary>
        private void btnTextoCentralizado_Click(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(txtDados.Text))
                {
                    navGeral.EstadoInsercaoEdicao();
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Centralizado;
                    AlinhaTexto();
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                   InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Assigning Text fires txtDados_TextChanged, so the line-count box follows any change in
        /// the number of lines.
        /// </summary>
        private void AlinhaTexto()
        {
            // Realigns every line at 56 columns using the mode last chosen, which starts as left.
            txtDados.Text = Formatacao.AlinharTexto(txtDados.Text, 56, FAlinhamentoTexto);
        }

        /// <summary>
        /// Counts through the navigator's Cadastro cast to INegocio. The cast throws if Cadastro is
        /// replaced by an object that does not implement that interface.
        /// </summary>
        public override int ObtemQuantidadeRegistros()
        {
            // navGeral.Cadastro is FCampoExtra3Negocio, set in InitializeComponent.
            INegocio fABNegocio = (INegocio)navGeral.Cadastro;
            return fABNegocio.ContaRegistros();
        }

        /// <summary>
        /// Handles the navigator's AposIgnorar event.
        /// </summary>
        private void NavGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                // The record count is refreshed after an ignored edit or insert.
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Builds the advanced search form from the XMLCampoExtra3.xml definition. It uses a new
        /// business object created for the logged-in store, separate from FCampoExtra3Negocio.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            LeitorXmlPesquisaAvancada leitorXmlPesquisaAvancada;
            PesquisaAvancadaVO pesquisaAvancadaVO;
            CampoExtra3Negocio campoExtra3Negocio;
            frPesquisaAvancada frPesquisaAvancada = null;

            try
            {
                leitorXmlPesquisaAvancada = new LeitorXmlPesquisaAvancada();
                pesquisaAvancadaVO = leitorXmlPesquisaAvancada.ObtemPesquisaAvancada(@"XMLCampoExtra3.xml");
                campoExtra3Negocio = new CampoExtra3Negocio(InformacoesMGV.LojaLogada.CodigoInt);

                frPesquisaAvancada = new frPesquisaAvancada(pesquisaAvancadaVO);
                frPesquisaAvancada.ObjetoNegocio = campoExtra3Negocio;
            }
            catch (Exception ex)
            {
                // A malformed search XML gets message 993, and any other error goes to
                // TrataException. Both are logged.
                if (ex is XmlFormatoInvalidoException)
                    MostraMensagem(993);
                else
                    TrataException(ex);

                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
            }
            // Returns null when building the search form failed.
            return frPesquisaAvancada;
        }

        /// <summary>
        /// Keeps the read-only count in step on every text change. For example, "ABC", Enter, "DE"
        /// gives Lines.Length 2, so the box shows 2. A trailing line break also counts as a line.
        /// </summary>
        private void txtDados_TextChanged(object sender, EventArgs e)
        {
            // An empty box shows 1 line rather than 0.
            if (txtDados.Lines.Length > 0)
                txtNumeroLinhas.Text = txtDados.Lines.Length.ToString();
            else
                txtNumeroLinhas.Text = 1.ToString();
        }

        /// <summary>
        /// Turns the alignment buttons back on after an insert, undoing what LimpaCampos does on an
        /// empty table.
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
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Handles the navigator's AposSalvar event, once the record has been written.
        /// </summary>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                // Normalises the code, since the pattern allows one leading zero: "012" is saved
                // and then shown as "12". An empty code is left as is.
                if (!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    // With "012" this gives 12. MaxLength 6 on txtCodigo keeps the largest value
                    // at 999999, well inside the int range. A non-numeric text would throw here,
                    // and the catch below would log it.
                    int codigo = Convert.ToInt32(txtCodigo.Text);

                    // The navigator is detached while the code is rewritten, so this programmatic
                    // change is not passed to it, then reattached.
                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = codigo.ToString();
                    txtCodigo.ControleNavegacao = navGeral;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The business object raises OnCadastroVazio when it has no records. Any error while
        /// clearing is logged and passed to TrataException.
        /// </summary>
        private void FCampoExtra3Negocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                LimpaCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.MGV, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Handles the navigator's AposExcluir event by writing a success entry to the process log
        /// for the logged-in store. There is no try/catch, so a logging error goes back to the
        /// navigator.
        /// </summary>
        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
                LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt)
                                       .GeraLogProcesso10SemBalanca(EventosLogEnumP10.LogMGVExclusao,
                                                                    RetornoMsgLogEnum.Sucesso,
                                                                    LogAlnolorMessageSituacaoEnum.LogMGVAlteracao);
        }

        /// <summary>
        /// Raised by the business object's onAposAlterar event. It writes a success entry for a
        /// change in the same way as the delete handler.
        /// </summary>
        private void FCampoExtra3Negocio_onAposAlterar(object sender, EventArgs e)
        {
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt)
                                   .GeraLogProcesso10SemBalanca(EventosLogEnumP10.LogMGVAlteracao,
                                                                RetornoMsgLogEnum.Sucesso,
                                                                LogAlnolorMessageSituacaoEnum.LogMGVAlteracao);
        }

        /// <summary>
        /// Disposes components only on an explicit dispose, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and links navGeral to FCampoExtra3Negocio as its Cadastro, with
        /// txtCodigo as the controlled edit box. txtDados uses Courier New, a monospaced font, so
        /// lines padded or aligned to 56 columns line up on screen. The code box takes up to 6
        /// characters, while the search box takes 4 with the same pattern. The date and line-count
        /// boxes are disabled and read-only. Every navigator, business-object and control event
        /// handled by this form is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCodigo = new System.Windows.Forms.Label();
            this.lbNumeroLinhas = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.lbDados = new System.Windows.Forms.Label();
            this.FEstadoBotoesNavegacao = new EstadoBotoesNavegacao();
            this.txtCodigo = new ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new InteirosProvedorValidacao();
            this.txtData = new ValidacaoTextBox();
            this.txtNumeroLinhas = new ValidacaoTextBox();
            this.txtObservacao = new ValidacaoTextBox();
            this.txtDados = new ValidacaoTextBox();
            this.FEtiquetaProvedorValidacao = new EtiquetaProvedorValidacao();
            this.btnAlinhaCentralizado = new System.Windows.Forms.Button();
            this.btnAlinhaEsquerda = new System.Windows.Forms.Button();
            this.FCampoExtra3Negocio = new CampoExtra3Negocio();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FCampoExtra3Negocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(430, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 276);
            this.navGeral.TabIndex = 2;
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.NavGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.NavGeral_AposIgnorar);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(520, 49);
            this.pConsulta.TabIndex = 0;
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(166, 0);
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.TabIndex = 1;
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
            this.pTraducao.TabIndex = 1;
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
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 13500;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 17);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 0;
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
            this.lbNumeroLinhas.Tag = "14103";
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
            this.lbData.Tag = "14102";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(9, 65);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10054;
            this.lbObservacao.Tag = "14104";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // lbDados
            // 
            this.lbDados.AutoSize = true;
            this.lbDados.Location = new System.Drawing.Point(9, 133);
            this.lbDados.Name = "lbDados";
            this.lbDados.Size = new System.Drawing.Size(89, 13);
            this.lbDados.TabIndex = 10056;
            this.lbDados.Tag = "14105";
            this.lbDados.Text = "Campo extra 3XX";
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
            this.txtData.TabIndex = 0;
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
            this.txtNumeroLinhas.TabIndex = 0;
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
            this.btnAlinhaCentralizado.Image = Properties.Resources.icoBtAlignCenter;
            this.btnAlinhaCentralizado.Location = new System.Drawing.Point(477, 186);
            this.btnAlinhaCentralizado.Name = "btnAlinhaCentralizado";
            this.btnAlinhaCentralizado.Size = new System.Drawing.Size(35, 23);
            this.btnAlinhaCentralizado.TabIndex = 4;
            this.btnAlinhaCentralizado.UseVisualStyleBackColor = true;
            this.btnAlinhaCentralizado.Click += new System.EventHandler(this.btnTextoCentralizado_Click);
            // 
            // btnAlinhaEsquerda
            // 
            this.btnAlinhaEsquerda.Image = Properties.Resources.icoBtAlignLeft;
            this.btnAlinhaEsquerda.Location = new System.Drawing.Point(437, 186);
            this.btnAlinhaEsquerda.Name = "btnAlinhaEsquerda";
            this.btnAlinhaEsquerda.Size = new System.Drawing.Size(35, 23);
            this.btnAlinhaEsquerda.TabIndex = 3;
            this.btnAlinhaEsquerda.UseVisualStyleBackColor = true;
            this.btnAlinhaEsquerda.Click += new System.EventHandler(this.btnTextoEsquerda_Click);
            // 
            // FCampoExtra3Negocio
            // 
            this.FCampoExtra3Negocio.CamposCadastro = "*";
            this.FCampoExtra3Negocio.CamposListaRegistro = "*";
            this.FCampoExtra3Negocio.Chave = "CE3_CODIGO";
            this.FCampoExtra3Negocio.Codigo = "";
            this.FCampoExtra3Negocio.Conexao = null;
            this.FCampoExtra3Negocio.ControleTransacionalViaSQLTransaction = true;
            this.FCampoExtra3Negocio.Filtro = null;
            this.FCampoExtra3Negocio.IndiceAtual = "";
            this.FCampoExtra3Negocio.MensagemErroCadastro = null;
            this.FCampoExtra3Negocio.NomeCampoSequencial = null;
            this.FCampoExtra3Negocio.NovoRegistro = false;
            this.FCampoExtra3Negocio.NumeroUnidadeNegocio = 0;
            this.FCampoExtra3Negocio.Ordem = "CE3_CODIGO";
            this.FCampoExtra3Negocio.RealizaAuditoria = false;
            this.FCampoExtra3Negocio.SalvarEmLote = false;
            this.FCampoExtra3Negocio.StringConexao = null;
            this.FCampoExtra3Negocio.Tabela = "tbCE3";
            this.FCampoExtra3Negocio.TabelaModoSupervisao = "";
            this.FCampoExtra3Negocio.TabelaRegistrosEmLote = null;
            this.FCampoExtra3Negocio.TrabalharDesconectado = true;
            this.FCampoExtra3Negocio.Transaction = null;
            this.FCampoExtra3Negocio.UltimaExcecao = null;
            this.FCampoExtra3Negocio.UtilizaConexaoMatriz = false;
            this.FCampoExtra3Negocio.UtilizaSP = false;
            this.FCampoExtra3Negocio.ValorCampoSequencial = 0;
            this.FCampoExtra3Negocio.onAposAlterar += new System.EventHandler(this.FCampoExtra3Negocio_onAposAlterar);
            this.FCampoExtra3Negocio.OnCadastroVazio += new System.EventHandler(this.FCampoExtra3Negocio_OnCadastroVazio);
            // 
            // frCadCampoExtra3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 325);
            this.ContaRegistros = true;
            this.MinimumSize = new System.Drawing.Size(520, 350);
            this.Name = "frCadCampoExtra3";
            this.Tag = "14100";
            this.Text = "Cadastro de Campos Extras 3XX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frCadCampoExtra3_OnPreencheDadosFormulario);
            this.Load += new System.EventHandler(this.frCadCampoExtra3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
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
