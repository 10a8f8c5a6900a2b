/*
 * Imports conservation records that arrive as a list of ConservacaoTO. ProcessaImportacao skips
 * every record whose code ListaCodigosDuplicados reports and logs each such code once. When the
 * maintenance mode for Conservacao is ExcluirIncluir, it detaches stored codes missing from the
 * import from items, then hands them to the base exclusion step. Salva then pushes each remaining
 * record through SalvaConservacao. The lazily built Negocio and ListaConservacoesCadastradas both
 * use ConexaoBD and are loaded once per instance, so comparisons use the stored data as it was
 * first read. Each phase drives its own progress stage.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoConservacao : ImportacaoTemplateAbstract
    {
        #region Propriedades

        /// <summary>
        /// Created on first use and reused for every record, so per-record settings such as
        /// NovoRegistro and Codigo must be set again before each Salva.
        /// </summary>
        private ConservacaoNegocio FNegocio;

        private ConservacaoNegocio Negocio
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

        private IDictionary<string, AbstractTO> FListaConservacoesCadastradas;

        /// <summary>
        /// Loaded from the database on first access and never refreshed. Later exclusions and saves
        /// in this run are not reflected here.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaConservacoesCadastradas
        {
            get
            {
                if (FListaConservacoesCadastradas == null)
                {
                    ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(this.NumeroUnidadeNegocio);
                    conservacaoNegocio.Conexao = ConexaoBD;

                    FListaConservacoesCadastradas = conservacaoNegocio.SelecionaDicionarioTOs();
                }

                return FListaConservacoesCadastradas;
            }
        }

        #endregion

        #region Construtor

        public ImportacaoConservacao(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoConservacao.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Métodos Abstratos

        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lstAbstractTO.Count, "116601");

            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio balanca = new BalancaNegocio(this.NumeroUnidadeNegocio);
            balanca.Conexao = ConexaoBD;

            ConservacaoNegocio conservacaoNegocio = this.Negocio;

            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // A second dictionary makes sure each duplicated code is logged once. For example,
            // with codes A, B, A where A is reported, the first A logs tag 48505 and the second A
            // is only skipped. Only B reaches listaRegistroSemDuplicidade.
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            Dictionary<string, int> listaCodigoDuplicadoLog = new Dictionary<string, int>();

            foreach (ConservacaoTO conservacao in lstAbstractTO)
            {
                this.EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                if (listaCodigosDuplicados.ContainsKey(conservacao.Codigo))
                {
                    if (!listaCodigoDuplicadoLog.ContainsKey(conservacao.Codigo))
                    {
                        listaCodigoDuplicadoLog.Add(conservacao.Codigo, 0);
                        InformacoesLog informacoesLog = new InformacoesLog();
                        informacoesLog.Codigo = conservacao.Codigo;
                        informacoesLog.TagOuMensagem = "48505";
                        informacoesLog.InfoAuxiliar = new string[] { conservacao.Codigo };
                        informacoesLog.TagInfoMensagem = Convert.ToInt32("48505");
                        LogErro.RegistraLog(informacoesLog);
                    }
                }
                else
                {
                    listaRegistroSemDuplicidade.Add(conservacao.Codigo, conservacao);
                }

            }

            BarraProgresso.FinalizaProgresso();
            
            // Exclusion only happens in ExcluirIncluir mode. In any other mode, stored records
            // missing from the import are left as they are.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Conservacao] == ManutencaoArquivoEnum.ExcluirIncluir)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaConservacoesCadastradas.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = listaRegistroSemDuplicidade;
                exclusaoEntidadesTO.TagMensagemExibicao = "48510";
                exclusaoEntidadesTO.NomeTabela = "tbConservacao";
                exclusaoEntidadesTO.NomeColuna = "CNS_CODIGO";
                // Stored codes that are absent from the import are detached from items before the
                // base exclusion step receives them.
                DesassociaItem(exclusaoEntidadesTO);
                base.ProcessaExclusaoIncluindo(exclusaoEntidadesTO, this.Negocio);
            }

            lstAbstractTO = new List<AbstractTO>(listaRegistroSemDuplicidade.Values);

            Salva(lstAbstractTO);
        }

        /// <summary>
        /// The item list is queried only once, on the first stored code that is missing from the
        /// import. If every stored code was imported, no item query is made.
        /// </summary>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;

            List<AbstractTO> itensCadastrados = null;

            foreach (ConservacaoTO conservacao in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(conservacao.Codigo))
                {
                    if (itensCadastrados == null)
                        itensCadastrados = itemNegocio.SelecionaTOs();

                    itemNegocio.DesassociaConservacao(itensCadastrados, conservacao.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            // A new progress stage is opened only when there is something to save.
            // FinalizaProgresso is still called for an empty list.
            if (lstAbstractTO.Count > 0)
            {
                this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lstAbstractTO.Count, "48510");

                BarraProgresso.ExibeProgresso("48510");
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }

            foreach (AbstractTO conservacao in lstAbstractTO)
            {
                this.EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                SalvaConservacao(conservacao);
            }

            BarraProgresso.FinalizaProgresso();
        }


        private void SalvaConservacao(AbstractTO conservacao)
        {
            try
            {
                ConservacaoTO conservacaoTO = (ConservacaoTO)conservacao;
                ConservacaoTO conservacaoCadastrada = new ConservacaoTO();

                ConservacaoNegocio conservacaoNegocio = this.Negocio;

                bool salva = true;
                bool testaproxcadasmanual = true;

                // Formatting applies only when Dados is non-empty and centralization is on for
                // Conservacao. The text is broken into NumeroLinhas lines of 56 characters,
                // centered, and padded on the right, with CRLF separators. It happens before the
                // comparison, so the formatted text is what gets compared with the stored record.
                if (!String.IsNullOrEmpty(conservacaoTO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Conservacao])
                {
                    conservacaoTO.Dados = Formatacao.InsereQuebraDeLinha(conservacaoTO.Dados, 56, conservacaoTO.NumeroLinhas, "\r\n");
                    conservacaoTO.Dados = Formatacao.AlinharTexto(conservacaoTO.Dados, 56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    conservacaoTO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(conservacaoTO.Dados, 56, "\r\n");
                }

                if (!ListaConservacoesCadastradas.ContainsKey(conservacaoTO.Codigo))
                {
                    conservacaoNegocio.NovoRegistro = true;
                }
                else
                {
                    conservacaoCadastrada = (ConservacaoTO)ListaConservacoesCadastradas[conservacaoTO.Codigo];
                    conservacaoNegocio.NovoRegistro = false;
                    // The change check runs before AtualizaDados loads the imported TO into the
                    // business object.
                    salva = ConservacaoAlterada(conservacaoCadastrada, conservacaoTO);
                    conservacaoNegocio.AtualizaDados(conservacaoTO);

                }

                // An existing record is saved only when text-file registration is enabled for
                // Conservacao and a field differs. New records are always saved, unless an
                // exception occurs.
                if ((!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Conservacao]) && (!conservacaoNegocio.NovoRegistro))
                {
                    testaproxcadasmanual = false;
                }


                if (salva & testaproxcadasmanual)
                {
                    conservacaoNegocio.Codigo = conservacaoTO.Codigo;
                    conservacaoNegocio.Dados = conservacaoTO.Dados;
                    conservacaoNegocio.Observacao = conservacaoTO.Observacao;

                    conservacaoNegocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception)
            {
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.Codigo = conservacao.Codigo;
                informacoesLog.TagOuMensagem = "48501";
                informacoesLog.InfoAuxiliar = new string[] { conservacao.Codigo };
                LogErro.RegistraLog(informacoesLog);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Only Observacao and Dados are compared, because Codigo already matched through the
        /// dictionary key.
        /// </summary>
        private bool ConservacaoAlterada(ConservacaoTO conservacaoCadastrada, ConservacaoTO conservacaoTO)
        {
            if (conservacaoCadastrada.Observacao != conservacaoTO.Observacao
                ||
               conservacaoCadastrada.Dados != conservacaoTO.Dados)
            {
                return true;
            }
            return false;
        }

        #endregion Métodos

        #region Overrides

        protected override string DescricaoEntidade()
        {
            return (TraducaoAlnolor.TraduzTagCache("110004"));
        }

        #endregion
    }
}
