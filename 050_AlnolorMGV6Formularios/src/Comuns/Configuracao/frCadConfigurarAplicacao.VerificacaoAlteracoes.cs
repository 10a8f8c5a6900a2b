/*
 * Detects unsaved edits on the application configuration form and wires up the per-data-type
 * registration controls. MapeamentoOpcaoCadastro fills three dictionaries keyed by TipoDadoEnum
 * that the fifth-tab check later walks. On close, AlterouCampos loads a fresh copy of the stored
 * configuration for the logged-in store and compares it with each tab in turn, stopping at the
 * first difference. A difference triggers a Yes/No prompt before the form closes. The defaults
 * button resets the settings through the business object and refills the screen, after checking
 * the connection first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.Componentes.Logger;
using DevExpress.XtraEditors;


namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
	public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Realiza o mapeamento do configurando conteúdo acessor quando selecionado todas as opções varrer todas as checkboxes
        /// de uma só vez.
        /// </summary>
        private void MapeamentoOpcaoCadastro()
        {
            // The three maps are rebuilt from scratch on every call, so calling this again
            // replaces any earlier mapping instead of adding to it. All three end up with the same
            // 24 TipoDadoEnum keys, and VerificaAlteracaoQuintaAba relies on the two checkbox maps
            // to decide which data types it compares.
            FListaLabelOpcaoCadastro = new Dictionary<TipoDadoEnum, Label>();
            FListaCheckBoxOpcaoCadastroViaArquivo = new Dictionary<TipoDadoEnum, CheckBox>();
            FListaCheckBoxOpcaoCadastroManual = new Dictionary<TipoDadoEnum, CheckBox>();

			// Each label is keyed by the same TipoDadoEnum value as its file and manual checkboxes
			// below, so all three controls for one data type can be reached through one key.
			FListaLabelOpcaoCadastro[TipoDadoEnum.lPLU] = lbAICItem;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lItemDescricao] = lbAICItemDescricao;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lItemImpData] = lbAICItemImpData;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lItemLote] = lbAICItemLote;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lItemPreco] = lbAICItemPreco;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lItemPromocional] = lbAICItemPromocional;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lItemTipoVenda] = lbAICItemTipoVenda;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lItemValidade] = lbAICItemValidade;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lCampoExtra1] = lbAICCampoExtra1;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lCampoExtra2] = lbAICCampoExtra2;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lCampoExtra3] = lbAICCampoExtra3;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lCampoExtra4] = lbAICCampoExtra4;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lMidias] = lbAICMidias;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lConservacao] = lbAICConservacao;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lDepartamento] = lbAICDepartamento;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lFornecedor] = lbAICFornecedor;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lFracionador] = lbAICFracionador;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lImagem] = lbAICImagem;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lInfoExtra] = lbAICInfoExtra;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lInformacaoNutricional] = lbAICInfoNutricional;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lSom] = lbAICSom;
            FListaLabelOpcaoCadastro[TipoDadoEnum.lOperador] = lbAICOperador;
			FListaLabelOpcaoCadastro[TipoDadoEnum.lGlaciamento] = lbAICGlaciamento;
            FListaLabelOpcaoCadastro[TipoDadoEnum.lTara] = lbAICTara;


			// This map is the file-import column. The fifth-tab check iterates its keys and
			// compares each checkbox with ListaCadArquivoTexto.
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lPLU] = ckAICItemArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lItemDescricao] = ckAICItemDescricaoArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lItemImpData] = ckAICItemImpDataArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lItemLote] = ckAICItemLoteArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lItemPreco] = ckAICItemPrecoArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lItemPromocional] = ckAICItemPromocionalArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lItemTipoVenda] = ckAICItemTipoVendaArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lItemValidade] = ckAICItemValidadeArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lCampoExtra1] = ckAICCampoExtra1Arquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lCampoExtra2] = ckAICCampoExtra2Arquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lCampoExtra3] = ckAICCampoExtra3Arquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lCampoExtra4] = ckAICCampoExtra4Arquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lConservacao] = ckAICConservacaoArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lDepartamento] = ckAICDepartamentoArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lFornecedor] = ckAICFornecedorArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lFracionador] = ckAICFracionadorArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lImagem] = ckAICImagemArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lInfoExtra] = ckAICInfoExtraArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lInformacaoNutricional] = ckAICInfoNutricionalArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lSom] = ckAICSomArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lTara] = ckAICTaraArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lGlaciamento] = ckAICGlaciamentoArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lOperador] = ckAICOperadorArquivo;
			FListaCheckBoxOpcaoCadastroViaArquivo[TipoDadoEnum.lMidias] = ckAICMidiasArquivo;


			// This map is the manual-registration column. The fifth-tab check indexes
			// ListaCadManual with each of these keys directly, so every key here must also exist
			// in that stored dictionary.
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lPLU] = ckAICItemManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lItemDescricao] = ckAICItemDescricaoManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lItemImpData] = ckAICItemImpDataManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lItemLote] = ckAICItemLoteManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lItemPreco] = ckAICItemPrecoManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lItemPromocional] = ckAICItemPromocionalManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lItemTipoVenda] = ckAICItemTipoVendaManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lItemValidade] = ckAICItemValidadeManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lCampoExtra1] = ckAICCampoExtra1Manual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lCampoExtra2] = ckAICCampoExtra2Manual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lCampoExtra3] = ckAICCampoExtra3Manual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lCampoExtra4] = ckAICCampoExtra4Manual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lConservacao] = ckAICConservacaoManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lDepartamento] = ckAICDepartamentoManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lFornecedor] = ckAICFornecedorManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lFracionador] = ckAICFracionadorManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lImagem] = ckAICImagemManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lInfoExtra] = ckAICInfoExtraManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lInformacaoNutricional] = ckAICInfoNutricionalManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lSom] = ckAICSomManual;
            FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lTara] =ckAICTaraManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lGlaciamento] =ckAICGlaciamentoManual;
            FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lOperador] = ckAICOperadorManual;
			FListaCheckBoxOpcaoCadastroManual[TipoDadoEnum.lMidias] = ckAICMidiasManual;
        }

        /// <summary>
        /// Verifica ao fechar se algum campo foi alterado.
        /// </summary>
        /// <param name="sender">Objeto que realizou o evento.</param>
        /// <param name="e">EventArgs do evento.</param>
        private void frCadConfigurarAplicacao_OnFechar(object sender, EventArgs e)
        {
            // When nothing differs from the stored configuration, the form closes at once.
            // Otherwise the user must confirm, and choosing No leaves the form open with its edits
            // intact.
            if (AlterouCampos(sender, e))
            {
                // The numeric message code is parsed from text and passed to
                // CustomMessageBox.Alerta, which shows the matching alert with Yes/No buttons.
                int msg = Convert.ToInt32("1150");
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, msg, MessageBoxButtons.YesNo))
                {
                    // Close is reached only on Yes. Any other dialog result leaves the form open.
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Atualiza a grid de configurações dos itens com as configurações padrão.
        /// </summary>
        /// <param name="sender">Objeto que realizou o evento.</param>
        /// <param name="e">EventArgs do evento.</param>
        private void btnPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection is checked before any prompt is shown. If the check fails,
                // ErroConexao runs and the method returns without asking or resetting anything.
                if (!FConfiguracaoAplicacaoNegocio.ValidaConexao(true))
                {
                    ErroConexao();
                    return;
                }
                // The reset waits for the user's confirmation. Cancel or closing the dialog leaves
                // both the settings and the screen untouched.
                var msg = Convert.ToInt32("1142");
                if (DialogResult.OK == CustomMessageBox.Alerta(this, msg, MessageBoxButtons.OKCancel))
                {

                    // The defaults are applied to FConfiguracaoAplicacaoNegocio first. The screen
                    // refresh runs only after ValorPadrao returns, so it reflects the reset
                    // values.
                    FConfiguracaoAplicacaoNegocio.ValorPadrao();
                    PreencheTela();                    
                }
            }
            catch (Exception x)
            {
                // A failure anywhere in the reset path is logged with the class name, this
                // method's name and the current user code, then handed to TrataException, so the
                // click handler never lets the exception escape.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, x, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(x);
            }
        }

        /// <summary>
        /// Faz a comparação verificando se há alteração quanto ao objeto do banco.
        /// </summary>
        /// <param name="sender">Objeto que realizou o evento.</param>
        /// <param name="e">EventArgs do evento.</param>
        private bool AlterouCampos(object sender, EventArgs e)
        {
            // A new business object is built for the logged-in store and reloaded, so the
            // comparison is made against what is currently stored and not against the form's own
            // FConfiguracaoAplicacaoNegocio instance.
            var configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
            ConfiguracaoAplicacaoTO configuracaoAtual = configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO;

            // The checks run in a fixed order and stop at the first tab that reports a change.
            // Later tabs are then never evaluated, including their casts and conversions. Only
            // when every check passes does the method return false.
            if (VerificaAlteracaoPrimeiraAba(configuracaoAtual))
                return true;
            else if (VerificaAlteracaoSegundaAba(configuracaoAtual))
                return true;
            else if (VerificaAlteracaoTerceiraAba(configuracaoAtual))
                return true;
            else if (VerificaAlteracaoQuartaAba(configuracaoAtual))
                return true;
            else if (VerificaAlteracaoQuintaAba(configuracaoAtual))
                return true;
            else if (VerificaAlteracaoSextaAba(configuracaoAtual))
                return true;
            else if (VerificaAlteracaoAbaNivelOperadores(configuracaoAtual))
                return true;
            else if (ucCfgControleValidade1.VerificaSeAlgumCampoFoiAlterado(configuracaoAtual))
                return true;
            else if (MontaOrdemCamposEtq() != configuracaoAtual.OrdemCamposEtiqueta)
                return true;

            return false;
        }

        /// <summary>
        /// Verifica se houve alterações na primeira aba comparando o objeto do banco com o objeto da tela.
        /// </summary>
        /// <param name="configuracaoAtual">Objeto de configurações atual do banco.</param>
        private bool VerificaAlteracaoPrimeiraAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            // Each cast unboxes the combo's SelectedValue, so the combo must hold a value of
            // exactly that enum type. A null or differently typed value would throw here instead
            // of reporting a change.
            if (configuracaoAtual.PadraoItem != (TipoArquivoItemEnum)cbPadraoArquivoItens.SelectedValue)
                return true;
            else if (configuracaoAtual.PadraoFornecedor != (TipoArquivoFornecedorEnum)cbPadraoArquivoFornecedores.SelectedValue)
                return true;
            else if (configuracaoAtual.ImportaArquivosNomeVariavel != ckImportaArquivoNomeVariavel.Checked)
                return true;
            else if (configuracaoAtual.HabilitaLeituraNovPlus != ckHabilitaNovPlus.Checked)
                return true;
            else if (configuracaoAtual.InibirLocalizacaoArquivos != ckInibeLocalizacaoArquivo.Checked)
                return true;
            else if (configuracaoAtual.PastaImportacaoArquivos != txtPastaImportacaoArquivo.Text)
                return true;
            else if (configuracaoAtual.PastaImportacaoImagens != txtPastaImportacaoImagem.Text)
                return true;
            else if (configuracaoAtual.PastaImportacaoSons != txtPastaImportacaoSom.Text)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lCampoExtra1] != ckCentralizaCampoExtra1.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lCampoExtra2] != ckCentralizaCampoExtra2.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lCampoExtra3] != ckCentralizaCampoExtra3.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lCampoExtra4] != ckCentralizaCampoExtra4.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lConservacao] != ckCentralizaConservacao.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lFornecedor] != ckCentralizaFornecedor.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lFracionador] != ckCentralizaFracionador.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lInfoExtra] != ckCentralizaInformacaoExtra.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lItemDescricao] != ckCentralizaItemDescricao.Checked)
                return true;
            else if (configuracaoAtual.ListaCentralizacao[TipoDadoEnum.lTextoGenerico] != ckCentralizaTextoGenerico.Checked)
                return true;

            else
            {
                // Only the checked radio buttons are considered. Each one maps to a pair made of
                // the data type (Key) and the maintenance mode (Value) it stands for. If the
                // stored mode for that data type differs, the tab counts as changed. If no mapped
                // radio is checked, this loop reports no change.
                foreach (RadioButton rb in FDicManutencaoArquivo.Keys)
                {
                    if (rb.Checked)
                    {
                        TipoDadoEnum itemOuFornecedor;
                        ManutencaoArquivoEnum tipo;
                        itemOuFornecedor = FDicManutencaoArquivo[rb].Key;
                        tipo = FDicManutencaoArquivo[rb].Value;
                        if (configuracaoAtual.ListaManutencaoArquivo[itemOuFornecedor] != tipo)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Verifica se houve alterações na segunda aba comparando o objeto do banco com o objeto da tela.
        /// </summary>
        /// <param name="configuracaoAtual">Objeto de configurações atual do banco.</param>
        private bool VerificaAlteracaoSegundaAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {

            // The three transmission radio buttons are tested independently. If none is checked,
            // the tab reports no change.
            if (rbTipoTransCACompleto.Checked)
            {
                // The complete option is compared with the enum's zero value instead of a named
                // member. A stored value of 0 matches; anything else counts as a change.
                if ((int)configuracaoAtual.TipoTxCargaAutomatica != 0)
                    return true;
            }
            if (rbTipoTransCAAlterados.Checked)
            {
                if (configuracaoAtual.TipoTxCargaAutomatica != TipoCargaAutomaticaEnum.DifCarga)
                    return true;
            }
            if (rbTipoTransCAManual.Checked)
            {
                // The per-data-type manual options are inspected only when the stored type is also
                // Manual. When the stored type differs, the method has already returned true, so
                // the inner loop never runs.
                if (configuracaoAtual.TipoTxCargaAutomatica != TipoCargaAutomaticaEnum.Manual)
                    return true;
                else
                {
                    // The same Key/Value pattern as the first tab applies here: a checked radio
                    // yields a data type and a communication option, which are compared with
                    // ListaCargaAutomaticaManual.
                    foreach (RadioButton rb in FDicCargaAutoManual.Keys)
                    {
                        if (rb.Checked)
                        {
                            TipoDadoEnum itemOuFornecedor;
                            OpcoesComunicacaoEnum tipo;
                            itemOuFornecedor = FDicCargaAutoManual[rb].Key;
                            tipo = FDicCargaAutoManual[rb].Value;
                            if (configuracaoAtual.ListaCargaAutomaticaManual[itemOuFornecedor] != tipo)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se houve alterações na terceira aba comparando o objeto do banco com o objeto da tela.
        /// </summary>
        /// <param name="configuracaoAtual">Objeto de configurações atual do banco.</param>
        private bool VerificaAlteracaoTerceiraAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            if (configuracaoAtual.ConfiguracaoEan13 != (TipoCodigoBarrasEnum)cbTipoEAN13.SelectedValue)
                return true;

            if(configuracaoAtual.TipoGS1 != (TipoGS1Enum)cbComposicaoGS1.SelectedValue)
                return true;            

            if (configuracaoAtual.RegraArredondamentoPrecoTotal != (ArredondamentoPrecoTotalEnum)cbRegraArredondamentoPT.SelectedValue)
                return true;

            // The selected item of the digit-count combo is converted with Convert.ToInt32 before
            // comparison, so the item must be a number or numeric text.
            if (configuracaoAtual.DigitosCodigoEan13 != Convert.ToInt32(cbNumeroDigitosEAN13.SelectedItem))
                return true;
            if (configuracaoAtual.ImprimeUltimoDigitoEan13 != ckImprimeUltimoDigitoEAN13.Checked)
                return true;
            if (configuracaoAtual.UtilizaIndicadorUso != ckUtilizaIndicadorUsoEAN13.Checked)
                return true;           
            if (configuracaoAtual.NomeCliente != txtNomeCliente.Text)
                return true;
            // When the logo flag differs, the stored logo is compared with the file held in
            // FArquivoLogotipo.
            if (configuracaoAtual.UtilizaLogo != ckUtilizaLogotipo.Checked)
            {
                if (configuracaoAtual.Logotipo != FArquivoLogotipo)
                    return true;
            }
            // Any difference in the logo flag counts as a change on its own. The path, cents and
            // check-digit settings are compared only when the flags agree.
            if (configuracaoAtual.UtilizaLogo != ckUtilizaLogotipo.Checked)
                return true;
            else if (configuracaoAtual.CaminhoLogotipo != txtCaminhoLogotipo.Text)
                return true;
            else if (configuracaoAtual.TrabalharCentavos != ckTrabalharCentavos.Checked)
                return true;
            else if (configuracaoAtual.UtilizaDv != ckDigitoVerificadorItem.Checked)
                return true;
            else
            {
                // As with the transmission type, the total-price presentation is matched against
                // the enum's zero value. If neither radio is checked, presentation is not
                // compared.
                if (rbApresentacaoEAN13PrecoTotal.Checked)
                    if ((int)configuracaoAtual.ApresentacaoEan13 != 0)
                        return true;

                if (rbApresentacaoEAN13PesoQuantidade.Checked)
                    if (configuracaoAtual.ApresentacaoEan13 != ApresentacaoEAN13Enum.PesoQuantidade)
                        return true;

                // These folder texts are trimmed before comparing, so leading or trailing spaces
                // typed by the user do not count as a change. If the stored path is null, Equals
                // returns false and a change is reported.
                if (!txtPastaMITManager.Text.Trim().Equals(configuracaoAtual.PastaComunicacaoComMitManager))
                    return true;
                else if (!txtPastaLogAlnolor.Text.Trim().Equals(configuracaoAtual.PastaLogAlnolor))
                    return true;
                else if (ckDvNaImportacao.Checked != configuracaoAtual.CalculaDvNaImportacao)
                    return true;

                // The stored promotional-price option is compared as an integer with the combo's
                // SelectedIndex, so the combo's items must be listed in the same order as the enum
                // values. For example, stored value 2 matches only when the third item is
                // selected.
                if ((int)configuracaoAtual.PrecoPromocional != cbOpcaoUsoPreco.SelectedIndex)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Verifica se houve alterações na quarta aba comparando o objeto do banco com o objeto da tela.
        /// </summary>
        /// <param name="configuracaoAtual">Objeto de configurações atual do banco.</param>
        private bool VerificaAlteracaoQuartaAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            // Each remote-load setting is compared separately, and the first mismatch returns
            // true.
            if (configuracaoAtual.CargaRemotaInibida != ckInibirCR.Checked)
                return true;

            if (configuracaoAtual.EndIpCargaRemota != txtEndIpCargaRemota.Text)
                return true;

            if (configuracaoAtual.CargaRemotaReceberDados != ckReceberAcumuladosCR.Checked)
                return true;

            // Each stored remote-load type expects a particular checkbox state. With Completa, the
            // complete box must be checked. With AlteradosManualAutomatica, the altered box must
            // be checked. With Manual, both boxes must be clear. For example, a stored Manual with
            // only the complete box ticked is reported as a change.
            if (configuracaoAtual.CargaRemotaBalanca == TipoCargaRemotaEnum.Completa && !ckTransCRCompleto.Checked)
                return true;

            if (configuracaoAtual.CargaRemotaBalanca == TipoCargaRemotaEnum.AlteradosManualAutomatica && !ckTransCRAlterados.Checked)
                return true;

            if (configuracaoAtual.CargaRemotaBalanca == TipoCargaRemotaEnum.Manual && (ckTransCRCompleto.Checked || ckTransCRAlterados.Checked))
                return true;

            if (configuracaoAtual.CargaRemotaArqSinalizacao != ckUtilizaArqSinalizacaoCR.Checked)
                return true;

            // Simultaneous sending is compared with the stored EnviaCargaSimultanea flag.
            if (ckSimultaneidade.Checked != configuracaoAtual.EnviaCargaSimultanea)
                return true;

            try
            {
                // The schedule rows are walked by position, so checkbox i, start box i and end box
                // i all describe stored entry i.
                for (int i = 0; i < FListaCheckBoxAgendamento.Count; i++)
                {
                    // A checked row with no stored entry at that index counts as a change. An
                    // unchecked row with no stored entry does not.
                    if (FListaCheckBoxAgendamento[i].Checked && configuracaoAtual.ListaHorariosCargaRemota.Count <= i)
                        return true;
                    if (configuracaoAtual.ListaHorariosCargaRemota.Count > i)
                    {
                        if (configuracaoAtual.ListaHorariosCargaRemota[i].Habilitado != FListaCheckBoxAgendamento[i].Checked)
                            return true;
                        // The start and end texts are joined to today's date, so "08:30" becomes
                        // today's date plus " 08:30" before conversion. DateTime equality compares
                        // date and time together, so a match requires the stored value to carry
                        // that same date and time.
                        if (configuracaoAtual.ListaHorariosCargaRemota[i].HoraInicio != Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoInicio[i].Text))
                            return true;
                        if (configuracaoAtual.ListaHorariosCargaRemota[i].HoraTermino != Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoTermino[i].Text))
                            return true;
                    }
                }
            }
            catch (FormatException)
            {
                // Text that cannot be parsed as a time is treated as a change instead of letting
                // the exception leave the close handler.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Verifica se houve alterações na quinta aba comparando o objeto do banco com o objeto da tela.
        /// </summary>
        /// <param name="configuracaoAtual">Objeto de configurações atual do banco.</param>
        private bool VerificaAlteracaoQuintaAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            if (configuracaoAtual.PermiteItensDuplicados != ckPermiteItemDuplicado.Checked)
                return true;

            if(configuracaoAtual.SalvarAssociacaoRealizacaManualmente != ckSalvarAssociacaoManual.Checked)
                return true;

			if (configuracaoAtual.DesativaITtem != ckDesativaItem.Checked)
				return true;

			// The nutrition-standard combo is compared only while it is visible. When hidden, its
			// value never marks the tab as changed.
			if (cbInfoNutri.Visible 
				&& (configuracaoAtual.PadraoDeInformacaoNutricionalDaLoja != (EnumPadraoInfoNutricional)cbInfoNutri.SelectedValue))
			{
				return true;
			}

			// A data type that is missing from ListaCadArquivoTexto counts as a change, in
			// addition to a differing checkbox state.
			foreach (TipoDadoEnum tipoDado in FListaCheckBoxOpcaoCadastroViaArquivo.Keys)
			{
				if (configuracaoAtual.ListaCadArquivoTexto.ContainsKey(tipoDado))
				{
					if (configuracaoAtual.ListaCadArquivoTexto[tipoDado] != FListaCheckBoxOpcaoCadastroViaArquivo[tipoDado].Checked)
						return true;
				}
				else
					return true;
			}

			foreach (TipoDadoEnum tipoDado in FListaCheckBoxOpcaoCadastroManual.Keys)
			{
				// Unlike the file loop above, this one indexes ListaCadManual without a
				// ContainsKey test.
				if (configuracaoAtual.ListaCadManual[tipoDado] != FListaCheckBoxOpcaoCadastroManual[tipoDado].Checked)
					return true;
			}

			// The ignore options come from the form's own FConfiguracaoAplicacaoNegocio, not from
			// the freshly loaded copy used for the rest of this comparison.
			Dictionary<TipoDadoEnum, bool> OpcoesIgnorarCadastroItensMGV = FConfiguracaoAplicacaoNegocio.RecuperaDicionarioOpcoesIgnorarArqTexto();

			for (int i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; i++)
			{
				OpcoesIgnorarArqTextoTO ignorarArqTO = (OpcoesIgnorarArqTextoTO)lstChkIgnorarImportItensMGV.Items[i];
				// The checked state is written back into the list item's Ignorar property before
				// comparing, so this check also updates the items held by the list.
				ignorarArqTO.Ignorar = lstChkIgnorarImportItensMGV.GetItemChecked(i);

				// The stored dictionary is indexed by each item's TipoDado, so every item shown in
				// the list needs a matching key.
				if (OpcoesIgnorarCadastroItensMGV[ignorarArqTO.TipoDado] != ignorarArqTO.Ignorar)
					return true;
			}

			return false;
        }

        /// <summary>
        /// Verifica se houve alterações na sexta aba comparando o objeto do banco com o objeto da tela.
        /// </summary>
        /// <param name="configuracaoAtual">Objeto de configurações atual do banco.</param>
        private bool VerificaAlteracaoSextaAba(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            // When the background flag differs, the stored image is compared with the file held in
            // FArquivoPlanoFundo.
            if (configuracaoAtual.UtilizaPlanoFundo != ckUtilizaPlanoFundo.Checked)
            {
                if (configuracaoAtual.PlanoFundo != FArquivoPlanoFundo)
                    return true;
            }
            // A different background flag counts as a change on its own. The path and the
            // presentation radios are compared only when the flags agree.
            if (configuracaoAtual.UtilizaPlanoFundo != ckUtilizaPlanoFundo.Checked)
                return true;
            else if (!configuracaoAtual.CaminhoPlanoFundo.Equals(txtCaminhoPlanoFundo.Text))
                return true;
            else
            {
                // The two presentation radios are tested independently. Centralizado matches the
                // enum's zero value, and Ampliado matches Ampliada. If neither is checked,
                // presentation is not compared.
                if (rbPlanoFundoAmpliado.Checked)
                {
                    if (configuracaoAtual.ApresentacaoPlanoFundo != ApresentacaoPlanoFundoEnum.Ampliada)
                        return true;
                }
                if (rbPlanoFundoCentralizado.Checked)
                {
                    if ((int)configuracaoAtual.ApresentacaoPlanoFundo != 0)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Verifica se ocorreu alguma alteração na aba de gerenciamento de operadores.
        /// </summary>
        /// <param name="configuracaoAtual">Objeto contendo as configurações atuais salvas no banco.</param>
        private bool VerificaAlteracaoAbaNivelOperadores(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            // The operator management level selected on screen is compared with the stored
            // NivelGerenciamentoOperadores.
            return RetornaNivelOperadorSelecionado() != configuracaoAtual.NivelGerenciamentoOperadores;

        }
    }
}
