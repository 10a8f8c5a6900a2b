/*
 * Deletes items named in an import file from the item register in two passes over the parsed
 * records. ValidaArquivoImportacaoExclusaoItem drops every code that appears more than once in the
 * file and logs each such code once. ProcessaExclusaoItens then loads the registered items a
 * single time and looks up each remaining record by code and department. Matches are deleted and
 * logged as excluded; the rest are logged as not found. Each pass restarts the import state and
 * the progress bar with its own total.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Classe responsavel pela importacao do arquivo de exclusao de itens.
    /// </summary>
    public class ImportacaoExclusaoItens : ImportacaoTemplateAbstract
    {
        #region Campos
        /// <summary>
        /// Holds the imported item that the compare predicate matches against. List.Exists passes
        /// only the candidate element to its predicate, so the item being searched for is handed
        /// over through this field.
        /// </summary>
        private ItemTO FItemImportado;
        #endregion

        public ImportacaoExclusaoItens(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoExclusaoItems.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("117065"));
        }

        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            // Deletion only ever sees the codes that survived validation. A code repeated anywhere
            // in the file is never deleted.
            Dictionary<string, AbstractTO> listaValidos = ValidaArquivoImportacaoExclusaoItem(lstAbstractTO);
            ProcessaExclusaoItens(listaValidos);
        }

        private Dictionary<string, AbstractTO> ValidaArquivoImportacaoExclusaoItem(List<AbstractTO> lstAbstractTO)
        {
            Dictionary<string, AbstractTO> listaValidos = new Dictionary<string, AbstractTO>();
            Dictionary<string, int> codigosDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            Dictionary<string, int> duplicadosLogados = new Dictionary<string, int>();

            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            try
            {
                foreach (ItemTO itemTO in lstAbstractTO)
                {
                    // A repeated code is skipped on every occurrence, not just after the first.
                    // For example, if "000123" appears twice, both copies are left out of
                    // listaValidos and 117306 is logged once, because duplicadosLogados remembers
                    // that it was already reported.
                    if (codigosDuplicados.ContainsKey(itemTO.Codigo))
                    {
                        if (!duplicadosLogados.ContainsKey(itemTO.Codigo))
                        {
                            duplicadosLogados.Add(itemTO.Codigo, 0);
                            LogErro.GravaLogErro("117306", new string[] { itemTO.Codigo });
                        }
                    }
                    else
                    {
                        // Dictionary.Add throws ArgumentException on a key it already holds. The
                        // loop therefore depends on codigosDuplicados listing every code that
                        // occurs more than once.
                        listaValidos.Add(itemTO.Codigo, itemTO);
                    }
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                }
            }
            finally
            {
                // The finally block closes the progress bar even when a cast to ItemTO or an Add
                // throws partway through the list.
                BarraProgresso.FinalizaProgresso(null);
            }
            return listaValidos;
        }

        private void ProcessaExclusaoItens(Dictionary<string, AbstractTO> listaImportados)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaImportados.Count, "116601");
            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(listaImportados.Count);
            try
            {
                using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
                {
                    itemNegocio.Conexao = ConexaoBD;
                    // The registered items are read once before the loop and are not reloaded
                    // after each Exclui. Every lookup runs against this snapshot.
                    List<AbstractTO> itensCadastrados = itemNegocio.SelecionaTOs();
                    LogAlnolorMessageNegocio logNegocio = new LogAlnolorMessageNegocio(NumeroUnidadeNegocio);
                    foreach (ItemTO itemTO in listaImportados.Values)
                    {
                        // This field must be set before Exists is called, because compare reads it
                        // for every candidate.
                        FItemImportado = itemTO;
                        if (itensCadastrados.Exists(compare))
                        {
                            // The lookup requires both code and department to match, but only
                            // Codigo is set on itemNegocio before Exclui runs.
                            itemNegocio.Codigo = itemTO.Codigo;
                            itemNegocio.Exclui();
                            logNegocio.GeraLogProcesso10SemBalanca(EventosLogEnumP10.ExclusaoItens, RetornoMsgLogEnum.Importacao, LogAlnolorMessageSituacaoEnum.ItemExcluido);
                        }
                        else
                        {
                            LogErro.GravaLogErro("117307", new string[] { itemTO.Codigo });
                            logNegocio.GeraLogProcesso10SemBalanca(EventosLogEnumP10.ExclusaoItens, RetornoMsgLogEnum.Importacao, LogAlnolorMessageSituacaoEnum.ItemNaoEncontrado);
                        }
                        EstadoImportNegocio.IncrementaProcesso();
                        BarraProgresso.IncrementaProgresso();
                    }
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso(null);
            }
        }

        /// <summary>
        /// Predicate for List.Exists. It returns true only when the candidate has the same Codigo
        /// as FItemImportado and also the same CodDepartamento. Comparing the code first skips the
        /// department test for non-matching codes.
        /// </summary>
        private bool compare(AbstractTO abstractTO)
        {
            ItemTO itemTO = (ItemTO)abstractTO;
            if (itemTO.Codigo.Equals(FItemImportado.Codigo))
                return itemTO.CodDepartamento.Equals(FItemImportado.CodDepartamento);
            return false;
        }
    }
}
