/*
 * Loads the application configuration held in
 * FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO into the form's controls, and maps some
 * controls back to configuration values. PreencheTela copies every TO field into its control. The
 * business object's empty-record and data-updated events both run it again, so it must tolerate
 * repeated calls. The operator-management level is written by PreencheTela and read back by
 * RetornaNivelOperadorSelecionado through the same radio buttons plus the contingency-password
 * checkbox. VerificaTrabalharComCentavos reprices items and future prices when the cents option
 * differs from UsaCentavosMarcado, and verificaCargaRemotaConfiguradaCorretamente checks that the
 * first remote-load schedule has an import folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        private bool _CarregandoDados = false;
        private bool _estadoDesativaItensAoEntrarNaTela = false;

        /// <summary>
        /// Exposes the business object whose transfer object PreencheTela reads and whose events
        /// drive the refresh handlers below.
        /// </summary>
        public Alnolor.MGV6.Negocio.Persistencia.ConfiguracaoAplicacaoNegocio GetConfiguracaoAplicacaoNegocio
        {
            get { return FConfiguracaoAplicacaoNegocio; }
        }

        /// <summary>
        /// Baseline for the cents option, compared with ckTrabalharCentavos.Checked in
        /// VerificaTrabalharComCentavos. It starts true, so unchecking the box with this value
        /// unchanged makes that method strip cents from prices.
        /// </summary>
        private bool UsaCentavosMarcado = true;

        private TabControl tbEscondeAbas = new TabControl();

        /// <summary>
        /// Builds the controls, then attaches a tooltip to gbCamposIgnorarImp whose text is looked
        /// up by tag number in the translation singleton. FAbaAtiva keeps its Default value with
        /// this constructor.
        /// </summary>
        public frCadConfigurarAplicacao()
        {
            InitializeComponent();
            TraducaoAlnolor traduz = TraducaoAlnolor.ObtemInstancia();
            ToolTip tip = new ToolTip();
            tip.SetToolTip(gbCamposIgnorarImp, traduz.TraduzTag(Convert.ToInt32(117160)));
        }

        /// <summary>
        /// Tab requested by the caller. Only the constructor taking an AbasEnum changes it from
        /// Default.
        /// </summary>
        AbasEnum FAbaAtiva = AbasEnum.Default;

        /// <summary>
        /// Stores the requested tab. Unlike the parameterless constructor, it does not attach the
        /// tooltip to gbCamposIgnorarImp.
        /// </summary>
        public frCadConfigurarAplicacao(AbasEnum abaAtiva)
        {
            InitializeComponent();
            FAbaAtiva = abaAtiva;
        }

        /// <summary>
        /// The title joins the translated text for the form's Tag (converted with Convert.ToInt32,
        /// so the Tag must hold an integer-convertible value), the logged store's description and
        /// the client name. For example, "Config", "Loja 1" and "Cliente X" give "Config: Loja 1 -
        /// Cliente X".
        /// </summary>
        private void AtualizaTituloComCliente()
        {
            TraducaoAlnolor traduz = TraducaoAlnolor.ObtemInstancia();
            LojaTO loja = InformacoesMGV.LojaLogada;
            this.Text = traduz.TraduzTag(Convert.ToInt32(this.Tag)) + ": " + ((AbstractTO)loja).DescricaoTO + " - " + FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente;
        }

        /// <summary>
        /// Copies every field of the configuration transfer object into its control. Because the
        /// refresh events call it again, each control is assigned outright or cleared first instead
        /// of being appended to.
        /// </summary>
        private void PreencheTela()
        {
            // Clears the schedule rows first, because the loop further down only touches enabled
            // entries. Without this, a row enabled by an earlier fill would stay checked after the
            // data disables it.
            LimpaControlesAgendamento();

            cbPadraoArquivoItens.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoItem;
            cbPadraoArquivoFornecedores.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor;
            ckImportaArquivoNomeVariavel.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel;
            ckInibeLocalizacaoArquivo.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos;
            ckHabilitaNovPlus.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus;
            txtPastaImportacaoArquivo.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;
            txtPastaImportacaoImagem.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens;
            txtPastaImportacaoSom.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons;

            DefineValorSeExistirNaLista(ckCentralizaCampoExtra1, TipoDadoEnum.INFORMACOES_EXTRAS_A, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaCampoExtra2, TipoDadoEnum.INFORMACOES_EXTRAS_B, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaCampoExtra3, TipoDadoEnum.INFORMACOES_EXTRAS_C, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaCampoExtra4, TipoDadoEnum.INFORMACOES_EXTRAS_D, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaConservacao, TipoDadoEnum.CONSERVACOES, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaFornecedor, TipoDadoEnum.FORNECEDORES, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaFracionador, TipoDadoEnum.FRACIONADORES, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaInformacaoExtra, TipoDadoEnum.INFORMACOES_EXTRAS, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaItemDescricao, TipoDadoEnum.ITENS_DESCRICAO, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaTextoGenerico, TipoDadoEnum.TEXTO_GENERICO, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);

            // Each call passes the stored value for one data type together with its
            // complete/partial radio pair. The entry is read directly by key with no ContainsKey
            // check, unlike the registration loops below, so every type listed here must have an
            // entry.
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.BALANCAS], rbMATBalancaCompleto, rbMATBalancaParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACOES_EXTRAS_A], rbMATCampoExtra1Completo, rbMATCampoExtra1Parcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACOES_EXTRAS_B], rbMATCampoExtra2Completo, rbMATCampoExtra2Parcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACOES_EXTRAS_C], rbMATCampoExtra3Completo, rbMATCampoExtra3Parcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACOES_EXTRAS_D], rbMATCampoExtra4Completo, rbMATCampoExtra4Parcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CONSERVACOES], rbMATConservacaoCompleto, rbMATConservacaoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.DEPARTAMENTOS], rbMATDepartamentoCompleto, rbMATDepartamentoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.FORNECEDORES], rbMATFornecedorCompleto, rbMATFornecedorParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.FRACIONADORES], rbMATFracionadorCompleto, rbMATFracionadorParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACOES_EXTRAS], rbMATInfoExtraCompleto, rbMATInfoExtraParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACOES_NUTRICIONAIS], rbMATInfoNutricionalCompleto, rbMATInfoNutricionalParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.ITENS], rbMATItemCompleto, rbMATItemParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.MENSAGENS], rbMATMensagemCompleto, rbMATMensagemParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TARAS], rbMATTaraCompleto, rbMATTaraParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TECLADOS], rbMATTecladoCompleto, rbMATTecladoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TEXTO_GENERICO], rbMATTextoGenericoCompleto, rbMATTextoGenericoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.OPERADORES], rbMATOperadoresCompleto, rbMATOperadoresParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.PERCENTUAL_GLACIAMENTO], rbMATPercGlaciamentoCompleto, rbMATPercGlaciamentoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.MIDIA], rbMATMidiaCompleto, rbMATMidiaParcial);

            // The stored encoding is turned into its text form and looked up among the combo
            // items. If no item matches, IndexOf returns -1 and the combo shows no selection.
            cbEncoding.SelectedIndex = cbEncoding.Items.IndexOf(ConfiguracaoAplicacaoNegocio.EncodingAsString(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EncodingAlnolor));

            // Each button is set from an equality test, so exactly one is checked when the value
            // is one of the three types. Any other value leaves all three unchecked.
            rbTipoTransCACompleto.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.CA_COMPLETA;
            rbTipoTransCAAlterados.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.CA_ALTERADA;
            rbTipoTransCAManual.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.CA_MANUAL;

            // Keeps the manual-load list on the form. The per-type manual options are only drawn
            // when the stored type is CA_MANUAL.
            FListaCargaAutomaticaManual = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual;
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.CA_MANUAL)
            {
                DefineValorRadioButtonOpcoesCarga();
            }

            cbTipoEAN13.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ConfiguracaoEan13;
            cbRegraArredondamentoPT.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal;
            cbComposicaoGS1.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoGS1;
            cbComposicaoCode128.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoCode128;

            // Same comparison pattern: a presentation value other than these two leaves both
            // buttons unchecked.
            rbApresentacaoEAN13PrecoTotal.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 == ApresentacaoEAN13Enum.PrecoTotal;
            rbApresentacaoEAN13PesoQuantidade.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 == ApresentacaoEAN13Enum.PesoQuantidade;

            // SelectedItem matches by Equals, so the combo items must have the same type as the
            // stored digit count. For example, the integer 13 does not match the string "13".
            cbNumeroDigitosEAN13.SelectedItem = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DigitosCodigoEan13;
            ckImprimeUltimoDigitoEAN13.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13;
            ckUtilizaIndicadorUsoEAN13.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso;

            ckImprime13DigitosCode128.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.Imprime13DigitosCode128;

            txtNomeCliente.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente;
             //Logotipo
            ckUtilizaLogotipo.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo;
            txtCaminhoLogotipo.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo;
            // The raw logo bytes are kept in FArquivoLogotipo alongside the preview image built
            // from them.
            FArquivoLogotipo = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.Logotipo;
            pbLogotipo.Image = Formatacao.ByteParaImagem(FArquivoLogotipo);

            txtPastaMITManager.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager;
            txtPastaLogAlnolor.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaLogAlnolor;
            ckTrabalharCentavos.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos;
            ckDigitoVerificadorItem.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv;
            ckDvNaImportacao.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao;
            // The hour difference is converted to text so it can match the combo's text items; for
            // example, -3 matches "-3". A value that is not listed gives -1 and no selection.
            cbDifHorasParaMGV6Global.SelectedIndex = cbDifHorasParaMGV6Global.Items.IndexOf(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal.ToString());
            // The enum's integer value is used as the item index, so the combo items must follow
            // the enum order; a value of 2 selects the third item. A value beyond the item count
            // makes ComboBox throw ArgumentOutOfRangeException.
            cbOpcaoUsoPreco.SelectedIndex = (int)FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional;
            // The stored boolean is translated into SimNaoEnum because that enum supplies the
            // combo's values.
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaFundoReverso == true)
                cbFundoReverso.SelectedValue = SimNaoEnum.Sim;
            else
                cbFundoReverso.SelectedValue = SimNaoEnum.Nao;
            cbDigitoDestaque.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DigitoDestaqueCodeBar;
            ckInibirCR.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida;
            txtEndIpCargaRemota.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EndIpCargaRemota;
            ckReceberAcumuladosCR.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados;
            // The two checkboxes mirror one enum value, so at most one of them is checked after
            // the fill. A value that is neither type leaves both unchecked.
            ckTransCRCompleto.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.CR_COMPLETA;
            ckTransCRAlterados.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.CR_ALTERADA;
            ckSimultaneidade.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EnviaCargaSimultanea;
            ckUtilizaArqSinalizacaoCR.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao;

            // The loop stops at the shorter of the checkbox list and the stored schedules, so
            // neither list is overrun. With 4 checkboxes and 6 schedules, only the first 4
            // schedules are shown. The start and end textbox lists are indexed with the same i, so
            // they must be at least as long as the checkbox list.
            for (int i = 0; i < FListaCheckBoxAgendamento.Count && i < FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Count; i++)
            {
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].Habilitado)
                {
                    FListaCheckBoxAgendamento[i].Checked = true;
                    // "HH:mm" gives 24-hour time with two-digit minutes; for example, 2:05 PM
                    // appears as 14:05.
                    FListaTextBoxAgendamentoInicio[i].Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].HoraInicio.ToString("HH:mm");
                    FListaTextBoxAgendamentoTermino[i].Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].HoraTermino.ToString("HH:mm");
                    FListaTextBoxAgendamentoInicio[i].Enabled = true;
                    FListaTextBoxAgendamentoTermino[i].Enabled = true;
                }
            }

            ckPermiteItemDuplicado.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PermiteItensDuplicados;

            ckSalvarAssociacaoManual.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente;
            ckDesativaItem.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DesativaITtem;

            cbInfoNutri.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja;

            // Iterates over the form's own checkbox keys rather than the stored keys. A type
            // missing from the stored dictionary is unchecked instead of keeping a stale state,
            // and stored keys without a checkbox are ignored.
            foreach (TipoDadoEnum chave in FListaCheckBoxOpcaoCadastroViaArquivo.Keys)
            {
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto.ContainsKey(chave))
                    FListaCheckBoxOpcaoCadastroViaArquivo[chave].Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[chave];
                else
                    FListaCheckBoxOpcaoCadastroViaArquivo[chave].Checked = false;
            }

            foreach (TipoDadoEnum chave in FListaCheckBoxOpcaoCadastroManual.Keys)
            {
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(chave))
                    FListaCheckBoxOpcaoCadastroManual[chave].Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[chave];
                else
                    FListaCheckBoxOpcaoCadastroManual[chave].Checked = false;
            }

            // Cleared before refilling, so repeated calls from the refresh events do not duplicate
            // entries. Items.Add(item, bool) sets each entry's check state from Ignorar, and the
            // displayed text comes from the item's ToString.
            lstChkIgnorarImportItensMGV.Items.Clear();
            foreach (OpcoesIgnorarArqTextoTO item in FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto)
            {
                lstChkIgnorarImportItensMGV.Items.Add(item, item.Ignorar);
            }

            CarregaAICItemCheckbox();


            ckUtilizaPlanoFundo.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaPlanoFundo;
            rbPlanoFundoCentralizado.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo == ApresentacaoPlanoFundoEnum.Centralizado;
            rbPlanoFundoAmpliado.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo == ApresentacaoPlanoFundoEnum.Ampliado;
            txtCaminhoPlanoFundo.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo;
            // As with the logo, the raw background bytes are kept in a field and a preview image
            // is built from them.
            FArquivoPlanoFundo = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PlanoFundo;
            pbPlanoFundo.Image = Formatacao.ByteParaImagem(FArquivoPlanoFundo);

            // Both NCO and NCOComMenuBalAdm select rb_NCO_ModoAuditoria; the difference between
            // them is carried by ckSenhaContingencia just below. A value matching none of the
            // branches leaves the radio buttons as they were.
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.Desligado)
                rb_NCO_Desligado.Checked = true;
            else if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.GeranciamentoMGV)
                rb_NCO_GerencOP.Checked = true;
            else if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.ModoAuditoriaBalOffLine)
                rb_NCO_ModoAuditoriaBalOffLine.Checked = true;
            else if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.GeranciamentoMGVOffLine)
                rb_NCO_GerencOP_OFFLine.Checked = true;
            else if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.NCO
                || FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.NCOComMenuBalAdm)
            {
                rb_NCO_ModoAuditoria.Checked = true;
            }

            // This is the reverse of the else branch in RetornaNivelOperadorSelecionado, so the
            // fill and the read give back the same level.
            ckSenhaContingencia.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.NCOComMenuBalAdm;
            ckLoginViaLeitor.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador;

            List<OrdemCamposEtiquetaTO> ListaOrdemCamposTO;
            // The stored field order is converted into a list of order TOs by the static business
            // method before it is loaded into the list box.
            ListaOrdemCamposTO = ConfiguracaoAplicacaoNegocio.ObtemOrdemCamposEtiqueta(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OrdemCamposEtiqueta);
            ConfiguraListBoxOrdemCampoETQ(ListaOrdemCamposTO);

        }

        /// <summary>
        /// Only the first schedule checkbox is examined. If it is checked and the import folder
        /// text is empty, a translated alert is shown and the method returns false. In every other
        /// case it returns true, including when the folder is set or the first schedule is off.
        /// </summary>
        private bool verificaCargaRemotaConfiguradaCorretamente()
        {
            if (FListaCheckBoxAgendamento[0].Checked)
            {
                if (txtPastaImportacaoArquivo.Text != "")
                {
                    return true;
                }
                else
                {
                    int chaveMensagem = int.Parse("1549");
                    CustomMessageBox.Alerta(this, chaveMensagem, MessageBoxButtons.OK);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reloads the form when the business object reports an empty record. Any exception is
        /// logged as ERRO with the class name, method name and current user, and is then passed to
        /// TrataException rather than rethrown to the event raiser.
        /// </summary>
        private void configuracaoAplicacaoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Same handling as the empty-record handler, run after the business object reports updated
        /// data.
        /// </summary>
        private void configuracaoAplicacaoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Does nothing when the checkbox still equals UsaCentavosMarcado. Otherwise it reprices
        /// items and future prices for the logged store, and both business objects are disposed by
        /// the using blocks. For example, a baseline of true with the box unchecked calls
        /// AtualizaPrecos("atualizaPrecoSemCentavos") and AtualizaPrecos(false).
        /// </summary>
        private void VerificaTrabalharComCentavos()
        {
            if ((UsaCentavosMarcado != ckTrabalharCentavos.Checked))
            {
                using (ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                using (PrecoFuturoNegocio precoFuturoNegocio = new PrecoFuturoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // Havia centavos e foi retirado
                    if ((UsaCentavosMarcado) && (!ckTrabalharCentavos.Checked))
                    {
                        itemNegocio.AtualizaPrecos("atualizaPrecoSemCentavos");
                        precoFuturoNegocio.AtualizaPrecos(false);
                    }
                    else // Não havia centavos e adicionou
                    {
                        itemNegocio.AtualizaPrecos("atualizaPrecoComCentavos");
                        precoFuturoNegocio.AtualizaPrecos(true);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the four explicit radio buttons in order and returns the first one checked. When
        /// none of them is checked, the level is NCO, or NCOComMenuBalAdm if ckSenhaContingencia is
        /// checked. For example, rb_NCO_ModoAuditoria plus the contingency box returns
        /// NCOComMenuBalAdm, matching how PreencheTela fills these controls.
        /// </summary>
        private NivelGerencOperadoresEnum RetornaNivelOperadorSelecionado()
        {
            if (rb_NCO_Desligado.Checked)
                return NivelGerencOperadoresEnum.Desligado;
            else if (rb_NCO_GerencOP.Checked)
                return NivelGerencOperadoresEnum.GeranciamentoMGV;
            else if (rb_NCO_ModoAuditoriaBalOffLine.Checked)
                return NivelGerencOperadoresEnum.ModoAuditoriaBalOffLine;
            else if (rb_NCO_GerencOP_OFFLine.Checked)
                return NivelGerencOperadoresEnum.GeranciamentoMGVOffLine;
            else
            {
                if (ckSenhaContingencia.Checked)
                    return NivelGerencOperadoresEnum.NCOComMenuBalAdm;
                else
                    return NivelGerencOperadoresEnum.NCO;
            }
        }

        private System.ComponentModel.IContainer FComponents = null;
    }
}
