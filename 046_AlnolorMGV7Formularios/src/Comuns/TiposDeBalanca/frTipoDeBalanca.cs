/*
 * Edits scale type records in a Windows Forms maintenance screen built on frManutencaoCad, whose
 * navGeral control drives browsing, inserting and saving through the FTipoBalancaNegocio business
 * object. Four lists (RAMs, sound cards, communication means, languages) are kept as form state.
 * They are loaded when a record is shown, emptied when a new record starts, replaced by the child
 * dialogs opened from the buttons, and copied onto the business object just before saving. The
 * form's controls and the record's TO are kept in step in both directions:
 * frTipoDeBalanca_OnPreencheDadosFormulario fills the controls from the TO, and
 * navGeral_AntesDeSalvar writes them back.
 */
namespace Alnolor.MGV7.Formularios.Comuns.TiposDeBalanca
{
    using System.Collections.Generic;
    using System.Linq;

    using Alnolor.Componentes;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Controles;
    using Alnolor.MGV7.Formularios.Controles.Enums;
    using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
    using Alnolor.MGV7.Negocio.Persistencia;

    #region

    #region Using

    using System;
    using System.Windows.Forms;

    using Alnolor.MGV7.Formularios.Base;

    #endregion;

    #endregion

    /// <summary>
    ///     The fr tipo de balanca.
    /// </summary>
    public class frTipoDeBalanca : frManutencaoCad
    {
        #region Fields

        /// <summary>
        ///     The f cartoes som tipo balanca.
        /// </summary>
        private List<CartaoSomTipoBalancaTO> FListaCartoesSomTipoBalanca = null;

        /// <summary>
        ///     The f ram tipo balanca.
        /// </summary>
        private List<RamTipoBalancaTO> FListaRAMsTipoBalanca = null;

        /// <summary>
        ///     The f idiomas.
        /// </summary>
        private List<TipoIdiomaBalancaTO> FListaIdiomas = null;

        /// <summary>
        /// The f lista meios com tipo balança.
        /// </summary>
        private List<MeioComunicacaoTO> FListaMeiosComTipoBalanca = null;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="frTipoDeBalanca" /> class.
        /// </summary>
        public frTipoDeBalanca()
        {
            // Builds every control and wires the navGeral, check box, button, combo and form
            // events, so no handler runs before this call.
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     The preenche combo tipo de teclado.
        /// </summary>
        private void PreencheComboTipoDeTeclado()
        {
            // Binds every keyboard model returned for the logged store to cbTeclado, showing
            // DescricaoTO and using Codigo as the value that the record's
            // CodigoModeloTecladoAssociado is matched against and read from.
            ModeloTecladoNegocio modeloTecladoNegocio = new ModeloTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            cbTeclado.DataSource = modeloTecladoNegocio.SelecionaTodos();
            cbTeclado.DisplayMember = "DescricaoTO";
            cbTeclado.ValueMember = "Codigo";
        }

        /// <summary>
        ///     The controla componentes.
        /// </summary>
        private void ControlaComponentes()
        {
            // Keeps the keyboard combo usable only while "has keyboard" is checked. It also clears
            // the combo's selection when that box is unchecked, so navGeral_AntesDeSalvar later
            // stores a null keyboard code. The RAM button follows the "has memory" box the same
            // way.
            this.cbTeclado.Enabled = this.ckPossuiTeclado.Checked;

            if (!this.ckPossuiTeclado.Checked)
            {
                this.cbTeclado.SelectedIndex = -1;
            }

            this.btnRam.Enabled = this.ckPossuiMemoria.Checked;
        }

        /// <summary>
        ///     The ck possui teclado_ checked changed.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void ckPossuiTeclado_CheckedChanged(object sender, EventArgs e)
        {
            // Runs whenever the check state changes, including when
            // frTipoDeBalanca_OnPreencheDadosFormulario sets Checked from the record.
            this.ControlaComponentes();
        }

        /// <summary>
        ///     The ck possui memoria_ checked changed.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void ckPossuiMemoria_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the keyboard box: re-evaluates which dependent controls are enabled.
            this.ControlaComponentes();
        }

        /// <summary>
        ///     The btn associa imagem_ click.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void btnAssociaImagem_Click(object sender, EventArgs e)
        {
            // Checks the logged store's connection directly rather than through navGeral.Cadastro;
            // on failure only the connection error is shown and no file dialog opens.
            if (!Validador.ValidaConexao(true, ControleConexoesBancos.Objeto.ObtemConexaoUN(InformacoesMGV.LojaLogada.CodigoInt)))
            {
                this.ErroConexao();
            }
            else
            {
                // Cancelling the file dialog leaves the stored image and the picture untouched.
                if (this.FOfdImagem.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                // Any IOException while reading the chosen file ends the handler quietly. If it
                // happens before the assignment below, Fotobalanca keeps its previous bytes.
                try
                {
                    string strCaminhoImagem = this.FOfdImagem.FileName;

                    // Only bytes accepted by Funcoes.VerificaImagem are stored on the TO;
                    // otherwise message 6997 is shown and nothing changes.
                    if (Funcoes.VerificaImagem(System.IO.File.ReadAllBytes(strCaminhoImagem)))
                    {
                        this.FTipoBalancaNegocio.FTipoBalancaTO.Fotobalanca =
                            System.IO.File.ReadAllBytes(strCaminhoImagem);

                        // Storing a new image counts as an edit, so navGeral is switched to
                        // insert/edit state before the picture box is refreshed from the same
                        // bytes.
                        this.navGeral.EstadoInsercaoEdicao();
                        this.ControlaComponentes();
                        Funcoes.MostraImagem(
                            this.FTipoBalancaNegocio.FTipoBalancaTO.Fotobalanca, 
                            this.pImagem);
                    }
                    else
                    {
                        this.MostraMensagem("6997");
                    }
                }
                catch (System.IO.IOException)
                {
                }
            }
        }

        /// <summary>
        ///     The nav geral_ apos incluir.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            // A failed connection check sets CancelaProximaAcao so navGeral does not continue with
            // the pending action.
            if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
            {
                this.navGeral.CancelaProximaAcao = true;
                this.ErroConexao();
            }
            else
            {
                // Fills the code box with the next code from the business object. Then it creates
                // any of the four lists that are still null and empties them, so a new record
                // starts with no RAMs, cards, means or languages. Clear empties the list object
                // itself, so a list obtained by reference from a TO is emptied as well.
                int iProxCodigo = Convert.ToInt32(this.FTipoBalancaNegocio.ProximoCodigoParaCadastro());
                this.txtCodigo.Text = iProxCodigo.ToString();
                this.FListaCartoesSomTipoBalanca = this.FListaCartoesSomTipoBalanca ?? new List<CartaoSomTipoBalancaTO>();
                this.FListaRAMsTipoBalanca = this.FListaRAMsTipoBalanca ?? new List<RamTipoBalancaTO>();
                this.FListaMeiosComTipoBalanca = this.FListaMeiosComTipoBalanca ?? new List<MeioComunicacaoTO>();
                this.FListaIdiomas = this.FListaIdiomas ?? new List<TipoIdiomaBalancaTO>();
                this.FListaCartoesSomTipoBalanca.Clear();
                this.FListaRAMsTipoBalanca.Clear();
                this.FListaMeiosComTipoBalanca.Clear();
                this.FListaIdiomas.Clear();
            }
        }

