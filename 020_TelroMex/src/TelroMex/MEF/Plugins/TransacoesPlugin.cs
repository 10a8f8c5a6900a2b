/*
 * Answers sales questions for a store by merging two sources. Scale transactions are filtered
 * through a condition string built here and passed to ITransacaoBalancaNegocio. Accumulated
 * records are loaded whole from IAcumuladosNegocio and filtered in memory. Both kernel functions
 * first build a validation request for three business types, await the base class access check,
 * and then read the instances back from it. GetTransacaoItens concatenates both lists with a
 * per-source cap and fills in item descriptions. GetPrecoTotalTransacoes applies the same filters
 * without a cap or description lookup and sums PrecoTotal.
 */
namespace TelroMex.MEF.Plugins
{
    using LanviNia.MEF.Plugins;
    using TelroMex.MEF.PluginTO;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Threading.Tasks;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using System.Globalization;
    using Microsoft.SemanticKernel;

    /// <summary>
    /// Exported under the plugin interface for MEF discovery. The parameterless constructor serves
    /// composition, while GetPluginObject creates configured instances.
    /// </summary>
    [Export(typeof(IPluginIzixInterface))]
    public class TransacoesPlugin : BaseMGV7Plugin, IPluginIzixInterface
    {
        public event Action<string, string, Exception> OnPluginError;

        public event RequisitarAutorizacaoHandler OnRequisitarAutorizacao;

        /// <summary>
        /// Each call returns a new plugin built with the given parameter.
        /// </summary>
        public object GetPluginObject(object pluginParameter)
        {
            return new TransacoesPlugin(pluginParameter);
        }

        public TransacoesPlugin(object pluginParameter)
            : base(pluginParameter)
        {
        }

        public TransacoesPlugin()
        {
        }

        /// <summary>
        /// Builds the condition text for scale transactions, runs the query, maps the rows and
        /// trims the list to limite.
        /// </summary>
        private List<TransacoesVendasLojas> MontarListaTransacoesBal(int loja, ITransacaoBalancaNegocio transacaoBalancaNegocio, DateTime data1, DateTime? data2 = null, List<int> codigosItens = null, EnumeradorMaiorOuMenor? filtro = null, decimal? pesoEmKilogramas = null, int? limite = 300)
        {
            string queryFinal = "";
            // With no end date the filter is a single calendar day: only the date parts are
            // compared, so the time of data1 does not matter.
            if (data2 == null)
            {
                queryFinal = $"YEAR(TRB_DATA) = {data1.Year} AND MONTH(TRB_DATA) = {data1.Month} AND DAY(TRB_DATA) = {data1.Day}";
            }
            else
            {
                // Define as datas de início e fim para o filtro
                var dataInicio = data1 < data2.Value ? data1 : data2.Value;
                // Ordering the two dates lets callers pass them either way round.
                var dataFim = data1 > data2.Value ? data1 : data2.Value;

                // The end bound is exclusive and one day past dataFim, so the whole last day is
                // kept. Example: data1 on the 10th and data2 on the 5th of a month select TRB_DATA
                // from the 5th up to, but not including, the 11th.
                queryFinal = $"TRB_DATA >= '{dataInicio:yyyy-MM-dd}' AND TRB_DATA < '{dataFim.AddDays(1):yyyy-MM-dd}'";
            }

            // Filtro de maior e menor para o peso
            if (filtro != null && pesoEmKilogramas != null)
            {
                // Any filter value other than Maior gives a less-than comparison. Both comparisons
                // are strict, so a weight equal to the given one is excluded.
                string maiorOuMenor = filtro == EnumeradorMaiorOuMenor.Maior ? ">" : "<";
                // Invariant culture writes the decimal point as a period, so 1.5 kg appears as 1.5
                // even under a culture that uses a comma.
                queryFinal += $" AND TRB_PESO {maiorOuMenor} {pesoEmKilogramas.Value.ToString(CultureInfo.InvariantCulture)}";
            }

            if (codigosItens != null && codigosItens.Count > 0)
            {
                // The codes are ints joined with commas. For example, codes 1, 2 and 3 add
                // ITN_CODIGO IN (1, 2, 3) after the AND.
                queryFinal += " AND ";
                string codigosItensStr = string.Join(", ", codigosItens);
                // Verifica se algum item foi informado
                queryFinal += $" ITN_CODIGO IN ({codigosItensStr})";
            }

            // Consulta os TOs de transações
            var transacoes = transacaoBalancaNegocio.SelecionaTOs(queryFinal, "1");

            // Monta o modelo de dados para retorno
            var transacoesVendasLojasTOs = MontaListaTransacaoBalancaTO(transacoes);

            // Aplica limite, se necessário
            var transacoesComLimite = limite != null
                ? transacoesVendasLojasTOs.Take(limite.Value).ToList()
                : transacoesVendasLojasTOs;

            // The cap is applied only after every matching row has been fetched and mapped; a null
            // limite returns all of them.
            return transacoesComLimite;
        }

