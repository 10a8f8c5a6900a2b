/*
 * Decides whether the configuration form holds values that differ from the stored configuration,
 * and uses that answer when the form closes. AlterouCampos loads the stored configuration through
 * a new ConfiguracaoAplicacaoNegocio. It then passes that configuration to one check per tab and
 * to two user controls, stopping at the first one that reports a difference. Each tab check
 * compares control values with ConfiguracaoAplicacaoTO properties in a fixed order and returns
 * true on the first mismatch. A separate button resets the form's configuration object to defaults
 * and refills the screen.
 */
using System;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Realiza a alteração das configurações da aplicação.
    /// </summary>
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// If nothing differs, the form closes at once. Otherwise alert 1150 is shown with Yes and
        /// No, and the form closes only on Yes; No leaves it open with its edits.
        /// </summary>
        private void frCadConfigurarAplicacao_OnFechar(object sender, EventArgs e)
        {
            if (AlterouCampos(sender, e))
            {
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, 1150, MessageBoxButtons.YesNo))
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Resets the configuration to defaults after a connection check and a confirmation. Any
        /// exception is logged with the form type, the method name and the current user code, then
        /// passed to TrataException.
        /// </summary>
        private void btnPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection is checked first, so neither the prompt nor the reset runs when
                // ValidaConexao(true) fails; ErroConexao reports the failure and the method
                // returns.
                if (!FConfiguracaoAplicacaoNegocio.ValidaConexao(true))
                {
                    ErroConexao();
                    return;
                }

                if (DialogResult.OK == CustomMessageBox.Alerta(this, 1142, MessageBoxButtons.OKCancel))
                {
                    // ValorPadrao changes FConfiguracaoAplicacaoNegocio before PreencheTela runs,
                    // so the screen is refilled from the default values. FProvedorErros is cleared
                    // last, after the controls are refilled.
                    FConfiguracaoAplicacaoNegocio.ValorPadrao();
                    PreencheTela();
                    FProvedorErros.Clear();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Compares the first tab with the stored configuration and returns true at the first field
        /// that differs, or false when all fields match.
        /// </summary>
        private bool VerificaAlteracaoPrimeiraAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            // The casts assume SelectedValue holds a value of the named enum type. The text fields
            // below are compared exactly, so a trailing space in a folder text box counts as a
            // change.
            if (configuracaoAtual.PadraoItem != (TipoArquivoItemEnum)cbPadraoArquivoItens.SelectedValue)
            {
                return true;
            }

            if (configuracaoAtual.PadraoFornecedor != (TipoArquivoFornecedorEnum)cbPadraoArquivoFornecedores.SelectedValue)
            {
                return true;
            }
            

            if (configuracaoAtual.ImportaArquivosNomeVariavel != ckImportaArquivoNomeVariavel.Checked)
            {
                return true;
            }

            if (configuracaoAtual.HabilitaLeituraNovPlus != ckHabilitaNovPlus.Checked)
            {
                return true;
            }

            if (configuracaoAtual.InibirLocalizacaoArquivos != ckInibeLocalizacaoArquivo.Checked)
            {
                return true;
            }

            if (configuracaoAtual.PastaImportacaoArquivos != txtPastaImportacaoArquivo.Text)
            {
                return true;
            }
            
            if (configuracaoAtual.PastaImportacaoImagens != txtPastaImportacaoImagem.Text)
            {
                return true;
            }
            
            // Each centering flag is read from ListaCentralizacao by its TipoDadoEnum key, so the
            // stored list is expected to contain all ten keys read here.
            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.CampoExtra1] != ckCentralizaCampoExtra1.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.CampoExtra2] != ckCentralizaCampoExtra2.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.CampoExtra3] != ckCentralizaCampoExtra3.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.CampoExtra4] != ckCentralizaCampoExtra4.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.Conservacao] != ckCentralizaConservacao.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.Fornecedor] != ckCentralizaFornecedor.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.Fracionador] != ckCentralizaFracionador.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.InformacaoExtra] != ckCentralizaInformacaoExtra.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.ItemDescricao] != ckCentralizaItemDescricao.Checked)
            {
                return true;
            }

            if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.TextoGenerico] != ckCentralizaTextoGenerico.Checked)
            {
                return true;
            }

            // FDicManutencaoArquivo maps each radio button to the data type and maintenance option
            // it stands for. Only checked radios are compared, so for each data type the selected
            // option is matched against ListaManutencaoArquivo. When the map is null, this part is
            // skipped.
            if (FDicManutencaoArquivo != null)
            {
                TipoDadoEnum chave;
                ManutencaoArquivoEnum valor;

                foreach (RadioButton radio in FDicManutencaoArquivo.Keys)
                {
                    if (radio.Checked)
                    {
                        chave = FDicManutencaoArquivo[radio].Key;
                        valor = FDicManutencaoArquivo[radio].Value;

                        if (configuracaoAtual.ListaManutencaoArquivo[chave] != valor)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Compares the automatic load transmission type chosen by four radio buttons, the
        /// per-data-type options for the manual type, and two check boxes.
        /// </summary>
        private bool VerificaAlteracaoSegundaAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            // A checked radio counts as a change only if the stored type differs; for example,
            // Alterados checked while Completo is stored returns true. If no radio is checked,
            // none of these four tests fires.
            if (rbTipoTransCACompleto.Checked && (configuracaoAtual.TipoTxCargaAutomatica != TipoCargaAutomaticaEnum.Completo))
            {
                return true;
            }

            if (rbTipoTransCAAlterados.Checked && (configuracaoAtual.TipoTxCargaAutomatica != TipoCargaAutomaticaEnum.Alterados))
            {
                return true;
            }

            if (rbTipoTransCANaoEnviar.Checked && (configuracaoAtual.TipoTxCargaAutomatica != TipoCargaAutomaticaEnum.NaoEnviar))
            {
                return true;
            }

            // The per-data-type options in FDicCargaAutoManual are compared only when the manual
            // radio is checked and the stored type is already Manual. Under any other type they
            // are not examined.
            if (rbTipoTransCAManual.Checked)
            {
                if (configuracaoAtual.TipoTxCargaAutomatica != TipoCargaAutomaticaEnum.Manual)
                {
                    return true;
                }
                TipoDadoEnum chave;
                OpcoesComunicacaoEnum valor;

                foreach (RadioButton radio in FDicCargaAutoManual.Keys)
                {
                    if (radio.Checked)
                    {
                        chave = FDicCargaAutoManual[radio].Key;
                        valor = FDicCargaAutoManual[radio].Value;

                        if (configuracaoAtual.ListaCargaAutomaticaManual[chave] != valor)
                        {
                            return true;
                        }
                    }
                }
            }

            if (configuracaoAtual.TransmissaoSimultaneaCargaAutomatica != ckTransmissaoSimultaneaCargaAutomatica.Checked)
            {
                return true;
            }

            if (configuracaoAtual.AgruparBalancasMesmaCargaAutomatica != ckAgruparBalancasMesmaCargaAutomatica.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the third tab: rounding rule, client name, logo settings, the cents and check
        /// digit flags, the folders and the glazing descriptions.
        /// </summary>
        private bool VerificaAlteracaoTerceiraAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            if (configuracaoAtual.RegraArredondamentoPrecoTotal != (ArredondamentoPrecoTotalEnum)cbRegraArredondamentoPT.SelectedValue)
            {
                return true;
            }

            if (configuracaoAtual.NomeCliente != txtNomeCliente.Text)
            {
                return true;
            }

            // Any difference in UtilizaLogo returns true through one of these two tests. A changed
            // FArquivoLogotipo with the check box unchanged is not reported here; the logo path
            // text is compared next.
            if ((configuracaoAtual.UtilizaLogo != ckUtilizaLogotipo.Checked) && (configuracaoAtual.Logotipo != FArquivoLogotipo))
            {
                return true;
            }

            if (configuracaoAtual.UtilizaLogo != ckUtilizaLogotipo.Checked)
            {
                return true;
            }

            if (configuracaoAtual.CaminhoLogotipo != txtCaminhoLogotipo.Text)
            {
                return true;
            }

            if (configuracaoAtual.TrabalharCentavos != ckTrabalharCentavos.Checked)
            {
                return true;
            }

            if (configuracaoAtual.UtilizaDv != ckDigitoVerificadorItem.Checked)
            {
                return true;
            }

            // These fields trim the screen text before comparing, so a stored abc and a typed "abc
            // " count as equal. Equals returns false when the stored value is null, so a null
            // stored value is reported as a change.
            if (!txtPastaMITManager.Text.Trim().Equals(configuracaoAtual.PastaComunicacaoComMitManager))
            {
                return true;
            }

            if (!txtPastaLogAlnolor.Text.Trim().Equals(configuracaoAtual.PastaLogAlnolor))
            {
                return true;
            }

            if (ckDvNaImportacao.Checked != configuracaoAtual.CalculaDvNaImportacao)
            {
                return true;
            }

            if (!txtGlaciadosEmbalagem.Text.Trim().Equals(configuracaoAtual.GlaciadosDescricaoEmbalagem))
            {
                return true;
            }

            if (!txtGlaciadosTeorAgua.Text.Trim().Equals(configuracaoAtual.GlaciadosDescricaoTeorAgua))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the label tab: the field order built from the screen by MontaOrdemCamposEtq,
        /// the selection option, the three legends and two flags.
        /// </summary>
        private bool VerificaAlteracaoAbaConfiguracaoEtiqueta(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            if(MontaOrdemCamposEtq() != configuracaoAtual.OrdemCamposEtiqueta)
            {
                return true;
            }

            if (configuracaoAtual.OpcaoSelecaoEtiqueta != (OpcaoSelecaoEtiquetaEnum)cbOpcaoSelecaoEtiqueta.SelectedValue)
            {
                return true;
            }
            
            if (configuracaoAtual.LegendaEtq1 != txtLegEtq1.Text)
            {
                return true;
            }

            if (configuracaoAtual.LegendaEtq2 != txtLegEtq2.Text)
            {
                return true;
            }

            if (configuracaoAtual.LegendaEtq3 != txtLegEtq3.Text)
            {
                return true;
            }

            if (configuracaoAtual.PermiteImprimirEmEtiquetaGrande != ckImprimeEtqMaior.Checked)
            {
                return true;
            }

            if (configuracaoAtual.UtilizaEspacoEntrePesoEUnidade != ckUtilizaEspacoEntrePesoEUnidade.Checked)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Loads the stored configuration for the logged-in store into a new business object, so
        /// the screen is compared with what CarregaConfiguracaoAtual returns rather than with
        /// FConfiguracaoAplicacaoNegocio. The checks stop at the first true, so later tabs are not
        /// examined once one differs.
        /// </summary>
        private bool AlterouCampos(object sender, EventArgs e)
        {
            ConfiguracaoAplicacaoNegocio configuracaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            configuracaoNegocio.CarregaConfiguracaoAtual();
            ConfiguracaoAplicacaoTO configuracaoAtual = configuracaoNegocio.FConfiguracaoAplicacaoTO;

            if (VerificaAlteracaoPrimeiraAba(configuracaoAtual))
            {
                return true;
            }

            if (VerificaAlteracaoSegundaAba(configuracaoAtual))
            {
                return true;
            }

            if (VerificaAlteracaoTerceiraAba(configuracaoAtual))
            {
                return true;
            }

            if (VerificaAlteracaoQuartaAba(configuracaoAtual))
            {
                return true;
            }

            if (VerificaAlteracaoQuintaAba(configuracaoAtual))
            {
                return true;
            }

            if (VerificaAlteracaoSextaAba(configuracaoAtual))
            {
                return true;
            }

            if (VerificaAlteracaoAbaNivelOperadores(configuracaoAtual))
            {
                return true;
            }

            // The validity and barcode tabs are checked by their own user controls, which receive
            // the same loaded configuration.
            if(ucCfgControleValidade1.VerificaSeAlgumCampoFoiAlterado(configuracaoAtual))
            {
                return true;
            }

            if (VerificaAlteracaoAbaConfiguracaoEtiqueta(configuracaoAtual))
            {
                return true;
            }

            if (ucCfgTpCodigoBarras.AlterouCamposUC(configuracaoAtual))
            {
                return true;
            }

            return false;
        }

        private bool VerificaAlteracaoQuartaAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            if (configuracaoAtual.CargaRemotaInibida != ckInibirCR.Checked)
            {
                return true;
            }

            if (configuracaoAtual.EndIpCargaRemota != txtEndIpCargaRemota.Text)
            {
                return true;
            }

            if (configuracaoAtual.CargaRemotaReceberDados != ckReceberAcumuladosCR.Checked)
            {
                return true;
            }

            // The stored remote load type maps onto two check boxes: Completo expects
            // ckTransCRCompleto checked, Manual expects ckTransCRAlterados checked, and Automatico
            // expects both unchecked. Only the expected box is tested, so Completo stored with
            // both boxes checked passes these lines.
            if ((configuracaoAtual.CargaRemotaBalanca == TipoCargaRemotaEnum.Completo) && (ckTransCRCompleto.Checked == false))
            {
                return true;
            }

            if ((configuracaoAtual.CargaRemotaBalanca == TipoCargaRemotaEnum.Manual) && (ckTransCRAlterados.Checked == false))
            {
                return true;
            }

            if (configuracaoAtual.CargaRemotaBalanca == TipoCargaRemotaEnum.Automatico)
            {
                if ((ckTransCRCompleto.Checked == true) || (ckTransCRAlterados.Checked == true))
                {
                    return true;
                }
            }

            if (configuracaoAtual.CargaRemotaArqSinalizacao != ckUtilizaArqSinalizacaoCR.Checked)
            {
                return true;
            }

            if (ckSimultaneidade.Checked != configuracaoAtual.EnviaCargaSimultanea)
            {
                return true;
            }

            try
            {
                // Row i pairs FListaCheckBoxAgendamento[i] with the start and end text boxes at
                // the same index, so those two lists must be at least as long as the check box
                // list.
                for (int i = 0; i < FListaCheckBoxAgendamento.Count; i++)
                {
                    // A checked row with no stored entry at its index is a change. An unchecked
                    // row beyond the stored list is not compared at all.
                    if ((FListaCheckBoxAgendamento[i].Checked) && (configuracaoAtual.ListaHorariosCargaRemota.Count <= i))
                    {
                        return true;
                    }

                    if (configuracaoAtual.ListaHorariosCargaRemota.Count > i)
                    {
                        if (configuracaoAtual.ListaHorariosCargaRemota[i].Habilitado != FListaCheckBoxAgendamento[i].Checked)
                        {
                            return true;
                        }

                        // Each time is rebuilt as today's date in yyyy-MM-dd form, a space and the
                        // typed text, then compared as a full DateTime. A stored HoraInicio
                        // therefore matches only when it carries today's date and the same time.
                        if ((configuracaoAtual.ListaHorariosCargaRemota[i].HoraInicio) !=
                                 Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoInicio[i].Text))
                        {
                            return true;
                        }

                        if ((configuracaoAtual.ListaHorariosCargaRemota[i].HoraTermino) !=
                             Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoTermino[i].Text))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (FormatException)
            {
                // Text that Convert.ToDateTime cannot parse raises FormatException, which is
                // counted as a change. Other exceptions are not caught here.
                return true;
            }
            return false;
        }
    }
}