        /// <summary>
        ///     The fr tipo de balanca_ on preenche dados formulario.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void frTipoDeBalanca_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            // Copies the current TO into the controls. txtCodigo is set first because
            // PreencheComboTipoDeBalanca, called further down, reads it to leave the shown type
            // out of its own compatible-type list.
            TipoBalancaTO TOAtual = this.FTipoBalancaNegocio.FTipoBalancaTO;

            this.txtCodigo.Text = TOAtual.Codigo;
            this.txtDescricao.Text = TOAtual.Nome;
            this.txtObservacao.Text = TOAtual.Observacoes;
            // Shown as day/month/four-digit year, a " - " separator, then 24-hour hours and
            // minutes.
            this.txtDataAlteracao.Text = TOAtual.Data.ToString("dd/MM/yyyy - HH:mm");
            // Setting Checked raises CheckedChanged, and so ControlaComponentes, which may clear
            // cbTeclado. That is why the stored keyboard is selected only after these assignments.
            this.ckPossuiTeclado.Checked = TOAtual.PossuiTeclado;
            this.ckPossuiEtiqueta.Checked = TOAtual.PossuiEtiqueta;
            this.ckPossuiMemoria.Checked = TOAtual.PossuiMemoria;
            this.ckPossuiMsg.Checked = TOAtual.PossuiMensagem;
            this.ckAcumulaEtiq.Checked = TOAtual.AcumulaEtiqueta;
            this.ckAcumulaTransacao.Checked = TOAtual.AcumulaTransacao;
            this.ckTolerancia.Checked = TOAtual.Tolerancia;
            this.ckSobrecarga.Checked = TOAtual.Sobrecarga;
            this.ckAtivo.Checked = TOAtual.Ativo;

            // Only a stored keyboard code selects an entry in cbTeclado; a null code leaves the
            // combo as the check box handling left it.
            if (TOAtual.CodigoModeloTecladoAssociado.HasValue)
            {
                this.cbTeclado.SelectedValue = TOAtual.CodigoModeloTecladoAssociado.ToString();
            }

            Funcoes.MostraImagem(this.FTipoBalancaNegocio.FTipoBalancaTO.Fotobalanca, this.pImagem);

            // RAMs and sound cards are read from their own business objects by the numeric type
            // code; each object is disposed once its list is returned. Languages and communication
            // means come from the TO instead.
            using (var ramTipoBalancaNegocio = new RAMsTipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                this.FListaRAMsTipoBalanca = ramTipoBalancaNegocio.SelecionaPorCodTipoBalanca(
                    Convert.ToInt32(TOAtual.Codigo));
            }

            using (var cartaoSomTipoBalancaNegocio = new CartaoSomTipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                this.FListaCartoesSomTipoBalanca =
                    cartaoSomTipoBalancaNegocio.SelecionaPorCodTipoBalanca(
                        Convert.ToInt32(TOAtual.Codigo));
            }

            // A non-empty language set is copied into a new list. An empty or null one clears the
            // existing form list if there is one, so the previous record's languages do not
            // linger.
            if (TOAtual.Idiomas != null && TOAtual.Idiomas.Any())
            {
                this.FListaIdiomas = TOAtual.Idiomas.ToList();
            }
            else
            {
                if (this.FListaIdiomas != null)
                {
                    this.FListaIdiomas.Clear();
                }
            }

            // Rebuilt for every record because the filter depends on the code just shown. For
            // example, while code 12 is displayed, type 12 cannot be picked as compatible with
            // itself.
            this.PreencheComboTipoDeBalanca();

            // The form list and the TO now share the same list object, so edits through this
            // reference also change the TO's list until a dialog replaces it.
            this.FListaMeiosComTipoBalanca = this.FTipoBalancaNegocio.FTipoBalancaTO.ListaMeioComunicacaoTipoBal;

            // The selection is reset first; only a record whose TipoBalancaCompativel has a value
            // then selects that code.
            this.cbTipoBalancaCompativel.SelectedValue = string.Empty;

            if (this.FTipoBalancaNegocio.FTipoBalancaTO.TipoBalancaCompativel.HasValue)
            {
                this.cbTipoBalancaCompativel.SelectedValue =
                    this.FTipoBalancaNegocio.FTipoBalancaTO.TipoBalancaCompativel.ToString();
            }

            // Leaves the form in browse state after the controls are filled, since filling them
            // may have raised change events.
            this.navGeral.EstadoNavegacao();
        }