        /// <summary>
        /// Applies the same date, weight and item filters as the scale path. Here every accumulated
        /// record is loaded and filtered in memory, and descriptions are then looked up for the
        /// rows kept.
        /// </summary>
        private List<TransacoesVendasLojas> MontarListaAcumulados(int loja, IAcumuladosNegocio acumuladosNegocio, IItemNegocio itemNegocio, DateTime data1, DateTime? data2 = null, List<int> codigosItens = null, EnumeradorMaiorOuMenor? filtro = null, decimal? pesoEmKilogramas = null, int? limite = 300)
        {
            List<TransacoesVendasLojas> listaTransacoes = new List<TransacoesVendasLojas>();
            // Consulta os TOs de transações
            var transacoes = acumuladosNegocio.SelecionaTOs();
            // Caches the description per item code, so each code is queried at most once per call
            // even when many rows share it.
            Dictionary<int, string> dicionarioDescricoes = new Dictionary<int, string>();
            // Monta o modelo de dados para retorno
            if (transacoes != null && transacoes.Count > 0)
            {
                // Mapping leaves DescricaoItem empty; only the lookup at the end of this method
                // fills it.
                listaTransacoes = listaTransacoes = MontaListaAcumuladoTO(transacoes);

                if (data2 == null)
                {
                    // Matches by calendar day, so a record at any time on data1's date passes.
                    listaTransacoes = listaTransacoes.Where(x => x.DataVenda.Year == data1.Year
                    && x.DataVenda.Month == data1.Month && x.DataVenda.Day == data1.Day).ToList();
                }
                else
                {
                    // Define as datas de início e fim para o filtro
                    var dataInicio = data1 < data2.Value ? data1 : data2.Value;
                    var dataFim = data1 > data2.Value ? data1 : data2.Value;
                    // Like the scale query, the start bound uses dataInicio.Date, while the
                    // end uses dataFim.Date plus one day.
                    listaTransacoes = listaTransacoes.Where(x => x.DataVenda >= dataInicio.Date && x.DataVenda < dataFim.Date.AddDays(1)).ToList();
                }

                // Filtro de maior e menor para o peso
                if (filtro != null && pesoEmKilogramas != null)
                {
                    if (filtro == EnumeradorMaiorOuMenor.Maior)
                    {
                        // Strict comparison, as in the scale path: rows at exactly the given
                        // weight are dropped.
                        listaTransacoes = listaTransacoes.Where(x => x.PesoEmKilogramas > pesoEmKilogramas.Value).ToList();
                    }
                    else
                    {
                        listaTransacoes = listaTransacoes.Where(x => x.PesoEmKilogramas < pesoEmKilogramas.Value).ToList();
                    }
                }

                // Only rows whose item code is in the requested list remain; an empty or null list
                // keeps every item.
                if (codigosItens != null && codigosItens.Count > 0)
                {
                    // Verifica se os itens solicitados estão na lista
                    listaTransacoes = listaTransacoes.Where(x => codigosItens.Contains(x.CodigoItem)).ToList();
                }
            }

            // Aplica limite, se necessário
            var transacoesComLimite = limite != null
                ? listaTransacoes.Take(limite.Value).ToList()
                : listaTransacoes;


            // Skipped when itemNegocio is null, which is how the total calculation avoids per-item
            // lookups. Rows then keep their empty descriptions.
            if (transacoesComLimite != null && transacoesComLimite.Count > 0 && itemNegocio != null)
            {
                foreach (var transacao in transacoesComLimite)
                {
                    if (!dicionarioDescricoes.ContainsKey(transacao.CodigoItem))
                    {
                        // consulta a tabela de ITENS para obter o descritivo
                        var item = itemNegocio.SelecionaPorCodigo(transacao.CodigoItem, true);

                        // Trims the description and removes each occurrence of the literal $#$
                        // before storing it on the row.
                        if (item != null)
                            transacao.DescricaoItem = item.Descricao.Trim().Replace("$#$", "");

                        // The cache entry is added even when no item was found, so an unknown code
                        // keeps its empty description and is not queried again.
                        dicionarioDescricoes.Add(transacao.CodigoItem, transacao.DescricaoItem);
                    }
                    else
                    {
                        // Later rows with the same code reuse the cached text without another
                        // query.
                        transacao.DescricaoItem = dicionarioDescricoes[transacao.CodigoItem];
                    }
                }
            }

            return transacoesComLimite;
        }

