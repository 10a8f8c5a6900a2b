/*
 * Manages the send targets and the per-data-type send options of the cargo scheduling form.
 * Checking one of the three target radio buttons (all scales, department list, scale list) runs
 * PreencheListBoxItens. That method clears FListaItensSelecionados when the target changes,
 * records the new target in FrbTipoEnvioAtual and relabels btnSelecionar and the list group.
 * btnSelecionar opens a selection dialog; a changed result replaces the dictionary, rebinds the
 * list box through PopulaComboItensSelecionados and puts navGeral into insert/edit state. Each
 * data type has a group of no-send, complete and sometimes changed-only buttons, which
 * OpcoesComunicacoesSelecionados reads into a dictionary and CarregaOpcoesComunicacao writes back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Classe de configuração da tela de cadastro de agendamento de cargas.
    /// </summary>
    public partial class frCadAgendamentoCargas : frManutencao
    {

        /// <summary>
        /// Método responsável por popular o ListBox dos itens selecionados.
        /// </summary>
        private void PopulaComboItensSelecionados()
        {
            // The list is put in One before its data source changes and back to None at the end,
            // as in PreencheListBoxItens, so items are shown but cannot be selected by the user.
            lbxItensSelecionados.SelectionMode = SelectionMode.One;

            if (FListaItensSelecionados.Count > 0)
            {
                // FListaItensSelecionados is a Dictionary<int, string>, so each bound item is a
                // KeyValuePair; "Value" shows the name and "Key" holds the integer code.
                lbxItensSelecionados.DataSource = new BindingSource(FListaItensSelecionados, null);
                lbxItensSelecionados.DisplayMember = "Value";
                lbxItensSelecionados.ValueMember = "Key";

                // The transmission options are disabled only when, in a scale or all-scales mode,
                // there is at least one negative key and no real scale key (0 or above). For
                // example, keys {-1, -2} disable the options, {-1, 0} and {-1, 5} enable them,
                // and {5} enables them. In department mode the flag stays false, so
                // the options are always enabled.
                bool lVarrerListaBuscandoDepartamento = false;

                // In department mode the keys come from the department dialog, so the sign check
                // on scale keys is skipped.
                if (!rbListaDepartamentos.Checked)
                {
                    List<int> lListaBalancas = new List<int>(FListaItensSelecionados.Keys);

                    foreach (int lIndiceBalanca in lListaBalancas)
                    {
                        if (lIndiceBalanca < 0)
                        {
                            lVarrerListaBuscandoDepartamento = true;
                            break;
                        }
                    }

                    // This second pass overrides the first: a single real scale key (0 or above)
                    // anywhere clears the flag, regardless of order.
                    foreach (int lIndiceBalanca in lListaBalancas)
                    {
                        if (lIndiceBalanca >= 0)
                        {
                            lVarrerListaBuscandoDepartamento = false;
                            break;
                        }
                    }
                }

                if (lVarrerListaBuscandoDepartamento)
                {
                    DesabilitaOpcoesTransmissao();
                }
                else
                {
                    HabilitaOpcoesTransmissao();
                }
            }
            else
            {
                // With no selection an empty BindingSource is bound and the options group keeps
                // its current enabled state; the DataSourceChanged handler then sees zero items
                // and clears the error provider.
                lbxItensSelecionados.DataSource = new BindingSource();
            }

            lbxItensSelecionados.SelectionMode = SelectionMode.None;
        }

        /// <summary>
        /// Método responsável por marcar todos os RadioButtons de opções do agendamento como "Não enviar".
        /// </summary>
        private void SelecionaTodosNAO()
        {
            // Covers the same 19 data types that OpcoesComunicacoesSelecionados reads, each set to
            // its no-send button.
            rbOTConfiguracaoNaoEnviar.Checked = true;
            rbOTItemNaoEnviar.Checked = true;
            rbOTTextoGenericoNaoEnviar.Checked = true;
            rbOTMensagemNaoEnviar.Checked = true;
            rbOTTecladoNaoEnviar.Checked = true;
            rbOTInfoExtraNaoEnviar.Checked = true;
            rbOTInfoNutricionalNaoEnviar.Checked = true;
            rbOTFornecedorNaoEnviar.Checked = true;
            rbOTTaraNaoEnviar.Checked = true;
            rbOTFracionadorNaoEnviar.Checked = true;
            rbOTConservacaoNaoEnviar.Checked = true;
            rbOTCampoExtra1NaoEnviar.Checked = true;
            rbOTCampoExtra2NaoEnviar.Checked = true;
            rbOTCampoExtra3NaoEnviar.Checked = true;
            rbOTCampoExtra4NaoEnviar.Checked = true;
            rbOTMidiaNaoEnviar.Checked = true;
            rbOTImagemNaoEnviar.Checked = true;
            rbOTLimparImagemNaoEnviar.Checked = true;
            rbOTSomNaoEnviar.Checked = true;
        }

        /// <summary>
        /// Método responsável por desabilitar a seleção de opções de transmissão.
        /// </summary>
        private void DesabilitaOpcoesTransmissao()
        {
            // Options are reset to no-send before the group is disabled, so a disabled group never
            // keeps a send choice that OpcoesComunicacoesSelecionados would still read.
            SelecionaTodosNAO();
            gbOpcoesTrasmissao.Enabled = false;
        }

        /// <summary>
        /// Método responsável por habilitar a seleção de opções de transmissão.
        /// </summary>
        private void HabilitaOpcoesTransmissao()
        {
            // Enabling does not restore earlier choices; after a disable they stay on no-send
            // until the user changes them.
            gbOpcoesTrasmissao.Enabled = true;
        }

        /// <summary>
        /// Evento de alteração do datasource da listbox para limpar o provedor de erros quando não houver itens.
        /// </summary>
        private void lbxItensSelecionados_DataSourceChanged(object sender, EventArgs e)
        {
            // Runs after each DataSource assignment in this file, including the null one in
            // PreencheListBoxItens and the empty BindingSource in PopulaComboItensSelecionados.
            if (lbxItensSelecionados.Items.Count == 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Método responsável por preencher o listbox de itens selecionados.
        /// </summary>
        private void PreencheListBoxItens()
        {
            // Every target change starts with the options enabled; a later call to
            // PopulaComboItensSelecionados may disable them again once items are chosen.
            HabilitaOpcoesTransmissao();

            // At this point FrbTipoEnvioAtual still holds the previous target. The selection
            // survives only when all-scales is checked with FTipoEnvioTodasBalancas set, or when
            // the previous target button is still checked. For example, switching from departments
            // to scale list finds rbListaDepartamentos unchecked and clears the list.
            if (!rbTodasBalancas.Checked || !FTipoEnvioTodasBalancas)
            {
                if (FrbTipoEnvioAtual == null || !FrbTipoEnvioAtual.Checked)
                {
                    FListaItensSelecionados.Clear();
                    // DataSource is set to null before Items.Clear. A ListBox that still has a
                    // data source does not allow its Items collection to be changed directly.
                    // Unbinding clears the selection, which Mono refuses in SelectionMode.None.
                    lbxItensSelecionados.SelectionMode = SelectionMode.One;
                    lbxItensSelecionados.DataSource = null;
                    lbxItensSelecionados.Items.Clear();
                    lbxItensSelecionados.SelectionMode = SelectionMode.None;
                }
            }

            // Each branch runs only when the checked button differs from FrbTipoEnvioAtual, so
            // calling again for the same target changes no captions. All-scales disables the
            // select button and fills the list through CarregaTodasBalancas; the other two targets
            // enable it so the user picks items.
            if (rbTodasBalancas.Checked && (FrbTipoEnvioAtual == null || FrbTipoEnvioAtual != rbTodasBalancas))
            {
                FrbTipoEnvioAtual = rbTodasBalancas;
                btnSelecionar.Text = FDescricaoSelecionarBalanca;
                gbItensSelecionados.Text = FDescricaoBalancasSelecionadas;
                btnSelecionar.Enabled = false;
                CarregaTodasBalancas();
            }
            else if (rbListaDepartamentos.Checked && (FrbTipoEnvioAtual == null || FrbTipoEnvioAtual != rbListaDepartamentos))
            {
                // Leaving all-scales mode clears FTipoEnvioTodasBalancas, so a later return to
                // all-scales clears the list at the check above.
                FTipoEnvioTodasBalancas = false;
                FrbTipoEnvioAtual = rbListaDepartamentos;
                btnSelecionar.Text = FDescricaoSelecionarDepartamento;
                gbItensSelecionados.Text = FDescricaoDepartamentosSelecionadas;
                btnSelecionar.Enabled = true;
            }
            else if (rbListaBalancas.Checked && (FrbTipoEnvioAtual == null || FrbTipoEnvioAtual != rbListaBalancas))
            {
                FTipoEnvioTodasBalancas = false;
                FrbTipoEnvioAtual = rbListaBalancas;
                btnSelecionar.Text = FDescricaoSelecionarBalanca;
                gbItensSelecionados.Text = FDescricaoBalancasSelecionadas;
                btnSelecionar.Enabled = true;
            }

            // Together with the DataSourceChanged handler, this clears the error provider whether
            // the list ends up empty or not.
            if (lbxItensSelecionados.Items.Count != 0)
                FProvedorErros.Clear();
        }

        /// <summary>
        /// Evento de envio para todas balanças.
        /// </summary>
        private void rbTodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged is raised both for the button being unchecked and for the one being
            // checked, so the Checked test makes PreencheListBoxItens run once per switch, for the
            // new target.
            if(rbTodasBalancas.Checked)
            {
                PreencheListBoxItens();
            }
        }

        /// <summary>
        /// Evento de envio para lista de departamentos.
        /// </summary>
        private void rbListaDepartamentos_CheckedChanged(object sender, EventArgs e)
        {
            if (rbListaDepartamentos.Checked)
            {
                PreencheListBoxItens();
            }
        }

        /// <summary>
        /// Evento de envio para lista de balanças.
        /// </summary>
        private void rbListaBalancas_CheckedChanged(object sender, EventArgs e)
        {
            if (rbListaBalancas.Checked)
            {
                PreencheListBoxItens();
            }
        }

        /// <summary>
        /// Evento do botão selecionar.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaced by the dialog's result when the user confirms; otherwise it stays empty
                // and unused.
                Dictionary<int, string> lDicItensSelecionados = new Dictionary<int, string>();

                if(rbListaDepartamentos.Checked)
                {
                    frSelecionarDepartamentos lFrDepartamentos = new frSelecionarDepartamentos(TipoDadoEnum.Balanca);
                    // The dialog receives a new list built from the current keys, not the
                    // dictionary itself.
                    lFrDepartamentos.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

                    if (lFrDepartamentos.ShowDialog() == DialogResult.OK)
                    {
                        lDicItensSelecionados = lFrDepartamentos.DepartamentosSelecionados;

                        // Only a selection that ListaDiferentes reports as different replaces the
                        // field, rebinds the list and marks the record as being edited; confirming
                        // an unchanged selection leaves the navigator state alone.
                        if(ListaDiferentes(lDicItensSelecionados, FListaItensSelecionados))
                        {
                            FListaItensSelecionados = lDicItensSelecionados;
                            PopulaComboItensSelecionados();
                            navGeral.EstadoInsercaoEdicao();
                        }
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here once its result has been read.
                    lFrDepartamentos.Dispose();
                }
                else
                {
                    // Reached for both scale targets, but in all-scales mode btnSelecionar is
                    // disabled by PreencheListBoxItens, so in practice this serves the scale-list
                    // target.
                    frSelecionarBalancas lFrBalancas = new frSelecionarBalancas();
                    lFrBalancas.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

                    if (lFrBalancas.ShowDialog() == DialogResult.OK)
                    {
                        lDicItensSelecionados = lFrBalancas.BalancasSelecionadas;

                        if (ListaDiferentes(lDicItensSelecionados, FListaItensSelecionados))
                        {
                            FListaItensSelecionados = lDicItensSelecionados;
                            PopulaComboItensSelecionados();
                            navGeral.EstadoInsercaoEdicao();
                        }
                    }
                    lFrBalancas.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the form type, the method name and the current user
                // code, then passed to TrataException.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Evento disparado após a inclusão de um novo registro.
        /// </summary>
        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                // Puts the cursor on the description field after the navigator adds a new record.
                txtDescricao.Focus();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Método responsável por retornar a opção de comunicações selecionada em cada tipo de dado.
        /// </summary>
        /// <returns>Diconário de opções de comunicações.</returns>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> OpcoesComunicacoesSelecionados()
        {
            // Data types that offer a changed-only option pass three buttons; the rest use the
            // two-button overload.
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> lDicOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>()
            {
                { TipoDadoEnum.Configuracao, RetornaOpcaoSelecionada(rbOTConfiguracaoNaoEnviar, rbOTConfiguracaoCompleta)},
                { TipoDadoEnum.Item, RetornaOpcaoSelecionada(rbOTItemNaoEnviar, rbOTItemCompleta, rbOTItemAlterados)},
                { TipoDadoEnum.TextoGenerico, RetornaOpcaoSelecionada(rbOTTextoGenericoNaoEnviar, rbOTTextoGenericoCompleta)},
                { TipoDadoEnum.Mensagem, RetornaOpcaoSelecionada(rbOTMensagemNaoEnviar, rbOTMensagemCompleta)},
                { TipoDadoEnum.Teclado, RetornaOpcaoSelecionada(rbOTTecladoNaoEnviar, rbOTTecladoCompleta)},
                { TipoDadoEnum.InformacaoExtra, RetornaOpcaoSelecionada(rbOTInfoExtraNaoEnviar, rbOTInfoExtraCompleta, rbOTInfoExtraAlterados)},
                { TipoDadoEnum.InformacaoNutricional, RetornaOpcaoSelecionada(rbOTInfoNutricionalNaoEnviar, rbOTInfoNutricionalCompleta, rbOTInfoNutricionalAlterados)},
                { TipoDadoEnum.Fornecedor, RetornaOpcaoSelecionada(rbOTFornecedorNaoEnviar, rbOTFornecedorCompleta, rbOTFornecedorAlterados)},
                { TipoDadoEnum.Tara, RetornaOpcaoSelecionada(rbOTTaraNaoEnviar, rbOTTaraCompleta)},
                { TipoDadoEnum.Fracionador, RetornaOpcaoSelecionada(rbOTFracionadorNaoEnviar, rbOTFracionadorCompleta, rbOTFracionadorAlterados)},
                { TipoDadoEnum.Conservacao, RetornaOpcaoSelecionada(rbOTConservacaoNaoEnviar, rbOTConservacaoCompleta, rbOTConservacaoAlterados)},
                { TipoDadoEnum.CampoExtra1, RetornaOpcaoSelecionada(rbOTCampoExtra1NaoEnviar, rbOTCampoExtra1Completa, rbOTCampoExtra1Alterados)},
                { TipoDadoEnum.CampoExtra2, RetornaOpcaoSelecionada(rbOTCampoExtra2NaoEnviar, rbOTCampoExtra2Completa, rbOTCampoExtra2Alterados)},
                { TipoDadoEnum.CampoExtra3, RetornaOpcaoSelecionada(rbOTCampoExtra3NaoEnviar, rbOTCampoExtra3Completa, rbOTCampoExtra3Alterados)},
                { TipoDadoEnum.CampoExtra4, RetornaOpcaoSelecionada(rbOTCampoExtra4NaoEnviar, rbOTCampoExtra4Completa, rbOTCampoExtra4Alterados)},
                { TipoDadoEnum.Midia, RetornaOpcaoSelecionada(rbOTMidiaNaoEnviar, rbOTMidiaCompleta, rbOTMidiaAlterados)},
                { TipoDadoEnum.Imagem, RetornaOpcaoSelecionada(rbOTImagemNaoEnviar, rbOTImagemCompleta)},
                { TipoDadoEnum.LimparImagem, RetornaOpcaoSelecionada(rbOTLimparImagemNaoEnviar, rbOTLimparImagemCompleta)},
                { TipoDadoEnum.Som, RetornaOpcaoSelecionada(rbOTSomNaoEnviar, rbOTSomCompleta, rbOTSomAlterado)}
            };

            return lDicOpcoesComunicacao;
        }

        /// <summary>
        /// Método responsável por retornar a opção de comunicação selecionada.
        /// </summary>
        /// <param name="rbNaoEnviar">RadioButton não enviar.</param>
        /// <param name="rbCompleta">RadioButton completa.</param>
        /// <returns></returns>
        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            // Passing null is harmless here because the three-button overload never reads
            // rbAlterados.
            return RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, null);
        }

        /// <summary>
        /// Método responsável por retornar a opção de comunicação selecionada.
        /// </summary>
        /// <param name="rbNaoEnviar">RadioButton não enviar.</param>
        /// <param name="rbCompleta">RadioButton completa.</param>
        /// <param name="rbAlterados">RadioButton alterados.</param>
        /// <returns></returns>
        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            // No-send is tested first, then complete; any other state, including a group with no
            // button checked, yields Alterados. For Configuracao with neither button checked, the
            // result is Alterados even though that type has no changed-only button.
            if (rbNaoEnviar.Checked)
                return OpcoesComunicacaoEnum.NaoEnviar;
            else if (rbCompleta.Checked)
                return OpcoesComunicacaoEnum.Completa;
            else
                return OpcoesComunicacaoEnum.Alterados;
        }

        /// <summary>
        /// Método responsável por carregar opções de comunicação salvas em banco.
        /// </summary>
        /// <param name="listaOpcoesComunicacao">Dictionary com as opções de comunicações selecionadas.</param>
        private void CarregaOpcoesComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoesComunicacao)
        {
            // An empty dictionary changes nothing, and a data type missing from the dictionary
            // keeps whatever its buttons already show.
            if (listaOpcoesComunicacao.Count > 0)
            {
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Configuracao))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Configuracao], rbOTConfiguracaoNaoEnviar, rbOTConfiguracaoCompleta);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Item))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Item], rbOTItemNaoEnviar, rbOTItemCompleta, rbOTItemAlterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.TextoGenerico))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.TextoGenerico], rbOTTextoGenericoNaoEnviar, rbOTTextoGenericoCompleta);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Mensagem))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Mensagem], rbOTMensagemNaoEnviar, rbOTMensagemCompleta);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Teclado))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Teclado], rbOTTecladoNaoEnviar, rbOTTecladoCompleta);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoExtra))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.InformacaoExtra], rbOTInfoExtraNaoEnviar, rbOTInfoExtraCompleta, rbOTInfoExtraAlterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoNutricional))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.InformacaoNutricional], rbOTInfoNutricionalNaoEnviar, rbOTInfoNutricionalCompleta, rbOTInfoNutricionalAlterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Fornecedor))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Fornecedor], rbOTFornecedorNaoEnviar, rbOTFornecedorCompleta, rbOTFornecedorAlterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Tara))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Tara], rbOTTaraNaoEnviar, rbOTTaraCompleta);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Fracionador))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Fracionador], rbOTFracionadorNaoEnviar, rbOTFracionadorCompleta, rbOTFracionadorAlterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Conservacao))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Conservacao], rbOTConservacaoNaoEnviar, rbOTConservacaoCompleta, rbOTConservacaoAlterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra1))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra1], rbOTCampoExtra1NaoEnviar, rbOTCampoExtra1Completa, rbOTCampoExtra1Alterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra2))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra2], rbOTCampoExtra2NaoEnviar, rbOTCampoExtra2Completa, rbOTCampoExtra2Alterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra3))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra3], rbOTCampoExtra3NaoEnviar, rbOTCampoExtra3Completa, rbOTCampoExtra3Alterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra4))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra4], rbOTCampoExtra4NaoEnviar, rbOTCampoExtra4Completa, rbOTCampoExtra4Alterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Midia))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Midia], rbOTMidiaNaoEnviar, rbOTMidiaCompleta, rbOTMidiaAlterados);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Imagem))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Imagem], rbOTImagemNaoEnviar, rbOTImagemCompleta);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.LimparImagem))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.LimparImagem], rbOTLimparImagemNaoEnviar, rbOTLimparImagemCompleta);
                }
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Som))
                {
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Som], rbOTSomNaoEnviar, rbOTSomCompleta, rbOTSomAlterado);
                }
            }
        }

        /// <summary>
        /// Método responsável por popular os radio buttons com as opções selecionadas em banco.
        /// </summary>
        /// <param name="opcaoComunicacao">Opção de comunicação selecionada.</param>
        /// <param name="rbNaoEnviar">RadioButton não enviar.</param>
        /// <param name="rbCompleta">RadioButton completa.</param>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            // Forwards to the four-argument overload for data types that offer only no-send and
            // complete.
            PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, null);
        }

        /// <summary>
        /// Método responsável por popular os radio buttons com as opções selecionadas em banco.
        /// </summary>
        /// <param name="opcaoComunicacao">Opção de comunicação selecionada.</param>
        /// <param name="rbNaoEnviar">RadioButton não enviar.</param>
        /// <param name="rbCompleta">RadioButton completa.</param>
        /// <param name="rbAlterados">RadioButton alterados.</param>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            // A value other than the three handled cases leaves all buttons of the group as they
            // are.
            switch (opcaoComunicacao)
            {
                case OpcoesComunicacaoEnum.NaoEnviar:
                    rbNaoEnviar.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Completa:
                    rbCompleta.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Alterados:
                    rbAlterados.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Evento do checkbox marcar todos "Não enviar".
        /// </summary>
        private void cbSelecionaTodosNao_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox works as a one-shot button: it applies no-send to every type and
            // unchecks itself. Unchecking raises CheckedChanged again, but the Checked test makes
            // that second call do nothing.
            if (cbSelecionaTodosNao.Checked)
            {
                SelecionaTodosNAO();
                cbSelecionaTodosNao.Checked = false;
            }
        }

        /// <summary>
        /// Método responsável por marcar todos os RadioButtons de opções do agendamento como "Completo".
        /// </summary>
        private void SelecionaTodosCompleto()
        {
            // Sets all 19 data types to their complete button, the same types covered by
            // SelecionaTodosNAO.
            rbOTConfiguracaoCompleta.Checked = true;
            rbOTItemCompleta.Checked = true;
            rbOTTextoGenericoCompleta.Checked = true;
            rbOTMensagemCompleta.Checked = true;
            rbOTTecladoCompleta.Checked = true;
            rbOTInfoExtraCompleta.Checked = true;
            rbOTInfoNutricionalCompleta.Checked = true;
            rbOTFornecedorCompleta.Checked = true;
            rbOTTaraCompleta.Checked = true;
            rbOTFracionadorCompleta.Checked = true;
            rbOTConservacaoCompleta.Checked = true;
            rbOTCampoExtra1Completa.Checked = true;
            rbOTCampoExtra2Completa.Checked = true;
            rbOTCampoExtra3Completa.Checked = true;
            rbOTCampoExtra4Completa.Checked = true;
            rbOTMidiaCompleta.Checked = true;
            rbOTImagemCompleta.Checked = true;
            rbOTLimparImagemCompleta.Checked = true;
            rbOTSomCompleta.Checked = true;
        }

        /// <summary>
        /// Método que faz o preenchimento dos radiobuttos com a opção apenas de enviar alterados.
        /// </summary>
        private void SelecionaTodosAlterados()
        {
            // No-send is applied first so that the 7 types without a changed-only button
            // (configuration, generic text, message, keyboard, tare, image and clear image) end on
            // no-send. The 12 types that do have one are then set to changed-only below.
            SelecionaTodosNAO();

            rbOTItemAlterados.Checked = true;
            rbOTInfoExtraAlterados.Checked = true;
            rbOTInfoNutricionalAlterados.Checked = true;
            rbOTFornecedorAlterados.Checked = true;
            rbOTFracionadorAlterados.Checked = true;
            rbOTConservacaoAlterados.Checked = true;
            rbOTCampoExtra1Alterados.Checked = true;
            rbOTCampoExtra2Alterados.Checked = true;
            rbOTCampoExtra3Alterados.Checked = true;
            rbOTCampoExtra4Alterados.Checked = true;
            rbOTMidiaAlterados.Checked = true;
            rbOTSomAlterado.Checked = true;
        }

        /// <summary>
        /// Evento do checkbox marcar todos "Alterados".
        /// </summary>
        private void cbSelecionaTodosAlterados_CheckedChanged(object sender, EventArgs e)
        {
            // Same one-shot pattern as the no-send checkbox: the options are applied, then the box
            // unchecks itself and the re-raised event is ignored.
            if (cbSelecionaTodosAlterados.Checked)
            {
                SelecionaTodosAlterados();
                cbSelecionaTodosAlterados.Checked = false;
            }
        }

        /// <summary>
        /// Evento disparado no momento em que o usuário aperta alguma tecla no navegador.
        /// </summary>
        private void navGeral_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Evento disparado no momento em que o usuário aperta alguma tecla, disparado pelo form.
        /// </summary>
        private void frCadAgendamentoCargas_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Método responsável por tirar a propriedade TabStop dos RadioButtons.
        /// </summary>
        private void TiraTabStop(Control controle)
        {
            // Walks the control tree depth first: each radio button loses its tab stop, and every
            // other control has its children visited. The children of a radio button itself are
            // not visited.
            if (controle is RadioButton)
            {
                controle.TabStop = false;
            }
            else
            {
                for (int i = 0; i < controle.Controls.Count; i++)
                {
                    TiraTabStop(controle.Controls[i]);
                }
            }
        }
    }
}
