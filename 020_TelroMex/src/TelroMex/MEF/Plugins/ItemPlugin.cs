/*
 * Exposes store item operations to a Semantic Kernel model: searching item codes by description,
 * reading item register details, changing an item's price and deactivating an item, which may also
 * request a scheduled load to the store's scales. Each kernel function first builds a ValidacaoTO
 * that names the access types it needs and the business interfaces it wants. It then awaits
 * ValidarAcesso and reads the business objects back from that same ValidacaoTO. The private static
 * helpers form a text pipeline of accent stripping, stopword removal and suffix stemming. The two
 * overrides at the end hand error reports and authorization checks to this class's events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using LanviNia.MEF.Plugins;
using TelroMex.MEF.PluginTO;
using Microsoft.SemanticKernel;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace TelroMex.MEF.Plugins
{
    [Export(typeof(IPluginIzixInterface))]
    public class ItemPlugin : BaseMGV7Plugin, IPluginIzixInterface
    {
        /// <summary>
        /// Strips accents and uppercases the text. FormD separates letters from their combining
        /// marks, the nonspacing marks are dropped and the rest is recomposed, so "Pão de Açúcar"
        /// becomes "PAO DE ACUCAR". Null or blank input gives an empty string.
        /// </summary>
        private static string NormalizeText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return string.Empty;
            var normalized = text.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder();
            foreach (var ch in normalized)
                if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
                    sb.Append(ch);
            return sb.ToString().Normalize(NormalizationForm.FormC).ToUpperInvariant();
        }

        /// <summary>
        /// Splits on runs of non-word characters, drops the listed articles and prepositions, and
        /// rejoins the remaining words with single spaces.
        /// </summary>
        private static string RemoveStopwords(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return string.Empty;
            var stopwords = new HashSet<string> { "A", "O", "E", "DE", "DO", "DA", "DOS", "DAS", "UM", "UMA", "UNS", "UMAS", "POR", "PARA", "COM", "SEM", "EM", "NO", "NA", "NOS", "NAS", "QUE", "OS", "AS" };
            // Words are compared after ToUpperInvariant, so lower-case stopwords are removed too,
            // and empty pieces left by leading or trailing separators are filtered out; for
            // example, "PAO DE ACUCAR" becomes "PAO ACUCAR".
            var words = Regex.Split(text, @"\W+")
                .Where(w => !stopwords.Contains(w.ToUpperInvariant()) && !string.IsNullOrWhiteSpace(w));
            return string.Join(" ", words);
        }

        /// <summary>
        /// Removes at most one suffix from each space-separated word. It picks the first entry in
        /// array order that the word ends with, and only if at least three characters would remain.
        /// </summary>
        private static string ApplyStemming(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return string.Empty;
            // Order decides the match: "S" is checked before "ES", so "ACUCARES" loses only its
            // final S and becomes "ACUCARE".
            var suffixes = new[] { "ÕES", "ÕES", "ÇÃOS", "ÇÕES", "S", "ES", "IS", "NS", "M", "EM", "ENS", "AIS", "EIS", "IS", "OS", "AS" };
            var stemmed = text.Split(' ').Select(word =>
            {
                foreach (var s in suffixes)
                    if (word.EndsWith(s, StringComparison.OrdinalIgnoreCase) && word.Length > s.Length + 2)
                        return word.Substring(0, word.Length - s.Length);
                return word;
            });
            return string.Join(" ", stemmed);
        }
        #region Enums

        /// <summary>
        /// Values are explicit and not contiguous (5, then 14). RetornaInformacaoCadastroItem casts
        /// the stored number straight to this enum, so a number not listed here passes through
        /// without a name.
        /// </summary>
        [Description("Representa os tipos de venda dos itens de uma loja do MGV.")]
        public enum EnumTipoVenda
        {
            [Description("Tipo de venda por peso. O preço é calculado com base no peso da venda.")]
            Peso = 0,
            [Description("Tipo de venda por unidade. O preço é calculado com base na unidade.")]
            Unidade = 1,
            EAN13PorPeso = 2,
            Glaciado = 3,
            Drenado = 4,
            EAN13PorUnidade = 5,
            ModoQuebraPeso = 14,
            ModoQuebraPorUnidade = 15
        }
        #endregion

        #region Auxiliares 

        /// <summary>
        /// Flat row that RetornaInformacaoCadastroItem returns for each item it finds.
        /// </summary>
        public class InformacoesCadastroItem
        {
            public int CodigoItem { get; set; }
            public EnumTipoVenda TipoVenda { get; set; }
            public Decimal Preço { get; set; }
            public string Departamento { get; set; }
            public string DescritivoItem { get; set; }
            public bool ItemAtivo { get; set; }
        }

        #endregion

        #region Events
        public event Action<string, string, Exception> OnPluginError;
        public event RequisitarAutorizacaoHandler OnRequisitarAutorizacao;
        #endregion
        #region Construtor

        /// <summary>
        /// Used by GetPluginObject to build a copy bound to pluginParameter.
        /// </summary>
        public ItemPlugin(object pluginParameter) : base(pluginParameter) { }

        public ItemPlugin()
        { }

        public object GetPluginObject(object pluginParameter)
        {
            return new ItemPlugin(pluginParameter);
        }

        #endregion

        #region Métodos principais
        [KernelFunction]
        [Description("Retorna os códigos de cadastro de itens que contem um adescrição, no máximo 5 registros serão mostrados")]
        public async Task<List<int>> PesquisarDescricaoItem(int loja,
            [Description("A descrição que será pesquisada.")] string descricaoItem)
        {
            // Requests CadastroItem access and an IItemNegocio built with the store number that
            // needs only PesquisarCodigosPorDescricao. VerificarAutorizacao stays null here,
            // unlike the two methods that change data.
            ValidacaoTO validacao = new ValidacaoTO()
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao>
                {
                    { 
                        TipoAcessoEnum.CadastroItem, 
                        new TipoAcessoErroTraducao(2002543, "Este usuário não possui acesso para cadastrar itensXX")
                    }
                },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>
                {
                    { typeof(IItemNegocio),
                        new InstanciasNegocioTO() 
                        {  
                            ParametrosConstrutor = new object[] { loja },
                            MetodosDesejados = new List<string>() { nameof(IItemNegocio.PesquisarCodigosPorDescricao)}
                        }
                    }
                }
            };
            // Must complete before the next line, which reads the InstanciaNegocio from the
            // IItemNegocio entry of this same object.
            await ValidarAcesso(validacao);
            
            // The as cast yields null if the stored object is not an IItemNegocio, and the call
            // below then throws.
            IItemNegocio itemNegocio = (validacao.DicionarioIntanciasNegocio[typeof(IItemNegocio)].InstanciaNegocio as IItemNegocio);
      
            var descricaoNormalizada = ApplyStemming(RemoveStopwords(NormalizeText(descricaoItem)));
            // Passes the caller's text as given, with a limit of 5 results, the cap named in the
            // function's description.
            var res = itemNegocio.PesquisarCodigosPorDescricao(descricaoItem,5);
            return res;
        }


        /// <summary>
        /// Returns one row for each code that resolves to an item. Unknown codes are skipped, so
        /// the list can be shorter than codigosItens and positions need not line up; an empty list
        /// gives an empty result.
        /// </summary>
        [KernelFunction]
        public async Task<List<InformacoesCadastroItem>> RetornaInformacaoCadastroItem(int loja,
            [Description("Lista de códigos dos itens para pesquisar informação.")] List<int> codigosItens)
        {
            // Also requests IDepartamentoNegocio, because the loop below may need to look up a
            // department name for an item.
            ValidacaoTO validacao = new ValidacaoTO()
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao>
                {
                    {
                        TipoAcessoEnum.CadastroItem,
                        new TipoAcessoErroTraducao(2002543, "Este usuário não possui acesso para cadastrar itensXX")
                    }
                },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>
                {
                    { typeof(IItemNegocio),
                        new InstanciasNegocioTO()
                        {
                            ParametrosConstrutor = new object[] { loja },
                            MetodosDesejados = new List<string>() { nameof(IItemNegocio.SelecionaPorCodigo) }
                        }
                    },
                    { typeof(IDepartamentoNegocio),
                        new InstanciasNegocioTO()
                        {
                            ParametrosConstrutor = new object[] { loja },
                            MetodosDesejados = new List<string>() { nameof(IDepartamentoNegocio.SelecionaPorCodigo) }
                        }
                    }
                }
            };
            await ValidarAcesso(validacao);
            
            IItemNegocio itemNegocio = validacao.DicionarioIntanciasNegocio[typeof(IItemNegocio)].InstanciaNegocio as IItemNegocio;


            List<InformacoesCadastroItem> informacoes = new List<InformacoesCadastroItem>();
            // Each code makes its own SelecionaPorCodigo call, so a repeated code yields a
            // repeated row.
            foreach(var codItem in codigosItens)
            {
                ItemTO itemEncontrado = itemNegocio.SelecionaPorCodigo(codItem, true, false);
                if (itemEncontrado != null)
                {
                    InformacoesCadastroItem informacao = new InformacoesCadastroItem();
                    informacao.CodigoItem = codItem;
                    // Plain numeric cast, with no check that the value is a member of
                    // EnumTipoVenda.
                    informacao.TipoVenda = (EnumTipoVenda)itemEncontrado.TipoVenda;
                    informacao.Preço = itemEncontrado.Preco;
                    informacao.Departamento = itemEncontrado.DescricaoDepartamento;
                    // Trims the stored description and removes every "$#$" sequence from it.
                    informacao.DescritivoItem = itemEncontrado.Descricao.Trim().Replace("$#$", "");
                    informacao.ItemAtivo = itemEncontrado.Ativo;
                    // The department is fetched only when the item points at one (code 1 or
                    // higher) but came without its name. If no department is found, the row keeps
                    // the item's null or empty name.
                    if (itemEncontrado.CodDepartamento >= 1 && string.IsNullOrEmpty(itemEncontrado.DescricaoDepartamento))
                    {
                        IDepartamentoNegocio departamentoNegocio = validacao.DicionarioIntanciasNegocio[typeof(IDepartamentoNegocio)].InstanciaNegocio as IDepartamentoNegocio;
                        DepartamentoTO departamentoEncotrado = departamentoNegocio.SelecionaPorCodigo(itemEncontrado.CodDepartamento);
                        if (departamentoEncotrado != null)
                            informacao.Departamento = departamentoEncotrado.Descricao.Trim();
                    }
                    informacoes.Add(informacao);
                }
            }

            return informacoes;
        }

        

        /// <summary>
        /// Returns false without saving when the code is unknown or the item is inactive. Otherwise
        /// it changes only the price and returns the result of Salva.
        /// </summary>
        [KernelFunction]
        [Description("Altera o preço de um item na loja do MGV.")]
        public async Task<bool> AlterarPrecoItem(int loja, int codigoItem, Decimal novoPreco)
        {
            // Sets VerificarAutorizacao, this type's full name and the method name, so
            // ValidarAcesso receives what a per-method authorization check needs, in addition to
            // the CadastroItem access type.
            ValidacaoTO validacao = new ValidacaoTO()
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao>
                {
                    {
                        TipoAcessoEnum.CadastroItem,
                        new TipoAcessoErroTraducao(2002543, "Este usuário não possui acesso para cadastrar itensXX")
                    }
                },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>
                {
                    { typeof(IItemNegocio),
                        new InstanciasNegocioTO()
                        {
                            ParametrosConstrutor = new object[] { loja },
                            MetodosDesejados = new List<string>() { nameof(IItemNegocio.SelecionaPorCodigo), nameof(IItemNegocio.AlteraEstadoItemBalanca) }
                        }
                    }
                },
                VerificarAutorizacao = true,
                Plugin = this.GetType().ToString(),
                Metodo = nameof(this.AlterarPrecoItem)
            };
            await ValidarAcesso(validacao);
            IItemNegocio itemNegocio = validacao.DicionarioIntanciasNegocio[typeof(IItemNegocio)].InstanciaNegocio as IItemNegocio;

            ItemTO itemEncotrado = itemNegocio.SelecionaPorCodigo(codigoItem, true, false);
            if (itemEncotrado == null || !itemEncotrado.Ativo)
                return false;
            // Order: the new price goes on the TO, the TO is passed to AtualizaDados,
            // AlteraEstadoItemBalanca is called, and Salva's result becomes the return value.
            itemEncotrado.Preco = novoPreco;
            itemNegocio.AtualizaDados(itemEncotrado);
            itemNegocio.AlteraEstadoItemBalanca();
            return itemNegocio.Salva();
        }

        /// <summary>
        /// Returns false if the item is unknown or already inactive, or if the save or the load
        /// request fails. A scale load is requested only after a successful save.
        /// </summary>
        [KernelFunction]
        [Description("Desativa a venda ou utilização de um determinado item com base no código dele. Depois de desativado a configuração será imediatamente enviada para as balanças")]
        public async Task<bool> DesativarItem(int loja, int codigoItem)
        {
            // Needs three access types (item register, scale data, scale communication) and three
            // business objects. The communication configuration object is wanted only for its
            // NovoRegistro property.
            ValidacaoTO validacao = new ValidacaoTO()
            {
                Loja = loja,
                DicionarioTiposAcesso = new Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao>
                {
                    {
                        TipoAcessoEnum.CadastroItem,
                        new TipoAcessoErroTraducao(2002543, "Este usuário não possui acesso para cadastrar itensXX")
                    },
                    {
                        TipoAcessoEnum.DadosBalanca,
                        new TipoAcessoErroTraducao(2002540, "Este usuário não possui acesso aos dados de balançaXX")
                    },
                    {
                        TipoAcessoEnum.ComunicarBalanca,
                        new TipoAcessoErroTraducao(2002542, "Este usuário não possui acesso para enviar carga para as balanças.XX")
                    }
                },
                DicionarioIntanciasNegocio = new Dictionary<Type, InstanciasNegocioTO>
                {
                    { typeof(IItemNegocio),
                        new InstanciasNegocioTO()
                        {
                            ParametrosConstrutor = new object[] { loja },
                            MetodosDesejados = new List<string>() { nameof(IItemNegocio.SelecionaPorCodigo), nameof(IItemNegocio.AlteraEstadoItemBalanca) }
                        }
                    },
                    { typeof(IBalancaNegocio),
                        new InstanciasNegocioTO()
                        {
                            ParametrosConstrutor = new object[] { loja },
                            MetodosDesejados = new List<string>() { nameof(IBalancaNegocio.SelecionaTOs) }
                        }
                    },
                    { typeof(IConfiguracaoComunicacaoNegocio),
                        new InstanciasNegocioTO()
                        {
                            ParametrosConstrutor = new object[] { loja },
                            PropriedadesDesejadas = new List<string>() { nameof(IConfiguracaoComunicacaoNegocio.NovoRegistro) }
                        }
                    },
                },
                VerificarAutorizacao = true,
                Plugin = this.GetType().ToString(),
                Metodo = nameof(this.DesativarItem)
            };
            await ValidarAcesso(validacao);
            
            IItemNegocio itemNegocio = validacao.DicionarioIntanciasNegocio[typeof(IItemNegocio)].InstanciaNegocio as IItemNegocio;
            
            ItemTO itemEncotrado = itemNegocio.SelecionaPorCodigo(codigoItem, true, false);
            // An item that is already inactive gives false, so a second call for the same code
            // changes nothing.
            if (itemEncotrado == null || !itemEncotrado.Ativo)
                return false;
            
            // Same save sequence as AlterarPrecoItem, except that Ativo is cleared instead of the
            // price being changed.
            itemEncotrado.Ativo = false;
            itemNegocio.AtualizaDados(itemEncotrado);
            itemNegocio.AlteraEstadoItemBalanca();
            
            // A failed save skips the whole scale step and is returned as false.
            bool successfull = itemNegocio.Salva();
            if (successfull)
            {
                List<int> codigosBalancas = new List<int>();
                IBalancaNegocio balancaNegocio = validacao.DicionarioIntanciasNegocio[typeof(IBalancaNegocio)].InstanciaNegocio as IBalancaNegocio;
                // Entries that are not BalancaTO are skipped; each kept Codigo goes through
                // Convert.ToInt32.
                foreach (var balanca in balancaNegocio.SelecionaTOs(true))
                {
                    BalancaTO balancaTO = balanca as BalancaTO;
                    if (balancaTO != null)
                    {
                        codigosBalancas.Add(Convert.ToInt32(balancaTO.Codigo));
                    }
                }
                // With no scales collected, nothing is sent and the method returns the save
                // result, which is true.
                if(codigosBalancas.Count > 0)
                {
                    // Builds a scheduled Carga for program "MGV7" that covers every collected
                    // scale and sends the item register with the Apaga option, with
                    // NumeroTentativas 5 and Simultaneidade off.
                    var configComunicacao = new ConfiguracaoComunicacaoTO() {
                        TipoEnvio = TipoEnvioEnum.Agendado,
                        Programa = "MGV7",
                        ListaCodigosBalancas = codigosBalancas,
                        ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> { { TipoDadoEnum.CadastroItem, OpcoesComunicacaoEnum.Apaga } },
                        NumeroTentativas = 5,
                        Simultaneidade = false,
                        Tipo = TipoConfiguracaoComunicacaoEnum.Carga
                    };
                    IConfiguracaoComunicacaoNegocio conguracaoComunicacaoNegocio = validacao.DicionarioIntanciasNegocio[typeof(IConfiguracaoComunicacaoNegocio)].InstanciaNegocio as IConfiguracaoComunicacaoNegocio;
                    // NovoRegistro is set on the same object right before the request is made.
                    conguracaoComunicacaoNegocio.NovoRegistro = true;
                    // The request's result replaces the save result, so an item that was saved can
                    // still yield false.
                    successfull = conguracaoComunicacaoNegocio.SolicitarCargaBalancas(configComunicacao);
                }
            }
            
            return successfull;
        }

        #endregion

        #region Métodos Abstratos Base de Plugin
        /// <summary>
        /// With no subscriber, the error report is dropped.
        /// </summary>
        protected override void RaisePluginError(string msg, string detalhes, Exception err)
        {
            OnPluginError?.Invoke(msg, detalhes, err);
        }
        

        /// <summary>
        /// Denies by default: retorno stays false unless a handler sets it through the ref
        /// argument, and with several handlers the last value wins.
        /// </summary>
        protected override bool VerificarAutorizacaoPluginMetodoPluginBase(string pluginName, string metodo, object arguments)
        {
            bool retorno = false;
            OnRequisitarAutorizacao?.Invoke(pluginName, metodo, arguments, ref retorno);
            return retorno;
        }
        #endregion
    }
}