        [KernelFunction]
        [Description("Retorna as informações de transação ou venda que aconteçeram. Caso o usuário deseje filtrar por todos os itens basta não especificar nenhum código de item." +
                            "Uma única data pode ser informada em data1 ou um periódo definido por data1 e data2 " +
                            "Se o usuário quiser filtrar as transações com base no valor de peso maior ou menor um filtro e o peso podem ser especificados. " +
                            "As informações devem ser formatadas em uma tabela em markdown. Sempre informe a(s) data(s) utilizada(s).")]
        public async Task<List<TransacoesVendasLojas>> GetTransacaoItens(int loja, DateTime data1, DateTime? data2 = null, List<int> codigosItens = null, EnumeradorMaiorOuMenor? filtro = null, decimal? pesoEmKilogramas = null)
        {
            // Asks for the three business instances this plugin uses, each constructed with the
            // store number. The Manuntecao access type is paired with an error code and message.
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao>
                {
                    { TipoAcessoEnum.Manuntecao, new TipoAcessoErroTraducao(2002543,"Este usuário não possui acesso para cadastrar itensXX") },
                },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>{
                { typeof(Alnolor.MGV7.Comuns.InterfaceNegocio.ITransacaoBalancaNegocio),
                    new InstanciasNegocioTO{
                    ParametrosConstrutor = new object[] { loja },
                    MetodosDesejados = new List<string>
                    {
                        "SelecionaTOs"
                    }
                    }
                },
                { typeof(IAcumuladosNegocio),
                    new InstanciasNegocioTO{
                    ParametrosConstrutor = new object[] { loja },
                    MetodosDesejados = new List<string>
                    {
                        "RealizaConsulta"
                    }
                    }
                },
                {
                    typeof(IItemNegocio),
                    new InstanciasNegocioTO{
                    ParametrosConstrutor = new object[] { loja },
                    MetodosDesejados = new List<string>
                    {
                        "SelecionaPorCodigo"
                    }
                    }
                }
                }
            };

            // The instances are read from the request only after this await, so the check has to
            // come first.
            await ValidarAcesso(validacao);

            var transacaoBalancaNegocio = validacao.DicionarioIntanciasNegocio[typeof(ITransacaoBalancaNegocio)].InstanciaNegocio as ITransacaoBalancaNegocio;
            var acumuladoNegocio = validacao.DicionarioIntanciasNegocio[typeof(IAcumuladosNegocio)].InstanciaNegocio as IAcumuladosNegocio;
            var itemNegocio = validacao.DicionarioIntanciasNegocio[typeof(IItemNegocio)].InstanciaNegocio as IItemNegocio;

            List<TransacoesVendasLojas> transacoesVendasLojasTOs = new List<TransacoesVendasLojas>();

            // Scale rows come first, then accumulated rows. Each source keeps its default cap of
            // 300, so up to 600 rows can come back, and the rows are not sorted across the two
            // sources.
            transacoesVendasLojasTOs.AddRange(MontarListaTransacoesBal(loja, transacaoBalancaNegocio, data1, data2, codigosItens, filtro, pesoEmKilogramas));
            transacoesVendasLojasTOs.AddRange(MontarListaAcumulados(loja, acumuladoNegocio, itemNegocio, data1, data2, codigosItens, filtro, pesoEmKilogramas));

