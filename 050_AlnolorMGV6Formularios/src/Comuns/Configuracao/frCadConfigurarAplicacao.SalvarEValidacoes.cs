/*
 * Validates and saves the application configuration form. The save handler runs the checks below
 * and asks for confirmation, then copies each control's state into the configuration object held
 * by FConfiguracaoAplicacaoNegocio and calls Salva. The validators flag bad controls through the
 * shared error provider FProvedorErros, which is cleared at the start of each save attempt and per
 * control by the TextChanged and CheckedChanged handlers as the user corrects input. After a
 * successful save, the stored check-digit and supplier flags are copied into their "Atual"
 * counterparts, so the next ConfirmaDados compares against what was just saved. If the operator
 * code level changed, default passwords are filled into existing operators.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Const;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        private void frCadConfigurarAplicacao_OnSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            // Reset before anything can return early; it only receives the previously saved cents
            // setting further down, once validation has passed.
            UsaCentavosMarcado = false;

            // Clears the error icons left by an earlier attempt, so only errors found by this run
            // are shown.
            FProvedorErros.Clear();

            //valida regras globais
            if (!CamposObrigatoriosPreenchidos() || !ValidaDados() || !ValidaPastasDeImportacao())
            {
                // All three validators are combined with short-circuit OR, so a failure in
                // CamposObrigatoriosPreenchidos skips ValidaDados and the folder check, and their
                // icons are not set in that run.
                CustomMessageBox.Erro(this, Convert.ToInt32("998"));
                return;
            }

            // Runs after validation, so the check-digit warning only appears for input that
            // already passed the checks.
            if (!ConfirmaDados())
            {
                return;
            }

            //o metodo verificaCargaRemotaConfiguradaCorretamente já exibe uma mensagem então não precisa exibir novamente
            if (verificaCargaRemotaConfiguradaCorretamente() == false)
                return;

            // These casts unbox SelectedValue directly, so each combo must be bound to values of
            // exactly the target enum type.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoItem = (TipoArquivoItemEnum)cbPadraoArquivoItens.SelectedValue;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor = (TipoArquivoFornecedorEnum)cbPadraoArquivoFornecedores.SelectedValue;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel = ckImportaArquivoNomeVariavel.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos = ckInibeLocalizacaoArquivo.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus = ckHabilitaNovPlus.Checked;

            //Converte os caminhos de rede para UNC
            txtPastaImportacaoArquivo.Text = Metodos.GetUNCPath(txtPastaImportacaoArquivo.Text);
            // The text boxes are overwritten with the converted path, so the screen shows the same
            // string that is stored. The folder existence check already ran on the text as typed.
            txtPastaImportacaoImagem.Text = Metodos.GetUNCPath(txtPastaImportacaoImagem.Text);
            txtPastaImportacaoSom.Text = Metodos.GetUNCPath(txtPastaImportacaoSom.Text);

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = txtPastaImportacaoArquivo.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens = txtPastaImportacaoImagem.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons = txtPastaImportacaoSom.Text;

            // The encoding is resolved from the combo's display text, not from a bound value.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EncodingAlnolor = ConfiguracaoAplicacaoNegocio.StringAsEncoding(cbEncoding.Text);

            // Each centering checkbox writes the entry of ListaCentralizacao keyed by its data
            // type, so every key listed here gets a value on each save.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra1] = this.ckCentralizaCampoExtra1.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra2] = this.ckCentralizaCampoExtra2.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra3] = this.ckCentralizaCampoExtra3.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra4] = this.ckCentralizaCampoExtra4.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Conservacao] = this.ckCentralizaConservacao.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fornecedor] = this.ckCentralizaFornecedor.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fracionador] = this.ckCentralizaFracionador.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.InfComplementar] = this.ckCentralizaInformacaoExtra.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.DescricaoItem] = this.ckCentralizaItemDescricao.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.TextoGenerico] = this.ckCentralizaTextoGenerico.Checked;

            //modo de atualização de arquivo
            foreach (object o in FDicManutencaoArquivo.Keys)
            {
                // Keys are the radio buttons and values pair a data type with a maintenance mode.
                // Only checked buttons write, so each data type takes the mode of whichever of its
                // buttons is selected.
                if (((RadioButton)o).Checked)
                {
                    TipoDadoEnum chave = FDicManutencaoArquivo[((RadioButton)o)].Key;
                    ManutencaoArquivoEnum manutencao = FDicManutencaoArquivo[((RadioButton)o)].Value;
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[chave] = manutencao;
                }
            }

            //carga automática 
            if (rbTipoTransCACompleto.Checked)
            {
                // These three checks are independent. If none of the buttons is checked,
                // TipoTxCargaAutomatica keeps its previous value.
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.Completa;
            }
            if (rbTipoTransCAAlterados.Checked)
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.DataHora;
            }
            if (rbTipoTransCAManual.Checked)
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.Manual;
            }
            // Per-type manual settings are written only in manual mode. In the other modes
            // ListaCargaAutomaticaManual keeps whatever it held before.
            if (rbTipoTransCAManual.Checked)
            {
                foreach (object o in FDicCargaAutoManual.Keys)
                {
                    if (((RadioButton)o).Checked)
                    {
                        // Same key and value layout as FDicManutencaoArquivo, but with a
                        // communication option as the value.
                        TipoDadoEnum chave = FDicCargaAutoManual[((RadioButton)o)].Key;
                        OpcoesComunicacaoEnum confCargaAutomaticaManual = FDicCargaAutoManual[((RadioButton)o)].Value;
                        FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[chave] = confCargaAutomaticaManual;
                    }
                }
            }

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 = (TipoCodigoBarrasEnum)cbTipoEAN13.SelectedValue;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoCode128 = (TipoCode128Enum)cbComposicaoCode128.SelectedValue;
            // The selected item itself is converted to int, so the digit-count combo must hold
            // numeric items.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DigitosCodigoEan13 = Convert.ToInt32(cbNumeroDigitosEAN13.SelectedItem);
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13 = this.ckImprimeUltimoDigitoEAN13.Checked;

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso = this.ckUtilizaIndicadorUsoEAN13.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.Imprime13DigitosCode128 = ckImprime13DigitosCode128.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente = txtNomeCliente.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo = this.ckUtilizaLogotipo.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo = this.txtCaminhoLogotipo.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.Logotipo = this.FArquivoLogotipo;
            // Captures the cents setting as saved before this save overwrites it on the next line,
            // so the old and new values can be compared after saving.
            UsaCentavosMarcado = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos = ckTrabalharCentavos.Checked;

            // Both folder paths are trimmed here, unlike the import folders above.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = this.txtPastaMITManager.Text.Trim();
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaLogAlnolor = this.txtPastaLogAlnolor.Text.Trim();

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv = this.ckDigitoVerificadorItem.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao = this.ckDvNaImportacao.Checked;

            //datahoraglobal
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal = (int)Convert.ToInt16(this.cbDifHorasParaMGV6Global.Text);

            // If neither presentation button is checked, ApresentacaoEan13 keeps its previous
            // value.
            if (this.rbApresentacaoEAN13PrecoTotal.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 = ApresentacaoEAN13Enum.PrecoTotal;
            if (this.rbApresentacaoEAN13PesoQuantidade.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 = ApresentacaoEAN13Enum.PesoOuQuantidade;

            // Uses the position rather than the bound value, so the combo's item order must match
            // the numeric values of PrecoPromocionalEnum: index 0 maps to the enum value 0, and so
            // on.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional = (PrecoPromocionalEnum)cbOpcaoUsoPreco.SelectedIndex;

            // Compares text forms, so the combo's value must render as the enum name Sim for
            // reverse background to be on.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaFundoReverso = (cbFundoReverso.SelectedValue.ToString() == SimNaoEnum.Sim.ToString());
            // This is an unboxing cast, so SelectedValue must be a boxed int. A value of another
            // type throws InvalidCastException.
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DigitoDestaqueCodeBar = (int)cbDigitoDestaque.SelectedValue;

            // Must be computed before the stored level is overwritten two lines below. For
            // example, stored NaoUsa and any other level selected gives true, while switching to
            // NaoUsa gives false.
            bool trocouNivelCodigo = false;
            if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != RetornaNivelOperadorSelecionado() && RetornaNivelOperadorSelecionado() != NivelOperadorEnum.NaoUsa)
                trocouNivelCodigo = true;

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores = RetornaNivelOperadorSelecionado();
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador = ckLoginViaLeitor.Checked;

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao = this.ckUtilizaArqSinalizacaoCR.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EnviaCargaSimultanea = this.ckSimultaneidade.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida = this.ckInibirCR.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.EndIpCargaRemota = this.txtEndIpCargaRemota.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados = this.ckReceberAcumuladosCR.Checked;

            #region Tipo CR
            // Alterados takes precedence over Completo if both are checked. With neither checked,
            // remote load is set to Inibido.
            if (ckTransCRAlterados.Checked)
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Alterados;
            }
            else if (ckTransCRCompleto.Checked)
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Completo;
            }
            else
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Inibido;
            }
            #endregion

            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao = this.ckUtilizaArqSinalizacaoCR.Checked;

            //Horarios cargas remotas
            for (int i = 0; i < FListaCheckBoxAgendamento.Count; i++)
            {
                // Existing schedule entries are updated in place, and any missing ones are
                // appended. Entries beyond the checkbox count are left untouched. The start and
                // end text box lists must be index-aligned with the checkbox list.
                if (i < FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Count)
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].Habilitado = FListaCheckBoxAgendamento[i].Checked;
                    // Today's date in yyyy-MM-dd is joined with the box text, so 08:30 becomes
                    // today at 08:30. Text that cannot be parsed makes Convert.ToDateTime throw a
                    // FormatException.
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].HoraInicio = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoInicio[i].Text);
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota[i].HoraTermino = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoTermino[i].Text);
                }
                else
                {
                    // Appended when the stored list is shorter than the number of schedule
                    // checkboxes on screen.
                    HorariosCargaRemotaTO item = new HorariosCargaRemotaTO();
                    item.Habilitado = FListaCheckBoxAgendamento[i].Checked;
                    item.HoraInicio = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoInicio[i].Text);
                    item.HoraTermino = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + FListaTextBoxAgendamentoTermino[i].Text);
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Add(item);
                }
            }

            // duplicidade de cod
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PermiteItensDuplicados = this.ckPermiteItemDuplicado.Checked;

            // Salvar associacao: 
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente = this.ckSalvarAssociacaoManual.Checked;

            // Cadastro de Fornecedor por lote
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote = true;

            // Desativa item
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DesativaITtem = ckDesativaItem.Checked;

            //InfoNutri
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja = (EnumPadraoInfoNutricional)cbInfoNutri.SelectedValue;

            //Lista de campos por tipo de cadastro
            //Torna as configurações de ListaCadArquivoTexto e ListaCadManual dos itens associados aos valores da tela
            //e seta as mesmas para o objeto da configuração da aplicação
            foreach (TipoDadoEnum codigo in FListaCheckBoxOpcaoCadastroViaArquivo.Keys)
            {
                // Only data types present in the screen dictionaries are written, and the entries
                // for other keys stay as they were.
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[codigo] = FListaCheckBoxOpcaoCadastroViaArquivo[codigo].Checked;
            }
            foreach (TipoDadoEnum codigo in FListaCheckBoxOpcaoCadastroManual.Keys)
            {
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[codigo] = FListaCheckBoxOpcaoCadastroManual[codigo].Checked;
            }

            //lista de itens ignorar arquivo de texto
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto.Clear();
            // The list is rebuilt from scratch in list box order. Each item's Ignorar flag comes
            // from its checked state at index i.
            for (int i = 0; i < lstChkIgnorarImportItensMGV.Items.Count; i++)
            {
                // The list box items are OpcoesIgnorarArqTextoTO objects. Ignorar is set on the
                // cast item before it is added back to the configuration.
                OpcoesIgnorarArqTextoTO fOpcoesIgnorarArqTexto = ((OpcoesIgnorarArqTextoTO)lstChkIgnorarImportItensMGV.Items[i]);
                fOpcoesIgnorarArqTexto.Ignorar = lstChkIgnorarImportItensMGV.GetItemChecked(i);
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto.Add(fOpcoesIgnorarArqTexto);
            }

            // As with the EAN-13 presentation, if neither button is checked the previous value
            // remains.
            if (this.rbPlanoFundoCentralizado.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo = ApresentacaoPlanoFundoEnum.Centralizado;
            if (this.rbPlanoFundoAmpliado.Checked)
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo = ApresentacaoPlanoFundoEnum.Ampliado;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaPlanoFundo = this.ckUtilizaPlanoFundo.Checked;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo = this.txtCaminhoPlanoFundo.Text;
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PlanoFundo = this.FArquivoPlanoFundo;

            //Regra de arredondamento
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal = (ArredondamentoPrecoTotalEnum)cbRegraArredondamentoPT.SelectedValue;

            //GS1
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoGS1 = (TipoGS1Enum)cbComposicaoGS1.SelectedValue;

            //Ordem campos Etiqueta
            FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OrdemCamposEtiqueta = MontaOrdemCamposEtq();

            // The steps after saving run only when Salva reports success. Otherwise the method
            // ends with the form unchanged, and no success message is shown.
            if (FConfiguracaoAplicacaoNegocio.Salva())
            {
                //Caso o operador tenha trocado o nível de utilização do código,
                //precisa preencher a senha padrão nos registros já existentes.
                if (trocouNivelCodigo == true)
                {
                    // Created for the logged-in store's integer code, so only that store's
                    // operators are affected.
                    OperadorNegocio neg = new OperadorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    neg.PreencheSenhaPadraoNosOperadores();
                }

                // Refreshes the values that ConfirmaDados compares against, so the check-digit
                // warning is not shown again for options that are now saved.
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDvAtual = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv;
                FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLoteAtual = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
                VerificaTrabalharComCentavos();

                // The success text and title are looked up by translation tag.
                string mensagem = traducao.TraduzTag("1183");
                string titulo = traducao.TraduzTag("1051");
                CustomMessageBox.Custom(this, mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds the label field order as the integer values of each item's TipoDado, joined with
        /// pipes in list box order. For example, values 3, 7 and 1 give "3|7|1|", and the last
        /// character is then removed to give "3|7|1". The DataSource must be a non-empty
        /// List&lt;OrdemCamposEtiquetaTO&gt;, since the trailing Substring needs at least one
        /// character to remove.
        /// </summary>
        private string MontaOrdemCamposEtq()
        {
            string ordemCampos = string.Empty;

            foreach (OrdemCamposEtiquetaTO item in lbOrdemCamposEtq.DataSource as List<OrdemCamposEtiquetaTO>)
            {
                ordemCampos += Convert.ToInt32(item.TipoDado).ToString() + "|";
            }
            ordemCampos = ordemCampos.Substring(0, ordemCampos.Length - 1);
            return ordemCampos;
        }

        /// <summary>
        /// existeErro starts as true and each failed check sets it to false, so the method returns
        /// true only when every check passed. Later checks still run after a failure so that each
        /// bad control gets its own error icon.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            bool existeErro = true;
            string mensagemErro = traducao.TraduzTag(Convert.ToInt32("20000"));
            string tituloJanela = traducao.TraduzTag(Convert.ToInt32("20000"));

            // CamposAgendamentoPreenchidos returns true when any schedule box is blank. So a blank
            // client name or any blank schedule time fails validation here, without setting an
            // icon on either control.
            if (txtNomeCliente.Text.Trim().Equals(string.Empty) ||
                CamposAgendamentoPreenchidos())
            {
                existeErro = false;
            }

            foreach (TipoDadoEnum opcoesCadastro in FListaCheckBoxOpcaoCadastroManual.Keys)
            {
                // The parent container's Tag marks whether this data type is active on screen.
                // Convert.ToBoolean reads it, and a Tag that is not a boolean value cannot count
                // as active.
                Control _tela = FListaCheckBoxOpcaoCadastroManual[opcoesCadastro].Parent;
                // An active data type must be enabled for at least one source, manual entry or
                // file import. The file checkbox and label dictionaries must contain every key of
                // the manual dictionary.
                if (!FListaCheckBoxOpcaoCadastroManual[opcoesCadastro].Checked && //NÃO Digitação manual
                    !FListaCheckBoxOpcaoCadastroViaArquivo[opcoesCadastro].Checked && //NÃO Importação via balança
                    Convert.ToBoolean(_tela.Tag) == true) //o campo em questão está ativo
                {
                    existeErro = false;
                    FProvedorErros.SetError(FListaLabelOpcaoCadastro[opcoesCadastro], mensagemErro);
                }
            }

            // Only emptiness is checked for the logo path. Whether the file exists is not checked
            // here.
            if (ckUtilizaLogotipo.Checked && string.IsNullOrEmpty(txtCaminhoLogotipo.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(txtCaminhoLogotipo, mensagemErro);
            }

            if (ckUtilizaPlanoFundo.Checked && string.IsNullOrEmpty(txtCaminhoPlanoFundo.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(txtCaminhoPlanoFundo, mensagemErro);
            }

            //Controle de validade
            if (existeErro && tcCtrlConfigAplicacao.TabPages.Contains(pControleValidade))
            {
                // Runs only when everything above passed and the validity tab is present, so its
                // result can only keep the flag true or turn it false.
                existeErro = ucCfgControleValidade1.Valida();
            }

            //Pasta de comunicação com o Mit Manager
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.MITManager)
                && !ValidaPastaLog(txtPastaLogAlnolor.Text))
            {
                // The log path is required only when the MITManager feature is active.
                existeErro = false;
                FProvedorErros.SetError(txtPastaLogAlnolor, TraducaoAlnolor.TraduzTagCache("1516"));
            }
            // Runs whether or not the feature is active. A valid folder without ".LOG" in it gets
            // the default file name appended in the text box, so an existing folder C:\Logs
            // becomes C:\Logs\LGMGV6.LOG before it is saved.
            if (ValidaPastaLog(txtPastaLogAlnolor.Text) && !txtPastaLogAlnolor.Text.ToUpper().Contains(".LOG"))
            {
                txtPastaLogAlnolor.Text = Path.Combine(txtPastaLogAlnolor.Text, "LGMGV6.LOG");
            }
            // The MIT Manager folder is optional: blank passes, but any other text must be an
            // existing directory.
            if (txtPastaMITManager.Text.Trim().Length != 0 && !Directory.Exists(txtPastaMITManager.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(txtPastaMITManager, TraducaoAlnolor.TraduzTagCache("1516"));
            }

            return existeErro;
        }

        private void txtPastaImportacao_TextChanged(object sender, EventArgs e)
        {
            // Shared by text boxes, and removes the error icon from whichever box changed.
            FProvedorErros.SetError((TextBox)sender, "");
        }

        /// <summary>
        /// Returns true only when every non-empty import folder exists. Blank folders are allowed,
        /// and each missing one gets its own icon.
        /// </summary>
        private bool ValidaPastasDeImportacao()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            bool existeErro = true;
            string mensagemErro = TraducaoAlnolor.TraduzTagCache("1516");

            if (txtPastaImportacaoArquivo.Text != string.Empty && !Directory.Exists(this.txtPastaImportacaoArquivo.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(this.txtPastaImportacaoArquivo, mensagemErro);
            }

            if (txtPastaImportacaoImagem.Text != string.Empty && !Directory.Exists(this.txtPastaImportacaoImagem.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(this.txtPastaImportacaoImagem, mensagemErro);
            }

            if (txtPastaImportacaoSom.Text != string.Empty && !Directory.Exists(this.txtPastaImportacaoSom.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(this.txtPastaImportacaoSom, mensagemErro);
            }
            return existeErro;
        }

        private void txtCaminhoLogotipo_TextChanged(object sender, EventArgs e)
        {
            // Clears the logo error as soon as the path is filled in or the logo option no longer
            // applies. The icon is never set from here.
            if (!ckUtilizaLogotipo.Checked || !string.IsNullOrEmpty(txtCaminhoLogotipo.Text))
                FProvedorErros.SetError(txtCaminhoLogotipo, string.Empty);
        }

        private void txtCaminhoPlanoFundo_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the logo path, applied to the background image path.
            if (!ckUtilizaPlanoFundo.Checked || !string.IsNullOrEmpty(txtCaminhoPlanoFundo.Text))
                FProvedorErros.SetError(txtCaminhoPlanoFundo, string.Empty);
        }

        /// <summary>
        /// Text containing ".LOG" anywhere, in any case, is treated as a file path, and its folder
        /// is everything before the last backslash. For example, C:\Logs\a.log checks C:\Logs. A
        /// name with no backslash before position 1, such as a.log, fails. Any other text must
        /// itself be an existing directory, so blank text fails.
        /// </summary>
        private bool ValidaPastaLog(string caminho)
        {
            bool retorno = false;
            if (caminho.ToUpper().Contains(".LOG"))
            {
                int posicaoBarra = caminho.LastIndexOf('\\');
                if (posicaoBarra > 0 && Directory.Exists(caminho.Substring(0, posicaoBarra)))
                {
                    retorno = true;
                }
            }
            else if (Directory.Exists(caminho))
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Returns true when any of the 18 start and end boxes for the nine schedules is blank
        /// after trimming, and false only when all of them have text.
        /// </summary>
        private bool CamposAgendamentoPreenchidos()
        {
            if (txtAgendamento1CRInicio.Text.Trim().Equals(string.Empty) ||
                txtAgendamento1CRTermino.Text.Trim().Equals(string.Empty) ||
                txtAgendamento2CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento2CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento3CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento3CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento4CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento4CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento5CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento5CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento6CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento6CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento7CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento7CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento8CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento8CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento9CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento9CRTermino.Text.Trim().Equals(string.Empty))
            {
                return true;
            }
            return false;
        }

        private void ckAIC_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking a box clears an error. Unchecking one does not set an icon, because
            // that is left to the next save.
            if (((CheckBox)sender).Checked)
            {
                foreach (TipoDadoEnum opcoesCadastro in FListaLabelOpcaoCadastro.Keys)
                {
                    // The data type is found by comparing control names, because the same handler
                    // serves both the manual and the file checkboxes of every data type.
                    if (FListaCheckBoxOpcaoCadastroManual[opcoesCadastro].Name.Equals(((CheckBox)sender).Name)
                        || FListaCheckBoxOpcaoCadastroViaArquivo[opcoesCadastro].Name.Equals(((CheckBox)sender).Name))
                    {
                        FProvedorErros.SetError(FListaLabelOpcaoCadastro[opcoesCadastro], string.Empty);
                    }
                }
            }
        }

        private bool ConfirmaDados()
        {
            // Warns only when an option goes from off in the saved settings to on.
            // CalculaDvNaImportacao still holds the saved value here because the save handler
            // overwrites it only after this method returns.
            if ((ckDigitoVerificadorItem.Checked && !FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDvAtual) ||
                (ckDvNaImportacao.Checked && !FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao))
            {
                int codigoMensagem = Convert.ToInt32("1144");
                // Any answer other than Cancel lets the save continue.
                if (DialogResult.Cancel == CustomMessageBox.Alerta(this, codigoMensagem, MessageBoxButtons.OKCancel))
                {
                    // Cancelling puts both options back as saved and stops the save, so the one
                    // being turned on is off again and one cleared by it is on again.
                    ckDigitoVerificadorItem.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDvAtual;
                    ckDvNaImportacao.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao;
                    return false;
                }
            }
            return true;
        }

        private void configuracaoAplicacaoNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            // Forwards the business object's registration error to the form's shared error
            // display.
            MostraErroCadastro();
        }

        private void configuracaoAplicacaoNegocio_OnErroConexao(object sender, EventArgs e)
        {
            // Forwards the business object's connection error to the form's connection error
            // handling.
            ErroConexao();
        }

        private void DefineValorRadioButton(ManutencaoArquivoEnum tipoManutencaoArquivo, RadioButton completo, RadioButton parcial)
        {
            // Selects the radio button for the given maintenance mode. Any other value leaves both
            // buttons as they are.
            switch (tipoManutencaoArquivo)
            {
                case ManutencaoArquivoEnum.completa:
                    completo.Checked = true;
                    break;
                case ManutencaoArquivoEnum.parcial:
                    parcial.Checked = true;
                    break;
                default:
                    break;
            }
        }
    }
}
