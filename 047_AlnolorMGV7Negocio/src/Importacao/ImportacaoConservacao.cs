using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class ImportacaoConservacao : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Line width used for breaking, centering and right-padding conservation text.
        /// </summary>
        private const int TamanhoMensagensBalanca = 56;
        ConservacaoNegocio FNegocio;
        IDictionary<string, AbstractTO> FListaConservacoesCadastradas;

        /// <summary>
        /// Created on first use and then reused for every record. NovoRegistro and the field values
        /// are overwritten per record before each Salva.
        /// </summary>
        ConservacaoNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new ConservacaoNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }
                return FNegocio;
            }
        }
        /// <summary>
        /// Loaded from the database once, on first access, and kept for the whole run. Records
        /// saved or excluded during this import are not reflected in it.
        /// </summary>
        IDictionary<string, AbstractTO> ListaConservacoesCadastradas
        {
            get
            {
                if (FListaConservacoesCadastradas == null)
                {
                    ConservacaoNegocio d = new ConservacaoNegocio(NumeroUnidadeNegocio);
                    d.Conexao = ConexaoBD;
                    FListaConservacoesCadastradas = d.SelecionaDicionarioTOs();
                }
                return FListaConservacoesCadastradas;
            }
        }

        public ImportacaoConservacao(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = Constantes.APPFILE_CONSERVACAO_ERRO_IMPORTACAO;
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            // The count covers every input record, duplicates included, since each one advances
            // the progress.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, Constantes.TAG_MENSAGEM_IMPORTACAO);
            BarraProgresso.ExibeProgresso(Constantes.TAG_MENSAGEM_IMPORTACAO);
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio negBalanca = new BalancaNegocio(NumeroUnidadeNegocio);
            negBalanca.Conexao = ConexaoBD;
            ConservacaoNegocio negocio = Negocio;

            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            Dictionary<string, int> listaCodigoDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            Dictionary<string, int> codigosJaAvisados = new Dictionary<string, int>();
            // Each item is cast to ConservacaoTO by the foreach. An item of another TO type throws
            // InvalidCastException.
            foreach (ConservacaoTO conservacaoTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                // The code without leading zeros is used only for the duplicate check. The kept
                // dictionary below is keyed by the raw code.
                string codigoProcessado = RetiraZeroEsquerda(conservacaoTO.Codigo);
                // Every record whose code is in the duplicate list is dropped, not only the extra
                // copies. For example, if "7" is reported, both "007" and "7" are skipped and a
                // single warning is logged.
                if (listaCodigoDuplicados.ContainsKey(codigoProcessado))
                {
                    if (!codigosJaAvisados.ContainsKey(codigoProcessado))
                    {
                        codigosJaAvisados.Add(codigoProcessado, 0);
                        InformacoesLog info = new InformacoesLog();
                        string msg = TraducaoAlnolor.TraduzTagCache(Constantes.TAG_CODIGO_REPETIDO);
                        info.Codigo = codigoProcessado;
                        info.TagOuMensagem = String.Format(msg, codigoProcessado);
                        info.InfoAuxiliar = new String[] { codigoProcessado };
                        info.TagInfoMensagem = Convert.ToInt32(Constantes.TAG_CODIGO_REPETIDO);
                        LogErro.RegistraLog(info);
                    }
                }
                else
                {
                    listaRegistroSemDuplicidade.Add(conservacaoTO.Codigo, conservacaoTO);
                }
            }
            BarraProgresso.FinalizaProgresso();
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Conservacao] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaConservacoesCadastradas.Values);
                // Built from the kept records only, so a code dropped as a duplicate counts as
                // absent from the import.
                exclusaoEntidadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(listaRegistroSemDuplicidade.Values);
                exclusaoEntidadesTO.TagMensagemExibicao = "48510";
                exclusaoEntidadesTO.NomeTabela = Constantes.NOME_TABELA_CONSERVACAO;
                exclusaoEntidadesTO.NomeColuna = Constantes.NOME_COLUNA_CODIGO_CONSERVACAO;
                // Items are unlinked from the missing conservations before
                // ProcessaExclusaoIncluindo acts on those conservations.
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, Negocio);
            }
            // Only the deduplicated records go on to be saved.
            lstAbstractTO = new List<AbstractTO>(listaRegistroSemDuplicidade.Values);
            Salva(lstAbstractTO);
        }

        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio negocioItem = new ItemNegocio(NumeroUnidadeNegocio);
            negocioItem.Conexao = ConexaoBD;
            List<AbstractTO> listaItensTO = null;
            foreach (ConservacaoTO itemListaCadastradas in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                // The imported dictionary is looked up by the code converted to int. A non-numeric
                // stored code makes Convert.ToInt32 throw FormatException.
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(itemListaCadastradas.Codigo)))
                {
                    // The item list is loaded only when the first unmatched conservation is found,
                    // and then reused for the rest.
                    if (listaItensTO == null)
                    {
                        listaItensTO = negocioItem.SelecionaTOs();
                    }
                    negocioItem.DesassociaConservacao(listaItensTO, itemListaCadastradas.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            // A new progress phase is started only for a non-empty list, but FinalizaProgresso is
            // called in either case.
            if (lstAbstractTO.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "48510");
                BarraProgresso.ExibeProgresso("48510");
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }

            foreach (AbstractTO conservacaoTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaConservacao(conservacaoTO);
            }
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Each record has its own try, so a failing record is logged and the loop in Salva goes on
        /// with the next one.
        /// </summary>
        private void SalvaConservacao(AbstractTO conservacao)
        {
            try
            {
                ConservacaoTO conservacaoTO = (ConservacaoTO)conservacao;
                ConservacaoTO conservacaoCadastrada = new ConservacaoTO();
                ConservacaoNegocio negocio = Negocio;
                bool pode = true;
                bool salva = true;

                if (!String.IsNullOrEmpty(conservacaoTO.Dados))
                {
                    // With centralization on, the text is broken into NumeroLinhas lines of 56
                    // characters, centered, and padded on the right to 56. These steps run in that
                    // order, each one using the previous result.
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Conservacao])
                    {
                        conservacaoTO.Dados = Formatacao.InsereQuebraDeLinha(conservacaoTO.Dados, TamanhoMensagensBalanca, conservacaoTO.NumeroLinhas, Constantes.DEFAULT_NEWLINE);
                        conservacaoTO.Dados = Formatacao.AlinharTexto(conservacaoTO.Dados, TamanhoMensagensBalanca, TipoAlinhamentoEnum.CentralizadoTexto, Constantes.DEFAULT_NEWLINE);
                        conservacaoTO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(conservacaoTO.Dados, TamanhoMensagensBalanca, Constantes.DEFAULT_NEWLINE);
                    }
                }

                // A code not in the stored dictionary is inserted. Otherwise the stored record is
                // loaded into the business object and compared with the import.
                if (!ListaConservacoesCadastradas.ContainsKey(conservacaoTO.Codigo))
                {
                    negocio.NovoRegistro = true;
                }
                else
                {
                    conservacaoCadastrada = (ConservacaoTO)ListaConservacoesCadastradas[conservacaoTO.Codigo];
                    negocio.NovoRegistro = false;
                    // pode stays false when neither the observation nor the text has changed, so
                    // identical records are not saved again.
                    pode = ConservacaoAlterada(conservacaoCadastrada, conservacaoTO);
                    negocio.AtualizaDados(conservacaoTO);
                }

                // When saving from text files is off for conservations, only new records are saved
                // and existing ones are left as they are.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CONSERVACAO] && !negocio.NovoRegistro)
                {
                    salva = false;
                }
                if (pode && salva)
                {
                    negocio.Codigo = conservacaoTO.Codigo;
                    negocio.Dados = conservacaoTO.Dados;
                    negocio.Observacao = conservacaoTO.Observacao;
                    negocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog info = new InformacoesLog();
                info.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(info);
            }
            catch (Exception e)
            {
                // Any other error is logged with the translated message for this conservation's
                // code, followed by the exception text.
                LogErro.GravaLogErro(String.Format(TraducaoAlnolor.TraduzTagCache(ConstantesTags.TAG_CONSERVACAO_COM_ERRO), conservacao.Codigo) + " " + e.Message);
            }
        }

        /// <summary>
        /// Reports a change when the observation differs or the text differs. Only trailing
        /// whitespace of the imported text is trimmed, and null stays null. For example, stored
        /// "ABC" and imported "ABC   " count as unchanged, which also absorbs the right-padding
        /// added by the formatting.
        /// </summary>
        private bool ConservacaoAlterada(ConservacaoTO conservacaoCadastrada, ConservacaoTO conservacaoTO)
        {
            string dadosCadastrado = conservacaoCadastrada.Dados;

            string dadosImportado = conservacaoTO.Dados;
            dadosImportado = dadosImportado?.TrimEnd();

            if (conservacaoCadastrada.Observacao != conservacaoTO.Observacao ||
                dadosCadastrado != dadosImportado)
            {
                return true;
            }
            return false;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache(ConstantesTags.TAG_CONSERVACAO);
        }
    }
}
