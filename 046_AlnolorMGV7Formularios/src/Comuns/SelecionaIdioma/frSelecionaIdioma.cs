/*
 * Regional settings form: the constructor fills every field from the stored configuration for the
 * store or head office and remembers the loaded nutrition standard in padraoAntesSalvar.
 * btnSalvar_Click then checks input and asks for confirmations, using
 * VerificaSeBalancaExistentesPossuemSuporteParaOIdiomaAtual and, if accepted,
 * ExcluirBalancaComIdiomasIncopatives. It then calls DefineIdioma, writes the configuration, and
 * may unlink nutrition data. cbIdioma_SelectedValueChanged decides whether the caption controls
 * are shown, and that visibility is what makes the caption required on save. All of this work runs
 * synchronously on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio;
using Persistencia = Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.SelecionaIdioma
{
    /// <summary>
    /// Regional options for the current store, or for head office. Saving can change stored scales
    /// and nutrition data, and in central mode it also pushes the language to every store.
    /// </summary>
    public class frSelecionaIdioma : Base.frManutencaoEspecifico
    {
        public frSelecionaIdioma()
        {
            // InitializeComponent creates every control that the following lines fill, so it has
            // to run first.
            InitializeComponent();
            // Clears the designer's placeholder text so the status line starts empty.
            lblInformacao.Text = string.Empty;
            // Loading errors go to TrataException, so the form still opens with whatever fields
            // were filled before the failure.
            try
            {
                // Selecting the default language here can raise cbIdioma_SelectedValueChanged, so
                // the caption controls' visibility follows the loaded language.
                PreencheListaIdiomas();
                // Only the language needs this permission; the other options stay editable without
                // it.
                cbIdioma.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.AcessoPermissaoAlterarConfiguracoesIdioma);

                // The combo is filled before its SelectedValue is assigned below, so that value
                // has items to match.
                cbInfoNutri.PreencheComEnum(typeof(EnumPadraoInfoNutricional));
                // The same CodigoLojaOuMatriz code is used for loading and for saving in
                // btnSalvar_Click, so both read and write the same configuration.
                using (var configSistemaNegocio = new Persistencia.ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    configSistemaNegocio.CarregaConfiguracaoAtual();
                    // IndexOf gives -1 if the stored unit is neither "kg" nor "lb", which leaves
                    // the combo with no selection.
                    cbUnidadeMassa.SelectedIndex = cbUnidadeMassa.Items.IndexOf(configSistemaNegocio.UnidadeMassa);
                    txtUnidadeMonetaria.Text = configSistemaNegocio.UnidadeMonetaria;
                    cbInfoNutri.SelectedValue = configSistemaNegocio.PadraoDeInformacaoNutricional;
                    // Keeps the loaded standard so saving can tell whether the user changed it.
                    padraoAntesSalvar = configSistemaNegocio.PadraoDeInformacaoNutricional;
                    txtLegenda.Text = configSistemaNegocio.TextoLegendaPersonalizadaPesoLiquido;
                    ckUtilizaLegendaPersonalisadaPesoLiquido.Checked = configSistemaNegocio.UtilizaLegendaPersonalisadaPesoLiquido;
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        /// <summary>
        /// Binds cbIdioma to the language TOs of the store or head office, showing DescricaoTO and
        /// keeping Codigo as the value, then selects the language flagged Default.
        /// </summary>
        private void PreencheListaIdiomas()
        {
            List<AbstractTO> idiomaTOs;
            using (Persistencia.IdiomaNegocio negocio = new Persistencia.IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                idiomaTOs = negocio.SelecionaTOs();
            // DisplayMember and ValueMember are set before DataSource, so the binding uses them
            // from the first item.
            cbIdioma.DisplayMember = "DescricaoTO";
            cbIdioma.ValueMember = "Codigo";
            cbIdioma.DataSource = idiomaTOs;
            // Each AbstractTO returned by SelecionaTOs must be an IdiomaTO; any other type throws
            // InvalidCastException into the constructor's handler.
            List<IdiomaTO> _IdiomaTO = idiomaTOs.ConvertAll(delegate(AbstractTO a) { return (IdiomaTO)a; });
            // Find returns null when no language is flagged Default, and the next line then throws
            // into the constructor's handler.
            IdiomaTO idiomaPadrao = _IdiomaTO.Find(a => a.Default);
            cbIdioma.SelectedValue = idiomaPadrao.Codigo;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Clears the mark from an earlier attempt, so only this attempt's error shows.
            FerrorProvider.Clear();

            ValidaDados();

            // After ValidaDados only the currency symbol blocks saving here; if it is blank, focus
            // moves to it and nothing is written.
            if (txtUnidadeMonetaria.Text.Trim().Length == 0)
            {
                txtUnidadeMonetaria.Focus();
            }
            else
            {
                // The caption is required only while its checkbox is visible, which means the
                // selected language code is not 1.
                if (ckUtilizaLegendaPersonalisadaPesoLiquido.Visible && ckUtilizaLegendaPersonalisadaPesoLiquido.Checked && txtLegenda.Text.Trim().Length == 0)
                {                    
                    txtLegenda.Focus();
                    FerrorProvider.SetError( txtLegenda, TraducaoAlnolor.TraduzTagCache(101, ""));
                }
                else
                {
                    // Set only when the user confirms a standard change that involves Brasileira;
                    // it is read only after Salva succeeds.
                    bool zerarInformacoesNutricionais = false;

                    try
                    {
                        // Only a move to or from the Brasileira standard needs confirmation and
                        // clears item nutrition data. A move between two other standards does not.
                        // Declining returns before anything is written.
                        if ((EnumPadraoInfoNutricional)cbInfoNutri.SelectedValue != padraoAntesSalvar &&
                           (padraoAntesSalvar == EnumPadraoInfoNutricional.Brasileira ||
                            (EnumPadraoInfoNutricional)cbInfoNutri.SelectedValue == EnumPadraoInfoNutricional.Brasileira))
                        {
                            if (CustomMessageBox.Confirmacao(this, 5029) == DialogResult.Yes)
                            {
                                zerarInformacoesNutricionais = true;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Declining returns with nothing changed. Accepting alters scales in every
                        // store before the language is set, and that change is not undone if a
                        // later step fails.
                        if (!VerificaSeBalancaExistentesPossuemSuporteParaOIdiomaAtual())
                            if (CustomMessageBox.Confirmacao(this, 116827) == DialogResult.Yes)
                                ExcluirBalancaComIdiomasIncopatives();
                            else
                                return;

                        // Refresh and DoEvents paint the status text before the long blocking work
                        // starts on the UI thread.
                        lblInformacao.Text = TraducaoAlnolor.TraduzTagCache("130512");
                        lblInformacao.Refresh();
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;
                        // The language is written before the configuration, so a later Salva
                        // failure leaves the new language already applied.
                        DefineIdioma();

                        // A new business object is opened here because the one from the
                        // constructor was disposed when its using block ended.
                        using (var configSistemaNegocio = new Persistencia.ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            // Reloads the stored configuration so that fields this form does not
                            // edit keep their saved values.
                            configSistemaNegocio.CarregaConfiguracaoAtual();
                            // With the DropDownList style, Text is the selected item, "kg" or
                            // "lb", or empty if nothing is selected.
                            configSistemaNegocio.UnidadeMassa = cbUnidadeMassa.Text;
                            // Trimmed in the same way as the blank check above. MaxLength limits
                            // input to 4 characters.
                            configSistemaNegocio.UnidadeMonetaria = txtUnidadeMonetaria.Text.Trim();
                            configSistemaNegocio.PadraoDeInformacaoNutricional = (EnumPadraoInfoNutricional)cbInfoNutri.SelectedValue;
                            configSistemaNegocio.UtilizaLegendaPersonalisadaPesoLiquido = ckUtilizaLegendaPersonalisadaPesoLiquido.Checked;
                            // Stored trimmed even when the checkbox is hidden or unchecked, so
                            // caption text typed earlier is kept.
                            configSistemaNegocio.TextoLegendaPersonalizadaPesoLiquido  = txtLegenda.Text.Trim(); 

                            // A false Salva becomes an exception carrying the business message, so
                            // it reaches the same catch as other failures and skips the unlink,
                            // the success message and Close.
                            if (!configSistemaNegocio.Salva())
                                throw new Exception(configSistemaNegocio.MensagemErroCadastro);

                            // Runs only after Salva succeeded, so a failed save leaves nutrition
                            // links intact.
                            if (zerarInformacoesNutricionais)
                            {
                                Alnolor.MGV7.Negocio.Persistencia.InformacaoNutricionalNegocio.DesassociaInformacoesNutricionaisDeTodosItens();
                            }

                        }

                        // Reached only when every earlier step returned without throwing.
                        lblInformacao.Text = TraducaoAlnolor.TraduzTagCache("115372");
                        lblInformacao.Refresh();

                        Mensagem.Exclamacao(this, 114407);
                        // Close is the last step, so after any failure the form stays open with
                        // the user's entries.
                        Close();
                    }
                    catch (Exception err)
                    {
                        TrataException(err);
                    }
                    finally
                    {
                        // The cursor is reset on success, on failure and on the early returns
                        // above.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the language locally, then in central mode on each store through that store's own
        /// connection. A store that fails is only logged at Debug level and keeps its old language
        /// while the loop continues.
        /// </summary>
        private void DefineIdioma()
        {
            // SelectedValue is the Codigo of the bound IdiomaTO. The same string is then sent to
            // every store in central mode.
            using (Persistencia.IdiomaNegocio idiomaNegocio = new Persistencia.IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                idiomaNegocio.DefineIdioma(cbIdioma.SelectedValue.ToString());

            if (InformacoesMGV.ModoCentral)
            {
                // Called with an empty string, as in both scale helpers below.
                foreach (LojaTO loja in Persistencia.LojaNegocio.RetornaListaSomenteLojas(""))
                {
                    try
                    {
                        // Each store uses its own connection string. A failed Open jumps to this
                        // store's catch only, and the loop goes on to the next store.
                        using (SqlConnection sqlConnection = new SqlConnection(loja.StringConexaoSenhaDesmascarada))
                        {
                            sqlConnection.Open();

                            using (Persistencia.IdiomaNegocio idiomaNegocio = new Persistencia.IdiomaNegocio(loja.CodigoInt))
                            {
                                // Conexao is assigned before DefineIdioma, so the call runs over
                                // the store connection opened above.
                                idiomaNegocio.Conexao = sqlConnection;
                                idiomaNegocio.DefineIdioma(cbIdioma.SelectedValue.ToString());
                            }

                            // The using block would also dispose the connection if an exception
                            // skipped this Close.
                            sqlConnection.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The log entry carries the form Name, this method's name and the current
                        // user code.
                        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Debug,
                            ex, Name, MethodBase.GetCurrentMethod().Name,
                            InformacoesMGV.CodigoUsuarioCorrente);
                    }
                }
            }
        }

        /// <summary>
        /// For each store, the scale type change runs before the deletion, both with the selected
        /// language code. A null or empty store list does nothing.
        /// </summary>
        private void ExcluirBalancaComIdiomasIncopatives()
        {
            List<LojaTO> listaLojas = Persistencia.LojaNegocio.RetornaListaSomenteLojas("");
            if ((listaLojas != null) && (listaLojas.Any()))
                foreach (LojaTO loja in listaLojas)
                {
                    // Convert.ToInt32 throws FormatException for a non-numeric store code. That
                    // exception reaches btnSalvar_Click's catch after any earlier stores were
                    // already changed.
                    using (Persistencia.BalancaNegocio balancaNegocio = new Persistencia.BalancaNegocio(Convert.ToInt32(loja.Codigo)))
                    {
                        balancaNegocio.TrocaParaTipoDeBalancaCompativel(Convert.ToInt32(cbIdioma.SelectedValue));
                        balancaNegocio.ExcluiBalancasIncopativeisComIdioma(Convert.ToInt32(cbIdioma.SelectedValue));
                    }

                }
        }

        /// <summary>
        /// Returns false at the first scale in any store that lacks support, and both loops stop
        /// there. With no stores or no scales it returns true.
        /// </summary>
        private bool VerificaSeBalancaExistentesPossuemSuporteParaOIdiomaAtual()
        {
            bool retorno =  true;
            List<LojaTO> listaLojas = Persistencia.LojaNegocio.RetornaListaSomenteLojas("");
            if ((listaLojas != null) && (listaLojas.Any()))
                foreach (LojaTO loja in listaLojas)
                {
                    // This outer check is what stops the store loop once a scale fails; the inner
                    // break only exits the scale loop.
                    if (!retorno)
                        break;

                    using (Persistencia.BalancaNegocio balancaNegocio = new Persistencia.BalancaNegocio(Convert.ToInt32(loja.Codigo)))
                    {
                        List<AbstractTO> listaBalancas = balancaNegocio.SelecionaTOs(true);
                        if ((listaBalancas != null) && (listaBalancas.Any()))
                        {
                            foreach (AbstractTO balancaTO in listaBalancas)
                            {
                                if (!retorno)
                                    break;

                                // Each scale is checked against the language selected in the
                                // combo, because nothing has been saved yet.
                                retorno = balancaNegocio.VerificaSeBalancaPossueSuporteParaOIdiomaAtual(
                                        Convert.ToInt32(cbIdioma.SelectedValue), balancaTO);
                            }
                        }
                    }

                }
            return retorno;
        }

        /// <summary>
        /// Closes without saving, so nothing changed in the form is written.
        /// </summary>
        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }        

        private void validacaoComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void pTraducao_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cbIdioma_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cbIdioma_SelectedValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 of a null SelectedValue gives 0, so the caption controls stay
            // visible until a value is bound. They hide only for code 1.
            lblLegenda.Visible = txtLegenda.Visible = ckUtilizaLegendaPersonalisadaPesoLiquido.Visible = Convert.ToInt32(cbIdioma.SelectedValue) != 1;        
        }

        /// <summary>
        /// Holds the standard loaded in the constructor and is compared with the combo on save. If
        /// loading failed before it was set, it keeps the enum's default value.
        /// </summary>
        private EnumPadraoInfoNutricional padraoAntesSalvar;

        /// <summary>
        /// Bound to IdiomaTO objects, so its SelectedValue is a language Codigo.
        /// </summary>
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbIdioma;
        private System.Windows.Forms.Label lbBloqueado;
        /// <summary>
        /// Holds exactly the two designer items "kg" and "lb", which the constructor matches with
        /// IndexOf.
        /// </summary>
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbUnidadeMassa;
        private System.Windows.Forms.Label label1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtUnidadeMonetaria;
        private System.Windows.Forms.Label lbUnidadeMonetaria;
        /// <summary>
        /// Shows the caption error set in btnSalvar_Click and is cleared at the start of each save
        /// attempt.
        /// </summary>
        private System.Windows.Forms.ErrorProvider FerrorProvider;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbInfoNutri;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Status line docked at the bottom; during a save it is repainted by hand because the UI
        /// thread is busy.
        /// </summary>
        private System.Windows.Forms.Label lblInformacao;
        private System.Windows.Forms.Label lblLegenda;
        private System.Windows.Forms.TextBox txtLegenda;
        /// <summary>
        /// Its visibility, set in cbIdioma_SelectedValueChanged, decides whether an empty caption
        /// blocks saving.
        /// </summary>
        private System.Windows.Forms.CheckBox ckUtilizaLegendaPersonalisadaPesoLiquido;

        /// <summary>
        /// Created in InitializeComponent and handed to the error provider and the
        /// ValidacaoComboBox controls, so disposing it releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only on an explicit Dispose, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Also adjusts the inherited parts: it hides btnCancelar, wires btnSalvar and btnFechar,
        /// and puts every field in pTraducao. MaxLength caps the currency symbol at 4 characters
        /// and the caption at 14.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbIdioma = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbBloqueado = new System.Windows.Forms.Label();
            this.cbUnidadeMassa = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtUnidadeMonetaria = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbUnidadeMonetaria = new System.Windows.Forms.Label();
            this.FerrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbInfoNutri = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.lblInformacao = new System.Windows.Forms.Label();
            this.ckUtilizaLegendaPersonalisadaPesoLiquido = new System.Windows.Forms.CheckBox();
            this.txtLegenda = new System.Windows.Forms.TextBox();
            this.lblLegenda = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FerrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(443, 304);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(357, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 304);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnSalvar.Tag = "20";
            this.btnSalvar.Text = "OKXX";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.lblLegenda);
            this.pTraducao.Controls.Add(this.txtLegenda);
            this.pTraducao.Controls.Add(this.ckUtilizaLegendaPersonalisadaPesoLiquido);
            this.pTraducao.Controls.Add(this.lblInformacao);
            this.pTraducao.Controls.Add(this.cbInfoNutri);
            this.pTraducao.Controls.Add(this.label2);
            this.pTraducao.Controls.Add(this.txtUnidadeMonetaria);
            this.pTraducao.Controls.Add(this.lbUnidadeMonetaria);
            this.pTraducao.Controls.Add(this.cbUnidadeMassa);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.cbIdioma);
            this.pTraducao.Controls.Add(this.lbBloqueado);
            this.pTraducao.Size = new System.Drawing.Size(351, 304);
            this.pTraducao.Paint += new System.Windows.Forms.PaintEventHandler(this.pTraducao_Paint);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 263);
            // 
            // cbIdioma
            // 
            this.cbIdioma.ControleNavegacao = null;
            this.cbIdioma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIdioma.FormattingEnabled = true;
            this.cbIdioma.Location = new System.Drawing.Point(15, 29);
            this.cbIdioma.Name = "cbIdioma";
            this.cbIdioma.Obrigatorio = true;
            this.cbIdioma.Size = new System.Drawing.Size(231, 21);
            this.cbIdioma.TabIndex = 10107;
            this.cbIdioma.ValidaMesmoInvisivelOuDisable = false;
            this.cbIdioma.SelectedIndexChanged += new System.EventHandler(this.cbIdioma_SelectedIndexChanged);
            this.cbIdioma.SelectedValueChanged += new System.EventHandler(this.cbIdioma_SelectedValueChanged);
            // 
            // lbBloqueado
            // 
            this.lbBloqueado.AutoSize = true;
            this.lbBloqueado.Location = new System.Drawing.Point(15, 13);
            this.lbBloqueado.Name = "lbBloqueado";
            this.lbBloqueado.Size = new System.Drawing.Size(59, 13);
            this.lbBloqueado.TabIndex = 10108;
            this.lbBloqueado.Tag = "115374";
            this.lbBloqueado.Text = "IdiomaXXX";
            // 
            // cbUnidadeMassa
            // 
            this.cbUnidadeMassa.ControleNavegacao = null;
            this.cbUnidadeMassa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnidadeMassa.FormattingEnabled = true;
            this.cbUnidadeMassa.Items.AddRange(new object[] {
            "kg",
            "lb"});
            this.cbUnidadeMassa.Location = new System.Drawing.Point(15, 81);
            this.cbUnidadeMassa.Name = "cbUnidadeMassa";
            this.cbUnidadeMassa.Obrigatorio = true;
            this.cbUnidadeMassa.Size = new System.Drawing.Size(231, 21);
            this.cbUnidadeMassa.TabIndex = 10109;
            this.cbUnidadeMassa.ValidaMesmoInvisivelOuDisable = false;
            this.cbUnidadeMassa.SelectedIndexChanged += new System.EventHandler(this.validacaoComboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 10110;
            this.label1.Tag = "115609";
            this.label1.Text = "Unidade de massaXX";
            // 
            // txtUnidadeMonetaria
            // 
            this.txtUnidadeMonetaria.ControleNavegacao = null;
            this.txtUnidadeMonetaria.ExpressaoRegular = "";
            this.txtUnidadeMonetaria.Location = new System.Drawing.Point(15, 137);
            this.txtUnidadeMonetaria.MaxLength = 4;
            this.txtUnidadeMonetaria.Name = "txtUnidadeMonetaria";
            this.txtUnidadeMonetaria.Obrigatorio = true;
            this.txtUnidadeMonetaria.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtUnidadeMonetaria.ProvedorValidacao = null;
            this.txtUnidadeMonetaria.Size = new System.Drawing.Size(71, 20);
            this.txtUnidadeMonetaria.TabIndex = 10112;
            this.txtUnidadeMonetaria.TagErro = 0;
            this.txtUnidadeMonetaria.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnidadeMonetaria.ValidaEmTempoDeDigitacao = true;
            // 
            // lbUnidadeMonetaria
            // 
            this.lbUnidadeMonetaria.AutoSize = true;
            this.lbUnidadeMonetaria.Location = new System.Drawing.Point(15, 121);
            this.lbUnidadeMonetaria.Name = "lbUnidadeMonetaria";
            this.lbUnidadeMonetaria.Size = new System.Drawing.Size(110, 13);
            this.lbUnidadeMonetaria.TabIndex = 10111;
            this.lbUnidadeMonetaria.Tag = "115615";
            this.lbUnidadeMonetaria.Text = "Unidade monetáriaXX";
            // 
            // FerrorProvider
            // 
            this.FerrorProvider.ContainerControl = this;
            // 
            // cbInfoNutri
            // 
            this.cbInfoNutri.ControleNavegacao = null;
            this.cbInfoNutri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoNutri.FormattingEnabled = true;
            this.cbInfoNutri.Location = new System.Drawing.Point(15, 188);
            this.cbInfoNutri.Name = "cbInfoNutri";
            this.cbInfoNutri.Obrigatorio = true;
            this.cbInfoNutri.Size = new System.Drawing.Size(231, 21);
            this.cbInfoNutri.TabIndex = 10113;
            this.cbInfoNutri.ValidaMesmoInvisivelOuDisable = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 13);
            this.label2.TabIndex = 10114;
            this.label2.Tag = "5030";
            this.label2.Text = "Padrão de informação nutricionalXX";
            // 
            // lblInformacao
            // 
            this.lblInformacao.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInformacao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInformacao.Location = new System.Drawing.Point(0, 289);
            this.lblInformacao.Name = "lblInformacao";
            this.lblInformacao.Size = new System.Drawing.Size(351, 15);
            this.lblInformacao.TabIndex = 10115;
            this.lblInformacao.Text = "label3";
            // 
            // ckUtilizaLegendaPersonalisadaPesoLiquido
            // 
            this.ckUtilizaLegendaPersonalisadaPesoLiquido.AutoSize = true;
            this.ckUtilizaLegendaPersonalisadaPesoLiquido.Location = new System.Drawing.Point(18, 226);
            this.ckUtilizaLegendaPersonalisadaPesoLiquido.Name = "ckUtilizaLegendaPersonalisadaPesoLiquido";
            this.ckUtilizaLegendaPersonalisadaPesoLiquido.Size = new System.Drawing.Size(331, 17);
            this.ckUtilizaLegendaPersonalisadaPesoLiquido.TabIndex = 10002;
            this.ckUtilizaLegendaPersonalisadaPesoLiquido.Tag = "115745";
            this.ckUtilizaLegendaPersonalisadaPesoLiquido.Text = "Imprime legenda de peso líquido no lugar da legenda de pesoXX";
            this.ckUtilizaLegendaPersonalisadaPesoLiquido.UseVisualStyleBackColor = true;
            // 
            // txtLegenda
            // 
            this.txtLegenda.Location = new System.Drawing.Point(15, 264);
            this.txtLegenda.MaxLength = 14;
            this.txtLegenda.Name = "txtLegenda";
            this.txtLegenda.Size = new System.Drawing.Size(228, 20);
            this.txtLegenda.TabIndex = 10002;
            // 
            // lblLegenda
            // 
            this.lblLegenda.AutoSize = true;
            this.lblLegenda.Location = new System.Drawing.Point(15, 248);
            this.lblLegenda.Name = "lblLegenda";
            this.lblLegenda.Size = new System.Drawing.Size(139, 13);
            this.lblLegenda.TabIndex = 10116;
            this.lblLegenda.Tag = "115746";
            this.lblLegenda.Text = "Legenda de peso líquidoXX";
            // 
            // frSelecionaIdioma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(443, 304);
            this.Name = "frSelecionaIdioma";
            this.Tag = "115373";
            this.Text = "Opções regionaisXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FerrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