        /// <summary>
        ///     The nav geral_ antes de salvar.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            // Validates the form and copies it onto the business object; setting
            // CancelaProximaAcao is how the save is stopped. Errors from earlier runs are cleared
            // first so only current problems are flagged.
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();
            try
            {
                this.ErrorProviderCad.Clear();
                if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    this.navGeral.CancelaProximaAcao = true;
                    this.ErroConexao();
                    return;
                }

                // Se algum campo de preenchimento obrigatório não foi preenchido (ou foi preenchido incorretamente), não salva
                bool bCamposInvalidos = !this.ValidaDados();

                // Caso a PossuiTeclado seja marcada como true é obrigatório que o tipo de teclado não fique em branco
                if (this.ckPossuiTeclado.Checked && (this.cbTeclado.SelectedIndex == -1))
                {
                    // A checked "has keyboard" box with no keyboard selected is flagged on the
                    // combo with translated tag 115167 and counted as an invalid field.
                    this.ErrorProviderCad.SetError(this.cbTeclado, trad.TraduzTag(int.Parse("115167")));
                    bCamposInvalidos = true;
                }

                // Validação para a tabela de meio de comunicação pros tipos de balanças
                if (this.FListaMeiosComTipoBalanca.Count == 0)
                {
                    // Having no communication means stops the save with its own error before the
                    // general invalid-fields message is considered. The languages check below does
                    // the same.
                    Mensagem.Erro(this, int.Parse("115271"));
                    this.navGeral.CancelaProximaAcao = true;
                    return;
                }

                if (this.FListaIdiomas == null || this.FListaIdiomas.Count == 0)
                {
                    Mensagem.Erro(this, "116826");
                    this.navGeral.CancelaProximaAcao = true;
                    return;
                }

                // Field errors collected above, from ValidaDados or the keyboard rule, raise
                // message 998 and cancel without copying anything to the TO.
                if (bCamposInvalidos)
                {
                    this.MostraMensagem((int.Parse("998")));
                    this.navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    TipoBalancaTO TOAtual = this.FTipoBalancaNegocio.FTipoBalancaTO;

                    // Limpa a lista caso a opção "Possui Memoria" esteja desmarcada
                    if (!this.ckPossuiMemoria.Checked)
                    {
                        // With "has memory" unchecked, the RAM list is emptied so the business
                        // object receives no RAM associations for this type.
                        this.FListaRAMsTipoBalanca.Clear();
                    }

                    // Hands the form's lists to the business object and its TO, which carry them
                    // into the save.
                    this.FTipoBalancaNegocio.FListaRAMsTipoBalanca = this.FListaRAMsTipoBalanca;
                    this.FTipoBalancaNegocio.FListaCartoesSomTipoBalanca = this.FListaCartoesSomTipoBalanca;

                    this.FTipoBalancaNegocio.FTipoBalancaTO.ListaMeioComunicacaoTipoBal = this.FListaMeiosComTipoBalanca;
                    this.FTipoBalancaNegocio.FTipoBalancaTO.Idiomas = this.FListaIdiomas;

                    // The chosen compatible type's string Codigo is parsed to a short, so "7"
                    // becomes 7. With nothing selected, for example after Delete in the combo, the
                    // field becomes null.
                    if (this.cbTipoBalancaCompativel.SelectedItem != null)
                    {
                        this.FTipoBalancaNegocio.FTipoBalancaTO.TipoBalancaCompativel =
                            (short)
                            short.Parse(
                                (this.cbTipoBalancaCompativel.SelectedItem as TipoBalancaTO).Codigo);
                    }
                    else
                    {
                        this.FTipoBalancaNegocio.FTipoBalancaTO.TipoBalancaCompativel = null;
                    }

                    // The code goes to both the business object and the TO. The change date is
                    // always stamped with the local current time, and text fields are trimmed
                    // before storing.
                    this.FTipoBalancaNegocio.Codigo = this.txtCodigo.Text;
                    TOAtual.Codigo = this.txtCodigo.Text;
                    TOAtual.Data = DateTime.Now;
                    TOAtual.Observacoes = this.txtObservacao.Text.Trim();
                    TOAtual.Nome = this.txtDescricao.Text.Trim();
                    TOAtual.PossuiEtiqueta = this.ckPossuiEtiqueta.Checked;
                    TOAtual.PossuiMemoria = this.ckPossuiMemoria.Checked;
                    TOAtual.PossuiMensagem = this.ckPossuiMsg.Checked;
                    TOAtual.PossuiTeclado = this.ckPossuiTeclado.Checked;
                    TOAtual.Sobrecarga = this.ckSobrecarga.Checked;
                    TOAtual.Tolerancia = this.ckTolerancia.Checked;
                    TOAtual.AcumulaEtiqueta = this.ckAcumulaEtiq.Checked;
                    TOAtual.AcumulaTransacao = this.ckAcumulaTransacao.Checked;
                    TOAtual.Ativo = this.ckAtivo.Checked;

                    // A keyboard model code is stored only when the box is checked and an entry is
                    // selected; otherwise it is null.
                    if (this.ckPossuiTeclado.Checked && (this.cbTeclado.SelectedIndex >= 0))
                    {
                        TOAtual.CodigoModeloTecladoAssociado = Convert.ToInt32(this.cbTeclado.SelectedValue);
                    }
                    else
                    {
                        TOAtual.CodigoModeloTecladoAssociado = null;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception during validation or copying is logged with the form type, method
                // name and current user. The save is then cancelled and the exception is handed to
                // TrataException.
                LoggerApp.GeraLog(
                    Alnolor.Componentes.Logger.CategoriaLogAplicacao.Excecao, 
                    Ex, 
                    this.GetType().ToString(), 
                    System.Reflection.MethodBase.GetCurrentMethod().Name, 
                    InformacoesMGV.CodigoUsuarioCorrente, 
                    null);
                this.navGeral.CancelaProximaAcao = true;
                this.TrataException(Ex);
            }
        }

