/*
 * Exposes store scale ("balança") queries and load requests as Semantic Kernel functions that a
 * model can call, and exports the class through MEF as an IPluginIzixInterface. Each kernel
 * function first builds a ValidacaoTO naming the store, the access type required with its error
 * code and message, and the business interfaces and members it will use. It awaits ValidarAcesso
 * and then reads the business objects from InstanciaNegocio in that same dictionary, so the base
 * class is relied on to create them there. Most queries walk the store's scales from
 * SelecionaTOs(true), keep the active ones, and map them into the small nested result classes.
 * Error reporting and per-call authorization from the base class go out through the two events.
 */
namespace LanviNia.MEF.Plugins
{
    using LanviNia.MEF.Plugins;
    using TelroMex.MEF.PluginTO;
    using System.ComponentModel.Composition;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Microsoft.SemanticKernel;
    using System.ComponentModel;

    /// <summary>
    /// The MEF export lets a composition container find this class under IPluginIzixInterface;
    /// configured instances are then obtained through GetPluginObject.
    /// </summary>
    [Export(typeof(IPluginIzixInterface))]
    public class BalancaPlugin : BaseMGV7Plugin, IPluginIzixInterface
    {
        /// <summary>
        /// Parameterless constructor, which lets MEF create the exported instance without a plugin
        /// parameter.
        /// </summary>
        public BalancaPlugin() { }

        /// <summary>
        /// Hands the plugin parameter to BaseMGV7Plugin; this class does not read it itself.
        /// </summary>
        public BalancaPlugin(object pluginParameter) : base(pluginParameter) { }

        /// <summary>
        /// Raised only from the RaisePluginError override at the end of the class.
        /// </summary>
        public event Action<string, string, Exception> OnPluginError;
        /// <summary>
        /// Consulted by VerificarAutorizacaoPluginMetodoPluginBase; with no subscriber, every
        /// authorization request comes back denied.
        /// </summary>
        public event RequisitarAutorizacaoHandler OnRequisitarAutorizacao;

        /// <summary>
        /// Returns a new instance bound to the given parameter instead of this one. Event
        /// subscribers of this instance are not carried over, because events belong to each
        /// instance.
        /// </summary>
        public object GetPluginObject(object pluginParameter)
        {
            return new BalancaPlugin(pluginParameter);
        }

        /// <summary>
        /// Lists the codes of every scale returned for the store, with no Ativa check, unlike the
        /// other queries. Entries that are not BalancaTO are skipped by the null test, and an empty
        /// store yields an empty list.
        /// </summary>
        [KernelFunction]
        public async Task<List<int>> RetornaCodigosBalancasCadastradas([Description(@"a loja na qual as balanças estão cadastradas, o usuário deverá sempre informar a loja.")] int loja)
        {
            // Same validation shape as the other read methods: access type Balanca plus an
            // IBalancaNegocio built with the store code, with SelecionaTOs as the method it will
            // use.
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoAcessoEnum, TipoAcessoErroTraducao>() { { TipoAcessoEnum.Balanca, new TipoAcessoErroTraducao(2002540, @"Este usuário não possui acesso aos dados de balançaXX") } },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>()
                        { 
                            { typeof(IBalancaNegocio) , new InstanciasNegocioTO { ParametrosConstrutor = new object[] { loja }, MetodosDesejados = new List<string> { "SelecionaTOs" } } }
                        },

            };
            // Must finish before the dictionary is read below, since InstanciaNegocio is expected
            // to be set by this call.
            await ValidarAcesso(validacao);

            List<int> codigosBalancas = new List<int>();
            foreach (var x in (validacao.DicionarioIntanciasNegocio[typeof(IBalancaNegocio)].InstanciaNegocio as IBalancaNegocio).SelecionaTOs(true))
            {
                var balCast = x as BalancaTO;
                if (balCast != null)
                {
                    // Codigo goes through Convert.ToInt32, so it has to hold a value convertible
                    // to int.
                    codigosBalancas.Add(Convert.ToInt32(balCast.Codigo));
                }
            }

