/*
 * Loads the application configuration held in
 * FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO into this form's controls, one setting at
 * a time, through PreencheTela. Most values are assigned straight to a control. Others go through
 * helpers on this class (DefineValorSeExistirNaLista, DefineValorRadioButton,
 * ConfiguraOrdemCamposEtiquetaNoListBox) or on the ucCfgTpCodigoBarras user control. Feature flags
 * read through FuncionalidadesSistemaNegocio.FuncionalidadeAtiva can disable controls, strike them
 * out or replace the selection on screen after the stored value has been applied. The method also
 * sets form fields (FListaCargaAutomaticaManual, FArquivoLogotipo, FArquivoPlanoFundo) and uses
 * the schedule and checkbox collections that the rest of the partial class keeps.
 */
using System;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using PRIRALIX.Componentes.Firewall;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using SimNaoEnum = Alnolor.MGV7.Comuns.Enums.SimNaoEnum;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        private void PreencheTela()
        {
            // Runs before anything else. The schedule loop further down only writes to slots whose
            // entry is enabled, so every other slot keeps whatever state this call leaves it in.
            LimpaControlesAgendamento();
            cbPadraoArquivoItens.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoItem;
            cbPadraoArquivoFornecedores.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor;
            ckImportaArquivoNomeVariavel.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel;
            ckInibeLocalizacaoArquivo.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos;
            ckHabilitaNovPlus.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus;
            txtPastaImportacaoArquivo.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;
            txtPastaImportacaoImagem.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens;


            // Each centralization checkbox is paired with its TipoDadoEnum and checked against the
            // same ListaCentralizacao. Types with no call here, such as Balanca or Item, have no
            // centralization checkbox on this screen.
            DefineValorSeExistirNaLista(ckCentralizaCampoExtra1, TipoDadoEnum.CampoExtra1, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaCampoExtra2, TipoDadoEnum.CampoExtra2, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaCampoExtra3, TipoDadoEnum.CampoExtra3, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaCampoExtra4, TipoDadoEnum.CampoExtra4, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaConservacao, TipoDadoEnum.Conservacao, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaFornecedor, TipoDadoEnum.Fornecedor, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaFracionador, TipoDadoEnum.Fracionador, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaInformacaoExtra, TipoDadoEnum.InformacaoExtra, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaItemDescricao, TipoDadoEnum.ItemDescricao, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);
            DefineValorSeExistirNaLista(ckCentralizaTextoGenerico, TipoDadoEnum.TextoGenerico, FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao);


            // Each data type's maintenance mode drives a Completo/Parcial radio pair.
            // ListaManutencaoArquivo is indexed directly, with no presence check, unlike the
            // ContainsKey lookups used for the registration dictionaries further down.
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Balanca], rbMATBalancaCompleto, rbMATBalancaParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra1], rbMATCampoExtra1Completo, rbMATCampoExtra1Parcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra2], rbMATCampoExtra2Completo, rbMATCampoExtra2Parcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra3], rbMATCampoExtra3Completo, rbMATCampoExtra3Parcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra4], rbMATCampoExtra4Completo, rbMATCampoExtra4Parcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Conservacao], rbMATConservacaoCompleto, rbMATConservacaoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Departamento], rbMATDepartamentoCompleto, rbMATDepartamentoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fornecedor], rbMATFornecedorCompleto, rbMATFornecedorParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fracionador], rbMATFracionadorCompleto, rbMATFracionadorParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.InformacaoExtra], rbMATInfoExtraCompleto, rbMATInfoExtraParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.InformacaoNutricional], rbMATInfoNutricionalCompleto, rbMATInfoNutricionalParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Item], rbMATItemCompleto, rbMATItemParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Mensagem], rbMATMensagemCompleto, rbMATMensagemParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Tara], rbMATTaraCompleto, rbMATTaraParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Teclado], rbMATTecladoCompleto, rbMATTecladoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TextoGenerico], rbMATTextoGenericoCompleto, rbMATTextoGenericoParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Operadores], rbMATOperadoresCompleto, rbMATOperadoresParcial);
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Glaciamento], rbMATPercGlaciamentoCompleto, rbMATPercGlaciamentoParcial);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Midias], rbMATMidiaCompleto, rbMATMidiaParcial);

            // The stored encoding is turned into text and looked up among the combo items. IndexOf
            // yields -1 when that text is not among the items, so the combo then ends up with no
            // selected item.
            cbEncoding.SelectedIndex = cbEncoding.Items.IndexOf(ConfiguracaoAplicacaoNegocio.EncodingAsString(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EncodingAlnolor));

            // The four transmission radios are each set from an equality test on the same enum. At
            // most one comes out checked, and none is checked if the stored value matches none of
            // the four.
            rbTipoTransCACompleto.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Completo;

            rbTipoTransCAAlterados.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Alterados;

            rbTipoTransCAManual.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Manual;

            rbTipoTransCANaoEnviar.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.NaoEnviar;

            ckAgruparBalancasMesmaCargaAutomatica.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.AgruparBalancasMesmaCargaAutomatica;

            ckTransmissaoSimultaneaCargaAutomatica.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TransmissaoSimultaneaCargaAutomatica;

            // Assigned before the Manual-only call below, so DefineValorRadioButtonOpcoesCarga
            // runs with this field already set from the current configuration.
            FListaCargaAutomaticaManual = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual;

            // The manual load options are applied only in Manual mode; in the other modes whatever
            // those options already show is left as it is.
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Manual)
            {
                DefineValorRadioButtonOpcoesCarga();
            }

            cbRegraArredondamentoPT.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal;

            txtNomeCliente.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente;
            ckUtilizaLogotipo.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo;
            txtCaminhoLogotipo.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo;
            FArquivoLogotipo = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.Logotipo;
            // The logo bytes are kept in FArquivoLogotipo and, separately, converted to an Image
            // for the preview box through Formatacao.ByteParaImagem.
            pbLogotipo.Image = Formatacao.ByteParaImagem(FArquivoLogotipo);

            txtPastaMITManager.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager;
            ckEnviaPrecoPromMit.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EnviaPrecoPromoMIT;
            txtPastaLogAlnolor.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaLogAlnolor;
            ckTrabalharCentavos.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos;
            ckDigitoVerificadorItem.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv;
            ckDvNaImportacao.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao;
            // The hour offset is matched by its text. For example, a stored -3 becomes "-3" and
            // selects the item with that exact text; a value not in the list gives index -1.
            cbDifHorasParaMGV7Global.SelectedIndex = cbDifHorasParaMGV7Global.Items.IndexOf(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal.ToString());

            txtGlaciadosEmbalagem.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.GlaciadosDescricaoEmbalagem;
            txtGlaciadosTeorAgua.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.GlaciadosDescricaoTeorAgua;

            ucCfgTpCodigoBarras.cbTipoEAN13.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ConfiguracaoEan13;
            ucCfgTpCodigoBarras.ckImprimeUltimoDigitoEAN13.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13;
            ucCfgTpCodigoBarras.ckUtilizaIndicadorUsoEAN13.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso;
            // Two radios share one enum. A value other than PrecoTotal or PesoQuantidade leaves
            // both unchecked.
            ucCfgTpCodigoBarras.rbApresentacaoEAN13PrecoTotal.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 == ApresentacaoEAN13Enum.PrecoTotal;
            ucCfgTpCodigoBarras.rbApresentacaoEAN13PesoQuantidade.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 == ApresentacaoEAN13Enum.PesoQuantidade;
            // SelectedItem receives the stored digit count itself, so it selects only an item that
            // equals that value.
            ucCfgTpCodigoBarras.cbNumeroDigitosEAN13.SelectedItem = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DigitosCodigoEan13;
            ucCfgTpCodigoBarras.cbComposicaoGS1.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoGS1;
            ucCfgTpCodigoBarras.cbComposicaoCode128.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoCode128;
            ucCfgTpCodigoBarras.ckImprime13DigitosCode128.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.Imprime13DigitosCode128;
            // The enum's numeric value is used as a position, so the combo items must be in the
            // same order as the enum. A value of 2, for example, selects the third item.
            ucCfgTpCodigoBarras.cbOpcaoUsoPreco.SelectedIndex = (int)FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional;

            // The combo works with SimNaoEnum values, so the boolean is mapped to Sim or Nao.
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaFundoReverso)
            {
                ucCfgTpCodigoBarras.cbFundoReverso.SelectedValue = SimNaoEnum.Sim;
            }
            else
            {
                ucCfgTpCodigoBarras.cbFundoReverso.SelectedValue = SimNaoEnum.Nao;
            }

            ucCfgTpCodigoBarras.cbDigitoDestaque.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DigitoDestaqueCodeBar;

            ucCfgTpCodigoBarras.txtLegendaPreco1.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco1;
            ucCfgTpCodigoBarras.txtLegendaPreco2.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco2;
            ucCfgTpCodigoBarras.txtLegendaPreco3.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco3;
            ucCfgTpCodigoBarras.ckPrecoSolicitado.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoSolicitado;

            ckInibirCR.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida;
            txtEndIpCargaRemota.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EndIpCargaRemota;
            ckReceberAcumuladosCR.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados;
            // Completo and Alterados are two checkboxes, not radios, but each is set from an
            // equality test on the same value, so at most one starts checked.
            ckTransCRCompleto.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.Completo;
            ckTransCRAlterados.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.Alterados;
            ckSimultaneidade.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EnviaCargaSimultanea;

            ckUtilizaArqSinalizacaoCR.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao;

            // The label is shown exactly when signalling files are not used, the inverse of
            // ckUtilizaArqSinalizacaoCR.
            if (!FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao)
            { lblArqSinalizacao.Visible = true; }
            else
            { lblArqSinalizacao.Visible = false; }

            // The loop stops at the shorter of the checkbox list and the stored schedule list.
            // With 4 checkboxes and 6 schedules, only the first 4 are read. The start and end text
            // box lists are indexed with the same i, so they must be at least as long as the
            // checkbox list.
            for (int i = 0; i < FListaCheckBoxAgendamento.Count && i < FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Count; i++)
            {
                // Disabled schedules are skipped rather than cleared, which relies on the reset
                // done at the top of the method.
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].Habilitado)
                {
                    FListaCheckBoxAgendamento[i].Checked = true;
                    // "HH:mm" writes the time on a 24-hour clock, so 2:05 PM shows as "14:05".
                    FListaTextBoxAgendamentoInicio[i].Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].HoraInicio.ToString("HH:mm");
                    FListaTextBoxAgendamentoTermino[i].Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].HoraTermino.ToString("HH:mm");
                    FListaTextBoxAgendamentoInicio[i].Enabled = true;
                    FListaTextBoxAgendamentoTermino[i].Enabled = true;
                }
            }

            ckPermiteItemDuplicado.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PermiteItensDuplicados;

            ckSalvarAssociacaoManual.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente;

            ckDesativaItem.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DesativaITtem;

            // The flag is read once and kept in a local for the override below. The stored pattern
            // is selected first and may then be replaced on screen.
            bool funcionalidadeInfoNutriDaLojaUtilizada = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.HabilitarValoresDaLojaCFGVisual);
            cbInfoNutri.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja;
            // Without this feature, two stored patterns are swapped for their counterparts on
            // screen: UtilizaPorcentagens shows as UtilizaValoresAbsolutos, and
            // UtilizaValoresAbsolutosRDC54 shows as UtilizaPorcentagensRDC54. The configuration
            // object itself is not changed here, and every other pattern is shown as stored.
            if (!funcionalidadeInfoNutriDaLojaUtilizada)
            {
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja == EnumPadraoInfoNutricional.UtilizaPorcentagens)
                {
                    cbInfoNutri.SelectedValue = EnumPadraoInfoNutricional.UtilizaValoresAbsolutos;
                }
                else if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja == EnumPadraoInfoNutricional.UtilizaValoresAbsolutosRDC54)
                {
                    cbInfoNutri.SelectedValue = EnumPadraoInfoNutricional.UtilizaPorcentagensRDC54;
                }
            }

            // Every checkbox in the dictionary is assigned explicitly. A type missing from
            // ListaCadArquivoTexto gets false, so no checkbox keeps an earlier state.
            foreach (TipoDadoEnum tipoDadoCheckBox in FListaCheckBoxOpcaoCadastroViaArquivo.Keys)
            {
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto.ContainsKey(tipoDadoCheckBox))
                {
                    FListaCheckBoxOpcaoCadastroViaArquivo[tipoDadoCheckBox].Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDadoCheckBox];
                }
                else
                {
                    FListaCheckBoxOpcaoCadastroViaArquivo[tipoDadoCheckBox].Checked = false;
                }
            }

            // Same rule for manual registration: a type missing from ListaCadManual is shown
            // unchecked.
            foreach (TipoDadoEnum tipoDadoCheckBox in FListaCheckBoxOpcaoCadastroManual.Keys)
            {
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(tipoDadoCheckBox))
                {
                    FListaCheckBoxOpcaoCadastroManual[tipoDadoCheckBox].Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[tipoDadoCheckBox];
                }
                else
                {
                    FListaCheckBoxOpcaoCadastroManual[tipoDadoCheckBox].Checked = false;
                }
            }

            // preenche a lista de configuração de ignoração de dados do MGV

            lstChkIgnorarImportItensMGV.Items.Clear();
            // The list is cleared just before this, so calling PreencheTela again does not
            // duplicate entries. Each option object is added as the item itself, with its checked
            // state taken from its Ignorar flag.
            foreach (var item in FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto)
            {
                lstChkIgnorarImportItensMGV.Items.Add(item, item.Ignorar);
            }

            CarregaAICItemCheckbox();

            ckUtilizaPlanoFundo.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaPlanoFundo;
            // The two presentation radios are set by equality on the same enum, so a value that is
            // neither Centralizada nor Ampliada leaves both unchecked.
            rbPlanoFundoCentralizado.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo == ApresentacaoPlanoFundoEnum.Centralizada;
            rbPlanoFundoAmpliado.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo == ApresentacaoPlanoFundoEnum.Ampliada;
            txtCaminhoPlanoFundo.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo;
            // As with the logo, the raw bytes are kept in a field and a converted Image is shown
            // in the preview box.
            FArquivoPlanoFundo = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PlanoFundo;
            pbPlanoFundo.Image = Formatacao.ByteParaImagem(FArquivoPlanoFundo);

            // Five operator management levels map to four radios. ModoAuditoria and
            // ModoAuditoriaSenhaContingencia share rb_NCO_ModoAuditoria, and the contingency
            // password variant is shown through ckSenhaContingencia further down. A level matching
            // none of these branches leaves the radios unchanged.
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.Desabilitado)
            {
                rb_NCO_Desligado.Checked = true;
            }
            else if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.Habilitado)
            {
                rb_NCO_GerencOP.Checked = true;
            }
            else if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.ModoAuditoriaBalancaOFFLine)
            {
                rb_NCO_ModoAuditoriaBalOffLine.Checked = true;
            }
            else if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.GerenciamentoOperadoresOFFLine)
            {
                rb_NCO_GerencOP_OFFLine.Checked = true;
            }
            else if ((FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.ModoAuditoria) ||
                      (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.ModoAuditoriaSenhaContingencia))
            {
                rb_NCO_ModoAuditoria.Checked = true;
            }

            // Without the serials feature, both operator management options are disabled and
            // struck out. If the stored level had selected one of them, the screen falls back to
            // rb_NCO_Desligado.
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.GerenciamentoDeSeriais))
            {
                rb_NCO_GerencOP.Enabled = false;
                rb_NCO_GerencOP.Font = new System.Drawing.Font(rb_NCO_GerencOP.Font, System.Drawing.FontStyle.Strikeout);
                rb_NCO_GerencOP_OFFLine.Enabled = false;
                // The offline option reuses the struck-out Font object created for the online
                // option just above.
                rb_NCO_GerencOP_OFFLine.Font = rb_NCO_GerencOP.Font;
                if (rb_NCO_GerencOP.Checked)
                {
                    rb_NCO_Desligado.Checked = true;
                }
                if (rb_NCO_GerencOP_OFFLine.Checked)
                {
                    rb_NCO_Desligado.Checked = true;
                }
            }

            // Same treatment for the two audit options when the audit feature is off: they are
            // disabled and struck out, and a selection on either falls back to rb_NCO_Desligado.
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ModoAuditoriaDisponivel))
            {
                rb_NCO_ModoAuditoria.Enabled = false;
                rb_NCO_ModoAuditoria.Font = new System.Drawing.Font(rb_NCO_GerencOP.Font, System.Drawing.FontStyle.Strikeout);
                rb_NCO_ModoAuditoriaBalOffLine.Enabled = false;
                rb_NCO_ModoAuditoriaBalOffLine.Font = rb_NCO_ModoAuditoria.Font;
                if (rb_NCO_ModoAuditoria.Checked)
                {
                    rb_NCO_Desligado.Checked = true;
                }
                if (rb_NCO_ModoAuditoriaBalOffLine.Checked)
                {
                    rb_NCO_Desligado.Checked = true;
                }
            }

            // Read from the configuration, not from the radios, so the box stays checked for
            // ModoAuditoriaSenhaContingencia even if the audit radio was just switched to
            // rb_NCO_Desligado above.
            ckSenhaContingencia.Checked = (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.ModoAuditoriaSenhaContingencia);

            ckLoginViaLeitor.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador;

            // The stored field order is first turned into a list by
            // ConfiguracaoAplicacaoNegocio.ObtemOrdemCamposEtiqueta, then handed to the list box
            // helper together with the string "TipoDadoTraduzido".
            ConfiguraOrdemCamposEtiquetaNoListBox(ConfiguracaoAplicacaoNegocio.ObtemOrdemCamposEtiqueta(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OrdemCamposEtiqueta), lbOrdemCamposEtq, "TipoDadoTraduzido");

            // Enabled is set in both branches, so each call follows the current state of the flag
            // whatever the group box showed before.
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.AlteraOrdemCamposEEscolheEtiqueta))
            {
                grbCfg.Enabled = false;
            }
            else
            {
                grbCfg.Enabled = true;
            }

            // As with cbOpcaoUsoPreco, the enum's numeric value is used as the item position, so
            // the combo order must follow the enum.
            cbOpcaoSelecaoEtiqueta.SelectedIndex = (int)FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcaoSelecaoEtiqueta;
            txtLegEtq1.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaEtq1;
            txtLegEtq2.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaEtq2;
            txtLegEtq3.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaEtq3;
            ckImprimeEtqMaior.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PermiteImprimirEmEtiquetaGrande;

            ckUtilizaEspacoEntrePesoEUnidade.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaEspacoEntrePesoEUnidade;

            // The QR code character limit label is filled from the user control's own calculation,
            // before the QR code type and fields below are applied.
            ucCfgTpCodigoBarras.lblMaxCaracteresQRCode.Text = ucCfgTpCodigoBarras.RetornaLimiteCaracteresQRCode().ToString();
            ucCfgTpCodigoBarras.cbTipoQRCode.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoQRCode;
            ucCfgTpCodigoBarras.ckImprimirLegenda.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeLegendaQRCode;

            // The Digital Link checkbox caption is generated from the stored QR code type before
            // its checked state and URL are set.
            ucCfgTpCodigoBarras.ckMontarDigitalLink.Text = ucCfgTpCodigoBarras.PreencheTagDigitalLink(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoQRCode);
            ucCfgTpCodigoBarras.ckMontarDigitalLink.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.MontaDigitalLinkQRCode;
            ucCfgTpCodigoBarras.txtURLDigitalLink.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UrlDigitalLink;

            // The QR code fields and legend fields are loaded from separate stored lists, then the
            // legend spacing and size are set. The Code 128 setup on the user control runs last,
            // after all of its other controls have been filled.
            ucCfgTpCodigoBarras.PreencheCamposSelecionados(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CamposQRCode);
            ucCfgTpCodigoBarras.PreencheCamposSelecionadosLegenda(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CamposQRCodeLegenda);
            ucCfgTpCodigoBarras.cbEspacamentoLegenda.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EspacamentoLegenda;
            ucCfgTpCodigoBarras.cbTamanhoLegenda.SelectedValue = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TamanhoLegenda;
            ucCfgTpCodigoBarras.InicializaEConfiguraCode128();

            ckCalculoAutomaticoAltoEm.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculoAutomaticoDeAltoEm;
            // ToString() with no format uses the current culture, so a fractional reference value
            // is shown with that culture's decimal separator, for example "7,5" under a Portuguese
            // culture.
            txtReferenciaRDC429Acucar.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar.ToString();
            txtReferenciaRDC429GorduraSaturadas.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmGorduraSaturada.ToString();
            txtReferenciaRDC429Sodio.Text = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmSodio.ToString();
        }
    }
}
