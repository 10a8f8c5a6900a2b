/*
 * Drives two parts of the load-scheduling form: choosing which scales receive a load, and choosing
 * how each kind of data is transmitted. Three radio buttons pick the target mode (all scales, a
 * department list or a scale list), and PreencheListBoxItens reacts to them through the shared
 * fields FrbTipoEnvioAtual, FTipoEnvioTodasBalancas and FListaItensSelecionados. btnSelecionar
 * opens a department or scale picker seeded with the current IDs and stores the result only when
 * it differs. For transmission, each data type has a radio group, and
 * OpcoesComunicacoesSelecionados and CarregaOpcoesComunicacao convert between those groups and a
 * Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> in both directions. Checkbox handlers set every
 * group at once and then uncheck themselves, and the Load handler hides option panels for inactive
 * system features.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadAgendamentoCargas : Base.frManutencao
    {
        #region


        #region membros privados

        /// <summary>
        /// Reacts to a change of target mode; the three radio handlers call it only when their own
        /// button has just become checked, so it runs once per switch.
        /// </summary>
        private void PreencheListBoxItens()
        {
            HabilitaOpcoesTransmissao();
            // Clears the selection when the previously active mode button is no longer checked,
            // i.e. on a real mode change; the first clause keeps the list when "all scales" is
            // checked while FTipoEnvioTodasBalancas is true.
            if ((!rbTodasBalancas.Checked || !FTipoEnvioTodasBalancas) && (FrbTipoEnvioAtual == null || !FrbTipoEnvioAtual.Checked))
            {
                FListaItensSelecionados.Clear();
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();
            }
            // Each branch runs only when its button differs from FrbTipoEnvioAtual, so re-checking
            // the current mode does not reset the button text or reload anything.
            if (rbTodasBalancas.Checked && (FrbTipoEnvioAtual == null || FrbTipoEnvioAtual != rbTodasBalancas))
            {
                FrbTipoEnvioAtual = rbTodasBalancas;
                btnSelecionar.Text = FDescricaoSelecionarBalanca;
                gbItensSelecionados.Text = FDescricaoBalancasSelecionadas;
                btnSelecionar.Enabled = false;

                // In "all scales" mode the picker button is disabled and the list is filled by
                // CarregaTodasBalancas instead of by the user.
                CarregaTodasBalancas();
            }
            else if (rbListaDepartamentos.Checked && (FrbTipoEnvioAtual == null || FrbTipoEnvioAtual != rbListaDepartamentos))
            {
                // Leaving "all scales" resets this flag, so a later return to that mode goes
                // through the clearing step above.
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

            // Once the list has entries, any earlier validation error shown by the error provider
            // is removed.
            if (lbxItensSelecionados.Items.Count != 0)
            {
                FProvedorErros.Clear();
            }
        }

        #endregion

        #region Eventos

        #region rbTodasBalancas
        /// <summary>
        /// CheckedChanged fires both on the button being unchecked and on the one being checked;
        /// the guard lets only the newly checked button trigger the refresh.
        /// </summary>
        private void rbTodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            if(rbTodasBalancas.Checked)
                PreencheListBoxItens();
        }
        #endregion

        #region rbListaDepartamentos

        private void rbListaDepartamentos_CheckedChanged(object sender, EventArgs e)
        {
            if(rbListaDepartamentos.Checked)
                PreencheListBoxItens();
        }
        #endregion

        #region rbListaBalancas

        private void rbListaBalancas_CheckedChanged(object sender, EventArgs e)
        {
            if(rbListaBalancas.Checked)
                PreencheListBoxItens();
        }
        #endregion

        #region btnSelecionar
        /// <summary>
        /// Opens the department picker in department mode and the scale picker otherwise; both
        /// paths share the same compare, replace and refresh steps.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<int, string> lIDsSelecionados = new Dictionary<int, string>();
                if (rbListaDepartamentos.Checked)
                {
                    frSelecionarDepartamentos lfrSelecionarDepartamentos = new frSelecionarDepartamentos(TipoDadoEnum.Balanca);
                    // The picker receives a copy of the current keys, so it can mark what is
                    // already chosen without changing FListaItensSelecionados.
                    lfrSelecionarDepartamentos.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);
                    if (lfrSelecionarDepartamentos.ShowDialog() == DialogResult.OK)
                    {
                        lIDsSelecionados = lfrSelecionarDepartamentos.DepartamentosSelecionados;
                        // The stored selection is replaced only when ListaDiferentes reports a
                        // change; an OK with the same IDs leaves the list and the navigator state
                        // untouched.
                        if (ListaDiferentes(lIDsSelecionados, FListaItensSelecionados))
                        {
                            FListaItensSelecionados = lIDsSelecionados;
                            PopulaComboItensSelecionados();
                            // Puts the navigator into insert/edit state so the changed selection
                            // counts as an unsaved edit.
                            navGeral.EstadoInsercaoEdicao();
                        }
                    }
                    lfrSelecionarDepartamentos.Dispose();
                }
                else
                {
                    frSelecionarBalancas lfrSelecionarBalancas = new frSelecionarBalancas();
                    lfrSelecionarBalancas.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);
                    if (lfrSelecionarBalancas.ShowDialog() == DialogResult.OK)
                    {
                        lIDsSelecionados = lfrSelecionarBalancas.BalancasSelecionadas;
                        if (ListaDiferentes(lIDsSelecionados, FListaItensSelecionados))
                        {
                            FListaItensSelecionados = lIDsSelecionados;
                            PopulaComboItensSelecionados();
                            navGeral.EstadoInsercaoEdicao();
                        }
                    }
                    lfrSelecionarBalancas.Dispose();
                }
            }
            catch (Exception err) 
            {
                // Errors are logged with the class, method and current user code, then passed to
                // TrataException.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, err, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(err);
            }
        }
        #endregion

        #region navGeral

        /// <summary>
        /// After the navigator includes a new record, focus moves to the description field.
        /// </summary>
        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                txtDescricao.Focus();
            }
            catch (Exception err) 
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, err, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(err);
            }
        }
        #endregion

        #endregion

        #region membros privados


          /// <summary>
          /// Builds one entry per data type from the radio groups, 19 keys in total; panels hidden
          /// in the Load handler are still read, so their types are always present in the result.
          /// </summary>
          private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> OpcoesComunicacoesSelecionados()
        {
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> lOpcoesComunicacao
                = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            //Configurações
            lOpcoesComunicacao.Add(TipoDadoEnum.Configuracao,
                RetornaOpcaoSelecionada(rbOTConfiguracaoNaoEnviar, rbOTConfiguracaoCompleta));
            //Item
            lOpcoesComunicacao.Add(TipoDadoEnum.Item,
                RetornaOpcaoSelecionada(rbOTItemNaoEnviar, rbOTItemCompleta, rbOTItemAlterados));
            //TextoGenerico
            lOpcoesComunicacao.Add(TipoDadoEnum.TextoGenerico,
                RetornaOpcaoSelecionada(rbOTTextoGenericoNaoEnviar, rbOTTextoGenericoCompleta));
            //Mensagem
            lOpcoesComunicacao.Add(TipoDadoEnum.Mensagem,
                RetornaOpcaoSelecionada(rbOTMensagemNaoEnviar, rbOTMensagemCompleta));
            //Teclado
            lOpcoesComunicacao.Add(TipoDadoEnum.Teclado,
                RetornaOpcaoSelecionada(rbOTTecladoNaoEnviar, rbOTTecladoCompleta));
            //InfoExtra
            lOpcoesComunicacao.Add(TipoDadoEnum.InfoExtra,
                RetornaOpcaoSelecionada(rbOTInfoExtraNaoEnviar, rbOTInfoExtraCompleta, rbOTInfoExtraAlterados));
            //InfoNutricional
            lOpcoesComunicacao.Add(TipoDadoEnum.InfoNutricional,
                RetornaOpcaoSelecionada(rbOTInfoNutricionalNaoEnviar, rbOTInfoNutricionalCompleta, rbOTInfoNutricionalAlterados));
            //Fornecedor
            lOpcoesComunicacao.Add(TipoDadoEnum.Fornecedor,
                RetornaOpcaoSelecionada(rbOTFornecedorNaoEnviar, rbOTFornecedorCompleta, rbOTFornecedorAlterados));
            //Tara
            lOpcoesComunicacao.Add(TipoDadoEnum.Tara,
                RetornaOpcaoSelecionada(rbOTTaraNaoEnviar, rbOTTaraCompleta));
            //Fracionador
            lOpcoesComunicacao.Add(TipoDadoEnum.Fracionador,
                RetornaOpcaoSelecionada(rbOTFracionadorNaoEnviar, rbOTFracionadorCompleta, rbOTFracionadorAlterados));
            //Conservacao
            lOpcoesComunicacao.Add(TipoDadoEnum.Conservacao,
                RetornaOpcaoSelecionada(rbOTConservacaoNaoEnviar, rbOTConservacaoCompleta, rbOTConservacaoAlterados));

            //CampoExtra1
            lOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra1,
                RetornaOpcaoSelecionada(rbOTCampoExtra1NaoEnviar, rbOTCampoExtra1Completa, rbOTCampoExtra1Alterados));
            //CampoExtra2
            lOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra2,
                RetornaOpcaoSelecionada(rbOTCampoExtra2NaoEnviar, rbOTCampoExtra2Completa, rbOTCampoExtra2Alterados));
            //Campo Extra 3
            lOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra3,
                RetornaOpcaoSelecionada(rbOTCampoExtra3NaoEnviar, rbOTCampoExtra3Completa, rbOTCampoExtra3Alterados));
            //Campo Extra 4
            lOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra4,
                RetornaOpcaoSelecionada(rbOTCampoExtra4NaoEnviar, rbOTCampoExtra4Completa, rbOTCampoExtra4Alterados));
            //Campo Midia
            lOpcoesComunicacao.Add(TipoDadoEnum.Midia,
                RetornaOpcaoSelecionada(rbOTMidiaNaoEnviar, rbOTMidiaCompleta, rbOTMidiaAlterados));

            //Imagem
            lOpcoesComunicacao.Add(TipoDadoEnum.ImagemProdutoPrincipal,
                RetornaOpcaoSelecionada(rbOTImagemNaoEnviar, rbOTImagemCompleta));
            //Limpar Imagem
            lOpcoesComunicacao.Add(TipoDadoEnum.LimparImagem,
                RetornaOpcaoSelecionada(rbOTLimparImagemNaoEnviar, rbOTLimparImagemCompleta));
            //Som
            lOpcoesComunicacao.Add(TipoDadoEnum.Som,
                RetornaOpcaoSelecionada(rbOTSomNaoEnviar, rbOTSomCompleta, rbOTSomAlterado));

            return lOpcoesComunicacao;
        }

        /// <summary>
        /// Two-option groups have no "changed only" button, so null is passed for it.
        /// </summary>
        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            return RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, null);
        }
        /// <summary>
        /// Tests "do not send" first, then "complete"; rbAlterados is never read.
        /// </summary>
        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            if (rbNaoEnviar.Checked)
                return OpcoesComunicacaoEnum.NaoEnviar;
            if (rbCompleta.Checked)
                return OpcoesComunicacaoEnum.Completa;

            // Any state where neither of the first two buttons is checked yields Alterados, also
            // for two-option groups.
            return OpcoesComunicacaoEnum.Alterados;
        }


        /// <summary>
        /// Mirror of OpcoesComunicacoesSelecionados: each key present in the dictionary selects the
        /// matching button, and absent keys leave their group as it was.
        /// </summary>
        private void CarregaOpcoesComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoesComunicacao)
        {
            // An empty dictionary changes no radio button, so the form keeps its current options.
            if (listaOpcoesComunicacao.Count > 0)
            {
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Configuracao))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Configuracao], rbOTConfiguracaoNaoEnviar, rbOTConfiguracaoCompleta);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Item))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Item], rbOTItemNaoEnviar, rbOTItemCompleta, rbOTItemAlterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.TextoGenerico))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.TextoGenerico], rbOTTextoGenericoNaoEnviar, rbOTTextoGenericoCompleta);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Mensagem))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Mensagem], rbOTMensagemNaoEnviar, rbOTMensagemCompleta);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Teclado))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Teclado], rbOTTecladoNaoEnviar, rbOTTecladoCompleta);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InfoExtra))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.InfoExtra], rbOTInfoExtraNaoEnviar, rbOTInfoExtraCompleta, rbOTInfoExtraAlterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InfoNutricional))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.InfoNutricional], rbOTInfoNutricionalNaoEnviar, rbOTInfoNutricionalCompleta, rbOTInfoNutricionalAlterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Fornecedor))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Fornecedor], rbOTFornecedorNaoEnviar, rbOTFornecedorCompleta, rbOTFornecedorAlterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Tara))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Tara], rbOTTaraNaoEnviar, rbOTTaraCompleta);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Fracionador))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Fracionador], rbOTFracionadorNaoEnviar, rbOTFracionadorCompleta, rbOTFracionadorAlterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Conservacao))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Conservacao], rbOTConservacaoNaoEnviar, rbOTConservacaoCompleta, rbOTConservacaoAlterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra1))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra1], rbOTCampoExtra1NaoEnviar, rbOTCampoExtra1Completa, rbOTCampoExtra1Alterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra2))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra2], rbOTCampoExtra2NaoEnviar, rbOTCampoExtra2Completa, rbOTCampoExtra2Alterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra3))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra3], rbOTCampoExtra3NaoEnviar, rbOTCampoExtra3Completa, rbOTCampoExtra3Alterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra4))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.CampoExtra4], rbOTCampoExtra4NaoEnviar, rbOTCampoExtra4Completa, rbOTCampoExtra4Alterados);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Midia))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Midia], rbOTMidiaNaoEnviar, rbOTMidiaCompleta, rbOTMidiaAlterados);

                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.ImagemProdutoPrincipal))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.ImagemProdutoPrincipal], rbOTImagemNaoEnviar, rbOTImagemCompleta);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.LimparImagem))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.LimparImagem], rbOTLimparImagemNaoEnviar, rbOTLimparImagemCompleta);
                if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Som))
                    PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Som], rbOTSomNaoEnviar, rbOTSomCompleta, rbOTSomAlterado);
            }
        }

        /// <summary>
        /// Two-option groups pass null for the "changed only" button, so an Alterados value must
        /// not reach this overload.
        /// </summary>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, null);
        }
        /// <summary>
        /// Checks the button that matches the stored option; an enum value with no case here
        /// changes nothing.
        /// </summary>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            switch (opcaoComunicacao)
            {
                case OpcoesComunicacaoEnum.NaoEnviar: rbNaoEnviar.Checked = true; break;
                case OpcoesComunicacaoEnum.Completa: rbCompleta.Checked = true; break;
                // Dereferences rbAlterados, which is null for two-option groups.
                case OpcoesComunicacaoEnum.Alterados: rbAlterados.Checked = true; break;
            }
        }


        #endregion

        #region Eventos

        #region cbSelecionaTodosNao
        /// <summary>
        /// The checkbox works as a one-shot command: it applies "do not send" to every group and
        /// then unchecks itself; that second CheckedChanged event does nothing because of the
        /// guard.
        /// </summary>
        private void cbSelecionaTodosNao_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelecionaTodosNao.Checked)
            {
                SelecionaTodosNAO();
                cbSelecionaTodosNao.Checked = false;
            }
        }
        #endregion

        #region cbSelecionaTodosCompleto
        /// <summary>
        /// Selects "complete" in all 19 groups, the same set of groups that
        /// OpcoesComunicacoesSelecionados reads.
        /// </summary>
        private void SelecionaTodosCompleto()
        {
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
        /// Sets "changed only" on the 12 groups that have that option.
        /// </summary>
        private void SelecionaTodosAlterados()
        {
            // Resetting first means the seven two-option groups (configuration, generic text,
            // message, keyboard, tare, image, clear image) end up with whatever SelecionaTodosNAO
            // sets instead of keeping their previous choice.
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
        /// Same one-shot pattern as the other select-all checkboxes: apply, then uncheck, with the
        /// guard ignoring the event raised by unchecking.
        /// </summary>
        private void cbSelecionaTodosAlterados_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelecionaTodosAlterados.Checked)
            {
                SelecionaTodosAlterados();
                cbSelecionaTodosAlterados.Checked = false;
            }
        }


        #endregion
        #endregion

        #region Eventos


        #region frCadAgendamentoCargas

        /// <summary>
        /// Handler with no body; key presses on the navigator run no logic here.
        /// </summary>
        private void navGeral_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Handler with no body; key presses on the form run no logic here.
        /// </summary>
        private void frCadAgendamentoCargas_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        #endregion

        
        #endregion

        #endregion

        #region membros privados

        /// <summary>
        /// Walks the control tree depth-first and removes every radio button from the tab order;
        /// containers keep their own TabStop, and a radio button's children are not visited.
        /// </summary>
        private void TiraTabStop(Control controle)
        {
            if (controle is RadioButton)
                controle.TabStop = false;
            else
            {
                // Recursion covers nested panels at any depth, so radio buttons inside the
                // per-type panels are reached.
                for (int i = 0; i < controle.Controls.Count; i++)
                    TiraTabStop(controle.Controls[i]);
            }
        }
        /// <summary>
        /// Applies "complete" to every group, then unchecks itself; the guard makes the event
        /// raised by unchecking do nothing.
        /// </summary>
        private void cbSelecionaTodosCompleto_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelecionaTodosCompleto.Checked)
            {
                SelecionaTodosCompleto();
                cbSelecionaTodosCompleto.Checked = false;
            }
        }

        /// <summary>
        /// Adjusts the transmission options area when the form loads: removes its radio buttons
        /// from the tab order, then shows each per-type panel only if the matching system feature
        /// is active.
        /// </summary>
        private void frCadAgendamentoCargas_Load(object sender, EventArgs e)
        {
            // Runs before any panel is hidden, so hidden panels are processed too.
            TiraTabStop(gbOpcoesTrasmissao);
            pCampoExtra1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);
            pCampoExtra2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);
            pCampoExtra3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);
            pCampoExtra4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);
            pFornecedor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);
            pFracionador.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);
            pConservacao.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);
            pImagem.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);
            // The "clear image" panel has no feature check of its own; it follows the image
            // panel's visibility.
            pLimparImagem.Visible = pImagem.Visible;
            pTextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
            pTara.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Tara);
            pSom.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Som);
            pInformacaoExtra.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);
            pInformacaoNutricional.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional);
            pTeclado.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Teclado);
            pMensagem.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Mensagem);
            pMidia.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midia);
        }

        #endregion

        /// <summary>
        /// Releases the designer components container only on explicit disposal, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