            return codigosBalancas;
        }

        /// <summary>
        /// Matches the requested type as a case-insensitive substring of each type description. For
        /// example, "prix 4" matches a description "Prix 4 Uno". The scales kept are the active
        /// ones whose CodTipoBalanca equals a matching type's code. A null tipoBalanca throws at
        /// ToUpper once the filter runs.
        /// </summary>
        [KernelFunction]
        [Description(@"Retorna o códigos de balanças cadastradas em uma loja com base em seu tipo ou modelo")]
        public async Task<List<int>> RetornaCodigosBalancasCadastradasByTipo(int loja, string tipoBalanca)
        {
            // Needs three business objects: scales, scale types and languages. All are built with
            // the store code.
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoAcessoEnum, TipoAcessoErroTraducao>() { { TipoAcessoEnum.Balanca, new TipoAcessoErroTraducao(2002540, @"Este usuário não possui acesso aos dados de balançaXX") } },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>()
                        {
                            { typeof(IBalancaNegocio) , new InstanciasNegocioTO { ParametrosConstrutor = new object[] { loja }, MetodosDesejados = new List<string> { "SelecionaTOs" } } },
                            { typeof(ITipoBalancaNegocio), new InstanciasNegocioTO { ParametrosConstrutor = new object[] { loja }, MetodosDesejados = new List<string> { "SelecionaTiposDeBalancaPorIdioma" }} },
                            { typeof(IIdiomaNegocio), new InstanciasNegocioTO { ParametrosConstrutor = new object[] { loja }, MetodosDesejados = new List<string> { "SelecionaDefault" }} },
                        }
            };
            await ValidarAcesso(validacao);


            // The default language's code selects which translation of the type descriptions is
            // searched.
            IdiomaTO idiomaS = (validacao.DicionarioIntanciasNegocio[typeof(IIdiomaNegocio)].InstanciaNegocio as IIdiomaNegocio).SelecionaDefault();
            IEnumerable<AbstractTO> tiposBalanca =
            (validacao.DicionarioIntanciasNegocio[typeof(ITipoBalancaNegocio)].InstanciaNegocio as ITipoBalancaNegocio).SelecionaTiposDeBalancaPorIdioma(Convert.ToInt32(idiomaS.Codigo), false);
            // Materialized once so the Count, Where and Any calls below enumerate a list and do
            // not re-run the business query.
            tiposBalanca = tiposBalanca.ToList();

            List<int> codigosBal = new List<int>();

            if (tiposBalanca != null && tiposBalanca.Count() > 0)
            {

                // Builds TipoBalancaTO copies of the types whose description has "(", ")" or ".",
                // with those characters removed from Nome, e.g. "Prix 4 (Uno)" becomes "Prix 4
                // Uno". queryRemovidos then searches these copies by DescricaoTO.
                List<AbstractTO> tiposRemovidos = new List<AbstractTO>();
                foreach (var x in tiposBalanca)
                {
                    if ((x.DescricaoTO.Contains("(")) || (x.DescricaoTO.Contains(")")) || (x.DescricaoTO.Contains(".")))
                    {
                        tiposRemovidos.Add(new TipoBalancaTO { Codigo = x.Codigo, Nome = x.DescricaoTO.Replace("(", "").Replace(")", "").Replace(".", "") });
                    }
                }

                // Both filters are deferred LINQ queries, so they are re-evaluated at each Count
                // and Any call below, including once per scale inside the loop.
                var query = tiposBalanca.Where(x => x.DescricaoTO.ToUpper().Contains(tipoBalanca.ToUpper()));
                var queryRemovidos = tiposRemovidos.Where(x => x.DescricaoTO.ToUpper().Contains(tipoBalanca.ToUpper()));

                // Scales are scanned when either the unstripped descriptions or the stripped
                // copies match.
                if ((query != null && query.Count() > 0) || queryRemovidos.Any())
                {
                    // Scale records are fetched only when at least one type matched; otherwise the
                    // method returns an empty list without calling SelecionaTOs.
                    foreach (var y in (validacao.DicionarioIntanciasNegocio[typeof(IBalancaNegocio)].InstanciaNegocio as IBalancaNegocio).SelecionaTOs(true))
                    {
                        var balCast = y as BalancaTO;

                        if (balCast.Ativa)
                        {
                            // One check over both lists per scale, so a scale whose type matches
                            // in both is still added once.
                            if (query.Any(x => Convert.ToInt32(x.Codigo) == balCast.CodTipoBalanca) || queryRemovidos.Any(x => Convert.ToInt32(x.Codigo) == balCast.CodTipoBalanca))
                            {
                                codigosBal.Add(Convert.ToInt32(y.Codigo));
                            }
                        }
                    }
                }
            }

