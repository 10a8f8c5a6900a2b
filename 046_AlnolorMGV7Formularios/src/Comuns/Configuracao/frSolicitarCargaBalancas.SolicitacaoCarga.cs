using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using System.Data.SqlClient;
using Alnolor.MGV7.Negocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frSolicitarCargaBalancas : frManutencaoEspecifico
    {










        private void btnSolicitaCarga_Click(object sender, EventArgs e)
        {
            if (InformacoesMGV.ProgramaAtivo())
            {
                this.Cursor = Cursors.WaitCursor;
                string tituloPadrao = Text;

                // In central mode with a store list, each store in turn becomes LojaLogada, its
                // full scale list is reloaded, and the load is requested with the options chosen
                // before the loop. The title shows the current store, and Refresh repaints it before the
                // request runs. The logged store is restored afterwards.
                if (InformacoesMGV.ModoCentral && FListaLojaBalancas != null)
                {
                    TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

                    String tituloIncial = traducaoAlnolor.TraduzTag(22000);
                    LojaTO lojaOriginal = InformacoesMGV.LojaLogada;
                    Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> opcoesEscolhidas = OpcoesComunicacoesSelecionados();

                    foreach (KeyValuePair<String, LojaBalancasTO> loja in FListaLojaBalancas)
                    {
                        // A failure in one store shows a message and the loop moves on to the next
                        // store, so one unreachable database does not stop the others.
                        try
                        {
                            Text = tituloIncial + " [" + loja.Value.Loja.DescricaoTO + "]";
                            LojaNegocio.MarcaLojaSelecionada(loja.Value.Loja);

                            InformacoesMGV.LojaLogada = loja.Value.Loja;
                            PreencheListaDeOpcaoDeComunicacao(opcoesEscolhidas);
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
                    InformacoesMGV.LojaLogada = lojaOriginal;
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
                    configComunicacao.TipoEnvio = TipoEnvioEnum.ListaBalancas;
                else if (rbListaDepartamentos.Checked)
                    configComunicacao.TipoEnvio = TipoEnvioEnum.ListaDepartamentos;

                LojaNegocio lojaNegocio = new LojaNegocio();
                LojaTO lojaTO = new LojaTO();
                lojaTO = (LojaTO)lojaNegocio.SelecionaTOs()[0];

                configComunicacao.Programa = "MGV6";
                configComunicacao.ListaCodigosBalancas = CodigosBalancasSelecionadas();
                if (rbListaDepartamentos.Checked)
                    configComunicacao.ListaCodigosDepartamentos = new List<int>(FListaItensSelecionados.Keys);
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

            listaOpcoesComunicacao.Add(TipoDadoEnum.Configuracao, RetornaOpcaoSelecionada(rbOTConfiguracaoNaoEnviar, rbOTConfiguracaoCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Item, RetornaOpcaoSelecionada(rbOTItemNaoEnviar, rbOTItemCompleta, rbOTItemAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.TextoGenerico, RetornaOpcaoSelecionada(CadastrosSistemaEnum.TextoGenerico, rbOTTextoGenericoNaoEnviar, rbOTTextoGenericoCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Mensagem, RetornaOpcaoSelecionada(CadastrosSistemaEnum.MensagemPublicitaria, rbOTMensagemNaoEnviar, rbOTMensagemCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Teclado, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Teclado, rbOTTecladoNaoEnviar, rbOTTecladoCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.InformacaoExtra, RetornaOpcaoSelecionada(CadastrosSistemaEnum.InformacaoExtra, rbOTInfoExtraNaoEnviar, rbOTInfoExtraCompleta, rbOTInfoExtraAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.InformacaoNutricional, RetornaOpcaoSelecionada(CadastrosSistemaEnum.InformacaoNutricional, rbOTInfoNutricionalNaoEnviar, rbOTInfoNutricionalCompleta, rbOTInfoNutricionalAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Fornecedor, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Fornecedor, rbOTFornecedorNaoEnviar, rbOTFornecedorCompleta, rbOTFornecedorAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Tara, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Tara, rbOTTaraNaoEnviar, rbOTTaraCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Fracionador, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Fracionador, rbOTFracionadorNaoEnviar, rbOTFracionadorCompleta, rbOTFracionadorAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Conservacao, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Conservacao, rbOTConservacaoNaoEnviar, rbOTConservacaoCompleta, rbOTConservacaoAlterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra1, RetornaOpcaoSelecionada(CadastrosSistemaEnum.CampoExtra1, rbOTCampoExtra1NaoEnviar, rbOTCampoExtra1Completa, rbOTCampoExtra1Alterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra2, RetornaOpcaoSelecionada(CadastrosSistemaEnum.CampoExtra2, rbOTCampoExtra2NaoEnviar, rbOTCampoExtra2Completa, rbOTCampoExtra2Alterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra3, RetornaOpcaoSelecionada(CadastrosSistemaEnum.CampoExtra3, rbOTCampoExtra3NaoEnviar, rbOTCampoExtra3Completa, rbOTCampoExtra3Alterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra4, RetornaOpcaoSelecionada(CadastrosSistemaEnum.CampoExtra4, rbOTCampoExtra4NaoEnviar, rbOTCampoExtra4Completa, rbOTCampoExtra4Alterados));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Imagem, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Imagem, rbOTImagemNaoEnviar, rbOTImagemCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.LimparImagem, RetornaOpcaoSelecionada(rbOTLimparImagemNaoEnviar, rbOTLimparImagemCompleta));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Som, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Som, rbOTSomNaoEnviar, rbOTSomCompleta, rbOTSomAlterado));
            listaOpcoesComunicacao.Add(TipoDadoEnum.Midia, RetornaOpcaoSelecionada(CadastrosSistemaEnum.Midias, rbOTMidiaNaoEnviar, rbOTMidiaCompleta, rbOMidiaAlterados));

            return listaOpcoesComunicacao;
        }
    }
}
