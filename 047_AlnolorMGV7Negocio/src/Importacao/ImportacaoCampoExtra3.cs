/*
 * Imports a batch of CampoExtra3 records. ProcessaImportacao first drops every record whose code
 * ListaCodigosDuplicados reports as repeated, logging each such code once. When configured, it
 * then handles registered records that are absent from the import, and finally hands the rest to
 * Salva, which saves them one at a time. Persistence goes through one lazily created
 * CampoExtra3Negocio reused for every record. A dictionary of registered records, read once and
 * cached, decides between insert and update. A failure on one record is logged and the loop moves
 * on to the next.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;


namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// <list type="">
    ///     <listheader>
    ///         <description>Classe de regra de negócio da importação de CampoExtra3.</description>
    ///     </listheader>
    /// </list>
    /// </summary>
    /// <remarks>
    ///     <para>Responsabilidade: Todas as regras de <see cref="CampoExtra3TO"/>.</para>
    /// </remarks>
    internal class ImportacaoCampoExtra3 : ImportacaoTemplateAbstract
    {
        private CampoExtra3Negocio FNegocio;

        #region Propriedades

        /// <summary>
        /// Created on first read with the unit number and connection. The same instance is passed
        /// to ProcessaExclusaoIncluindo and reused by every SalvaCampoExtra3 call, so its
        /// NovoRegistro and FCampoExtra3TO carry over between records and are set again for each
        /// one.
        /// </summary>
        private CampoExtra3Negocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new CampoExtra3Negocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }
                return FNegocio;
            }
        }

        private IDictionary<string, AbstractTO> FListaCampoExtra3Cadastrados = null;

        /// <summary>
        /// Loaded from the database only on first read, through a separate negocio instance. Later
        /// reads return the same dictionary without reloading, so it reflects the table as it was
        /// at that first read. SalvaCampoExtra3 looks records up in it by their Codigo string.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaCampoExtra3Cadastrados
        {
            get
            {
                if (FListaCampoExtra3Cadastrados == null)
                {
                    CampoExtra3Negocio negocio = new CampoExtra3Negocio(NumeroUnidadeNegocio);
                    negocio.Conexao = ConexaoBD;
                    FListaCampoExtra3Cadastrados = negocio.SelecionaDicionarioTOs();
                }
                return FListaCampoExtra3Cadastrados;
            }
        }

        #endregion

        #region Construtores

        public ImportacaoCampoExtra3(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            // Errors from this entity go to their own log file, tagged with the unit number.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra3.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Métodos Públicos

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);
            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = ConexaoBD;

            CampoExtra3Negocio negocio = Negocio;
            Dictionary<string, AbstractTO> ListaTOsValida = new Dictionary<string, AbstractTO>();
            // Example: for codes 1, 2, 2, 3, 2, if code 2 is reported here, only 1 and 3 reach
            // ListaTOsValida, and code 2 is logged once.
            Dictionary<string, int> duplicadas = ListaCodigosDuplicados(lista);
            Dictionary<string, int> TOsMostradas = new Dictionary<string, int>();
            foreach (AbstractTO campoExtra3 in lista)
            {
                // Counted before the duplicate check, so skipped items still advance progress and
                // the total matches lista.Count.
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (duplicadas.ContainsKey(campoExtra3.Codigo))
                {
                    // TOsMostradas makes each duplicated code produce a single log entry, however
                    // many times it repeats.
                    if (!TOsMostradas.ContainsKey(campoExtra3.Codigo))
                    {
                        TOsMostradas.Add(campoExtra3.Codigo, 0);
                        InformacoesLog informacoesLog = new InformacoesLog();
                        String MSGCursos = "14156".TraduzTagCache();
                        informacoesLog.Codigo = campoExtra3.Codigo;
                        informacoesLog.TagOuMensagem = String.Format(MSGCursos, campoExtra3.Codigo);
                        informacoesLog.InfoAuxiliar = new string[] { campoExtra3.Codigo };
                        informacoesLog.TagInfoMensagem = Convert.ToInt32("14156");
                        LogErro.RegistraLog(informacoesLog);
                    }
                    // Every occurrence of a duplicated code is dropped, the first one included.
                    continue;
                }

                // Dictionary.Add throws on a repeated key, so this relies on duplicadas listing
                // every code that occurs more than once.
                ListaTOsValida.Add(campoExtra3.Codigo, campoExtra3);
            }
            BarraProgresso.FinalizaProgresso();

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra3] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaCampoExtra3Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(ListaTOsValida.Values);
                exclusaoEntidadesTO.TagMensagemExibicao = "14159";
                exclusaoEntidadesTO.NomeTabela = "tbCE3";
                exclusaoEntidadesTO.NomeColuna = "CE3_CODIGO";
                // Runs before ProcessaExclusaoIncluindo so that items are detached from the
                // missing codes before that step handles those records.
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, negocio);
            }

            lista = new List<AbstractTO>(ListaTOsValida.Values);

            Salva(lista);
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// For each registered record whose code is not among the imported ones, the record is
        /// detached from the items. The item list is read at most once, and only if at least one
        /// code is missing. Codes must parse as Int32, because the imported dictionary is looked up
        /// by an int key.
        /// </summary>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;
            List<AbstractTO> itens = null;
            foreach (CampoExtra3TO campoExtra3Cadastrado in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(campoExtra3Cadastrado.Codigo)))
                {
                    if (itens == null)
                    {
                        itens = itemNegocio.SelecionaTOs();
                    }

                    itemNegocio.DesassociaCampoExtra3(itens, campoExtra3Cadastrado.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lista)
        {
            // With an empty list, no new progress phase starts and the loop below does nothing.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "14159");
                BarraProgresso.ExibeProgresso("14159");
                BarraProgresso.CalculaIncremento(lista.Count);
            }
            foreach (AbstractTO tO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaCampoExtra3(tO);
            }
        }

        #endregion

        #region Métodos Privados

        private void SalvaCampoExtra3(AbstractTO campoExtra3)
        {
            try
            {
                // The cast is inside the try, so an object of the wrong type is caught by the
                // general handler and logged with its code.
                CampoExtra3TO campoExtra3TO = (CampoExtra3TO)campoExtra3;
                CampoExtra3TO campoExtra3Cadastrado = new CampoExtra3TO();

                CampoExtra3Negocio campoExtra3Negocio = Negocio;

                bool campoExtra3Alterado = true;

                bool cadastraNovoRegistro = true;

                // Formatting runs only for non-empty Dados when centralization is enabled, and it
                // changes the imported TO in place. The three steps run in order, each on the
                // previous result, before the change check.
                if (!String.IsNullOrEmpty(campoExtra3TO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra3])
                {
                    campoExtra3TO.Dados = campoExtra3TO.Dados.InsereQuebraDeLinha(56, campoExtra3TO.NumeroLinhas);
                    campoExtra3TO.Dados = campoExtra3TO.Dados.AlinharTexto(56, TipoAlinhamentoEnum.Centralizado);
                    campoExtra3TO.Dados = campoExtra3TO.Dados.PreencheEspacoBrancoDireitaLinha(56);
                }
                // NovoRegistro must be set here, because the configuration check below reads it.
                if (!ListaCampoExtra3Cadastrados.ContainsKey(campoExtra3TO.Codigo))
                {
                    campoExtra3Negocio.NovoRegistro = true;
                }
                else
                {
                    campoExtra3Cadastrado = ((CampoExtra3TO)ListaCampoExtra3Cadastrados[campoExtra3TO.Codigo]);
                    campoExtra3Negocio.NovoRegistro = false;
                    campoExtra3Alterado = CampoExtra3Alterado(campoExtra3Cadastrado, campoExtra3TO);
                    // Loads the stored record into the negocio before the assignments below
                    // overwrite Codigo, Dados and Observacao.
                    campoExtra3Negocio.AtualizaDados(campoExtra3Cadastrado);
                }

                // Existing records are only rewritten when ListaCadArquivoTexto enables it for
                // this entity; new records are always eligible.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CAMPO_EXTRA_3] && !campoExtra3Negocio.NovoRegistro)
                    cadastraNovoRegistro = false;

                // The record is saved only if it is new, or if it exists, differs from the stored
                // one and updates are allowed. An unchanged existing record is never saved again.
                if (campoExtra3Alterado && cadastraNovoRegistro)
                {
                    campoExtra3Negocio.Codigo = campoExtra3TO.Codigo;
                    campoExtra3Negocio.FCampoExtra3TO.Codigo = campoExtra3TO.Codigo;
                    campoExtra3Negocio.FCampoExtra3TO.Dados = campoExtra3TO.Dados;
                    campoExtra3Negocio.FCampoExtra3TO.Observacao = campoExtra3TO.Observacao;

                    campoExtra3Negocio.Salva();
                }
            }
            catch (DadosInvalidosException exc)
            {
                // A validation failure is logged with its translated message, and the import
                // continues.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.TagOuMensagem = exc.MensagemTraduzida;
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception exc)
            {
                // Any other failure is logged with the record code plus the exception message, so
                // one bad record does not stop the batch.
                LogErro.GravaLogErro(String.Format("14152".TraduzTagCache(), campoExtra3.Codigo) + " " + exc.Message);
            }
        }

        /// <summary>
        /// Trailing whitespace is trimmed only from the imported Dados. With stored Dados "ABC" and
        /// imported "ABC   ", there is no change, so padding added by the formatting above does not
        /// count as an edit. Observacao must match exactly, and a null imported Dados only matches
        /// a null stored value.
        /// </summary>
        private bool CampoExtra3Alterado(CampoExtra3TO campoExtra3Cadastrado, CampoExtra3TO campoExtra3TO)
        {
            if ((campoExtra3Cadastrado.Codigo != campoExtra3TO.Codigo) ||
                (campoExtra3Cadastrado.Observacao != campoExtra3TO.Observacao) ||
                (campoExtra3Cadastrado.Dados != campoExtra3TO.Dados?.TrimEnd()))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Funções Abstratas

        /// <summary>
        /// The translated entity name is used as the description in progress state.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return "110032".TraduzTagCache();
        }

        #endregion
    }
}
