/*
 * Deletes the items listed in an import file. ProcessaImportacao receives the parsed records and
 * first drops every record whose code appears more than once. It then deletes each remaining item,
 * but only if a stored item has the same code and department. Both passes reset
 * EstadoImportNegocio and the progress bar with their record count, advance them once per record,
 * and close the bar in a finally block even when an exception escapes. Duplicates and unmatched
 * items are written to LogErro, and each deletion attempt also writes a success or failure entry
 * through LogAlnolorMessageNegocio.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class ImportacaoExclusaoItens : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Holds the record being checked so that compare, used as the predicate for List.Exists,
        /// can read it; it is set right before each Exists call.
        /// </summary>
        private ItemTO FItemImportado;

        public ImportacaoExclusaoItens(ILayoutArquivo layoutArquivo, int unidadeNegocio) :
               base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoExclusaoItems.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override string DescricaoEntidade()
        {
            TraducaoAlnolor translate = TraducaoAlnolor.ObtemInstancia();
            return translate.TraduzTag(Convert.ToInt32("117065"));
        }

        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            Dictionary<string, AbstractTO> listaImportados;
            // Validation must run first, because the code-keyed dictionary it builds would throw
            // on Add if a duplicated code reached it.
            listaImportados = ValidaArquivoImportacaoExclusaoItem(lstAbstractTO);
            ProcessaExclusaoItens(listaImportados);
        }

        private Dictionary<string, AbstractTO> ValidaArquivoImportacaoExclusaoItem(List<AbstractTO> lstAbstractTO)
        {
            Dictionary<string, AbstractTO> listaImportados = new Dictionary<string, AbstractTO>();
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            Dictionary<string, int> listaCodigosDuplicadosImportados = new Dictionary<string, int>();

            EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lstAbstractTO.Count, "116601");

            // inicializa a barra de progresso
            BarraProgresso.ExibeProgresso("116601");
            // calcula o incremento da barra de progresso
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            try
            {
                // The foreach casts every element to ItemTO, so a list holding any other
                // AbstractTO subtype throws InvalidCastException.
                foreach (ItemTO Item in lstAbstractTO)
                {
                    // Every occurrence of a duplicated code is dropped, including the first, and
                    // the second dictionary keeps the log to one entry per code. For codes A, B,
                    // A, only B is kept and "117306" is logged once for A.
                    if (listaCodigosDuplicados.ContainsKey(Item.Codigo))
                    {
                        if (!listaCodigosDuplicadosImportados.ContainsKey(Item.Codigo))
                        {
                            listaCodigosDuplicadosImportados.Add(Item.Codigo, 0);
                            // guarda log de Código duplicado do item.
                            LogErro.GravaLogErro("117306", Item.Codigo);
                        }
                    }
                    else
                        listaImportados.Add(Item.Codigo, Item);

                    // Counts every record, kept or not, to match the total given to
                    // IniciaNovoArquivo.
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }
            return listaImportados;
        }


        private void ProcessaExclusaoItens(Dictionary<string, AbstractTO> listaImportados)
        {
            EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), listaImportados.Count, 
                "116601");

            // inicializa a barra de progresso
            BarraProgresso.ExibeProgresso("116601");
            // calcula o incremento da barra de progresso
            BarraProgresso.CalculaIncremento(listaImportados.Count);

            try
            {
                using (ItemNegocio itensNegocio = new ItemNegocio(NumeroUnidadeNegocio))
                {
                    itensNegocio.Conexao = ConexaoBD;

                    // Loads all stored items for the unit once; each import record is then found
                    // by a linear scan of this list.
                    List<AbstractTO> lstItens = itensNegocio.SelecionaTOs();
                    LogAlnolorMessageNegocio logAlnolorNegocio = new LogAlnolorMessageNegocio(NumeroUnidadeNegocio);
                    foreach (ItemTO item in listaImportados.Values)
                    {
                        FItemImportado = item;
                        // A code that is stored under another department does not match, so it is
                        // logged with "117307" as a failure.
                        if (lstItens.Exists(compare))
                        {
                            // The same ItemNegocio is reused for every deletion, so its Codigo
                            // must be set before each Exclui call.
                            itensNegocio.Codigo = item.Codigo;
                            itensNegocio.Exclui();
                            logAlnolorNegocio.GeraLogProcesso10SemBalanca(EventosLogEnumP10.DESABILITANDO_ITENS,
                                RetornoMsgLogEnum.PROCESSADO, LogAlnolorMessageNegocio.SituacaoEnum.sucesso);
                        }
                        else
                        {
                            LogErro.GravaLogErro("117307", item.Codigo);
                            logAlnolorNegocio.GeraLogProcesso10SemBalanca(EventosLogEnumP10.DESABILITANDO_ITENS,
                                RetornoMsgLogEnum.PROCESSADO, LogAlnolorMessageNegocio.SituacaoEnum.falha);
                        }
                        EstadoImportNegocio.IncrementaProcesso();
                        BarraProgresso.IncrementaProgresso();
                    }
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }
        }

        /// <summary>
        /// Casts each stored element to ItemTO and compares its code and department with
        /// FItemImportado.
        /// </summary>
        bool compare(AbstractTO abstractTO)
        {
            ItemTO item = (ItemTO)abstractTO;
            return item.Codigo.Equals(FItemImportado.Codigo) && item.CodDepartamento.Equals(FItemImportado.CodDepartamento);
        }
    }
}