        /// <summary>
        ///     The btn ram_ click.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void btnRam_Click(object sender, EventArgs e)
        {
            // Unlike the image, card, means and language buttons, this one checks the connection
            // through navGeral.Cadastro.
            if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
            {
                this.ErroConexao();
            }
            else
            {
                // The dialog gets the current description and RAM list. Only on OK is the list
                // replaced by the dialog's result and the record marked as being edited; any other
                // result keeps the old list.
                frRAMsTipoBalanca frmRAMsTipoBalanca = new frRAMsTipoBalanca(
                    this.txtDescricao.Text, 
                    this.FListaRAMsTipoBalanca);
                if (frmRAMsTipoBalanca.ShowDialog() == DialogResult.OK)
                {
                    this.FListaRAMsTipoBalanca = frmRAMsTipoBalanca.GetListaRAMsTipoBalanca();
                    this.navGeral.EstadoInsercaoEdicao();
                }
            }
        }

        /// <summary>
        ///     The btn cartoes_ click.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void btnCartoes_Click(object sender, EventArgs e)
        {
            if (!Validador.ValidaConexao(true, ControleConexoesBancos.Objeto.ObtemConexaoUN(InformacoesMGV.LojaLogada.CodigoInt)))
            {
                this.ErroConexao();
            }
            else
            {
                // Same pattern as the RAM dialog, for sound cards: the list is replaced and the
                // record marked as edited only on OK.
                frCartoesSomTipoBalanca frmCartoesSomTipoBalanca =
                    new frCartoesSomTipoBalanca(this.txtDescricao.Text, this.FListaCartoesSomTipoBalanca);

                if (frmCartoesSomTipoBalanca.ShowDialog() == DialogResult.OK)
                {
                    this.FListaCartoesSomTipoBalanca = frmCartoesSomTipoBalanca.GetListaCartaoSomTipoBalanca();
                    this.navGeral.EstadoInsercaoEdicao();
                }
            }
        }

        /// <summary>
        ///     The fr tipo de balanca_ on load.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void frTipoDeBalanca_Load(object sender, EventArgs e)
        {
            // Prepares the form once at load. The keyboard and compatible-type combos are filled
            // before ControlaComponentes sets their enabled state, and the file dialog's title is
            // translated from its Tag.
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();
            try
            {
                // Names the XML file used by the advanced search of the base form.
                this.XmlPesquisaAvancada = "XMLTipoBalanca.xml";

                // Preenche os combos de tipoTeclado
                this.PreencheComboTipoDeTeclado();

                // Carrega o tipo de balança compatível
                this.PreencheComboTipoDeBalanca();

                // controla a mudança dos check box que habilitam/desabilitam os controles
                this.ControlaComponentes();

                // Configura o traduzido do OpenFileDialog
                this.FOfdImagem.Title = trad.TraduzTag(this.FOfdImagem.Tag.ToString());

                // Carrega as informações de primeiro Uso
                this.navGeral.EstadoNavegacao();
            }
            catch
            {
                // Any exception while preparing the form closes it instead of leaving it half set
                // up.
                this.Close();
            }
        }

        /// <summary>
        /// The preenche combo tipo de balanca.
        /// </summary>
        private void PreencheComboTipoDeBalanca()
        {
            // Loads every scale type for the store or head-office code and fills the
            // compatible-type combo with all but the one whose code is in txtCodigo. If txtCodigo
            // is not a number, TryParse leaves codigo at 0, so only a type with code 0 would be
            // left out.
            using (var negocio = new TipoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                var lista = negocio.SelecionaTOs();

                if (lista != null)
                {
                    int codigo;
                    int.TryParse(this.txtCodigo.Text, out codigo);
                    lista = lista.Where(l => int.Parse(l.Codigo) != codigo).ToList();
                    FuncoesFormularios.PreencheCombo(this.cbTipoBalancaCompativel, lista);
                }
            }
        }