            return transacoesVendasLojasTOs;
        }

        /// <summary>
        /// Keeps only TransacaoBalancaTO entries and copies their fields one to one; other TO types
        /// are skipped.
        /// </summary>
        private List<TransacoesVendasLojas> MontaListaTransacaoBalancaTO(List<AbstractTO> transacoes)
        {
            List<TransacoesVendasLojas> transacoesVendasLojasTOs = new List<TransacoesVendasLojas>();

            foreach (AbstractTO transacao in transacoes)
            {
                if (transacao is TransacaoBalancaTO transacaoBalancaTO)
                {
                    TransacoesVendasLojas transacaoVendasLojasTO = new TransacoesVendasLojas();

                    if (!string.IsNullOrEmpty(transacaoBalancaTO.CodigoDoOperador))
                    {
                        // Convert.ToInt32 throws FormatException when the operator text is not a
                        // whole number. An empty or null code becomes 0 instead.
                        transacaoVendasLojasTO.CodigoOperador = Convert.ToInt32(transacaoBalancaTO.CodigoDoOperador);
                    }
                    else
                    {
                        transacaoVendasLojasTO.CodigoOperador = 0;
                    }

                    transacaoVendasLojasTO.CodigoItem = transacaoBalancaTO.Item;
                    transacaoVendasLojasTO.DescricaoItem = transacaoBalancaTO.Descritivo;
                    transacaoVendasLojasTO.PrecoUnitario = transacaoBalancaTO.Preco;
                    transacaoVendasLojasTO.QuantidadeDoItem = transacaoBalancaTO.Quantidade;
                    transacaoVendasLojasTO.PesoEmKilogramas = transacaoBalancaTO.Peso;
                    transacaoVendasLojasTO.DataVenda = transacaoBalancaTO.Data;
                    transacaoVendasLojasTO.PrecoTotal = transacaoBalancaTO.PrecoTotal;

                    transacoesVendasLojasTOs.Add(transacaoVendasLojasTO);
                }
            }

            return transacoesVendasLojasTOs;
        }

        private List<TransacoesVendasLojas> MontaListaAcumuladoTO(List<AbstractTO> transacoes)
        {
            List<TransacoesVendasLojas> transacoesVendasLojasTOs = new List<TransacoesVendasLojas>();

            foreach (AbstractTO transacao in transacoes)
            {
                if (transacao is AcumuladoTO acumuladoTO)
                {
                    TransacoesVendasLojas transacaoVendasLojasTO = new TransacoesVendasLojas();

                    // Accumulated records carry no operator, so the operator code is always 0.
                    transacaoVendasLojasTO.CodigoOperador = 0;
                    transacaoVendasLojasTO.CodigoItem = acumuladoTO.CodigoItem;
                    transacaoVendasLojasTO.DescricaoItem = "";
                    transacaoVendasLojasTO.PrecoUnitario = acumuladoTO.Preco;
                    transacaoVendasLojasTO.QuantidadeDoItem = acumuladoTO.Quantidade;
                    transacaoVendasLojasTO.PesoEmKilogramas = acumuladoTO.Peso;
                    transacaoVendasLojasTO.DataVenda = acumuladoTO.Data;
                    // Both the unit price and the total price take acumuladoTO.Preco.
                    transacaoVendasLojasTO.PrecoTotal = acumuladoTO.Preco;

                    transacoesVendasLojasTOs.Add(transacaoVendasLojasTO);
                }
            }

            return transacoesVendasLojasTOs;
        }

