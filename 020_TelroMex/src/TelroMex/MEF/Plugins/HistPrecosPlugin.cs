/*
 * Exposes a price-change history query to a Semantic Kernel model as a kernel function, and is
 * exported through MEF so a host can discover it. Each call builds a validation request for the
 * store and awaits the base class access check. It then reads the business instance back from that
 * request, runs the query by description and period, and maps each history record into a flat
 * HistoricoPreco. The two base class overrides forward error reports and authorization checks to
 * the plugin's two events.
 */
namespace TelroMex.MEF.Plugins
{
    using LanviNia.MEF.Plugins;
    using TelroMex.MEF.PluginTO;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Threading.Tasks;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using Microsoft.SemanticKernel;

    /// <summary>
    /// Exported under the plugin interface so MEF composition can find it. The parameterless
    /// constructor serves that discovery; GetPluginObject produces the working instances that carry
    /// a parameter.
    /// </summary>
    [Export(typeof(IPluginIzixInterface))]
    public class HistPrecosPlugin : BaseMGV7Plugin, IPluginIzixInterface
    {
        public event Action<string, string, Exception> OnPluginError;

        public event RequisitarAutorizacaoHandler OnRequisitarAutorizacao;

        /// <summary>
        /// Each call returns a new plugin built with the given parameter, which is handed to the
        /// base class constructor.
        /// </summary>
        public object GetPluginObject(object pluginParameter)
        {
            return new HistPrecosPlugin(pluginParameter);
        }

        public HistPrecosPlugin(object pluginParameter)
            : base(pluginParameter)
        {
        }

        public HistPrecosPlugin()
        {
        }

        [KernelFunction]
        [Description("Retorna as informações de histórico de alteração de preço que aconteçeram com itens com uma determinada descrição." +
                            "Uma única data pode ser informada em data1 ou um periódo definido por data1 e data2 " +
                            "As informações devem ser formatadas em uma tabela em markdown. Sempre informe a(s) data(s) utilizada(s)."
                            )]
        public async Task<List<HistoricoPreco>> GetHistoricoAlteracaoPrecoItem(int loja, string descricaoItem, DateTime data1, DateTime? data2 = null)
        {
            // The request names the store and lists no required access types. It asks for an
            // IHistPrecoNegocio constructed with the store number, limited to the one query method
            // used below.
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao>
                {
                },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>{
                { typeof(Alnolor.MGV7.Comuns.InterfaceNegocio.IHistPrecoNegocio),
                    new InstanciasNegocioTO{
                    ParametrosConstrutor = new object[] { loja },
                    MetodosDesejados = new List<string>
                    {
                        "SelecionaTOsPorDescricaoItemEPeriodo"
                    }
                    }
                }
                }
            };

            // The business instance is read from the request only after this await, so the check
            // has to come first.
            await ValidarAcesso(validacao);

            // The as cast yields null if the entry does not hold an IHistPrecoNegocio.
            var historicoPrecoNegocio = validacao.DicionarioIntanciasNegocio[typeof(IHistPrecoNegocio)].InstanciaNegocio as IHistPrecoNegocio;

            List<HistoricoPreco> historicoPrecoTOs = new List<HistoricoPreco>();

            var historicoPreco = historicoPrecoNegocio.SelecionaTOsPorDescricaoItemEPeriodo(descricaoItem, data1, data2);

            // A null or empty query result leaves the list empty, so callers receive an empty list
            // and never null.
            if (historicoPreco != null && historicoPreco.Count > 0)
            {
                foreach (var to in historicoPreco)
                {
                    // Entries of any other TO type are skipped without notice.
                    if (to is HistPrecoTO histPreco)
                    {
                        historicoPrecoTOs.Add(new HistoricoPreco
                        {
                            DescricaoItem = histPreco.DescritivoItem,
                            DataAlteracao = histPreco.DataAlteracao,
                            NovoPreco = histPreco.PrecoNovo,
                            PrecoAnterior = histPreco.PrecoAnterior,
                            PercentualAlteracao = histPreco.PercentualVariacao,
                            UsuarioQueAlterou = histPreco.NomeOperador
                        });
                    }
                }
            }

            return historicoPrecoTOs;
        }

        /// <summary>
        /// Flat row shape returned to the model. Only two properties carry descriptions for it to
        /// read.
        /// </summary>
        public class HistoricoPreco
        {
            [Description("Descrição do item que foi alterado o preço.")]
            public string DescricaoItem { get; set; }
            public DateTime DataAlteracao { get; set; }
            public decimal PrecoAnterior { get; set; }
            public decimal NovoPreco { get; set; }
            public decimal PercentualAlteracao { get; set; }
            [Description("O usuário que alterou o preço, pode estar vazio se na época da alteração o MGV 7 não estivesse configurado para exigir login.")]
            public string UsuarioQueAlterou { get; set; }
        }

        protected override void RaisePluginError(string msg, string detalhes, Exception err)
        {
            this.OnPluginError?.Invoke(msg, detalhes, err);
        }

        protected override bool VerificarAutorizacaoPluginMetodoPluginBase(string pluginName, string metodo, object arguments)
        {
            // Starts as false, so with no subscriber the method is refused; a handler grants it by
            // setting the ref argument to true.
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