        /// <summary>
        /// The ck ativo_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ckAtivo_Click(object sender, EventArgs e)
        {
            // Unlike the other check boxes, ckAtivo is a plain CheckBox with no ControleNavegacao
            // set; this click handler is what moves navGeral into insert/edit state.
            this.navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// The btn meio com_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnMeioCom_Click(object sender, EventArgs e)
        {
            if (!Validador.ValidaConexao(true, ControleConexoesBancos.Objeto.ObtemConexaoUN(InformacoesMGV.LojaLogada.CodigoInt)))
            {
                this.ErroConexao();
            }
            else
            {
                // Same pattern for communication means: the dialog's list replaces the form list
                // only on OK. An empty result still makes navGeral_AntesDeSalvar refuse the save.
                var frmMeiosComunicacaoTipoBalanca = new frMeiosComunicacaoTipoBalanca(
                    this.txtDescricao.Text,
                    this.FListaMeiosComTipoBalanca);

                if (frmMeiosComunicacaoTipoBalanca.ShowDialog() == DialogResult.OK)
                {
                    this.FListaMeiosComTipoBalanca = frmMeiosComunicacaoTipoBalanca.GetListaMeioComTipoBal();
                    this.navGeral.EstadoInsercaoEdicao();
                }
            }
        }

        /// <summary>
        /// The bt associa idiomas_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btAssociaIdiomas_Click(object sender, EventArgs e)
        {
            if (!Validador.ValidaConexao(true, ControleConexoesBancos.Objeto.ObtemConexaoUN(InformacoesMGV.LojaLogada.CodigoInt)))
            {
                this.ErroConexao();
            }
            else
            {
                // Same pattern for languages: the associated languages replace FListaIdiomas only
                // on OK, and at least one is required to save.
                var frmIdiomas = new frIdiomas(
                    this.txtDescricao.Text,
                    this.FListaIdiomas);

                if (frmIdiomas.ShowDialog() == DialogResult.OK)
                {
                    this.FListaIdiomas = frmIdiomas.ListaDeIdiomasAssociados;
                    this.navGeral.EstadoInsercaoEdicao();
                }
            }
        }

        /// <summary>
        /// The cb tipo balanca compativel_ key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void cbTipoBalancaCompativel_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key clears the compatible-type selection, since the drop-down list style
            // offers no empty entry; saving then stores a null compatible type.
            if (e.KeyCode == Keys.Delete)
            {
                this.cbTipoBalancaCompativel.SelectedIndex = -1;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private ValidacaoTextBox txtObservacao;
        private Label lbObservacao;
        private ValidacaoTextBox txtDataAlteracao;
        private Label lbDataAlteracao;
        private Label lbPosicionamentoLoja;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtDescricao;
        private Label lbCodigo;
        private GroupBox groupBox1;
        private ValidacaoComboBox cbTeclado;
        private ValidacaoCheckBox ckPossuiTeclado;
        private GroupBox groupBox2;
        private ValidacaoCheckBox ckPossuiMsg;
        private ValidacaoCheckBox ckPossuiEtiqueta;
        private ValidacaoCheckBox ckPossuiMemoria;
        private ValidacaoCheckBox ckSobrecarga;
        private ValidacaoCheckBox ckTolerancia;
        private ValidacaoCheckBox ckAcumulaEtiq;
        private ValidacaoCheckBox ckAcumulaTransacao;
        private GroupBox groupBox3;
        private Button btnRam;
        private GroupBox groupBox4;
        private Button btnCartoes;
        private GroupBox groupBox5;
        private PictureBox pImagem;
        private Button btnAssociaImagem;
        /// <summary>
        /// Business object bound as navGeral.Cadastro for table tbTipoBalanca, keyed and ordered by
        /// TPB_CODIGO. Its FTipoBalancaTO is the record that the fill and save handlers read and
        /// write.
        /// </summary>
        private TipoBalancaNegocio FTipoBalancaNegocio;
        private InteirosProvedorValidacao inteirosProvedorValidacao1;
        /// <summary>
        /// Image picker limited to bmp and jpeg files; its Tag holds the translation tag for the
        /// title set at load.
        /// </summary>
        private OpenFileDialog FOfdImagem;
        private CheckBox ckAtivo;
        private GroupBox groupBox6;
        private Button btnMeioCom;
        private Button btAssociaIdiomas;
        private Label label1;
        private ValidacaoComboBox cbTipoBalancaCompativel;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components, such as the two validation combos
            // created with it, before the base form releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Always runs, so the base form cleans up whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtObservacao = new ValidacaoTextBox();
            this.lbObservacao = new Label();
            this.txtDataAlteracao = new ValidacaoTextBox();
            this.lbDataAlteracao = new Label();
            this.lbPosicionamentoLoja = new Label();
            this.txtCodigo = new ValidacaoTextBox();
            this.inteirosProvedorValidacao1 = new InteirosProvedorValidacao();
            this.txtDescricao = new ValidacaoTextBox();
            this.lbCodigo = new Label();
            this.groupBox1 = new GroupBox();
            this.cbTeclado = new ValidacaoComboBox(this.components);
            this.ckPossuiTeclado = new ValidacaoCheckBox();
            this.groupBox2 = new GroupBox();
            this.ckAcumulaEtiq = new ValidacaoCheckBox();
            this.ckAcumulaTransacao = new ValidacaoCheckBox();
            this.ckSobrecarga = new ValidacaoCheckBox();
            this.ckPossuiEtiqueta = new ValidacaoCheckBox();
            this.ckTolerancia = new ValidacaoCheckBox();
            this.ckPossuiMsg = new ValidacaoCheckBox();
            this.ckPossuiMemoria = new ValidacaoCheckBox();
            this.groupBox3 = new GroupBox();
            this.btnRam = new Button();
            this.groupBox4 = new GroupBox();
            this.btnCartoes = new Button();
            this.pImagem = new PictureBox();
            this.groupBox5 = new GroupBox();
            this.btnAssociaImagem = new Button();
            this.FTipoBalancaNegocio = new TipoBalancaNegocio();
            this.FOfdImagem = new OpenFileDialog();
            this.ckAtivo = new CheckBox();
            this.groupBox6 = new GroupBox();
            this.btnMeioCom = new Button();
            this.cbTipoBalancaCompativel = new ValidacaoComboBox(this.components);
            this.btAssociaIdiomas = new Button();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pImagem)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();

            // navGeral
            this.navGeral.Cadastro = this.FTipoBalancaNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(561, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 475);
            this.navGeral.TabIndex = 0;
            this.navGeral.AntesDeSalvar += new EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new EventHandler(this.navGeral_AposIncluir);

            // pConsulta
            this.pConsulta.Size = new System.Drawing.Size(651, 49);

            // pOrganizaBotoes
            this.pOrganizaBotoes.Location = new System.Drawing.Point(297, 0);

            // btnConsultaComplexa
            this.btnConsultaComplexa.TabIndex = 1;

            // btnConsultaSimples
            this.btnConsultaSimples.TabIndex = 0;

            // pTraducao
            this.pTraducao.Controls.Add(this.btAssociaIdiomas);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.cbTipoBalancaCompativel);
            this.pTraducao.Controls.Add(this.groupBox6);
            this.pTraducao.Controls.Add(this.ckAtivo);
            this.pTraducao.Controls.Add(this.groupBox5);
            this.pTraducao.Controls.Add(this.groupBox4);
            this.pTraducao.Controls.Add(this.groupBox3);
            this.pTraducao.Controls.Add(this.groupBox2);
            this.pTraducao.Controls.Add(this.groupBox1);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.txtDataAlteracao);
            this.pTraducao.Controls.Add(this.lbDataAlteracao);
            this.pTraducao.Controls.Add(this.lbPosicionamentoLoja);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(561, 475);
            this.pTraducao.TabIndex = 0;

            // pPrincipal
            this.pPrincipal.Size = new System.Drawing.Size(651, 505);

            // pContador
            this.pContador.Location = new System.Drawing.Point(0, 475);
            this.pContador.Size = new System.Drawing.Size(651, 30);

            // txtCmpPesquisa
            this.txtCmpPesquisa.TabIndex = 0;

            // txtObservacao
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(10, 261);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.ScrollBars = ScrollBars.Vertical;
            this.txtObservacao.Size = new System.Drawing.Size(535, 40);
            this.txtObservacao.TabIndex = 9;
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;

            // lbObservacao
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(10, 243);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 8;
            this.lbObservacao.Tag = "13004";
            this.lbObservacao.Text = "ObservaçãoXX";

            // txtDataAlteracao
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(438, 21);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(107, 20);
            this.txtDataAlteracao.TabIndex = 10089;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;

            // lbDataAlteracao
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(435, 5);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 10090;
            this.lbDataAlteracao.Tag = "2002";
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";

            // lbPosicionamentoLoja
            this.lbPosicionamentoLoja.AutoSize = true;
            this.lbPosicionamentoLoja.Location = new System.Drawing.Point(75, 5);
            this.lbPosicionamentoLoja.Name = "lbPosicionamentoLoja";
            this.lbPosicionamentoLoja.Size = new System.Drawing.Size(69, 13);
            this.lbPosicionamentoLoja.TabIndex = 10088;
            this.lbPosicionamentoLoja.Tag = "4005";
            this.lbPosicionamentoLoja.Text = "DescriçãoXX";

            // txtCodigo
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(7, 21);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(51, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TagErro = 11999;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;

            // txtDescricao
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(75, 21);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = PresetProvedorValidacaoEnum.Customizado;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(264, 20);
            this.txtDescricao.TabIndex = 1;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;

            // lbCodigo
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(7, 5);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10087;
            this.lbCodigo.Tag = "2001";
            this.lbCodigo.Text = "CódigoXX";

            // groupBox1
            this.groupBox1.Controls.Add(this.cbTeclado);
            this.groupBox1.Controls.Add(this.ckPossuiTeclado);
            this.groupBox1.Location = new System.Drawing.Point(7, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 50);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "1039";
            this.groupBox1.Text = "TecladoXX";

            // cbTeclado
            this.cbTeclado.ControleNavegacao = this.navGeral;
            this.cbTeclado.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTeclado.FormattingEnabled = true;
            this.cbTeclado.Location = new System.Drawing.Point(138, 21);
            this.cbTeclado.Name = "cbTeclado";
            this.cbTeclado.Obrigatorio = false;
            this.cbTeclado.Size = new System.Drawing.Size(210, 21);
            this.cbTeclado.TabIndex = 1;
            this.cbTeclado.ValidaMesmoInvisivelOuDisable = false;

            // ckPossuiTeclado
            this.ckPossuiTeclado.AutoSize = true;
            this.ckPossuiTeclado.ControleNavegacao = this.navGeral;
            this.ckPossuiTeclado.Location = new System.Drawing.Point(10, 23);
            this.ckPossuiTeclado.Name = "ckPossuiTeclado";
            this.ckPossuiTeclado.Size = new System.Drawing.Size(113, 17);
            this.ckPossuiTeclado.TabIndex = 0;
            this.ckPossuiTeclado.Tag = "115171";
            this.ckPossuiTeclado.Text = "Possui TecladoXX";
            this.ckPossuiTeclado.UseVisualStyleBackColor = true;
            this.ckPossuiTeclado.CheckedChanged += new EventHandler(this.ckPossuiTeclado_CheckedChanged);

            // groupBox2
            this.groupBox2.Controls.Add(this.ckAcumulaEtiq);
            this.groupBox2.Controls.Add(this.ckAcumulaTransacao);
            this.groupBox2.Controls.Add(this.ckSobrecarga);
            this.groupBox2.Controls.Add(this.ckPossuiEtiqueta);
            this.groupBox2.Controls.Add(this.ckTolerancia);
            this.groupBox2.Controls.Add(this.ckPossuiMsg);
            this.groupBox2.Location = new System.Drawing.Point(7, 181);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(538, 61);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "20011";
            this.groupBox2.Text = "OpçõesXX";

            // ckAcumulaEtiq
            this.ckAcumulaEtiq.AutoSize = true;
            this.ckAcumulaEtiq.ControleNavegacao = this.navGeral;
            this.ckAcumulaEtiq.Location = new System.Drawing.Point(197, 20);
            this.ckAcumulaEtiq.Name = "ckAcumulaEtiq";
            this.ckAcumulaEtiq.Size = new System.Drawing.Size(123, 17);
            this.ckAcumulaEtiq.TabIndex = 1;
            this.ckAcumulaEtiq.Tag = "115176";
            this.ckAcumulaEtiq.Text = "Acumula EtiquetaXX";
            this.ckAcumulaEtiq.UseVisualStyleBackColor = true;

            // ckAcumulaTransacao
            this.ckAcumulaTransacao.AutoSize = true;
            this.ckAcumulaTransacao.ControleNavegacao = this.navGeral;
            this.ckAcumulaTransacao.Location = new System.Drawing.Point(197, 38);
            this.ckAcumulaTransacao.Name = "ckAcumulaTransacao";
            this.ckAcumulaTransacao.Size = new System.Drawing.Size(135, 17);
            this.ckAcumulaTransacao.TabIndex = 4;
            this.ckAcumulaTransacao.Tag = "115177";
            this.ckAcumulaTransacao.Text = "Acumula TransaçãoXX";
            this.ckAcumulaTransacao.UseVisualStyleBackColor = true;

            // ckSobrecarga
            this.ckSobrecarga.AutoSize = true;
            this.ckSobrecarga.ControleNavegacao = this.navGeral;
            this.ckSobrecarga.Location = new System.Drawing.Point(384, 18);
            this.ckSobrecarga.Name = "ckSobrecarga";
            this.ckSobrecarga.Size = new System.Drawing.Size(95, 17);
            this.ckSobrecarga.TabIndex = 2;
            this.ckSobrecarga.Tag = "115178";
            this.ckSobrecarga.Text = "SobrecargaXX";
            this.ckSobrecarga.UseVisualStyleBackColor = true;

            // ckPossuiEtiqueta
            this.ckPossuiEtiqueta.AutoSize = true;
            this.ckPossuiEtiqueta.ControleNavegacao = this.navGeral;
            this.ckPossuiEtiqueta.Location = new System.Drawing.Point(10, 38);
            this.ckPossuiEtiqueta.Name = "ckPossuiEtiqueta";
            this.ckPossuiEtiqueta.Size = new System.Drawing.Size(113, 17);
            this.ckPossuiEtiqueta.TabIndex = 3;
            this.ckPossuiEtiqueta.Tag = "115175";
            this.ckPossuiEtiqueta.Text = "Possui EtiquetaXX";
            this.ckPossuiEtiqueta.UseVisualStyleBackColor = true;

            // ckTolerancia
            this.ckTolerancia.AutoSize = true;
            this.ckTolerancia.ControleNavegacao = this.navGeral;
            this.ckTolerancia.Location = new System.Drawing.Point(384, 38);
            this.ckTolerancia.Name = "ckTolerancia";
            this.ckTolerancia.Size = new System.Drawing.Size(90, 17);
            this.ckTolerancia.TabIndex = 5;
            this.ckTolerancia.Tag = "115179";
            this.ckTolerancia.Text = "TolerânciaXX";
            this.ckTolerancia.UseVisualStyleBackColor = true;

            // ckPossuiMsg
            this.ckPossuiMsg.AutoSize = true;
            this.ckPossuiMsg.ControleNavegacao = this.navGeral;
            this.ckPossuiMsg.Location = new System.Drawing.Point(10, 20);
            this.ckPossuiMsg.Name = "ckPossuiMsg";
            this.ckPossuiMsg.Size = new System.Drawing.Size(126, 17);
            this.ckPossuiMsg.TabIndex = 0;
            this.ckPossuiMsg.Tag = "115174";
            this.ckPossuiMsg.Text = "Possui MensagemXX";
            this.ckPossuiMsg.UseVisualStyleBackColor = true;

            // ckPossuiMemoria
            this.ckPossuiMemoria.AutoSize = true;
            this.ckPossuiMemoria.ControleNavegacao = this.navGeral;
            this.ckPossuiMemoria.Location = new System.Drawing.Point(6, 24);
            this.ckPossuiMemoria.Name = "ckPossuiMemoria";
            this.ckPossuiMemoria.Size = new System.Drawing.Size(114, 17);
            this.ckPossuiMemoria.TabIndex = 0;
            this.ckPossuiMemoria.Tag = "115173";
            this.ckPossuiMemoria.Text = "Possui MemóriaXX";
            this.ckPossuiMemoria.UseVisualStyleBackColor = true;
            this.ckPossuiMemoria.CheckedChanged += new EventHandler(this.ckPossuiMemoria_CheckedChanged);

            // groupBox3
            this.groupBox3.Controls.Add(this.btnRam);
            this.groupBox3.Controls.Add(this.ckPossuiMemoria);
            this.groupBox3.Location = new System.Drawing.Point(7, 103);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(378, 50);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "115172";
            this.groupBox3.Text = "Memória RAMXX";

            // btnRam
            this.btnRam.Image = Properties.Resources.computer_chip;
            this.btnRam.Location = new System.Drawing.Point(214, 18);
            this.btnRam.Name = "btnRam";
            this.btnRam.Size = new System.Drawing.Size(134, 23);
            this.btnRam.TabIndex = 1;
            this.btnRam.Tag = "115168";
            this.btnRam.Text = "Associar Mem. RAMXX";
            this.btnRam.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRam.UseVisualStyleBackColor = true;
            this.btnRam.Click += new EventHandler(this.btnRam_Click);

            // groupBox4
            this.groupBox4.Controls.Add(this.btnCartoes);
            this.groupBox4.Location = new System.Drawing.Point(391, 103);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(154, 50);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "115044";
            this.groupBox4.Text = "Cartão de SomXX";

            // btnCartoes
            this.btnCartoes.Image = Properties.Resources.sound_16;
            this.btnCartoes.Location = new System.Drawing.Point(7, 19);
            this.btnCartoes.Name = "btnCartoes";
            this.btnCartoes.Size = new System.Drawing.Size(134, 23);
            this.btnCartoes.TabIndex = 0;
            this.btnCartoes.Tag = "115169";
            this.btnCartoes.Text = "Associar Cartões SomXX";
            this.btnCartoes.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCartoes.UseVisualStyleBackColor = true;
            this.btnCartoes.Click += new EventHandler(this.btnCartoes_Click);

            // pImagem
            this.pImagem.BackColor = System.Drawing.Color.Gainsboro;
            this.pImagem.BorderStyle = BorderStyle.FixedSingle;
            this.pImagem.Location = new System.Drawing.Point(7, 14);
            this.pImagem.Name = "pImagem";
            this.pImagem.Size = new System.Drawing.Size(202, 137);
            this.pImagem.SizeMode = PictureBoxSizeMode.Zoom;
            this.pImagem.TabIndex = 10097;
            this.pImagem.TabStop = false;

            // groupBox5
            this.groupBox5.Controls.Add(this.btnAssociaImagem);
            this.groupBox5.Controls.Add(this.pImagem);
            this.groupBox5.Location = new System.Drawing.Point(10, 309);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(535, 157);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "1064";
            this.groupBox5.Text = "ImagemXX";

            // btnAssociaImagem
            this.btnAssociaImagem.Image = Properties.Resources.picture16;
            this.btnAssociaImagem.Location = new System.Drawing.Point(215, 67);
            this.btnAssociaImagem.Name = "btnAssociaImagem";
            this.btnAssociaImagem.Size = new System.Drawing.Size(134, 23);
            this.btnAssociaImagem.TabIndex = 0;
            this.btnAssociaImagem.Tag = "115170";
            this.btnAssociaImagem.Text = "Associa ImagemXX";
            this.btnAssociaImagem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAssociaImagem.UseVisualStyleBackColor = true;
            this.btnAssociaImagem.Click += new EventHandler(this.btnAssociaImagem_Click);

            // FTipoBalancaNegocio
            this.FTipoBalancaNegocio.CamposCadastro = "*";
            this.FTipoBalancaNegocio.CamposListaRegistro = "*";
            this.FTipoBalancaNegocio.Chave = "TPB_CODIGO";
            this.FTipoBalancaNegocio.Codigo = "";
            this.FTipoBalancaNegocio.Conexao = null;
            this.FTipoBalancaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FTipoBalancaNegocio.Filtro = null;
            this.FTipoBalancaNegocio.IndiceAtual = "";
            this.FTipoBalancaNegocio.LogErro = null;
            this.FTipoBalancaNegocio.MensagemErroCadastro = null;
            this.FTipoBalancaNegocio.NomeCampoSequencial = null;
            this.FTipoBalancaNegocio.NovoRegistro = false;
            this.FTipoBalancaNegocio.Ordem = "TPB_CODIGO";
            this.FTipoBalancaNegocio.RealizaAuditoria = false;
            this.FTipoBalancaNegocio.SalvarEmLote = false;
            this.FTipoBalancaNegocio.StringConexao = null;
            this.FTipoBalancaNegocio.Tabela = "tbTipoBalanca";
            this.FTipoBalancaNegocio.TabelaModoSupervisao = "";
            this.FTipoBalancaNegocio.TabelaRegistrosEmLote = null;
            this.FTipoBalancaNegocio.TrabalharDesconectado = true;
            this.FTipoBalancaNegocio.Transaction = null;
            this.FTipoBalancaNegocio.UltimaExcecao = null;
            this.FTipoBalancaNegocio.UtilizaSP = false;
            this.FTipoBalancaNegocio.ValorCampoSequencial = 0;

            // FOfdImagem
            this.FOfdImagem.Filter = "Imagem (*.bmp;*.jpg;*.jpeg)|*.bmp;*.jpg;*.jpeg";
            this.FOfdImagem.Tag = "20028";
            this.FOfdImagem.Title = "Selecione uma imagem...XX";

            // ckAtivo
            this.ckAtivo.AutoSize = true;
            this.ckAtivo.Location = new System.Drawing.Point(359, 23);
            this.ckAtivo.Name = "ckAtivo";
            this.ckAtivo.Size = new System.Drawing.Size(64, 17);
            this.ckAtivo.TabIndex = 2;
            this.ckAtivo.Tag = "115257    ";
            this.ckAtivo.Text = "AtivoXX";
            this.ckAtivo.UseVisualStyleBackColor = true;
            this.ckAtivo.Click += new EventHandler(this.ckAtivo_Click);

            // groupBox6
            this.groupBox6.Controls.Add(this.btnMeioCom);
            this.groupBox6.Location = new System.Drawing.Point(391, 47);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(154, 50);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Tag = "115258";
            this.groupBox6.Text = "Meios de ComunicaçãoXX";

            // btnMeioCom
            this.btnMeioCom.Image = Properties.Resources.EthernetCable;
            this.btnMeioCom.Location = new System.Drawing.Point(7, 19);
            this.btnMeioCom.Name = "btnMeioCom";
            this.btnMeioCom.Size = new System.Drawing.Size(134, 23);
            this.btnMeioCom.TabIndex = 0;
            this.btnMeioCom.Tag = "115259";
            this.btnMeioCom.Text = "Associar MeioXX";
            this.btnMeioCom.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnMeioCom.UseVisualStyleBackColor = true;
            this.btnMeioCom.Click += new EventHandler(this.btnMeioCom_Click);

            // cbTipoBalancaCompativel
            this.cbTipoBalancaCompativel.ControleNavegacao = this.navGeral;
            this.cbTipoBalancaCompativel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipoBalancaCompativel.FormattingEnabled = true;
            this.cbTipoBalancaCompativel.Location = new System.Drawing.Point(167, 159);
            this.cbTipoBalancaCompativel.Name = "cbTipoBalancaCompativel";
            this.cbTipoBalancaCompativel.Obrigatorio = false;
            this.cbTipoBalancaCompativel.Size = new System.Drawing.Size(218, 21);
            this.cbTipoBalancaCompativel.TabIndex = 1;
            this.cbTipoBalancaCompativel.ValidaMesmoInvisivelOuDisable = false;
            this.cbTipoBalancaCompativel.KeyDown += new KeyEventHandler(this.cbTipoBalancaCompativel_KeyDown);

            // btAssociaIdiomas
            this.btAssociaIdiomas.Image = Properties.Resources.message;
            this.btAssociaIdiomas.Location = new System.Drawing.Point(398, 157);
            this.btAssociaIdiomas.Name = "btAssociaIdiomas";
            this.btAssociaIdiomas.Size = new System.Drawing.Size(134, 23);
            this.btAssociaIdiomas.TabIndex = 0;
            this.btAssociaIdiomas.Tag = "116824";
            this.btAssociaIdiomas.Text = "Associar IdiomasXX";
            this.btAssociaIdiomas.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAssociaIdiomas.UseVisualStyleBackColor = true;
            this.btAssociaIdiomas.Click += new EventHandler(this.btAssociaIdiomas_Click);

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 13);
            this.label1.TabIndex = 10091;
            this.label1.Tag = "116823";
            this.label1.Text = "Tipo de balança compatívelXX";

            // frTipoDeBalanca
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(651, 554);
            this.ContaRegistros = true;
            this.Name = "frTipoDeBalanca";
            this.Tag = "115166";
            this.Text = "Tipos de BalançaXX";
            this.OnPreencheDadosFormulario += new EventHandler(this.frTipoDeBalanca_OnPreencheDadosFormulario);
            this.Load += new EventHandler(this.frTipoDeBalanca_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pImagem)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