        [KernelFunction]
        [Description("Retorna o valor total arrecadado nas transações ou vendas. Caso o usuário deseje filtrar por todos os itens basta não especificar nenhum código de item." +
                            "Uma única data pode ser informada em data1 ou um periódo definido por data1 e data2" +
                            "Se o usuário quiser filtrar as transações com base no valor de peso maior ou menor um filtro e o peso podem ser especificados. " +
                            "As informações devem ser formatadas em uma tabela em markdown. Sempre informe a(s) data(s) utilizada(s).")]
        public async Task<decimal> GetPrecoTotalTransacoes(int loja, DateTime data1, DateTime? data2 = null, List<int> codigosItens = null, EnumeradorMaiorOuMenor? filtro = null, decimal? pesoEmKilogramas = null)
        {
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao>
                {
                    { TipoAcessoEnum.Manuntecao, new TipoAcessoErroTraducao(2002543,"Este usuário não possui acesso para cadastrar itensXX") },
                },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>{
                { typeof(ITransacaoBalancaNegocio),
                    new InstanciasNegocioTO{
                    ParametrosConstrutor = new object[] { loja },
                    MetodosDesejados = new List<string>
                    {
                        "SelecionaTOs"
                    }
                    }
                },
                { typeof(IAcumuladosNegocio),
                    new InstanciasNegocioTO{
                    ParametrosConstrutor = new object[] { loja },
                    MetodosDesejados = new List<string>
                    {
                        "RealizaConsulta"
                    }
                    }
                },
                {
                    typeof(IItemNegocio),
                    new InstanciasNegocioTO{
                    ParametrosConstrutor = new object[] { loja },
                    MetodosDesejados = new List<string>
                    {
                        "SelecionaPorCodigo"
                    }
                    }
                }
                }
            };

            await ValidarAcesso(validacao);

            var transacaoBalancaNegocio = validacao.DicionarioIntanciasNegocio[typeof(ITransacaoBalancaNegocio)].InstanciaNegocio as ITransacaoBalancaNegocio;
            var acumuladoNegocio = validacao.DicionarioIntanciasNegocio[typeof(IAcumuladosNegocio)].InstanciaNegocio as IAcumuladosNegocio;
            _ = validacao.DicionarioIntanciasNegocio[typeof(IItemNegocio)].InstanciaNegocio;

            List<TransacoesVendasLojas> transacoesVendasLojasTOs = new List<TransacoesVendasLojas>();

            // The explicit null limite removes the 300-row cap, so the sum covers every matching
            // scale row.
            transacoesVendasLojasTOs.AddRange(MontarListaTransacoesBal(loja, transacaoBalancaNegocio, data1, data2, codigosItens, filtro, pesoEmKilogramas, null));
            // Null for itemNegocio skips the description lookups, which the sum does not need;
            // null limite again removes the cap.
            transacoesVendasLojasTOs.AddRange(MontarListaAcumulados(loja, acumuladoNegocio, null, data1, data2, codigosItens, filtro, pesoEmKilogramas, null));

            // Sums PrecoTotal across both sources; an empty list gives 0.
            return transacoesVendasLojasTOs.Sum(t => t.PrecoTotal);
        }

        /// <summary>
        /// Shared row shape for both sources, returned to the model. The descriptions guide how it
        /// reads the fields.
        /// </summary>
        public class TransacoesVendasLojas
        {
            [Description("Código do operador que realizou a transação.")]
            public int CodigoOperador { get; set; }

            [Description("Código do item transacionado.")]
            public int CodigoItem { get; set; }

            [Description("Descrição do item transacionado.")]
            public string DescricaoItem { get; set; }

            [Description("Preço unitário do item transacionado.")]
            public decimal PrecoUnitario { get; set; }

            [Description("Preço total da transação.")]
            public decimal PrecoTotal { get; set; }

            public int QuantidadeDoItem { get; set; }

            public decimal PesoEmKilogramas { get; set; }

            public DateTime DataVenda { get; set; }
        }

        [Description("Indica se o filtro utilizado é para valores maiores ou menores.")]
        public enum EnumeradorMaiorOuMenor
        {
            /// <summary>
            /// Only Maior is tested by the filters, so Menor, or any other value, acts as
            /// less-than.
            /// </summary>
            Maior = 1,
            Menor = 2
        }

        protected override void RaisePluginError(string msg, string detalhes, Exception err)
        {
            this.OnPluginError?.Invoke(msg, detalhes, err);
        }

        protected override bool VerificarAutorizacaoPluginMetodoPluginBase(string pluginName, string metodo, object arguments)
        {
            // Defaults to refusal; only a subscriber that sets the ref argument to true grants the
            // method.
            bool result = false;
            this.OnRequisitarAutorizacao?.Invoke(
                pluginName,
                metodo,
                arguments,
                ref result);
            return result;
        }
    }
}