            return codigosBal;
        }

        /// <summary>
        /// Returns details for the active scales whose codes are in codigosBal. Codes that are
        /// unknown or inactive are dropped without error. Output follows the order of SelecionaTOs,
        /// not of the request, and duplicate requested codes do not duplicate results.
        /// </summary>
        [KernelFunction]
        public async Task<List<InformacoesBalanca>> RetornaInformacoesBalancasCadastradas(int loja, [Description(@"Lista de códigos das balanças para pesquisar informação.")] List<int> codigosBal)
        {
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoAcessoEnum, TipoAcessoErroTraducao>() { { TipoAcessoEnum.Balanca, new TipoAcessoErroTraducao(2002540, @"Este usuário não possui acesso aos dados de balançaXX") } },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>()
                        {
                            { typeof(IBalancaNegocio) , new InstanciasNegocioTO {
                                ParametrosConstrutor = new object[] { loja },
                                MetodosDesejados = new List<string> { "SelecionaTOs", "SelecionaDetalhadoPorCodigo" },

                            } }
                        }
            };
            await ValidarAcesso(validacao);

            // One business instance serves both the list call and the per-scale detail call, which
            // is why both method names were requested.
            IBalancaNegocio busNeg = validacao.DicionarioIntanciasNegocio[typeof(IBalancaNegocio)].InstanciaNegocio as IBalancaNegocio;

            var listaBal = busNeg.SelecionaTOs(true);
            List<InformacoesBalanca> lstInformacoes = new List<InformacoesBalanca>();
            foreach (var x in listaBal)
            {
                var balCast = x as BalancaTO;

                if (balCast.Ativa && (codigosBal.Contains(Convert.ToInt32(balCast.Codigo))))
                {
                    // The summary entry is replaced by the detailed record, which is what carries
                    // the IP, serial number and DMP information read next.
                    balCast = busNeg.SelecionaDetalhadoPorCodigo(Convert.ToInt32(balCast.Codigo));
                    // Placeholders stand in for missing data: "Desconhecido" when the type string
                    // is null, and "Desconhecida" for the version unless the DMP data supplies
                    // one.
                    InformacoesBalanca informacoes = new InformacoesBalanca
                    {
                        EnderecoIP = balCast.EnderecoIP,
                        TipoBalanca = balCast.TipoBalancaStr ?? "Desconhecido",
                        CodigoDepartamento = balCast.CodDepartamento,
                        NumeroSerie = balCast.NumeroSerie,
                        VersaoSoftwareBalanca = "Desconhecida"
                    };

                    // The null-conditional also covers a scale that has no InformacoesDMP at all.
                    if (!string.IsNullOrEmpty(balCast.InformacoesDMP?.VersaoBalanca))
                    {
                        informacoes.VersaoSoftwareBalanca = balCast.InformacoesDMP.VersaoBalanca;
                    }

                    lstInformacoes.Add(informacoes);
                }
            }

            return lstInformacoes;
        }

        /// <summary>
        /// Fixed set of data kinds, each marked Selecionado, used as the communication options for
        /// every load request. A new dictionary is built on each call, so one request cannot alter
        /// the next. Adding a kind here adds it to all loads.
        /// </summary>
        Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> OpcoesComunicacoesSelecionados()
        {
            return new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>()
            {
                #region Selecionar tipos de carga para enviar para as balanças
                {TipoDadoEnum.ArquivoRun, OpcoesComunicacaoEnum.Selecionado },
                {TipoDadoEnum.ConfigParametrosGerais, OpcoesComunicacaoEnum.Selecionado  },
                {TipoDadoEnum.Contadores,  OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.Departamentos, OpcoesComunicacaoEnum.Selecionado },
                {TipoDadoEnum.Display, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.ImpressaoEtiquetaPeso, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.ImpressaoEtiquetaPeso_1, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.ImpressaoEtiquetaPeso_2, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.ImpressaoEtiquetaPeso_3, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.ImpressaoEtiquetaPeso_4, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.ImpressaoEtiquetaPeso_5, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.ImpressaoEtiquetaQuantidade,OpcoesComunicacaoEnum.Selecionado },
                {TipoDadoEnum.ImpressaoEtiquetaQuantidade_1, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.Informacoes, OpcoesComunicacaoEnum.Selecionado },
                {TipoDadoEnum.Item,OpcoesComunicacaoEnum.Selecionado },
                {TipoDadoEnum.LayoutEtiquetaQuantidade, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.LayoutEtiquetaDePeso,OpcoesComunicacaoEnum.Selecionado },
                {TipoDadoEnum.LimiteContadores, OpcoesComunicacaoEnum.Selecionado},
                {TipoDadoEnum.Operadores,OpcoesComunicacaoEnum.Selecionado }
                #endregion
            };
        }


        /// <summary>
        /// Unlike the read methods, asks for the CargaBalanca access type and hands ValidarAcesso
        /// the VerificarAutorizacao flag plus the plugin's type name and the method name. The
        /// requested codes are passed on as given, not filtered against registered or active
        /// scales.
        /// </summary>
        [KernelFunction]
        [Description(@"Solicita o envio de uma carga de dados ou configurações para uma única balança ou uma lista de balanças.Mesmo que a balança esteja offline a carga ainda deve ser solicitada. Utilize somente se o usuário explicitamente solicitar a carga ou envio de configurações.")]
        public async Task<bool> SolicitarCargaNasBalancas(int loja, [Description(@"Lista de códigos das balanças para solicitar carga.")] List<int> codigosBalanca)
        {
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoAcessoEnum, TipoAcessoErroTraducao>() { { TipoAcessoEnum.CargaBalanca, new TipoAcessoErroTraducao(2002542, "Este usuário não possui acesso para enviar carga para as balanças.XX") } },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>()
                        {
                            { typeof(IConfiguracaoComunicacaoNegocio), new InstanciasNegocioTO {ParametrosConstrutor = new object[] { loja }, PropriedadesDesejadas = new List<string> { "NovoRegistro" } } },
                        },
                VerificarAutorizacao = true,
                Plugin = this.GetType().ToString(),
                Metodo = "SolicitarCargaNasBalancas"
            };

            await ValidarAcesso(validacao);
            // Online send under program "MGV7", at most 5 attempts, not run simultaneously, typed
            // as a scale load.
            ConfiguracaoComunicacaoTO cfgCom = new ConfiguracaoComunicacaoTO
            {
                TipoEnvio = TipoEnvioEnum.OnLine,
                Programa = "MGV7",
                ListaCodigosBalancas = codigosBalanca,
                ListaOpcoesComunicacao = OpcoesComunicacoesSelecionados(),
                NumeroTentativas = 5,
                Simultaneidade = false,
                Tipo = TipoConfiguracaoComunicacaoEnum.CargaBalancas
            };
            IConfiguracaoComunicacaoNegocio cfgNeg = validacao.DicionarioIntanciasNegocio[typeof(IConfiguracaoComunicacaoNegocio)].InstanciaNegocio as IConfiguracaoComunicacaoNegocio;
            // Set before SolicitarCargaBalancas, whose boolean result is returned unchanged.
            cfgNeg.NovoRegistro = true;

            return cfgNeg.SolicitarCargaBalancas(cfgCom);
        }

        /// <summary>
        /// Classifies active scales as online or offline by their last gateway communication time
        /// against a five-minute cutoff. Any filtro value other than the two enum members yields an
        /// empty list.
        /// </summary>
        [KernelFunction]
        public async Task<List<InformacoesBalanca>> VerBalancasOnlineOuOffline(int loja, EnumStatusConexaoBalaca filtro)
        {
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoAcessoEnum, TipoAcessoErroTraducao>() { { TipoAcessoEnum.Balanca, new TipoAcessoErroTraducao(2002540, @"Este usuário não possui acesso aos dados de balançaXX") } },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>()
                        {
                            { typeof(IBalancaNegocio) , new InstanciasNegocioTO
                                {
                                    ParametrosConstrutor = new object[] { loja },
                                    MetodosDesejados = new List<string>
                                    {  "SelecionaTOs", "SelecionaDetalhadoPorCodigo" }
                                }
                            },
                        }
            };
            await ValidarAcesso(validacao);

            List<BalancaTO> balTOs = new List<BalancaTO>();

            IBalancaNegocio balNeg = validacao.DicionarioIntanciasNegocio[typeof(IBalancaNegocio)].InstanciaNegocio as IBalancaNegocio;

            foreach (var x in balNeg.SelecionaTOs(true))
            {
                // The detailed record is fetched for every scale, one call each, before Ativa is
                // checked, because the fields used below come from it.
                BalancaTO balTOComp = balNeg.SelecionaDetalhadoPorCodigo(Convert.ToInt32(x.Codigo));
                if (balTOComp.Ativa)
                {
                    balTOs.Add(balTOComp);
                }
            }

            // On either branch the cutoff becomes local time minus five minutes, overwriting the
            // UtcNow start value. For example, at 10:00 a scale last seen at 09:56 counts as
            // online and one seen at 09:54 counts as offline.
            DateTime dtDiffHelper = DateTime.UtcNow;
            if (System.Diagnostics.Debugger.IsAttached)
                dtDiffHelper = DateTime.Now.AddMinutes(-5);
            else
                dtDiffHelper = DateTime.Now.AddMinutes(-5);

            List<InformacoesBalanca> lstInfoBalanca = new List<InformacoesBalanca>();

            bool addBalanca = false;
            foreach (var balanca in balTOs)
            {
                // Reset for each scale so an earlier match does not carry over.
                addBalanca = false;
                if (filtro == EnumStatusConexaoBalaca.Online)
                {
                    // Online needs a recorded time at or after the cutoff; a scale with no
                    // recorded time is never online.
                    if (balanca.DataUltimaComunicacaoGW.HasValue) {
                        if (balanca.DataUltimaComunicacaoGW.Value >= dtDiffHelper && balanca.Ativa) {
                            addBalanca = true;
                        }
                    }
                }
                else if (filtro == EnumStatusConexaoBalaca.Offline)
                {
                    // Offline covers both a missing time and a time before the cutoff, so the two
                    // filters split the active scales with no overlap.
                    if (!balanca.DataUltimaComunicacaoGW.HasValue || balanca.DataUltimaComunicacaoGW.Value < dtDiffHelper)
                    {
                        if (balanca.Ativa) {
                            addBalanca = true;
                        }
                    }
                }

                if (addBalanca)
                {
                    // Same mapping and placeholders as in RetornaInformacoesBalancasCadastradas.
                    InformacoesBalanca informacoes = new InformacoesBalanca
                    {
                        EnderecoIP = balanca.EnderecoIP,
                        TipoBalanca = balanca.TipoBalancaStr ?? "Desconhecido",
                        CodigoDepartamento = balanca.CodDepartamento,
                        NumeroSerie = balanca.NumeroSerie,
                        VersaoSoftwareBalanca = "Desconhecida"
                    };

                    if (!string.IsNullOrEmpty(balanca.InformacoesDMP?.VersaoBalanca))
                    {
                        informacoes.VersaoSoftwareBalanca = balanca.InformacoesDMP.VersaoBalanca;
                    }

                    lstInfoBalanca.Add(informacoes);
                }
            }

            return lstInfoBalanca;
        }

        /// <summary>
        /// Filter values available to the model; the Description texts explain each member.
        /// </summary>
        [Description(@"Representa o status da conexão da balança, se está online ou offline.")]
        public enum EnumStatusConexaoBalaca : int
        {
            [Description("Indica que a balança está offline.")]
            Offline = 0,

            [Description("Indica que a balança está online.")]
            Online = 1
        }

        /// <summary>
        /// Result shape returned to the model; the Description attributes document each property.
        /// </summary>
        public class InformacoesBalanca
        {
            [Description("Endereço ip da balança")]
#pragma warning disable IDE1006 // Estilos de Nomenclatura
            public string EnderecoIP { get; set; }
#pragma warning restore IDE1006 // Estilos de Nomenclatura

            [Description(@"Tipo da balança como Prix 5, Prix 4, Prix 7T")]
            public string TipoBalanca { get; set; }

            [Description(@"Código do departamento ao qual a balança pertence")]
            public int CodigoDepartamento { get; set; }

            [Description(@"Número de série da balança")]
            public string NumeroSerie { get; set; }

            [Description(@"Versão de software da balança")]
#pragma warning disable IDE1006 // Estilos de Nomenclatura
            public string VersaoSoftwareBalanca { get; set; }
#pragma warning restore IDE1006 // Estilos de Nomenclatura
        }

        /// <summary>
        /// Returns the last gateway communication time for each active requested scale. The date
        /// stays null when none is recorded, and unknown codes are omitted.
        /// </summary>
        [KernelFunction]
        [Description(@"Retorna da data mais recente de sincronização dos dados ou comunicação com o gerenciador web das balanças cadastradas no MGV Cloud com base na lista de códigos fornecida. Pode ser usado para consultar dados de uma única balança ou de um grupo de balanças")]
        public async Task<List<BalancaComunicacaoMaisRecente>> RetornaUltimaDataGerenciadorWeb(int loja, [Description(@"Lista de códigos das balanças para pesquisar informação.")] List<int> codigosBalanca)
        {
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoAcessoEnum, TipoAcessoErroTraducao>() { { TipoAcessoEnum.Balanca, new TipoAcessoErroTraducao(2002540, @"Este usuário não possui acesso aos dados de balançaXX") } },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>()
                        {
                            { typeof(IBalancaNegocio) , new InstanciasNegocioTO
                                {
                                    ParametrosConstrutor = new object[] { loja },
                                    MetodosDesejados = new List<string> { "SelecionaTOs" }
                                }
                            },
                        }
            };
            await ValidarAcesso(validacao);

            List<BalancaComunicacaoMaisRecente> lstRetorno = new List<BalancaComunicacaoMaisRecente>();

            IBalancaNegocio balNeg = validacao.DicionarioIntanciasNegocio[typeof(IBalancaNegocio)].InstanciaNegocio as IBalancaNegocio;

            foreach (var x in balNeg.SelecionaTOs(true))
            {
                // Unlike the first method, the cast result is used without a null test, so a
                // non-BalancaTO entry would throw here.
                var balCast = x as BalancaTO;
                int codBal = Convert.ToInt32(balCast.Codigo);
                if (balCast.Ativa && codigosBalanca.Contains(codBal))
                {
                    lstRetorno.Add(new BalancaComunicacaoMaisRecente
                    {
                        CodigoBalanca = codBal,
                        DataComunicacaoMaisRecente = balCast.DataUltimaComunicacaoGW
                    });
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Returns inventory dates only for active requested scales for which
        /// VerificarDataInventario yields a value; the others are left out.
        /// </summary>
        [KernelFunction]
        public async Task<List<InventarioBalanca>> RetornaInformacoesInventarioBalanca(int loja, [Description(@"Lista de códigos das balanças para pesquisar informação.")] List<int> codigosBalanca)
        {
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoAcessoEnum, TipoAcessoErroTraducao>() { { TipoAcessoEnum.Balanca, new TipoAcessoErroTraducao(2002540, @"Este usuário não possui acesso aos dados de balançaXX") } },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>()
                        {
                            { typeof(IBalancaNegocio) , new InstanciasNegocioTO
                                {
                                    ParametrosConstrutor = new object[] { loja },
                                    MetodosDesejados = new List<string> { "SelecionaTOs" }
                                }
                            },
                            { typeof(IDispositivoNegocio) , new InstanciasNegocioTO
                                {
                                    ParametrosConstrutor = new object[] { InformacoesMGV.LojaCentral.CodigoInt },
                                    MetodosDesejados = new List<string> { "VerificarDataInventario" }
                                }
                            }
                        }
            };
            await ValidarAcesso(validacao);

            List<InventarioBalanca> lstRetorno = new List<InventarioBalanca>();

            IBalancaNegocio balNeg = validacao.DicionarioIntanciasNegocio[typeof(IBalancaNegocio)].InstanciaNegocio as IBalancaNegocio;
            IDispositivoNegocio dspNeg = validacao.DicionarioIntanciasNegocio[typeof(IDispositivoNegocio)].InstanciaNegocio as IDispositivoNegocio;

            foreach (var x in balNeg.SelecionaTOs(true))
            {
                var balCast = x as BalancaTO;
                int codBal = Convert.ToInt32(balCast.Codigo);
                if (balCast.Ativa && codigosBalanca.Contains(codBal))
                {
                    // Devices are looked up by the scale's DeviceId, not by its scale code.
                    var retDta = dspNeg.VerificarDataInventario(balCast.DeviceId);
                    if (retDta.HasValue)
                    {
                        lstRetorno.Add(new InventarioBalanca
                        {
                            CodigoBalanca = codBal,
                            DataUltimaAtualizacao = retDta.Value
                        });
                    }
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Averages, for each active scale, the duration of successful communications that started
        /// on the same calendar day as data. For example, loads from 10:00:00 to 10:00:30 and from
        /// 11:00:00 to 11:01:30 give 30 and 90 seconds, so an average of 60.
        /// </summary>
        [KernelFunction]
        [Description(@"Retorna o tempo médio de carga ou envio das configurações que obtiveram sucesso realizadas por balanças a partir de uma data específica.")]
        public async Task<List<TempoCargaBalanca>> RetornaTempoMedioCargaBalancas(int loja, DateTime data)
        {
            ValidacaoTO validacao = new ValidacaoTO
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<Alnolor.MGV7.Comuns.Enums.TipoAcessoEnum, TipoAcessoErroTraducao>() { { TipoAcessoEnum.Balanca, new TipoAcessoErroTraducao(2002540, @"Este usuário não possui acesso aos dados de balançaXX") } },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>()
                        {
                            { typeof(IBalancaNegocio) , new InstanciasNegocioTO {
                                ParametrosConstrutor = new object[] { loja },
                                MetodosDesejados = new List<string> { "SelecionaTOs" },

                            } },
                            { typeof(IConfComunicacaoBalancaNegocio) , new InstanciasNegocioTO {
                                ParametrosConstrutor = new object[] { loja },
                                MetodosDesejados = new List<string> { "SelecionaConfComunicacaoBalancaTO" },
                            } }
                        }
            };
            await ValidarAcesso(validacao);

            IConfComunicacaoBalancaNegocio busCon =
                validacao.DicionarioIntanciasNegocio[typeof(IConfComunicacaoBalancaNegocio)].InstanciaNegocio as IConfComunicacaoBalancaNegocio;

            List<AbstractTO> balancas =
                (validacao.DicionarioIntanciasNegocio[typeof(IBalancaNegocio)].InstanciaNegocio as IBalancaNegocio).SelecionaTOs(true);

            List<ConfComunicacaoBalancaTO> comsComSucesso = new List<ConfComunicacaoBalancaTO>();

            // All communication records are loaded once and then filtered per scale in memory.
            List<ConfComunicacaoBalancaTO> comsAll = busCon.SelecionaConfComunicacaoBalancaTO();

            if (comsAll != null && comsAll.Count > 0)
            {
                foreach (var t in balancas)
                {
                    var balCast = t as BalancaTO;
                    if (balCast.Ativa)
                    {
                        // Convert.ToInt32 sits inside the lambda, so it runs once per record for
                        // each scale.
                        foreach (var carga in comsAll.Where(x => x.CodigoBalanca == Convert.ToInt32(balCast.Codigo)).ToList())
                        {
                            if (carga != null && carga.CodigoEstadoBalanca == EstadoComunicacaoBalancaEnum.ComunicadoComSucesso)
                            {
                                // Both timestamps are required for a duration. Only the year,
                                // month and day are compared, so the time part of data is ignored.
                                if (carga.DataInicial.HasValue && carga.DataFinal.HasValue &&
                                    carga.DataInicial.Value.Year == data.Year
                                    && carga.DataInicial.Value.Month == data.Month
                                    && carga.DataInicial.Value.Day == data.Day)
                                {
                                    comsComSucesso.Add(carga);
                                }
                            }
                        }
                    }
                }
            }

            // No match throws IzixAcessoNegado with translated message 2002639, instead of
            // returning an empty list.
            if (comsComSucesso == null || comsComSucesso.Count <= 0)
                throw new IzixAcessoNegado(GetMensagemTraduzida(2002639, @"Nenhuma comunicação de balança encontrada na data informada."));

            List<TempoCargaBalanca> retorno = new List<TempoCargaBalanca>();
            // GroupBy never yields an empty group, so Average always has at least one duration to
            // work with.
            foreach (var comsPorBalanca in comsComSucesso.GroupBy(carga => carga.CodigoBalanca))
            {
                var avg = comsPorBalanca.Average(carga => (carga.DataFinal.Value.Subtract(carga.DataInicial.Value).TotalSeconds));
                retorno.Add(new TempoCargaBalanca { CodigoBalanca = comsPorBalanca.Key, TempoMedioCargaEmSegundos = avg });
            }

            return retorno;
        }

        public class BalancaComunicacaoMaisRecente
        {
            public int CodigoBalanca { get; set; }
            /// <summary>
            /// Null when the scale has no recorded gateway communication.
            /// </summary>
            public DateTime? DataComunicacaoMaisRecente { get; set; }
        }

        public class InventarioBalanca
        {
            public int CodigoBalanca { get; set; }
            /// <summary>
            /// Always set, because only scales with an inventory date produce an entry.
            /// </summary>
            public DateTime DataUltimaAtualizacao { get; set; }
        }

        public class TempoCargaBalanca
        {
            public int CodigoBalanca { get; set; }
            /// <summary>
            /// Fractional seconds, taken from TimeSpan.TotalSeconds.
            /// </summary>
            public double TempoMedioCargaEmSegundos { get; set; }
        }

        /// <summary>
        /// Forwards base-class errors to subscribers; with none, the error is dropped.
        /// </summary>
        protected override void RaisePluginError(string msg, string detalhes, Exception err)
        {
            OnPluginError?.Invoke(msg, detalhes, err);
        }

        /// <summary>
        /// The handler reports its decision through the ref flag. With several subscribers each one
        /// gets the same variable, so the last one to run decides. With none, the flag stays false.
        /// </summary>
        protected override bool VerificarAutorizacaoPluginMetodoPluginBase(string pluginName, string metodo, object arguments)
        {
            bool autorizado = false;
            OnRequisitarAutorizacao?.Invoke(pluginName, metodo, arguments, ref autorizado);

            return autorizado;
        }
    }
}
