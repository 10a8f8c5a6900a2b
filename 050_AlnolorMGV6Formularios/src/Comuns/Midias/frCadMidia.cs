/*
 * Provides the maintenance screen for media records. The navigator raises each step:
 * OnPreencheDadosFormulario copies FmidiaNegocio.Entidade into the controls, and AntesDeSalvar
 * validates the controls and writes them back into that same entity before the save goes ahead.
 * The selected media type drives most of the screen. ConfiguraExibicaoMidia switches the preview
 * between the picture tab and the media player tab, and the type also decides whether the display
 * period and cross-selling groups are enabled. Weekday check boxes are built at load time, and the
 * cross-selling image list is reloaded after each save or delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Comuns.Constantes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.VOs;
using Alnolor.MGV6.Formularios.Comuns.Utils;
using Alnolor.MGV6.Formularios.Grids;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Logger;
using AxWMPLib;

using Alnolor.MGV6.Formularios.Comuns.TelaVendas;
using System.Collections;
using System.IO;
using Alnolor.MGV6.Formularios.Controles.VOs;
using Alnolor.MGV6.Comuns.TOs;
using static Alnolor.MGV6.Formularios.Comuns.Midias.frCadMidia.CONSTANTES;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV6.Formularios.Comuns.Midias
{
    public partial class frCadMidia : frManutencaoCad
    {  
        /// <summary>
        /// Fills the controls only when the logged store's connection validates; otherwise the
        /// form's DialogResult is set to Cancel and neither combo is populated.
        /// </summary>
        public frCadMidia()
        {            
            this.InitializeComponent();

            if (!Validador.ValidaConexao(true, InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada))
            {
                this.DialogResult = DialogResult.Cancel;                
            }
            else
            {
                IList<ItemComboBoxVO> list = new List<ItemComboBoxVO>();
                // Every TipoMidiaEnum value becomes a combo item with its translated caption,
                // except the cases listed below, which are never offered.
                foreach (TipoMidiaEnum tenum in Enum.GetValues(typeof(TipoMidiaEnum)))
                {
                    switch (tenum)
                    {
                        case TipoMidiaEnum.ImagemItemTicket:
                        case TipoMidiaEnum.ImagemMixMultiplo:
                        case TipoMidiaEnum.ImagemFundoTicket:
                        case TipoMidiaEnum.SomItemTicket:
                        case TipoMidiaEnum.VideoItemTicket:
                            //Não são cadastradas pelo usuário...
                            break;
                        
                        default:
                            string texto = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(tenum).ToString());
                            list.Add(new ItemComboBoxVO(texto, tenum));
                            break;
                    }
                }

                // With ValueMember set to Valor, SelectedValue returns the TipoMidiaEnum itself,
                // which the other handlers cast directly.
                this.cbTipoMidia.DisplayMember = "Texto";
                this.cbTipoMidia.ValueMember = "Valor";
                this.cbTipoMidia.DataSource = list;

                this.ConfiguraBotoes(TipoDadoEnum.tdMidia, true);

                this.tpAudioVideo.Text = TraducaoAlnolor.TraduzTagCache(14620);
                // Both preview tabs carry the same translated caption; only one of them is visible
                // at a time.
                this.tpImagem.Text = this.tpAudioVideo.Text;

                CarregaMidiasCrossSelling();
            }


        }

        /// <summary>
        /// The check boxes are created and set from the entity's days before the CheckedChanged
        /// handlers are attached, so this initial checking does not put the navigator into edit
        /// state.
        /// </summary>
        private void frCadMidia_Load(object sender, EventArgs e)
        {
            this.PreencheDiasDeSemana();
            this.PreecheDiasSelecionados(this.FmidiaNegocio.Entidade.Dias);

            foreach( object control in this.flLayoutCheckBox.Controls)
                if (control is CheckBox)
                    ((CheckBox)control).CheckedChanged += new EventHandler(checkBox_CheckedChanged);
        }

        /// <summary>
        /// Creates one check box per day returned by the business object and keeps the EnumDia in
        /// Tag, which ObtemDiasSelecionados and PreecheDiasSelecionados read back. For a day whose
        /// value is 3, the name comes out as "ch__3".
        /// </summary>
        private void PreencheDiasDeSemana()
        {
            var dias = this.FmidiaNegocio.ObtemTodosOsDias();

            foreach (var dia in dias)
            {
                var descricaoDia = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(dia).ToString());

                var checkBox = new CheckBox();
                checkBox.Name = string.Format("{0}_{1}", "ch_", (int)dia);
                checkBox.Tag = dia;
                checkBox.Text = descricaoDia;
                
                this.flLayoutCheckBox.Controls.Add(checkBox);
            }
        }
        /// <summary>
        /// Any weekday toggle made after load marks the record as being edited.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Once the load handlers are attached, each box whose state actually changes raises
        /// checkBox_CheckedChanged.
        /// </summary>
        private void SelecionaTodos(bool isChecked)
        {            
            foreach (object control in this.flLayoutCheckBox.Controls)
            {
                if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = isChecked;
                }
            }
        }

        /// <summary>
        /// Returns the Tag of each checked box in panel order, or an empty list when none is
        /// checked.
        /// </summary>
        private IEnumerable<EnumDia> ObtemDiasSelecionados()
        {
            var list = new List<EnumDia>();
            foreach (object control in this.flLayoutCheckBox.Controls)
            {
                var checkBox = control as CheckBox;
                if (checkBox != null && checkBox.Checked)
                {
                    list.Add((EnumDia)checkBox.Tag);
                }
            }

            return list;
        }

        /// <summary>
        /// Unchecks everything first, so days missing from the list end up cleared; an empty list
        /// leaves all boxes unchecked, and repeated days are harmless. The list is enumerated once
        /// per check box.
        /// </summary>
        private void PreecheDiasSelecionados(IEnumerable<EnumDia> list)
        {
            this.SelecionaTodos(false);

            foreach (object control in this.flLayoutCheckBox.Controls)
            {
                var checkBox = control as CheckBox;
                if (checkBox != null)
                {                    
                    foreach(var dia in list)                    
                        if ((EnumDia)checkBox.Tag == dia)
                            checkBox.Checked = true;
                }
            }
        }

        /// <summary>
        /// Fills every control from the current entity; the change date is shown as day/month/year
        /// followed by hours and minutes.
        /// </summary>
        private void frCadMidia_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            this.txtCodigo.Text = this.FmidiaNegocio.Entidade.Codigo;
            this.txtDescricao.Text = this.FmidiaNegocio.Entidade.Descricao;
            this.cbTipoMidia.SelectedValue = this.FmidiaNegocio.Entidade.Tipo;
            this.txtMidia.Text = this.FmidiaNegocio.Entidade.MidiaPath;
            this.txtData.Text = this.FmidiaNegocio.Entidade.DataUltimaAlteracao.ToString("dd/MM/yyyy - HH:mm");
            this.ckReproduzir.Checked = this.FmidiaNegocio.Entidade.Reproduzir;
            this.PreecheDiasSelecionados(this.FmidiaNegocio.Entidade.Dias);
            // Both date boxes are emptied before the optional dates are applied, so a record
            // without dates does not keep the previous record's values.
            txDataInicial.Text = string.Empty;
                        
            if (this.FmidiaNegocio.Entidade.DataInicial.HasValue)
                this.txDataInicial.Text = this.FmidiaNegocio.Entidade.DataInicial.Value.ToString("dd/MM/yyyy");

            txDataFinal.Text = string.Empty;

            if(this.FmidiaNegocio.Entidade.DataFinal.HasValue)
                this.txDataFinal.Text = this.FmidiaNegocio.Entidade.DataFinal.Value.ToString("dd/MM/yyyy");

            // The selection is reset first so that a record without a cross-selling image shows
            // none. The code is applied as a string because the list items bind on the string
            // Codigo.
            this.cbImagemCrossSelling.SelectedIndex = -1;
            if(this.FmidiaNegocio.Entidade.CodigoMidiaCrossSelling.HasValue)
              this.cbImagemCrossSelling.SelectedValue = this.FmidiaNegocio.Entidade.CodigoMidiaCrossSelling.ToString();

            this.ExibeMidiaCrossSelling(this.FmidiaNegocio.Entidade.CodigoMidiaCrossSelling);
            
            // Runs after the type combo is set, because the preview tab and the cross-selling
            // group both depend on the selected type.
            this.ConfiguraExibicaoMidia();
            // Called after all the controls are set, so it follows any EstadoInsercaoEdicao raised
            // by their change handlers.
            this.navGeral.EstadoNavegacao();
        }

        /// <summary>
        /// Looks up the cross-selling record through a separate MidiaNegocio, leaving
        /// FmidiaNegocio's current record untouched. The thumbnail is cleared when the code is null
        /// or not found.
        /// </summary>
        private void ExibeMidiaCrossSelling(int? codigoMidiaCrossSelling)
        {
            if (codigoMidiaCrossSelling.HasValue)
            {
                using (var midiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    //Localiza a midia, busca o caminho da mídia, e mostra a imagem no imgMidiaCrossSelling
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
                Funcoes.MostraImagem(string.Empty, imgMidiaCrossSelling);
        }

        /// <summary>
        /// Types that return true are previewed in the picture box; all others go to the media
        /// player.
        /// </summary>
        private bool IsImagem(TipoMidiaEnum tipo)
        {
            switch (tipo)
            {
                case TipoMidiaEnum.ScreenSaver:
                case TipoMidiaEnum.ImagemBanner:
                case TipoMidiaEnum.ImagemGondola:
                case TipoMidiaEnum.ImagemHome:
                case TipoMidiaEnum.ImagemMixMultiplo:
                case TipoMidiaEnum.ImagemBannerMidiaUnica:
                case TipoMidiaEnum.ImagemVitrineVendas:
                case TipoMidiaEnum.ImagemItemTicket:
                case TipoMidiaEnum.ImagemFundoTicket:
                case TipoMidiaEnum.ImagemCrossSelling:
                    return true;                    
                default:
                    return false; 
            }
        }

        /// <summary>
        /// Every check below sets CancelaProximaAcao and clears ehValido without returning early,
        /// so all failing fields get their error marks in one pass. Only when all checks pass are
        /// ValidaDados and the copy into the entity reached.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            this.ErrorProviderCad.Clear();
            var ehValido = true;
            // MinValue stands for "no date entered" and is turned into null when the entity is
            // filled.
            DateTime dataInicial = DateTime.MinValue;
            DateTime dataFinal = DateTime.MinValue;

            try
            {
                // The trimmed description is written back so that validation and the saved value
                // both see it without surrounding spaces.
                this.txtDescricao.Text = this.txtDescricao.Text.Trim();

                if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    this.navGeral.CancelaProximaAcao = true;
                    this.ErroConexao();
                    ehValido = false;
                }

                // The selected file must exist on this machine at save time.
                if (!File.Exists(this.txtMidia.Text))
                {
                    this.ErrorProviderCad.SetError(this.txtMidia, TraducaoAlnolor.ObtemInstancia().TraduzTag("110522"));
                    this.navGeral.CancelaProximaAcao = true;
                    ehValido = false;
                }

                if(this.cbTipoMidia.SelectedIndex == -1)
                {
                    this.ErrorProviderCad.SetError(this.cbTipoMidia, TraducaoAlnolor.ObtemInstancia().TraduzTag(7505));
                    this.navGeral.CancelaProximaAcao = true;
                    ehValido = false;
                }

                int codigo = 0;
                // If parsing fails, codigo stays 0 and passes the range check below. With the
                // field enabled, a code of 250 is refused, while 501 goes through.
                int.TryParse(this.txtCodigo.Text, out codigo);

                //Garantir que usuário não forçar uma mídia que cross selling que está entre 1 e 500
                if (codigo >= 1 && codigo <= 500 && this.txtCodigo.Enabled)
                {
                    this.MostraMensagem(string.Format(TraducaoAlnolor.TraduzTagCache(14621), 1, 500));
                    this.navGeral.CancelaProximaAcao = true;
                    ehValido = false;
                }

                if (this.txDataInicial.Enabled && this.txDataInicial.Enabled)
                {
                    // With prompts and literals excluded, Text holds only the typed digits, so an
                    // untouched mask reads as empty. The format is then restored so that TryParse
                    // sees the slashes.
                    this.txDataInicial.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                    bool emptyData = this.txDataInicial.Text.Length == 0;
                    this.txDataInicial.TextMaskFormat = MaskFormat.IncludeLiterals;

                    // An empty initial date is allowed and leaves dataInicial at MinValue.
                    if (!emptyData && !DateTime.TryParse(this.txDataInicial.Text, out dataInicial))
                    {
                        this.ErrorProviderCad.SetError(this.txDataInicial, TraducaoAlnolor.TraduzTagCache(116786.ToString()));
                        this.navGeral.CancelaProximaAcao = true;
                        ehValido = false;
                    }

                    this.txDataFinal.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                    bool emptyDataFinal = this.txDataFinal.Text.Length == 0;
                    this.txDataFinal.TextMaskFormat = MaskFormat.IncludeLiterals;

                    // The interval rule is checked only when the final date is empty or parsed; an
                    // empty final date reaches ValidaIntervaloDeData as MinValue.
                    if (!emptyDataFinal && !DateTime.TryParse(this.txDataFinal.Text, out dataFinal))
                    {
                        this.ErrorProviderCad.SetError(this.txDataFinal, TraducaoAlnolor.TraduzTagCache(116786.ToString()));
                        this.navGeral.CancelaProximaAcao = true;
                        ehValido = false;
                    }
                    else if (!MidiaNegocio.ValidaIntervaloDeData((TipoMidiaEnum)this.cbTipoMidia.SelectedValue, dataInicial, dataFinal))
                    {
                        this.ErrorProviderCad.SetError(this.txDataFinal, TraducaoAlnolor.TraduzTagCache(116782));
                        this.navGeral.CancelaProximaAcao = true;
                        ehValido = false;
                    }

                    // Whether the selected days are acceptable for the chosen type is decided by
                    // the business object.
                    if (!FmidiaNegocio.ValidaDiasDaSemanaSelecionado((TipoMidiaEnum)this.cbTipoMidia.SelectedValue, ObtemDiasSelecionados()))
                    {
                        this.ErrorProviderCad.SetError(this.flLayoutCheckBox, TraducaoAlnolor.TraduzTagCache(116783));
                        this.navGeral.CancelaProximaAcao = true;
                        ehValido = false;
                    }
                }

                // Returns before ValidaDados, so only the field-level errors set above are shown.
                if (!ehValido)
                    return;

                if (!this.ValidaDados())
                {
                    this.MostraMensagem(int.Parse("998"));
                    this.navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    // The code is set on both the business object and its entity.
                    this.FmidiaNegocio.Codigo = this.txtCodigo.Text;
                    this.FmidiaNegocio.Entidade.Codigo = this.txtCodigo.Text;
                    this.FmidiaNegocio.Entidade.Descricao = this.txtDescricao.Text;
                    this.FmidiaNegocio.Entidade.DataUltimaAlteracao = DateTime.Now;
                    // The chosen path is stored as a separate file name and directory.
                    this.FmidiaNegocio.Entidade.MidiaArquivo = Path.GetFileName(this.txtMidia.Text);
                    this.FmidiaNegocio.Entidade.MidiaDiretorio = Path.GetDirectoryName(this.txtMidia.Text);
                    this.FmidiaNegocio.Entidade.Tipo = (TipoMidiaEnum)this.cbTipoMidia.SelectedValue;
                    this.FmidiaNegocio.Entidade.Reproduzir = this.ckReproduzir.Checked;
                    this.FmidiaNegocio.Entidade.Dias = this.ObtemDiasSelecionados();

                    if (dataInicial != DateTime.MinValue)
                        this.FmidiaNegocio.Entidade.DataInicial = dataInicial;
                    else
                        this.FmidiaNegocio.Entidade.DataInicial = null;

                    if (dataFinal != DateTime.MinValue)
                        this.FmidiaNegocio.Entidade.DataFinal = dataFinal;
                    else
                        this.FmidiaNegocio.Entidade.DataFinal = null;

                    // Cleared first so that a stale link is dropped. It is set only when the group
                    // is enabled (banner type) and a real item is chosen, since index 0 is the
                    // empty "-1" entry.
                    this.FmidiaNegocio.Entidade.CodigoMidiaCrossSelling = null;
                    if (this.grpCrossSelling.Enabled && this.cbImagemCrossSelling.SelectedIndex > 0)
                        this.FmidiaNegocio.Entidade.CodigoMidiaCrossSelling = Convert.ToInt32(this.cbImagemCrossSelling.SelectedValue);
                }
            }
            catch (Exception ex)
            {
                // Any exception cancels the save, is logged with this form and method name, and is
                // then reported to the user.
                this.navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.FORMULARIO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Hides both previews and stops playback before the blank record is shown.
        /// </summary>
        private void navGeral_AntesDeInserir(object sender, EventArgs e)
        {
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
            // New codes start at 501 or above: if the next code is 12, 501 is used instead, while
            // 734 is kept. A value that is not numeric makes int.Parse throw.
            var novoCodigo = this.FmidiaNegocio.ProximoCodigoParaCadastro(null, false);
            if (!(int.Parse(novoCodigo) > 500))
            {
                novoCodigo = 501.ToString();
            }
            this.txtCodigo.Text = novoCodigo;            
            this.cbTipoMidia.Focus();
            // Selecting the first type raises cbTipoMidia_SelectedValueChanged, which applies the
            // default period settings for the new record.
            this.cbTipoMidia.SelectedIndex = 0;
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            // Reloads the list so a cross-selling image saved just now can be chosen, then
            // refreshes the form from the saved entity.
            this.CarregaMidiasCrossSelling();
            this.frCadMidia_OnPreencheDadosFormulario(sender, e);
        }
        
        private void cbTipoMidia_SelectedValueChanged(object sender, EventArgs e)
        {           
            // The nullable cast yields null when there is no selection or the value is not a
            // TipoMidiaEnum, and in that case the period settings are left as they are.
            TipoMidiaEnum? tipoMidiaEnum = this.cbTipoMidia.SelectedValue as TipoMidiaEnum?;
            if (tipoMidiaEnum.HasValue)
            {
                this.gpPeriodoExibicao.Enabled = MidiaNegocio.ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoMidiaEnum.Value);

                // Defaults apply only to new records: when the period group is enabled, every day
                // is checked and today becomes the start date; otherwise all days and the start
                // date are cleared.
                if (this.FmidiaNegocio.NovoRegistro)
                {
                    if (!this.gpPeriodoExibicao.Enabled)
                    {
                        this.SelecionaTodos(false);
                        this.txDataInicial.Text = string.Empty;
                    }
                    else
                    {
                        this.SelecionaTodos(true);
                        this.txDataInicial.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    }
                }
            }

            // The media path is cleared on every type change, and the preview is then rebuilt for
            // the new type.
            this.txtMidia.Clear();
            this.ConfiguraExibicaoMidia();
        }

        /// <summary>
        /// Lists the cross-selling images sorted by description, with an empty entry coded "-1" at
        /// index 0 that means "none".
        /// </summary>
        private void CarregaMidiasCrossSelling()
        {
            using (var midiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                List<AbstractTO> list = midiaNegocio.SelecionaTOs(TipoMidiaEnum.ImagemCrossSelling);
                list.Sort(delegate (AbstractTO v1, AbstractTO v2) { return v1.DescricaoTO.CompareTo(v2.DescricaoTO); });

                var emptyMidiaTO = new MidiaTO();
                emptyMidiaTO.Codigo = "-1";
                emptyMidiaTO.Descricao = string.Empty;

                list.Insert(0, emptyMidiaTO);

                this.cbImagemCrossSelling.DataSource = list;
                this.cbImagemCrossSelling.DisplayMember = "DescricaoTO";
                this.cbImagemCrossSelling.ValueMember = "Codigo";
            }
        }

        /// <summary>
        /// Stops any playback first. It then shows only the tab that matches the type and loads the
        /// current path into it.
        /// </summary>
        private void ConfiguraExibicaoMidia()
        {
            this.axWindowsMediaPlayer.Ctlcontrols.stop();

            if (this.cbTipoMidia.SelectedValue != null && this.IsImagem((TipoMidiaEnum)this.cbTipoMidia.SelectedValue))
            {
                this.tcVisualiza.SelectedTabPage = this.tpImagem;
                this.tpImagem.PageVisible = true;
                this.tpAudioVideo.PageVisible = false;
                this.imgMidia.Visible = true;
                Funcoes.MostraImagem(this.txtMidia.Text, this.imgMidia);
            }
            else
            {
                this.tcVisualiza.SelectedTabPage = this.tpAudioVideo;
                this.tpImagem.PageVisible = false;
                this.tpAudioVideo.PageVisible = true;
                this.axWindowsMediaPlayer.Visible = true;
                // Turning off autoStart lets the URL be loaded without starting playback.
                this.axWindowsMediaPlayer.settings.autoStart = false;
                this.axWindowsMediaPlayer.URL = this.txtMidia.Text;
            }

            // Only the banner type can link a cross-selling image; for any other type the group is
            // disabled and its selection cleared.
            if (this.cbTipoMidia.SelectedValue != null && (TipoMidiaEnum)this.cbTipoMidia.SelectedValue == TipoMidiaEnum.ImagemBanner)
                this.grpCrossSelling.Enabled = true;
            else
            {
                this.grpCrossSelling.Enabled = false;
                this.cbImagemCrossSelling.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Codes 1 to 500 get a message instead of the file dialog. Otherwise the filter is chosen
        /// by type; types not listed in the switch keep whatever filter was last set.
        /// </summary>
        private void btnAbreCaixaDialogo_Click(object sender, EventArgs e)
        {
            int codigo = 0;
            int.TryParse(this.txtCodigo.Text, out codigo);
            if (codigo >= 1 && codigo <= 500)
            {
                this.MostraMensagem(string.Format(TraducaoAlnolor.TraduzTagCache(14622), codigo));
            }
            else
            {
                if (this.cbTipoMidia.SelectedIndex != -1)
                {
                    TipoMidiaEnum tipoMidia = (TipoMidiaEnum)this.cbTipoMidia.SelectedValue;
                    TipoMidiaAttribute.CategoriaMidiaEnum tipoCategoriaMidiaEnum = LeitorAtributoMGV.RecuperaCategoriaMidiaAttribute(tipoMidia);

                    // Reopens the dialog in the folder of the last chosen file.
                    if (!string.IsNullOrEmpty(FOfdMidia.FileName))
                        this.FOfdMidia.InitialDirectory = Path.GetDirectoryName(FOfdMidia.FileName);
                    
                    switch (tipoMidia)
                    {
                        case TipoMidiaEnum.ImagemBanner:
                        case TipoMidiaEnum.ImagemMixMultiplo:
                            this.FOfdMidia.Filter = MidiaNegocio.CONSTANTES.ExtensoesValidasImgItem;
                            break;
                        case TipoMidiaEnum.ImagemGondola:
                        case TipoMidiaEnum.ImagemBannerMidiaUnica:
                        case TipoMidiaEnum.ImagemCrossSelling:
                        case TipoMidiaEnum.ImagemVitrineVendas:
                            this.FOfdMidia.Filter = MidiaNegocio.CONSTANTES.ExtensoesValidasImgComPng;							
                            break;
                        case TipoMidiaEnum.ImagemHome:
                        case TipoMidiaEnum.ScreenSaver:
                            // These types fall back to the consumer media folder only when no
                            // directory has been set yet.
                            if (string.IsNullOrEmpty(this.FOfdMidia.InitialDirectory))
                                this.FOfdMidia.InitialDirectory = Funcoes.ObtemPastaMidiaConsumidor();
                            this.FOfdMidia.Filter = MidiaNegocio.CONSTANTES.ExtensoesValidasImgConsumidor;
                            break;
                        case TipoMidiaEnum.VideoLogin:
                            this.FOfdMidia.Filter = MidiaNegocio.CONSTANTES.ExtensoesValidasVideo;
                            break;
                    }
                }

                this.FOfdMidia.FileName = this.txtMidia.Text;
                this.FOfdMidia.Title = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_PESQUISA);

                // On OK, the path is stored, the record is marked as edited, and the preview is
                // refreshed.
                if (this.FOfdMidia.ShowDialog() == DialogResult.OK)
                {
                    this.txtMidia.Text = FOfdMidia.FileName;
                    this.navGeral.EstadoInsercaoEdicao();
                    this.ConfiguraExibicaoMidia();
                }
            }
        }

        /// <summary>
        /// The type can be chosen only while inserting and before the business object holds a code.
        /// </summary>
        private void navGeral_OnAlteracaoEstadoNavegacao(object sender, EventArgs e)
        {
            this.cbTipoMidia.Enabled = this.navGeral.StatusNavegacao == StatusNavegacao.Inserindo && string.IsNullOrEmpty(this.FmidiaNegocio.Codigo);
        }
        /// <summary>
        /// Changing the playback flag marks the record as edited.
        /// </summary>
        private void ckReproduzir_CheckedChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Editing the initial date marks the record as edited.
        /// </summary>
        private void maskedTextBox1_TextChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Editing the final date marks the record as edited.
        /// </summary>
        private void maskedTextBox2_TextChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Reentrancy guard: calls raised while the handler is already running return at once. The
        /// finally block resets it even if an exception is thrown.
        /// </summary>
        private bool executando_cbImagemCrossSelling_SelectedIndexChanged = false;
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (executando_cbImagemCrossSelling_SelectedIndexChanged)
                    return;

                executando_cbImagemCrossSelling_SelectedIndexChanged = true;

                this.navGeral.EstadoInsercaoEdicao();

                // Index 0 is the empty placeholder, so it only clears the thumbnail.
                if (this.cbImagemCrossSelling.SelectedIndex != 0)
                {
                    this.ExibeMidiaCrossSelling(Convert.ToInt32(this.cbImagemCrossSelling.SelectedValue));
                }
                else
                {
                    Funcoes.MostraImagem(string.Empty, this.imgMidiaCrossSelling);
                }
            }
            finally
            {
                executando_cbImagemCrossSelling_SelectedIndexChanged = false;
            }
        }

        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // Reloads the list so that a deleted cross-selling image is no longer offered.
            this.CarregaMidiasCrossSelling();
        }

        /// <summary>
        /// Translation tag numbers, imported through the static using directive;
        /// TAG_TITULO_PESQUISA titles the file dialog.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_FILTRO_IMAGEM = 14616;
            public const int TAG_FILTRO_SOM = 14617;
            public const int TAG_FILTRO_VIDEO = 14618;
            public const int TAG_TITULO_PESQUISA = 14619;
            public const int TAG_CAMPO_OBRIGATORIO = 7505;
        }
    }
}
