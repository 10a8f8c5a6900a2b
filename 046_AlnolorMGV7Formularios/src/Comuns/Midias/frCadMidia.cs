/*
 * Drives the media register form: it fills the type combo from the media-type enum, shows the
 * record loaded by FmidiaNegocio, and copies the fields back into FmidiaNegocio.Entidade before
 * the navigator saves. The navigator (navGeral) raises the events that run this code: filling the
 * form, before insert, before save, after insert, save and delete, and state changes. The chosen
 * media type decides which preview page is shown, which file filter the open dialog uses, whether
 * the display-period group is enabled and whether a cross-selling image can be linked. Codes 1 to
 * 500 are kept off-limits for records created or edited here. The day-of-week check boxes are
 * built at load time, and their Tag holds the day value that is read back on save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using System.IO;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Formularios.Comuns.Midias
{
    public partial class frCadMidia : frManutencaoCad
    {
        #region Constantes

        /// <summary>
        /// Translation tag numbers passed to TraducaoAlnolor to get localized texts for the dialog
        /// and the error messages.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_FILTRO_IMAGEM = 14616;

            public const int TAG_FILTRO_SOM = 14617;

            public const int TAG_FILTRO_VIDEO = 14618;

            public const int TAG_TITULO_PESQUISA = 14619;

            public const int TAG_CAMPO_OBRIGATORIO = 7505;
        }

        #endregion

        public frCadMidia()
        {
            this.InitializeComponent();

            // When the connection check fails, the constructor sets DialogResult to Cancel and
            // stops, so the combos are never filled.
            if (!Validador.ValidaConexao(true, InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada))
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            IList<ItemComboBoxVO> lista = new List<ItemComboBoxVO>();

            // Builds one combo item per enum value, keeping the enum value itself as the item
            // value so that SelectedValue can be cast straight back to TipoMidiaEnum.
            foreach (object o in Enum.GetValues(typeof(TipoMidiaEnum)))
            {
                switch ((TipoMidiaEnum)o)
                {
                    // These types are never offered in the combo, so a new record cannot be
                    // created with them.
                    case TipoMidiaEnum.SOM:
                    case TipoMidiaEnum.ANIMACAO:
                    case TipoMidiaEnum.ANIMACAO_KEYBOARD:
                    case TipoMidiaEnum.ANIMACAO_SEPARADOR:
                    case TipoMidiaEnum.IBOX2:
                        continue;
                }
                // names added to the enum for other callers carry no tag: they are no media type of this register
                object tag = LeitorAtributo.RecuperaTraducaoTagAttribute((Enum)o);
                if (tag == null)
                    continue;
                string texto = TraducaoAlnolor.TraduzTagCache(tag.ToString());
                lista.Add(new ItemComboBoxVO(texto, o));
            }

            cbTipoMidia.DisplayMember = "Texto";
            cbTipoMidia.ValueMember = "Valor";
            cbTipoMidia.DataSource = lista;

            // Enables the navigator buttons allowed for this data type.
            this.ConfiguraBotoes(TipoDadoEnum.AIC_MIDIAS, true);

            this.tpAudioVideo.Text = TraducaoAlnolor.TraduzTagCache(14620);
            this.tpImagem.Text = this.tpAudioVideo.Text;

            // Loads the cross-selling list now so that the first OnPreencheDadosFormulario can
            // select a saved link by its code.
            this.CarregaMidiasCrossSelling();
        }

        private void frCadMidia_Load(object sender, EventArgs e)
        {
            // The check boxes must exist before the entity's days are marked. The CheckedChanged
            // handlers are attached only after that first marking, so the initial fill does not
            // put the navigator into edit state.
            PreencheDiasDeSemana();
            PreecheDiasSelecionados(this.FmidiaNegocio.Entidade.Dias);

            foreach (var c in this.flLayoutCheckBox.Controls)
            {
                if (c is CheckBox)
                    ((CheckBox)c).CheckedChanged += checkBox_CheckedChanged;
            }
        }

        /// <summary>
        /// Creates one check box per day returned by the business object. The day value goes in
        /// Tag, which ObtemDiasSelecionados and PreecheDiasSelecionados compare against. For a day
        /// whose int value is 3, the name comes out as "ch__3", because the literal prefix already
        /// ends in an underscore.
        /// </summary>
        private void PreencheDiasDeSemana()
        {
            foreach (var dia in this.FmidiaNegocio.ObtemTodosOsDias())
            {
                var textoDia = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute((Enum)dia).ToString());

                var checkbox = new CheckBox();
                checkbox.Name = string.Format("{0}_{1}", "ch_", (int)dia);
                checkbox.Tag = dia;
                checkbox.Text = textoDia;

                this.flLayoutCheckBox.Controls.Add(checkbox);
            }
        }

        /// <summary>
        /// Any change to a day box switches the navigator to insert/edit, so the record can be
        /// saved.
        /// </summary>
        void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        private void SelecionaTodos(bool isChecked)
        {
            foreach (var c in this.flLayoutCheckBox.Controls)
            {
                if (c is CheckBox)
                    ((CheckBox)c).Checked = isChecked;
            }
        }

        /// <summary>
        /// Returns the Tag day of every checked box, in the order the panel holds them. If no box
        /// is checked, the list is empty.
        /// </summary>
        private IEnumerable<EnumDia> ObtemDiasSelecionados()
        {
            var result = new List<EnumDia>();
            foreach (var c in this.flLayoutCheckBox.Controls)
            {
                var checkbox = c as CheckBox;
                if (checkbox != null && checkbox.Checked)
                    result.Add(((EnumDia)checkbox.Tag));
            }
            return result;
        }

        /// <summary>
        /// Clears every box first, so days that were on the previous record do not stay checked. A
        /// day that appears twice in the list just checks the same box twice.
        /// </summary>
        private void PreecheDiasSelecionados(IEnumerable<EnumDia> list)
        {
            SelecionaTodos(false);

            foreach (var c in this.flLayoutCheckBox.Controls)
            {
                var checkbox = c as CheckBox;
                if (checkbox != null)
                {
                    foreach (var dia in list)
                    {
                        if (((EnumDia)checkbox.Tag) == dia)
                            checkbox.Checked = true;
                    }
                }

            }
        }

        /// <summary>
        /// Carrega as informações da tela.
        /// </summary>
        private void frCadMidia_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            // Each assignment below can raise a change handler that calls EstadoInsercaoEdicao.
            // For that reason EstadoNavegacao is called at the end, after all fields are filled.
            this.txtCodigo.Text = this.FmidiaNegocio.Entidade.Codigo;
            this.txtDescricao.Text = this.FmidiaNegocio.Entidade.Descricao;
            // Setting SelectedValue raises cbTipoMidia_SelectedValueChanged, which clears
            // txtMidia. The path is therefore written only after this line.
            this.cbTipoMidia.SelectedValue = FmidiaNegocio.Entidade.Tipo;
            this.txtMidia.Text = this.FmidiaNegocio.Entidade.MidiaPath;
            this.txtData.Text = this.FmidiaNegocio.Entidade.DataUltimaAlteracao.ToString("dd/MM/yyyy - HH:mm");
            this.ckReproduzir.Checked = this.FmidiaNegocio.Entidade.Reproduzir;

            PreecheDiasSelecionados(this.FmidiaNegocio.Entidade.Dias);

            // Texts are cleared before the optional dates are written, so a record with no date
            // does not show the date of the previous record.
            this.txDataInicial.Text = string.Empty;
            if (this.FmidiaNegocio.Entidade.DataInicial.HasValue)
                this.txDataInicial.Text = this.FmidiaNegocio.Entidade.DataInicial.Value.ToString("dd/MM/yyyy");

            this.txDataFinal.Text = string.Empty;
            if (this.FmidiaNegocio.Entidade.DataFinal.HasValue)
                this.txDataFinal.Text = this.FmidiaNegocio.Entidade.DataFinal.Value.ToString("dd/MM/yyyy");

            // The combo's ValueMember is the string Codigo, so the nullable int is converted to
            // text to match. If the code is missing from the list, the selection stays at -1.
            this.cbImagemCrossSelling.SelectedIndex = -1;
            if (this.FmidiaNegocio.Entidade.CodigoMidiaCrossSelling.HasValue)
                cbImagemCrossSelling.SelectedValue = this.FmidiaNegocio.Entidade.CodigoMidiaCrossSelling.ToString();

            this.ExibeMidiaCrossSelling(this.FmidiaNegocio.Entidade.CodigoMidiaCrossSelling);

            ConfiguraExibicaoMidia();
            this.navGeral.EstadoNavegacao();
        }

        /// <summary>
        /// Uses its own MidiaNegocio instance for the lookup, so FmidiaNegocio.Entidade, the record
        /// on screen, is not replaced. An empty path is passed when there is no code or the lookup
        /// fails.
        /// </summary>
        private void ExibeMidiaCrossSelling(int? codigoMidiaCrossSelling)
        {
            if (codigoMidiaCrossSelling.HasValue)
            {
                using (var midiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    if (midiaNegocio.Localiza(codigoMidiaCrossSelling.ToString()))
                    {
                        Funcoes.MostraImagem(midiaNegocio.Entidade.MidiaPath, imgMidiaCrossSelling);
                    }
                    else
                    {
                        Funcoes.MostraImagem(string.Empty, imgMidiaCrossSelling);
                    }
                }
            }
            else
            {
                Funcoes.MostraImagem(string.Empty, imgMidiaCrossSelling);
            }
        }

        /// <summary>
        /// Returns true for every type that is previewed as a still image. All other types go to
        /// the media player page.
        /// </summary>
        private bool IsImagem(TipoMidiaEnum tipo)
        {
            if (tipo == TipoMidiaEnum.SLIDE || tipo == TipoMidiaEnum.ANIMACAO || tipo == TipoMidiaEnum.ANIMACAO_KEYBOARD ||
                tipo == TipoMidiaEnum.ANIMACAO_SEPARADOR || tipo == TipoMidiaEnum.IBOX || tipo == TipoMidiaEnum.IBOX1 ||
                tipo == TipoMidiaEnum.PONTO_PROMOCIONAL || tipo == TipoMidiaEnum.FUNDO_IBOX ||
                tipo == TipoMidiaEnum.BANNER || tipo == TipoMidiaEnum.CROSS_SELLING)
            {
                return true;
            }

            return false;
        }

        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            // The error marks from the previous attempt are cleared, so that only the problems
            // found now are shown.
            this.ErrorProviderCad.Clear();

            // Despite its name, this flag stays true while validation passes. Each failed check
            // sets it to false and also cancels the navigator's next action, and the checks
            // continue so that every bad field is marked in one pass.
            bool error = true;

            // MinValue means "no date entered". Later it becomes a null DataInicial or DataFinal
            // on the entity.
            DateTime dataInicial = DateTime.MinValue;
            DateTime dataFinal = DateTime.MinValue;

            try
            {
                this.txtDescricao.Text = this.txtDescricao.Text.Trim();

                if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    this.navGeral.CancelaProximaAcao = true;
                    this.ErroConexao();
                    error = false;
                }

                if (!File.Exists(this.txtMidia.Text))
                {
                    this.ErrorProviderCad.SetError(this.txtMidia, TraducaoAlnolor.ObtemInstancia().TraduzTag("110522"));
                    this.navGeral.CancelaProximaAcao = true;
                    error = false;
                }

                if (cbTipoMidia.SelectedIndex == -1)
                {
                    this.ErrorProviderCad.SetError(this.cbTipoMidia, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_CAMPO_OBRIGATORIO));
                    this.navGeral.CancelaProximaAcao = true;
                    error = false;
                }

                int codigo = 0;
                int.TryParse(this.txtCodigo.Text, out codigo);

                // Codes 1 to 500 are rejected only while the code box is enabled. A code of 0,
                // from empty or non-numeric text, passes this check.
                if (codigo >= 1 && codigo <= 500 && txtCodigo.Enabled)
                {
                    this.MostraMensagem(String.Format(TraducaoAlnolor.TraduzTagCache(14621), 1, 500));
                    this.navGeral.CancelaProximaAcao = true;
                    error = false;
                }

                #region Valida data de periodo de exibição

                if (this.txDataInicial.Enabled && this.txDataInicial.Enabled)
                {
                    // The mask literals are removed only to test for emptiness, since an untouched
                    // "00/00/0000" mask then yields an empty string. The format is switched back
                    // so that TryParse sees the slashes, for example "dd/MM/yyyy" text.
                    this.txDataInicial.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                    bool isDataInicialEmpty = (this.txDataInicial.Text.Length == 0);
                    this.txDataInicial.TextMaskFormat = MaskFormat.IncludeLiterals;
                    if (!isDataInicialEmpty && !DateTime.TryParse(this.txDataInicial.Text, out dataInicial))
                    {
                        this.ErrorProviderCad.SetError(this.txDataInicial, TraducaoAlnolor.TraduzTagCache(116786.ToString()));
                        this.navGeral.CancelaProximaAcao = true;
                        error = false;
                    }

                    this.txDataFinal.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                    bool isDataFinalEmpty = (this.txDataFinal.Text.Length == 0);
                    this.txDataFinal.TextMaskFormat = MaskFormat.IncludeLiterals;

                    // The interval check runs only when the final date is empty or parses. Empty
                    // dates reach it as MinValue.
                    if (!isDataFinalEmpty && !DateTime.TryParse(this.txDataFinal.Text, out dataFinal))
                    {
                        this.ErrorProviderCad.SetError(this.txDataFinal, TraducaoAlnolor.TraduzTagCache(116786.ToString()));
                        this.navGeral.CancelaProximaAcao = true;
                        error = false;
                    }
                    else if (!MidiaNegocio.ValidaIntervaloDeData((TipoMidiaEnum)cbTipoMidia.SelectedValue, dataInicial, dataFinal))
                    {
                        this.ErrorProviderCad.SetError(this.txDataFinal, TraducaoAlnolor.TraduzTagCache(116782));
                        this.navGeral.CancelaProximaAcao = true;
                        error = false;
                    }

                    // Whether the selected days are valid depends on the media type, and the
                    // business object decides this.
                    if (!this.FmidiaNegocio.ValidaDiasDaSemanaSelecionado((TipoMidiaEnum)cbTipoMidia.SelectedValue, this.ObtemDiasSelecionados()))
                    {
                        this.ErrorProviderCad.SetError(this.flLayoutCheckBox, TraducaoAlnolor.TraduzTagCache(116783));
                        this.navGeral.CancelaProximaAcao = true;
                        error = false;
                    }
                }


                #endregion

                // Leaves only after all the field checks, so the user sees every error mark
                // together before the generic ValidaDados step runs.
                if (!error)
                    return;

                if (!this.ValidaDados())
                {
                    this.MostraMensagem(Int32.Parse("998"));
                    this.navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    // The code goes onto both the business object and the entity. Once it is set,
                    // navGeral_OnAlteracaoEstadoNavegacao keeps the type combo disabled for this
                    // record.
                    FmidiaNegocio.Codigo = this.txtCodigo.Text;
                    FmidiaNegocio.Entidade.Codigo = this.txtCodigo.Text;
                    FmidiaNegocio.Entidade.Descricao = this.txtDescricao.Text;
                    FmidiaNegocio.Entidade.DataUltimaAlteracao = DateTime.Now;
                    // The chosen full path is stored as separate file name and directory parts.
                    FmidiaNegocio.Entidade.MidiaArquivo = Path.GetFileName(txtMidia.Text);
                    FmidiaNegocio.Entidade.MidiaDiretorio = Path.GetDirectoryName(txtMidia.Text);
                    FmidiaNegocio.Entidade.Tipo = (TipoMidiaEnum)cbTipoMidia.SelectedValue;
                    FmidiaNegocio.Entidade.Reproduzir = this.ckReproduzir.Checked;
                    FmidiaNegocio.Entidade.Dias = this.ObtemDiasSelecionados();

                    if (dataInicial == DateTime.MinValue)
                        FmidiaNegocio.Entidade.DataInicial = null;
                    else
                        FmidiaNegocio.Entidade.DataInicial = dataInicial;

                    if (dataFinal == DateTime.MinValue)
                        FmidiaNegocio.Entidade.DataFinal = null;
                    else
                        FmidiaNegocio.Entidade.DataFinal = dataFinal;

                    // Index 0 is the blank placeholder added by CarregaMidiasCrossSelling. The
                    // link is therefore saved only for a real item, and only while the group is
                    // enabled, which happens only for SLIDE.
                    FmidiaNegocio.Entidade.CodigoMidiaCrossSelling = null;
                    if (grpCrossSelling.Enabled && cbImagemCrossSelling.SelectedIndex > 0)
                        FmidiaNegocio.Entidade.CodigoMidiaCrossSelling = Convert.ToInt32(cbImagemCrossSelling.SelectedValue);

                }
            }
            catch (Exception ex)
            {
                // Any exception cancels the save, is logged with the current user's code, and is
                // then passed to the form's common exception handling.
                this.navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void navGeral_AntesDeInserir(object sender, EventArgs e)
        {
            // Hides both previews and stops playback, so the previous record's media is not shown
            // or heard on the blank insert screen.
            this.imgMidia.Visible = false;
            this.axWindowsMediaPlayer.Visible = false;
            this.axWindowsMediaPlayer.Ctlcontrols.stop();
        }

        private void navGeral_OnBotaoSairPressionado(object sender, Componentes.Eventos.EventoPadrao e)
        {
            this.axWindowsMediaPlayer.Ctlcontrols.stop();
        }

        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            // Codes up to 500 are pushed to 501. For example, a suggested "12" becomes "501",
            // while "730" is kept. int.Parse throws if the suggested code is not numeric.
            string proximoCodigo = FmidiaNegocio.ProximoCodigoParaCadastro();
            if (int.Parse(proximoCodigo) <= 500)
                proximoCodigo = "501";

            this.txtCodigo.Text = proximoCodigo;
            cbTipoMidia.Focus();
            // Selecting the first type raises the type-change handler, which applies that type's
            // period defaults and preview layout to the new record.
            this.cbTipoMidia.SelectedIndex = 0;
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            // The list is reloaded first, so that a cross-selling item saved just now can be
            // selected when the form is refilled.
            this.CarregaMidiasCrossSelling();
            this.frCadMidia_OnPreencheDadosFormulario(sender, e);
        }

        private void cbTipoMidia_SelectedValueChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null when SelectedValue is not yet a TipoMidiaEnum, for example
            // during data binding. In that case the period settings are left unchanged.
            TipoMidiaEnum? tipoMidia = cbTipoMidia.SelectedValue as TipoMidiaEnum?;

            if (tipoMidia.HasValue)
            {
                this.gpPeriodoExibicao.Enabled = MidiaNegocio.ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoMidia.Value);

                // Defaults apply only to new records. If a period is allowed, all days are checked
                // and the start date is today; otherwise the days and the start date are cleared.
                if (FmidiaNegocio.NovoRegistro)
                {
                    if (!gpPeriodoExibicao.Enabled)
                    {
                        SelecionaTodos(false);
                        txDataInicial.Text = String.Empty;
                    }
                    else
                    {
                        SelecionaTodos(true);
                        txDataInicial.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    }
                }
            }

            // The path is cleared because a file picked for the previous type may not suit the new
            // type's filter or preview.
            this.txtMidia.Clear();
            this.ConfiguraExibicaoMidia();
        }

        private void CarregaMidiasCrossSelling()
        {
            using (var midiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                var dados = midiaNegocio.SelecionaTOs(TipoMidiaEnum.CROSS_SELLING);
                // Sorts by description, then puts the blank entry with code "-1" at index 0, so
                // that the user can choose "no link". Code that reads the selection treats index 0
                // as empty.
                dados.Sort((v1, v2) => v1.DescricaoTO.CompareTo(v2.DescricaoTO));

                var vazio = new MidiaTO();
                vazio.Codigo = "-1";
                vazio.Descricao = string.Empty;
                dados.Insert(0, vazio);

                this.cbImagemCrossSelling.DataSource = dados;
                this.cbImagemCrossSelling.DisplayMember = "DescricaoTO";
                this.cbImagemCrossSelling.ValueMember = "Codigo";
            }
        }

        private void ConfiguraExibicaoMidia()
        {
            // Playback is stopped before switching pages, so media from the previous record or
            // type does not keep playing.
            axWindowsMediaPlayer.Ctlcontrols.stop();

            if (cbTipoMidia.SelectedValue != null && IsImagem((TipoMidiaEnum)cbTipoMidia.SelectedValue))
            {
                this.grpCrossSelling.Visible = true;

                lblRecTamVideo.Visible = false;
                this.tcVisualiza.SelectedTabPage = tpImagem;
                this.tpImagem.PageVisible = true;
                this.tpAudioVideo.PageVisible = false;
                this.imgMidia.Visible = true;
                Funcoes.MostraImagem(txtMidia.Text, imgMidia);
            }
            else
            {
                // Non-image types load the path into the player without starting it, hide the
                // cross-selling group and show the recommended video size label.
                this.tcVisualiza.SelectedTabPage = tpAudioVideo;
                this.tpImagem.PageVisible = false;
                this.tpAudioVideo.PageVisible = true;
                this.axWindowsMediaPlayer.Visible = true;
                this.axWindowsMediaPlayer.settings.autoStart = false;
                this.axWindowsMediaPlayer.URL = txtMidia.Text;
                this.grpCrossSelling.Visible = false;

                this.lblRecTamVideo.Visible = true;
            }

            // Linking a cross-selling image is possible only for SLIDE. For any other type the
            // selection is cleared, which makes the save step store a null link.
            if (this.cbTipoMidia.SelectedValue != null && (TipoMidiaEnum)this.cbTipoMidia.SelectedValue == TipoMidiaEnum.SLIDE)
            {
                this.grpCrossSelling.Enabled = true;
            }
            else
            {
                this.grpCrossSelling.Enabled = false;
                cbImagemCrossSelling.SelectedIndex = -1;
            }
        }

        private void btnAbreCaixaDialogo_Click(object sender, EventArgs e)
        {
            int codigo = 0;
            int.TryParse(this.txtCodigo.Text, out codigo);

            // Codes 1 to 500 cannot get a new file. A translated message shows the code, and the
            // dialog is not opened.
            if (codigo >= 1 && codigo <= 500)
            {
                this.MostraMensagem(String.Format(TraducaoAlnolor.TraduzTagCache(14622), codigo));
                return;
            }

            if (this.cbTipoMidia.SelectedIndex != -1)
            {
                TipoMidiaEnum tipo = (TipoMidiaEnum)this.cbTipoMidia.SelectedValue;
                LeitorAtributoMGV.RecuperaCategoriaMidiaAttribute(tipo);

                // The dialog reopens in the folder of the last chosen file. That folder is kept
                // from earlier openings.
                if (!string.IsNullOrEmpty(FOfdMidia.FileName))
                    FOfdMidia.InitialDirectory = Path.GetDirectoryName(FOfdMidia.FileName);

                switch (tipo)
                {
                    case TipoMidiaEnum.SLIDE:
                    case TipoMidiaEnum.IBOX:
                    case TipoMidiaEnum.ANIMACAO:
                    case TipoMidiaEnum.FUNDO_IBOX:
                    case TipoMidiaEnum.BANNER:
                    case TipoMidiaEnum.CROSS_SELLING:
                        FOfdMidia.Filter = MidiaNegocio.CONSTANTES.ExtensoesValidasImgItem;
                        break;

                    // These two types fall back to the consumer media folder, but only when no
                    // earlier folder is known.
                    case TipoMidiaEnum.IBOX1:
                    case TipoMidiaEnum.PONTO_PROMOCIONAL:
                        if (String.IsNullOrEmpty(FOfdMidia.InitialDirectory))
                        {
                            FOfdMidia.InitialDirectory = Funcoes.ObtemPastaMidiaConsumidor();
                        }
                        FOfdMidia.Filter = MidiaNegocio.CONSTANTES.ExtensoesValidasImgConsumidor;
                        break;

                    case TipoMidiaEnum.VIDEO:

                        FOfdMidia.Filter = MidiaNegocio.CONSTANTES.ExtensoesValidasVideo;
                        break;
                }
            }

            // The current path is preset as the file name. When no type is selected, the filter
            // from the last opening is kept.
            this.FOfdMidia.FileName = txtMidia.Text;
            this.FOfdMidia.Title = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_PESQUISA);
            // Only a confirmed choice changes the path, marks the record as edited and refreshes
            // the preview.
            if (this.FOfdMidia.ShowDialog() == DialogResult.OK)
            {
                this.txtMidia.Text = this.FOfdMidia.FileName;
                this.navGeral.EstadoInsercaoEdicao();

                ConfiguraExibicaoMidia();
            }
        }

        private void navGeral_OnAlteracaoEstadoNavegacao(object sender, EventArgs e)
        {
            // The type can be changed only while inserting or editing a record that has no code on
            // the business object yet, which is the case for new records before their first save.
            this.cbTipoMidia.Enabled = (this.navGeral.StatusNavegacao == Componentes.StatusNavegacao.snInsercaoEdicao
                && string.IsNullOrEmpty(this.FmidiaNegocio.Codigo));
        }

        private void ckReproduzir_CheckedChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        private void maskedTextBox1_TextChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        private void maskedTextBox2_TextChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Guard flag: while the handler body runs, a nested SelectedIndexChanged on the same combo
        /// returns immediately.
        /// </summary>
        private bool executando_cbImagemCrossSelling_SelectedIndexChanged;
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (executando_cbImagemCrossSelling_SelectedIndexChanged) return;
                executando_cbImagemCrossSelling_SelectedIndexChanged = true;

                navGeral.EstadoInsercaoEdicao();
                // Index 0 is the blank placeholder, and choosing it clears the thumbnail. Any
                // other index loads that item's image by its code.
                if (cbImagemCrossSelling.SelectedIndex != 0)
                {
                    ExibeMidiaCrossSelling(Convert.ToInt32(cbImagemCrossSelling.SelectedValue));
                }
                else
                {
                    Funcoes.MostraImagem(String.Empty, imgMidiaCrossSelling);
                }
            }
            finally
            {
                executando_cbImagemCrossSelling_SelectedIndexChanged = false;
            }
        }

        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // The list is reloaded, so a cross-selling item that was just deleted is no longer
            // offered.
            this.CarregaMidiasCrossSelling();
        }
    }
}
