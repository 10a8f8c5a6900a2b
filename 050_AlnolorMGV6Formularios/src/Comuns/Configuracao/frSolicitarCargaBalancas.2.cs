using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Enums;
using System.Data.SqlClient;
using Alnolor.MGV6.Negocio;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frSolicitarCargaBalancas : frManutencaoEspecifico
    {

        /// <summary>
        /// Only the data kinds present in the dictionary change their radio buttons. Missing kinds
        /// keep whatever is checked now. Kinds with only two buttons have no "changed only" option.
        /// </summary>
        private void PreencheListaDeOpcaoDeComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoesComunicacao)
        {
            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.AberturaConfiguracao))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.AberturaConfiguracao], rbOTConfiguracaoNaoEnviar, rbOTConfiguracaoCompleta);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Item))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Item], rbOTItemNaoEnviar, rbOTItemCompleta, rbOTItemAlterados);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.TextoGenerico))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.TextoGenerico], rbOTTextoGenericoNaoEnviar, rbOTTextoGenericoCompleta);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Mensagem))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Mensagem], rbOTMensagemNaoEnviar, rbOTMensagemCompleta);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Teclado))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Teclado], rbOTTecladoNaoEnviar, rbOTTecladoCompleta);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoExtra))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.InformacaoExtra], rbOTInfoExtraNaoEnviar, rbOTInfoExtraCompleta, rbOTInfoExtraAlterados);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoNutricional))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.InformacaoNutricional], rbOTInfoNutricionalNaoEnviar, rbOTInfoNutricionalCompleta, rbOTInfoNutricionalAlterados);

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

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Imagem))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Imagem], rbOTImagemNaoEnviar, rbOTImagemCompleta);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.LimparImagem))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.LimparImagem], rbOTLimparImagemNaoEnviar, rbOTLimparImagemCompleta);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Som))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Som], rbOTSomNaoEnviar, rbOTSomCompleta, rbOTSomAlterado);

            if (listaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Midia))
                PopulaConfiguracao(listaOpcoesComunicacao[TipoDadoEnum.Midia], rbOTMidiaNaoEnviar, rbOTMidiaCompleta, rbOMidiaAlterados);
        }

        #region Eventos

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbListaDepartamentos.Checked)
                {
                    frSelecionarDepartamentos frSelecionarDepartamentos = new frSelecionarDepartamentos(TipoDadoEnum.Departamento);
                    // The current keys are passed as a copy to preselect items in the dialog. The
                    // selection is replaced only when the dialog returns OK.
                    frSelecionarDepartamentos.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

                    if (frSelecionarDepartamentos.ShowDialog() == DialogResult.OK)
                    {
                        FListaItensSelecionados = frSelecionarDepartamentos.DepartamentosSelecionados;
                        PopulaComboItensSelecionados(TipoEnvioEnum.Departamento);
                    }
                }
                else
                {
                    frSelecionarBalancas frSelecionarBalancas = new frSelecionarBalancas();
                    frSelecionarBalancas.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

                    if (frSelecionarBalancas.ShowDialog() == DialogResult.OK)
                    {
                        FListaItensSelecionados = frSelecionarBalancas.BalancasSelecionadas;
                        PopulaComboItensSelecionados(TipoEnvioEnum.Balanca);
                    }
                }
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                ErroConexao();
            }
            catch (SqlException)
            {
                ErroConexao();
            }
        }

        /// <summary>
        /// This replaces the selection with every scale of the logged store. Negative codes are
        /// generic family codes and get fixed labels instead of a numbered one.
        /// </summary>
        private void CarregaTodasBalancas()
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            FListaItensSelecionados.Clear();

            BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<int> listaBalancas = balancaNegocio.ConsultaCodigosBalancas(true);

            string textoBalanca = traducaoAlnolor.TraduzTag(Convert.ToInt32("22048"));

            foreach (int codigoBalanca in listaBalancas)
            {
                if (codigoBalanca == -1)
                    FListaItensSelecionados.Add(codigoBalanca, "PrixII/PrixIII");
                else if (codigoBalanca == -2)
                    FListaItensSelecionados.Add(codigoBalanca, "2090/2124/2180");  //Quando solicitar carga de todas as balanças, emitir o código generico para balanças IAD.
                else
                    FListaItensSelecionados.Add(codigoBalanca, textoBalanca + " " + codigoBalanca.ToString().PadLeft(2, '0'));
            }
            PopulaComboItensSelecionados(TipoEnvioEnum.TodasBalancas);
        }

        /// <summary>
        /// The scale codes from both configuration sources are merged into one dictionary. A code
        /// returned twice would make Add throw ArgumentException.
        /// </summary>
        private void CarregaListaBalancas(Int32 codigoConfComunicacao)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            List<int> listaBalancas = new List<int>();
            FListaItensSelecionados.Clear();
            ConfComunicacaoBalancaMGVIIINegocio configComunicacaoMGVIIINegocio = new ConfComunicacaoBalancaMGVIIINegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ConfComunicacaoBalancaNegocio configComunicacaoMGVIVNegocio = new ConfComunicacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            // Family enum values are stored as int keys, so negative family codes line up with the
            // generic labels below.
            List<FamiliaBalancaMGV3Enum> listaFamiliaMGVIII = configComunicacaoMGVIIINegocio.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(codigoConfComunicacao);
            foreach (FamiliaBalancaMGV3Enum codigoFamiliaBalanca in listaFamiliaMGVIII)
            {
                listaBalancas.Add((int)codigoFamiliaBalanca);
            }

            listaBalancas.AddRange(configComunicacaoMGVIVNegocio.ConsultaCodBalancasConfComunicacaoBalanca(codigoConfComunicacao, null));

            string textoBalanca = traducaoAlnolor.TraduzTag(Convert.ToInt32("22048"));

            foreach (int codigoBalanca in listaBalancas)
            {
                if (codigoBalanca == -1)    //Tratamento do novo padrão
                    FListaItensSelecionados.Add(codigoBalanca, "PrixII/PrixIII");
                else if(codigoBalanca == -2)
                    FListaItensSelecionados.Add(codigoBalanca, "2090/2124/2180");   //Balanças que usam o protocolo IAD e emitem código 0
                else
                    FListaItensSelecionados.Add(codigoBalanca, textoBalanca + " " + codigoBalanca.ToString().PadLeft(2, '0'));
            }

            PopulaComboItensSelecionados(TipoEnvioEnum.Balanca);
        }

        /// <summary>
        /// The departments come from the given communication configuration. Add throws if a
        /// department code repeats.
        /// </summary>
        private void CarregaListaDepartamentos(Int32 codigoConfComunicacao)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            List<int> listaDepartamentos = new List<int>();
            ConfiguracaoComunicacaoNegocio configuracaoComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            FListaItensSelecionados.Clear();

            listaDepartamentos.AddRange(configuracaoComunicacaoNegocio.ConsultaCodigosDepartamentos(codigoConfComunicacao));

            string textoDepartamento = traducaoAlnolor.TraduzTag(Convert.ToInt32("22049"));

            foreach (int codigoDep in listaDepartamentos)
            {
                FListaItensSelecionados.Add(codigoDep, textoDepartamento + " " + codigoDep.ToString().PadLeft(2, '0'));
            }
            PopulaComboItensSelecionados(TipoEnvioEnum.Departamento);
        }

        /// <summary>
        /// Rebuilds the list box from FListaItensSelecionados and turns the transmission options on
        /// or off. When the dictionary is empty, only the list box is cleared and the options keep
        /// their current state.
        /// </summary>
        private void PopulaComboItensSelecionados(TipoEnvioEnum tipo)
        {
            if (FListaItensSelecionados.Count > 0)
            {
                // For scale selections, the codes in ListaBalancasInativas are dropped from the
                // dictionary before the list box is filled, so they are neither shown nor sent.
                // Department codes are never filtered here.
                if (tipo != TipoEnvioEnum.Departamento)
                    LimpaListaItensSelecionados();

                lbxItensSelecionados.Items.Clear();
                foreach (String descricao in new List<String>(FListaItensSelecionados.Values))
                    lbxItensSelecionados.Items.Add(descricao);

                bool inativas = false;

                //Verifica se e inativa somente naquelas telas identicas, ou seja, sem possiblidade de haver mix de balancas inativas e ativas.
                if (tipo != TipoEnvioEnum.Departamento)
                {
                    List<int> listaBalancasSelecionadas = new List<int>(FListaItensSelecionados.Keys);
                    foreach (int balancaSelecionada in listaBalancasSelecionadas)
                    {
                        if( balancaSelecionada < 0)
                        {
                            inativas = true;
                            break;
                        }
                    }

                    // This loop runs after the negative check so that any positive code overrides
                    // it.
                    foreach (int balancaSelecionada in listaBalancasSelecionadas)
                    {
                        if (balancaSelecionada > 0)
                        {
                            inativas = false;
                            break;
                        }
                    }

                }
                                
                if (inativas)
                {
                    DesabilitaOpcoesTransmissao();
                }
                else
                {

                    HabilitaOpcoesTransmissao();
                }
            }
            else
                lbxItensSelecionados.Items.Clear();
        }

        private void LimpaListaItensSelecionados()
        {
            foreach (int codBalanca in ListaBalancasInativas)
            {
                if (FListaItensSelecionados.ContainsKey(codBalanca))
                    FListaItensSelecionados.Remove(codBalanca);
            }
        }

        private void DesabilitaOpcoesTransmissao()
        {
            // All data kinds are set to "do not send" before the group box is disabled. The user
            // then cannot leave a hidden send choice that still ends up in
            // OpcoesComunicacoesSelecionados.
            SelecionaTodosNAO();
            gbOpcoesTrasmissao.Enabled = false;
        }

        private void HabilitaOpcoesTransmissao()
        {
            // Enabling depends on the user's transmission permission, so a selection of active
            // scales can still leave the options locked.
            gbOpcoesTrasmissao.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Sistema_Transmissao);
        }

        private void btnSolicitaCarga_Click(object sender, EventArgs e)
        {
            if (InformacoesMGV.ProgramaAtivo())
            {
                this.Cursor = Cursors.WaitCursor;
                string tituloPadrao = Text;

                // In central mode with a store list, each store in turn becomes LojaLogada, its
                // full scale list is reloaded, and the load is requested with the options already
                // on screen. The title shows the current store, and Refresh repaints it before the
                // request runs.
                if (InformacoesMGV.ModoCentral && FListaLojaBalancas != null)
                {
                    TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

                    String tituloIncial = traducaoAlnolor.TraduzTag(22000);

                    foreach (KeyValuePair<String, LojaBalancasTO> loja in FListaLojaBalancas)
                    {
                        // A failure in one store shows a message and the loop moves on to the next
                        // store, so one unreachable database does not stop the others.
                        try
                        {
                            Text = tituloIncial + " [" + loja.Value.Loja.DescricaoTO + "]";
                            LojaNegocio.MarcaLojaSelecionada(loja.Value.Loja);

                            InformacoesMGV.LojaLogada = loja.Value.Loja;
                            CarregaTodasBalancas();
                            Refresh();

                            // In this mode SolicitaCarga does not show the success message. The
                            // message is shown only once, after the loop, even if some stores
                            // failed.
                            SolicitaCarga();
                        }
                        catch (Exception)
                        {
                            ExibeMensagemPersonalizada(10, "Não foi possível acessar o banco de dados.", "Mensagem de erro", true);
                        }
                    }
                    Text = tituloIncial;
                    ApresentaMensagemSucessoSolicitacao();
                }
                else
                {
                    SolicitaCarga();
                }

                // The title and cursor are restored on both paths. An exception that escapes
                // SolicitaCarga on the single-store path would skip this and leave the wait cursor
                // showing.
                Text = tituloPadrao;
                this.Cursor = Cursors.Default;
            }
            else
                ExibeMensagemPersonalizada(10, 130516, 44, false);
        }

        private void SolicitaCarga()
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            try
            {
                // The checks run in this order: empty selection, invalid retry count, then
                // confirmation when pending logs exist. Any of them ends the request without
                // saving anything.
                if (lbxItensSelecionados.Items.Count == 0)
                {
                    // With "all scales" an empty list means the store has no scales, so only a
                    // notice is shown. For a manual selection the list box is also marked with an
                    // error.
                    if (rbTodasBalancas.Checked)
                        MostraMensagem(int.Parse("22500"));
                    else
                    {
                        FProvedorErros.SetError(lbxItensSelecionados, traducaoAlnolor.TraduzTag("20000"));
                        CustomMessageBox.Erro(this, int.Parse("20000"));
                    }
                    return;
                }

                if (txtNumeroTentativas.ProvedorErros.GetError(txtNumeroTentativas) != string.Empty)
                {
                    CustomMessageBox.Erro(this, txtNumeroTentativas.ProvedorErros.GetError(txtNumeroTentativas));
                    return;
                }

                // When logs are pending, the user must answer Yes to go on. No cancels this
                // request, and in central mode only this store is skipped.
                if (FFoiGeradoLog)
                {
                    String alertaSolicitacaoCargaComPendencias = traducaoAlnolor.TraduzTag(Convert.ToInt32("22046"));
                    if (DialogResult.No == CustomMessageBox.Alerta(this, alertaSolicitacaoCargaComPendencias, MessageBoxButtons.YesNo))
                    {
                        return;
                    }
                }

                ConfiguracaoComunicacaoTO configComunicacao = new ConfiguracaoComunicacaoTO();

                // If none of the three radio buttons is checked, TipoEnvio keeps its default value
                // from the transfer object.
                if (rbTodasBalancas.Checked)
                    configComunicacao.TipoEnvio = TipoEnvioEnum.TodasBalancas;
                else if (rbListaBalancas.Checked)
                    configComunicacao.TipoEnvio = TipoEnvioEnum.Balanca;
                else if (rbListaDepartamentos.Checked)
                    configComunicacao.TipoEnvio = TipoEnvioEnum.Departamento;

                LojaNegocio lojaNegocio = new LojaNegocio();
                LojaTO lojaTO = new LojaTO();
                lojaTO = (LojaTO)lojaNegocio.SelecionaTOs()[0];

                configComunicacao.Programa = "MGV6";
                configComunicacao.ListaCodigosBalancas = CodigosBalancasSelecionadas();
                configComunicacao.ListaOpcoesComunicacao = OpcoesComunicacoesSelecionados();
                // This assumes the retry text is numeric. The error-provider check above is the
                // only guard, and a non-numeric value would throw a FormatException, which is not
                // caught here.
                configComunicacao.NumeroTentativas = Convert.ToInt32(txtNumeroTentativas.Text);

                configComunicacao.Simultaneidade = ckSimultaneidade.Checked;

                configComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.Balanca;

                ConfiguracaoComunicacaoNegocio negocioConfiguracaoComunicacao = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                // NovoRegistro marks the request as a new record, so each call queues a separate
                // load instead of updating an earlier one.
                negocioConfiguracaoComunicacao.NovoRegistro = true;
                if (negocioConfiguracaoComunicacao.SolicitarCargaBalancas(configComunicacao))
                {
                    // The success message is shown here only outside the central multi-store loop,
                    // which shows it itself.
                    if (!InformacoesMGV.ModoCentral || FListaLojaBalancas == null)
                        ApresentaMensagemSucessoSolicitacao();
                }
                else
                    MostraErroCadastro();
            }
            catch (SqlException)
            {
                MostraMensagem("Não foi possível acessar o banco de dados.");
            }
        }

        private void ApresentaMensagemSucessoSolicitacao()
        {
            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(116707);
            Boolean confirmaPrenchido;

            // The user can choose to open the transmission status screen. The second argument
            // tells that screen whether this was a multi-store request.
            ExibeMensagemPersonalizada(10, Convert.ToInt32("22047"), 55, false, true, titulo, out confirmaPrenchido);

            if (confirmaPrenchido)
            {
                frConsultarEstadoTransmissao frConsultarEstadoTransmissao = new frConsultarEstadoTransmissao(true, FListaLojaBalancas != null);
                frConsultarEstadoTransmissao.ShowDialog();
            }
        }

        /// <summary>
        /// Every data kind is added exactly once, so the dictionary always holds all kinds. The
        /// kinds that take a CadastrosSistemaEnum use the registry they depend on when the option
        /// is resolved. Configuration and image clearing have no registry.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> OpcoesComunicacoesSelecionados()
        {
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            listaOpcoesComunicacao.Add(TipoDadoEnum.AberturaConfiguracao, RetornaOpcaoSelecionada(rbOTConfiguracaoNaoEnviar, rbOTConfiguracaoCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Item, RetornaOpcaoSelecionada(rbOTItemNaoEnviar, rbOTItemCompleta, rbOTItemAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.TextoGenerico, RetornaOpcaoSelecionada(CadastrosSistemaEnum.TextoGenerico, rbOTTextoGenericoNaoEnviar, rbOTTextoGenericoCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Mensagem, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Mensagem, rbOTMensagemNaoEnviar, rbOTMensagemCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Teclado, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Teclas, rbOTTecladoNaoEnviar, rbOTTecladoCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.InformacaoExtra, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Rodapes, rbOTInfoExtraNaoEnviar, rbOTInfoExtraCompleta, rbOTInfoExtraAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.InformacaoNutricional, RetornaOpcaoSelecionada(CadastrosSistemaEnum.RodapeNutricional, rbOTInfoNutricionalNaoEnviar, rbOTInfoNutricionalCompleta, rbOTInfoNutricionalAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Fornecedor, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Fornecedores, rbOTFornecedorNaoEnviar, rbOTFornecedorCompleta, rbOTFornecedorAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Tara, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Tara, rbOTTaraNaoEnviar, rbOTTaraCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Fracionador, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Fracionador, rbOTFracionadorNaoEnviar, rbOTFracionadorCompleta, rbOTFracionadorAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Conservacao, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Conservacao, rbOTConservacaoNaoEnviar, rbOTConservacaoCompleta, rbOTConservacaoAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra1, RetornaOpcaoSelecionada(CadastrosSistemaEnum.CampoExtra1, rbOTCampoExtra1NaoEnviar, rbOTCampoExtra1Completa, rbOTCampoExtra1Alterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra2, RetornaOpcaoSelecionada(CadastrosSistemaEnum.CampoExtra2, rbOTCampoExtra2NaoEnviar, rbOTCampoExtra2Completa, rbOTCampoExtra2Alterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra3, RetornaOpcaoSelecionada(CadastrosSistemaEnum.CampoExtra3, rbOTCampoExtra3NaoEnviar, rbOTCampoExtra3Completa, rbOTCampoExtra3Alterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra4, RetornaOpcaoSelecionada(CadastrosSistemaEnum.CampoExtra4, rbOTCampoExtra4NaoEnviar, rbOTCampoExtra4Completa, rbOTCampoExtra4Alterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Imagem, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Imagens, rbOTImagemNaoEnviar, rbOTImagemCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.LimparImagem, RetornaOpcaoSelecionada(rbOTLimparImagemNaoEnviar, rbOTLimparImagemCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Som, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Sons, rbOTSomNaoEnviar, rbOTSomCompleta, rbOTSomAlterado));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Midia, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Midias, rbOTMidiaNaoEnviar, rbOTMidiaCompleta, rbOMidiaAlterados));

            return listaOpcoesComunicacao;
        }
        #endregion
    }
}
