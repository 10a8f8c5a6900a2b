/*
 * Saves the application configuration form in three phases: validate every tab, copy each
 * control's value into the shared configuration TO held by FConfiguracaoAplicacaoNegocio, then
 * persist it with Salva and run follow-up actions. A copy of the TO is taken before any edits so
 * that the follow-up step can compare old and new values. Validation failures and declined
 * confirmations return before the TO is touched. Follow-up actions run only when Salva returns
 * true: resetting operator passwords, updating the "Atual" flags, showing messages, checking
 * promotional prices and recalculating nutritional data.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// The save itself happens in one call near the end; everything before it only prepares
        /// FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO, which is modified in place
        /// rather than replaced.
        /// </summary>
        private void frCadConfigurarAplicacao_OnSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            // Cleared first so that an early return leaves it false; on the full path it is set to
            // the pre-save TrabalharCentavos value before VerificaTrabalharComCentavos runs after
            // the save.
            UsaCentavosMarcado = false;

            HorariosCargaRemotaTO objHoraCR;
            // ConfiguracaoAuxTO holds the values as they were before this save; the nutritional
            // recalculation check at the end compares against it, so the copy must happen before
            // any assignment to the live TO.
            ConfiguracaoAplicacaoTO ConfiguracaoAuxTO = new ConfiguracaoAplicacaoTO();
            cloud.zalvivik.comuns.portable.Static.MetodosShared.CopiaPropriedades(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO, ConfiguracaoAuxTO);
            // Error icons from an earlier failed attempt are removed, and the loop below hides
            // each tab's alert, so only the problems found in this attempt are shown.
            FProvedorErros.Clear();
            bool validaTabPageGeral;
            bool CwSuccess;
            bool validaInfoNutricional;

            foreach (TabPage abaConfAplicacao in tcCtrlConfigAplicacao.Controls)
                OcultaAlertaErro(abaConfAplicacao);

            // All four checks are stored in separate variables before being combined, so each one
            // always runs and marks its own errors even when an earlier check has already failed.
            bool camposObrigatoriosSucesso = CamposObrigatoriosPreenchidos();
            validaTabPageGeral = ValidaDados();
            CwSuccess = ValidaPastasDeImportacao();
            validaInfoNutricional = ValidaConfiguracaoInformacaoNutricional();

            // If any check fails, every tab is scanned for controls with errors, message 2002788
            // is shown and the method returns without writing to the TO.
            if (!camposObrigatoriosSucesso || !validaTabPageGeral || !CwSuccess || !validaInfoNutricional)
            {
                VerificaErrosControles(this.tcCtrlConfigAplicacao);
                CustomMessageBox.Erro(this, 2002788);
                return;

            }

            // Both confirmation steps run only after validation passes; if either returns false
            // the save stops and the TO still holds its previous values.
            if (!ConfirmaDados())
                return;
            if (!verificaCargaRemotaConfiguradaCorretamente())
                return;

            // From here on the live TO is overwritten field by field from the controls;
            // SelectedValue casts assume each combo is bound to values of the matching enum type.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoItem = (TipoArquivoItemEnum)cbPadraoArquivoItens.SelectedValue;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor = (TipoArquivoFornecedorEnum)cbPadraoArquivoFornecedores.SelectedValue;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel = ckImportaArquivoNomeVariavel.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos = ckInibeLocalizacaoArquivo.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus = ckHabilitaNovPlus.Checked;
            // The folder paths are converted with GetUNCPath and written back to the text boxes,
            // so the form shows exactly the path that gets stored.
            txtPastaImportacaoArquivo.Text = Metodos.GetUNCPath(txtPastaImportacaoArquivo.Text);
            txtPastaImportacaoImagem.Text = Metodos.GetUNCPath(txtPastaImportacaoImagem.Text);
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = txtPastaImportacaoArquivo.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens = txtPastaImportacaoImagem.Text;
            // The encoding is stored as the result of StringAsEncoding applied to the combo's
            // text, not as the raw text.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EncodingAlnolor = ConfiguracaoAplicacaoNegocio.StringAsEncoding(cbEncoding.Text);
            // ListaCentralizacao is indexed by data type, with one checkbox per type; the ten
            // entries below are each overwritten on every save.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra1] = ckCentralizaCampoExtra1.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra2] = ckCentralizaCampoExtra2.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra3] = ckCentralizaCampoExtra3.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra4] = ckCentralizaCampoExtra4.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Conservacao] = ckCentralizaConservacao.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fornecedor] = ckCentralizaFornecedor.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fracionador] = ckCentralizaFracionador.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.InformacaoExtra] = ckCentralizaInformacaoExtra.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.ItemDescricao] = ckCentralizaItemDescricao.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.TextoGenerico] = ckCentralizaTextoGenerico.Checked;

            // Each radio button maps to a (data type, maintenance mode) pair, and only checked
            // buttons write. So for each data type, the checked radio in its group decides the
            // mode; a type with no checked radio keeps its stored mode.
            foreach (RadioButton rb in FDicManutencaoArquivo.Keys)
            {
                if (rb.Checked)
                {
                    TipoDadoEnum tipoDado = FDicManutencaoArquivo[rb].Key;
                    ManutencaoArquivoEnum tipoManutencao = FDicManutencaoArquivo[rb].Value;
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[tipoDado] = tipoManutencao;
                }
            }

            // These are four separate ifs, not an else chain: if none is checked,
            // TipoTxCargaAutomatica keeps its previous value.
            if (rbTipoTransCACompleto.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.Completo;
            if (rbTipoTransCAAlterados.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.Alterados;
            if (rbTipoTransCAManual.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.Manual;
            if (rbTipoTransCANaoEnviar.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.NaoEnviar;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.AgruparBalancasMesmaCargaAutomatica = ckAgruparBalancasMesmaCargaAutomatica.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TransmissaoSimultaneaCargaAutomatica = ckTransmissaoSimultaneaCargaAutomatica.Checked;

            // Per-type manual options are written only in Manual mode; in the other modes
            // ListaCargaAutomaticaManual keeps whatever entries it already had.
            if (rbTipoTransCAManual.Checked)
            {
                foreach (RadioButton rb in FDicCargaAutoManual.Keys)
                {
                    if (rb.Checked)
                    {
                        TipoDadoEnum tipoDado = FDicCargaAutoManual[rb].Key;
                        OpcoesComunicacaoEnum tipoOpcao = FDicCargaAutoManual[rb].Value;
                        FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[tipoDado] = tipoOpcao;
                    }
                }
            }

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente = txtNomeCliente.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo = ckUtilizaLogotipo.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo = txtCaminhoLogotipo.Text;
            // The logo content comes from the FArquivoLogotipo field, not from reading the file at
            // CaminhoLogotipo here.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.Logotipo = FArquivoLogotipo;

            UsaCentavosMarcado = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos = ckTrabalharCentavos.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = txtPastaMITManager.Text.Trim();
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EnviaPrecoPromoMIT = ckEnviaPrecoPromMit.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaLogAlnolor = txtPastaLogAlnolor.Text.Trim();
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv = ckDigitoVerificadorItem.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao = ckDvNaImportacao.Checked;
            // Convert.ToInt16 parses the combo text; text that is not a whole number in Int16
            // range throws here, after part of the TO has already been changed.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal = (Convert.ToInt16(cbDifHorasParaMGV7Global.Text));
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.GlaciadosDescricaoEmbalagem = txtGlaciadosEmbalagem.Text.Trim();
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.GlaciadosDescricaoTeorAgua = txtGlaciadosTeorAgua.Text.Trim();
            /*Código de barras*/
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoGS1 = (TipoGS1Enum)ucCfgTpCodigoBarras.cbComposicaoGS1.SelectedValue;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 = (TipoCodigoBarrasEnum)ucCfgTpCodigoBarras.cbTipoEAN13.SelectedValue;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoCode128 = (TipoCode128Enum)ucCfgTpCodigoBarras.cbComposicaoCode128.SelectedValue;
            // The selected item is converted with Convert.ToInt32; the combo items must therefore
            // be numbers or numeric strings.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DigitosCodigoEan13 = Convert.ToInt32(ucCfgTpCodigoBarras.cbNumeroDigitosEAN13.SelectedItem);
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13 = ucCfgTpCodigoBarras.ckImprimeUltimoDigitoEAN13.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso = ucCfgTpCodigoBarras.ckUtilizaIndicadorUsoEAN13.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.Imprime13DigitosCode128 = ucCfgTpCodigoBarras.ckImprime13DigitosCode128.Checked;

            if (ucCfgTpCodigoBarras.rbApresentacaoEAN13PrecoTotal.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 = ApresentacaoEAN13Enum.PrecoTotal;
            if (ucCfgTpCodigoBarras.rbApresentacaoEAN13PesoQuantidade.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 = ApresentacaoEAN13Enum.PesoOuQuantidade;

            // The adjustment receives the stored PrecoPromocional and the new selection before the
            // new value is assigned, so it can react to the change. The enum is taken from
            // SelectedIndex, so the combo's item order must match the enum's numeric values: index
            // 0 becomes the member with value 0.
            AjustaParametrosBalancaTresPrecos(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional, (PrecoPromocionalEnum)ucCfgTpCodigoBarras.cbOpcaoUsoPreco.SelectedIndex);
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional = (PrecoPromocionalEnum)ucCfgTpCodigoBarras.cbOpcaoUsoPreco.SelectedIndex;

            // This is true only when the selected value's text equals the name of SimNaoEnum.Sim;
            // any other value, including one that formats differently, gives false.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaFundoReverso = ucCfgTpCodigoBarras.cbFundoReverso.SelectedValue.ToString() == SimNaoEnum.Sim.ToString();
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DigitoDestaqueCodeBar = (int)ucCfgTpCodigoBarras.cbDigitoDestaque.SelectedValue;

            // An empty or whitespace-only legend falls back to "Preço1" (and likewise for the next
            // two); any other text is stored exactly as typed, without trimming.
            if (String.IsNullOrWhiteSpace(ucCfgTpCodigoBarras.txtLegendaPreco1.Text))
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco1 = "Preço1";
            else
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco1 = ucCfgTpCodigoBarras.txtLegendaPreco1.Text;

            if (String.IsNullOrWhiteSpace(ucCfgTpCodigoBarras.txtLegendaPreco2.Text))
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco2 = "Preço2";
            else
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco2 = ucCfgTpCodigoBarras.txtLegendaPreco2.Text;

            if (String.IsNullOrWhiteSpace(ucCfgTpCodigoBarras.txtLegendaPreco3.Text))
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco3 = "Preço3";
            else
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco3 = ucCfgTpCodigoBarras.txtLegendaPreco3.Text;

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoSolicitado = ucCfgTpCodigoBarras.ckPrecoSolicitado.Checked;

            // Usa Nivel Gerenciamento
            bool mudouGerenciamentoOperador = false;
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != RetornaNivelOperadorSelecionado() && RetornaNivelOperadorSelecionado() != 0)
                mudouGerenciamentoOperador = true;

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores = RetornaNivelOperadorSelecionado();

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador = ckLoginViaLeitor.Checked;

            // Carga Remota
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao = ckUtilizaArqSinalizacaoCR.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EnviaCargaSimultanea = ckSimultaneidade.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida = ckInibirCR.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EndIpCargaRemota = txtEndIpCargaRemota.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados = ckReceberAcumuladosCR.Checked;

            // Unlike the automatic load type, this value is always assigned: Alterados wins if
            // both boxes are checked, Completa is next, and Nenhum is used when neither is
            // checked.
            if (ckTransCRAlterados.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Alterados;
            else if (ckTransCRCompleto.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Completa;
            else
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Nenhum;

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao = ckUtilizaArqSinalizacaoCR.Checked;

            // Each schedule row i updates entry i of ListaHorariosCargaRemota, or appends a new
            // entry when the list is shorter. The start and end text box lists must have at least
            // as many items as the checkbox list. Entries beyond the checkbox count are left
            // unchanged.
            for (int i = 0; i < FListaCheckBoxAgendamento.Count; i++)
            {
                if (i < FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Count)
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].Habilitado = FListaCheckBoxAgendamento[i].Checked;
                    // The time is built by joining today's date, formatted as "yyyy-MM-dd", with
                    // the box text and parsing the result with Convert.ToDateTime; for example,
                    // "08:30" becomes today at 08:30:00. Text that cannot be parsed throws.
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].HoraInicio = System.Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoInicio[i].Text);
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].HoraTermino = System.Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoTermino[i].Text);
                }
                else
                {
                    objHoraCR = new HorariosCargaRemotaTO();
                    objHoraCR.Habilitado = FListaCheckBoxAgendamento[i].Checked;
                    objHoraCR.HoraInicio = System.Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoInicio[i].Text);
                    objHoraCR.HoraTermino = System.Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoTermino[i].Text);
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Add(objHoraCR);
                }
            }



            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PermiteItensDuplicados = ckPermiteItemDuplicado.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente = ckSalvarAssociacaoManual.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote = true;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DesativaITtem = ckDesativaItem.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja = (EnumPadraoInfoNutricional)cbInfoNutri.SelectedValue;

            // Only data types that are keys in these checkbox dictionaries are written; any other
            // entries in ListaCadArquivoTexto and ListaCadManual keep their values.
            foreach (TipoDadoEnum tipoDado in FListaCheckBoxOpcaoCadastroViaArquivo.Keys)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado] = (FListaCheckBoxOpcaoCadastroViaArquivo[tipoDado].Checked);

            foreach (TipoDadoEnum tipoDado in FListaCheckBoxOpcaoCadastroManual.Keys)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[tipoDado] = (FListaCheckBoxOpcaoCadastroManual[tipoDado].Checked);

            // The ignore list is rebuilt from scratch. The list box items are themselves
            // OpcoesIgnorarArqTextoTO objects, so each item gets its Ignorar flag from its check
            // state and the same object instance is added to the TO.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto.Clear();
            for (int i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; i++)
            {
                OpcoesIgnorarArqTextoTO opcao = (OpcoesIgnorarArqTextoTO)lstChkIgnorarImportItensMGV.Items[i];
                opcao.Ignorar = lstChkIgnorarImportItensMGV.GetItemChecked(i);
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto.Add(opcao);
            }
            // As with the automatic load type, if neither radio is checked, ApresentacaoPlanoFundo
            // keeps its previous value.
            if (rbPlanoFundoCentralizado.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo = ApresentacaoPlanoFundoEnum.Centralizado;
            if (rbPlanoFundoAmpliado.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo = ApresentacaoPlanoFundoEnum.Ampliado;

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaPlanoFundo = ckUtilizaPlanoFundo.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo = txtCaminhoPlanoFundo.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PlanoFundo = FArquivoPlanoFundo;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal = (ArredondamentoPrecoTotalEnum)cbRegraArredondamentoPT.SelectedValue;
            // MontaOrdemCamposEtq builds the label field order from the form's current
            // arrangement.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OrdemCamposEtiqueta = MontaOrdemCamposEtq();
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcaoSelecaoEtiqueta = (OpcaoSelecaoEtiquetaEnum)cbOpcaoSelecaoEtiqueta.SelectedValue;

            // The three label legends are written only when the selection is not UmaEtiqueta; with
            // a single label, the previously stored legends are kept.
            if ((OpcaoSelecaoEtiquetaEnum)cbOpcaoSelecaoEtiqueta.SelectedValue != OpcaoSelecaoEtiquetaEnum.UmaEtiqueta)
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaEtq1 = txtLegEtq1.Text;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaEtq2 = txtLegEtq2.Text;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaEtq3 = txtLegEtq3.Text;
            }

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PermiteImprimirEmEtiquetaGrande = ckImprimeEtqMaior.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaEspacoEntrePesoEUnidade = ckUtilizaEspacoEntrePesoEUnidade.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoQRCode = (cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode)ucCfgTpCodigoBarras.cbTipoQRCode.SelectedValue;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CamposQRCode = ucCfgTpCodigoBarras.RetornaCamposSelecionadosQRCode();
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CamposQRCodeLegenda = ucCfgTpCodigoBarras.RetornaCamposSelecionadosQRCodeLegenda();
            // Spacing and size default to Medio; they are replaced by the combo values only when a
            // QR code type is in use, so NaoUtilizar always stores Medio.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EspacamentoLegenda = (ConfiguracaoLegendaEnum)ConfiguracaoLegendaEnum.Medio;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TamanhoLegenda = (ConfiguracaoLegendaEnum)ConfiguracaoLegendaEnum.Medio;

            // When no QR code is used, the legend, AI identification and digital link settings are
            // all cleared, whatever the controls show.
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoQRCode == cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode.NaoUtilizar)
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeLegendaQRCode = false;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeIdentificacaoAIQRCode = false;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.MontaDigitalLinkQRCode = false;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UrlDigitalLink = string.Empty;
            }
            else
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeLegendaQRCode = ucCfgTpCodigoBarras.ckImprimirLegenda.Checked;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EspacamentoLegenda = (ConfiguracaoLegendaEnum)ucCfgTpCodigoBarras.cbEspacamentoLegenda.SelectedValue;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TamanhoLegenda = (ConfiguracaoLegendaEnum)ucCfgTpCodigoBarras.cbTamanhoLegenda.SelectedValue;
                // AI identification is printed when either of the two control checks reports its
                // options active (the GS1-compatible DataMatrix/QR option, or QR code with digital
                // link); otherwise it is false.
                if (ucCfgTpCodigoBarras.OpcaoDataMatrixOuQRCodeCompativelGS1EstaAtivada() ||
                    ucCfgTpCodigoBarras.OpcoesQRCodeEDigitalLinkEstaoAtivadas())
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeIdentificacaoAIQRCode = true;
                }
                else
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeIdentificacaoAIQRCode = false;
                }

                // The URL is stored only while the digital link box is checked; when unchecked, an
                // empty string is stored so no stale URL remains.
                if (ucCfgTpCodigoBarras.ckMontarDigitalLink.Checked)
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.MontaDigitalLinkQRCode = ucCfgTpCodigoBarras.ckMontarDigitalLink.Checked;
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UrlDigitalLink = ucCfgTpCodigoBarras.txtURLDigitalLink.Text;
                }
                else
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.MontaDigitalLinkQRCode = false;
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UrlDigitalLink = string.Empty;
                }
            }

            // The custom Code128 field order and digit are stored only for the free-composition
            // type; for other types the stored CamposCode128 is left unchanged. int.Parse throws
            // if the digit combo text is not an integer.
            if ((TipoCode128Enum)ucCfgTpCodigoBarras.cbComposicaoCode128.SelectedValue == TipoCode128Enum.ComposicaoLivreGPFC14digitosPC6digitos)
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CamposCode128 = ucCfgTpCodigoBarras.ucCode128.MontaOrdemCampos();
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorDigito128Personalizavel = int.Parse(ucCfgTpCodigoBarras.ucCode128.cbDigitoPersonalizavel.Text);
            }

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculoAutomaticoDeAltoEm = this.ckCalculoAutomaticoAltoEm.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar = Convert.ToDouble(this.txtReferenciaRDC429Acucar.Text);
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmGorduraSaturada = Convert.ToDouble(this.txtReferenciaRDC429GorduraSaturadas.Text);
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmSodio = Convert.ToDouble(this.txtReferenciaRDC429Sodio.Text);

            // Salva persists the TO; when it returns false, none of the follow-up steps below run,
            // but the TO keeps the values copied from the form.
            if (FConfiguracaoAplicacaoNegocio.Salva())
            {
                if (mudouGerenciamentoOperador)
                    new OperadorNegocio(InformacoesMGV.LojaLogada.CodigoInt).PreencheSenhaPadraoNosOperadores();

                // After a successful save, the "Atual" flags are aligned with the values just
                // stored.
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDvAtual = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLoteAtual = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;

                // At this point UsaCentavosMarcado holds the pre-save TrabalharCentavos value,
                // while the TO holds the new one.
                VerificaTrabalharComCentavos();
                // The two translated tag texts are passed to the confirmation message box shown
                // below.
                string Mensagem1 = traducao.TraduzTag("1183");
                string Mensagem2 = traducao.TraduzTag("1051");

                CustomMessageBox.Custom(this, Mensagem1, Mensagem2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The promotional price check runs after the message is shown and receives whether
                // the PRECO_AMPLIADO feature is active.
                bool funcionalidadePrecoAmpliado = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PRECO_AMPLIADO);
                VerificaSeHaItensComPrecoPromoMaior(funcionalidadePrecoAmpliado);

                // Nutritional information is refreshed only when automatic calculation is on after
                // the save and either it was just turned on or one of the three reference values
                // differs from the snapshot. For example, with the flag already on and sugar
                // changed from 5 to 7.5, it refreshes; with the flag off, it never does. The
                // doubles are compared for exact equality.
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculoAutomaticoDeAltoEm)
                {
                    if (ConfiguracaoAuxTO.CalculoAutomaticoDeAltoEm != FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculoAutomaticoDeAltoEm
                                    || ConfiguracaoAuxTO.ValorReferenciaCalculoAltoEmAcucar != FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar
                                    || ConfiguracaoAuxTO.ValorReferenciaCalculoAltoEmGorduraSaturada != FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmGorduraSaturada
                                    || ConfiguracaoAuxTO.ValorReferenciaCalculoAltoEmSodio != FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmSodio)
                    {
                        this.AtualizaInformacoesNutricionais();
                    }
                }
            }
        }
    }
}
