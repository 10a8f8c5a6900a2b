/*
 * Imports item records read from a text file into the item table. SelecionaTipoLeiauteItem picks a
 * file layout from the entity type and the line length. ProcessaImportacao then filters the parsed
 * items by department, code length or check digit, and department divergence, and removes
 * duplicates. In Incluindo mode it hands the filtered set to the base deletion step. Salva first
 * rebuilds sorted code lists of every linked entity and then calls SalvaItem for each item in
 * batch mode. SalvaItem checks linked codes against those lists, imports missing images and sounds
 * from files, skips items that match the stored copy and copies the rest into the shared
 * ItemNegocio; lazily loaded caches (stored items, ignore options, enabled registrations) are
 * shared by all these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Item importer built on ImportacaoTemplateAbstract: it overrides SelecionaLeiaute,
    /// ProcessaImportacao and DescricaoEntidade, and holds the per-run caches and sorted lookup
    /// lists that the save path reads.
    /// </summary>
    internal class ImportacaoItem : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// The fourteen List&lt;int&gt; fields are the codes already stored for each linked entity,
        /// refilled by MontaListaExistentes at the start of every Salva call. TestaEntidade and
        /// VerificaCodigosEntidades search them with List.BinarySearch, so they must stay sorted;
        /// that is why the image and sound import paths call Sort after each Add.
        /// </summary>
        private List<int> iesExistentes = new List<int>();
        private List<int> insExistentes = new List<int>();
        private List<int> fornsExistentes = new List<int>();
        /// <summary>
        /// Filled only when PadraoFornecedor is Fornecedor: maps a supplier's CodigoArqTxtRecForn
        /// to its stored Codigo, so VerificaCodigosEntidades can turn the supplier code read from
        /// the file into the stored one. MontaListaExistentes never clears it and only adds keys
        /// not yet present, so the first mapping seen for a file code is the one kept.
        /// </summary>
        private Hashtable htFornsExistentes = new Hashtable();
        private List<int> tarasExistentes = new List<int>();
        private List<int> fracExistentes = new List<int>();
        private List<int> consExistentes = new List<int>();
        private List<int> ce1Existentes = new List<int>();
        private List<int> ce2Existentes = new List<int>();
        private List<int> imgsExistentes = new List<int>();
        private List<int> sonsExistentes = new List<int>();
        private List<int> glaciamentosExistentes = new List<int>();
        private List<int> midiasExistentes = new List<int>();
        private List<int> ce3Existentes = new List<int>();
        private List<int> ce4Existentes = new List<int>();

        /// <summary>
        /// Backing field for FornecedoresComCodigoNaObs; null means the dictionary has not been
        /// built yet.
        /// </summary>
        private Dictionary<int, FornecedorTO> fornecedoresComCodigoNaObs = null;
        /// <summary>
        /// Lazily built on first read, using ConexaoBD, from every registered supplier keyed by
        /// CodigoArqTxt. When two suppliers share a CodigoArqTxt only the first one enumerated is
        /// kept. SalvaItem looks it up with the item's numeric code, so a supplier is matched to an
        /// item when the supplier's CodigoArqTxt equals that item code.
        /// </summary>
        private Dictionary<int, FornecedorTO> FornecedoresComCodigoNaObs
        {
            get
            {
                if (fornecedoresComCodigoNaObs == null)
                {
                    fornecedoresComCodigoNaObs = new Dictionary<int, FornecedorTO>();
                    using (FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio)
                    {
                        Conexao = ConexaoBD
                    })
                    {
                        IDictionary<string, AbstractTO> fornecedoresCadastrados = fornecedorNegocio.SelecionaDicionarioTOs();
                        foreach (FornecedorTO fornecedorTO in fornecedoresCadastrados.Values)
                            if (!fornecedoresComCodigoNaObs.ContainsKey(fornecedorTO.CodigoArqTxt))
                                fornecedoresComCodigoNaObs.Add(fornecedorTO.CodigoArqTxt, fornecedorTO);
                    }
                }
                return fornecedoresComCodigoNaObs;
            }
        }

        /// <summary>
        /// Cache for DescricaoEntidade; an empty string means the translation has not been fetched
        /// yet.
        /// </summary>
        private string FDescricaoEntidade = string.Empty;

        /// <summary>
        /// Decides which branch SelecionaTipoLeiauteItem takes when SelecionaLeiaute is called, so
        /// it has to be set before lines are read.
        /// </summary>
        public EntidadeImportacaoEnum EntidadeImportacao { get; set; }
        /// <summary>
        /// Created on first read with ConexaoBD and then reused for every item of the run. The
        /// department, image, sound, extra-information and lookup business objects created in this
        /// class are passed to Link with this instance, and Salva switches its batch and validation
        /// flags around the save loop.
        /// </summary>
        public ItemNegocio ItensNegocio
        {
            get
            {
                if (FItensNegocio == null)
                {
                    FItensNegocio = new ItemNegocio(NumeroUnidadeNegocio)
                    {
                        Conexao = ConexaoBD
                    };
                }
                return FItensNegocio;
            }
        }
        /// <summary>
        /// Entity description tags, passed to TraduzTagCache to name the entity in message 55002
        /// when an item refers to a code that is not registered.
        /// </summary>
        private int _TaraTraduzida = 55003;
        private int _CampoExtra1Traduzido = 55004;
        private int _CampoExtra2Traduzido = 55005;
        private int _ConservacaoTraduzida = 55006;
        private int _FornecedorTraduzido = 55007;
        private int _FracionadorTraduzido = 55008;
        private int _InformacaoExtraTraduzida = 55009;
        private int _InformacaoNutricionalTraduzida = 55010;
        private int _GlaciamentoTraduzido = 55011;
        private int _MidiaTraduzido = 55020;
        private int _CampoExtra3Traduzido = 55018;
        private int _CampoExtra4Traduzido = 55019;

        /// <summary>
        /// When true, most checks of the form (ListaIgnorar[x] &amp;&amp; !ImportacaoTxItens) stop
        /// honouring the ignore options, so values from the file win. A department divergence is
        /// then only logged instead of dropping the item. The constructor resets it to false.
        /// </summary>
        private bool FImportacaoTxItens = false;
        public bool ImportacaoTxItens
        {
            get
            {
                return FImportacaoTxItens;
            }
            set
            {
                FImportacaoTxItens = value;
            }
        }
        
        /// <summary>
        /// Set to true by the constructor only when the layout is LayoutArquivoItemTXITENS.
        /// </summary>
        private bool LayoutTxItens { get; set; }
        /// <summary>
        /// Lazily loaded from ItemNegocio.SelecionaDicionarioTOs(true). Every lookup in this class
        /// uses the file code after RetiraZeroEsquerda, so "00120" and "120" find the same stored
        /// item. ProcessaImportacao sets the backing field to null after Salva, so the next read
        /// reloads the table, including the items just saved.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaItensCadastrados
        {
            get
            {
                if (FListaItensCadastrados == null)
                {
                    using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio)
                    {
                        Conexao = ConexaoBD
                    })
                    {
                        FListaItensCadastrados = itemNegocio.SelecionaDicionarioTOs(true);
                    }
                }

                return FListaItensCadastrados;
            }
        }
        /// <summary>
        /// Stored extra-information records, loaded on first read and looked up by item code
        /// without leading zeros. This class never resets it, so within one run it reflects the
        /// table as it was at first use.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaInfoExtraCadastradas
        {
            get
            {
                if (FListaInfoExtraCadastradas == null)
                {
                    using (InformacaoExtraNegocio infoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio)
                    {
                        Conexao = ConexaoBD
                    })
                    {
                        FListaInfoExtraCadastradas = infoExtraNegocio.SelecionaDicionarioTOs();
                    }
                }
                return FListaInfoExtraCadastradas;
            }
        }
        /// <summary>
        /// Backing fields: FListaCadastros caches the enabled registrations, and
        /// FListaBalancaCodDepartamento caches scales per department for RealizaAssociacoesManuais.
        /// </summary>
        private Dictionary<CadastrosSistemaEnum, bool> FListaCadastros;
        private Dictionary<int, List<BalancaTO>> FListaBalancaCodDepartamento;
        private Dictionary<string, string> FListaCodTOsDuplicados;
        /// <summary>
        /// Per-entity flag telling whether that registration is enabled in the system. When a flag
        /// is false, VerificaCodigosEntidades skips checking that code and the matching
        /// VerificaUtilizacao method replaces it with the stored value or null.
        /// </summary>
        private Dictionary<CadastrosSistemaEnum, bool> ListaCadastros
        {
            get
            {
                if (FListaCadastros == null)
                {
                    using (FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
                    {
                        FListaCadastros = funcionalidadesSistemaNegocio.DicionarioDeCadastrosDoSistema();
                    }
                }
                return FListaCadastros;
            }
        }

        /// <summary>
        /// Fields of the file to ignore, loaded once. For AtualizacaoNaoPeriodica the dictionary
        /// comes from the main store configuration (loaded with unit -1 and
        /// CarregaConfiguracaoAtual); otherwise it comes from the application's text-file options.
        /// Callers index it directly, so every TipoDadoEnum key they use must be present, or the
        /// Dictionary indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                {
                    if (TipoDeImportacao == TipoDeImportacaoEnum.AtualizacaoNaoPeriodica)
                    {
                        using (ConfiguracaoLojaPrincipalNegocio configuracaoLojaPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(-1))
                        {
                            configuracaoLojaPrincipalNegocio.CarregaConfiguracaoAtual();
                            FlistaIgnorar = configuracaoLojaPrincipalNegocio.Entidade.RecuperaDicionarioCamposIgnorarItem();
                        }
                    }
                    else
                        FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();

                }
                return FlistaIgnorar;
            }
        }

        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar = null;

        /// <summary>
        /// Chooses the error log file name from the concrete layout type and records the business
        /// unit on LogErro. For TXITENS it also hands the stored-item dictionary to the layout,
        /// which forces ListaItensCadastrados to load while the importer is being constructed.
        /// </summary>
        public ImportacaoItem(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LayoutTxItens = false;
            if (layoutArquivo is LayoutArquivoItemTXITENS)
            {
                (layoutArquivo as LayoutArquivoItemTXITENS).ListaItensCadastrados = ListaItensCadastrados;
                LogErro.NomeArquivoLogImportacao = "ErroImportacaoItemTXITENS.log";
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
                LayoutTxItens = true;
            }
            else if (layoutArquivo is LayoutArquivoItemITENSMGV || layoutArquivo is LayoutArquivoItemITENSMGV2 || layoutArquivo is LayoutArquivoItemITENSMGV3 || layoutArquivo is LayoutArquivoItemITENSMGVCBD)
            {
                LogErro.NomeArquivoLogImportacao = "ErroImportacaoItemITENSMGV.log";
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            }
            else if (layoutArquivo is LayoutArquivoItemCADASTRO)
            {
                LogErro.NomeArquivoLogImportacao = "ErroImportacaoItemCADASTRO.log";
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            }
            else if (layoutArquivo is LayoutArquivoGarveDexItem)
            {
                LogErro.NomeArquivoLogImportacao = "ErroImportacaoItemQuaneRex.log";
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            }
            else
            {
                LogErro.NomeArquivoLogImportacao = "ErroImportacaoItens.log";
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            }
            ImportacaoTxItens = false;
            FListaBalancaCodDepartamento = new Dictionary<int, List<BalancaTO>>();
            FListaCodTOsDuplicados = new Dictionary<string, string>();
        }

        /// <summary>
        /// Static layout selector. Only ItensMgv looks at the line, choosing among four fixed-width
        /// layouts by its length; the other entity types ignore the line and return a fixed layout,
        /// or null for ItensQuaneRex.
        /// </summary>
        internal static ILayoutArquivo SelecionaTipoLeiauteItem(string linha, EntidadeImportacaoEnum entidadeImportacao, int numeroUnidadeNegocio)
        {

            ILayoutArquivo leiaute = null;

            switch (entidadeImportacao)
            {
                case EntidadeImportacaoEnum.ItensMgv:
                    // A null line leaves the layout null for ItensMgv. SelecionaLeiaute keeps the
                    // current layout when this returns null.
                    if (linha != null)
                    {
                        // The order of the tests matters: 111–113 chars picks ITENSMGV, exactly
                        // 150 picks ITENSMGV2, 156 or more picks ITENSMGV3, and what remains of
                        // 144–155 picks ITENSMGVCBD. Testing >= 144 before == 150 or >= 156 would
                        // send those lengths to the CBD layout. A 120-char line falls through to
                        // the error branch.
                        if (linha.Length >= 111 && linha.Length <= 113)
                        {
                            leiaute = new LayoutArquivoItemITENSMGV(numeroUnidadeNegocio);
                        }
                        else if (linha.Length == 150)
                        {
                            leiaute = new LayoutArquivoItemITENSMGV2(numeroUnidadeNegocio);
                        }
                        else if (linha.Length >= 156)
                        {
                            leiaute = new LayoutArquivoItemITENSMGV3(numeroUnidadeNegocio);
                        }
                        else if (linha.Length >= 144)
                        {
                            leiaute = new LayoutArquivoItemITENSMGVCBD(numeroUnidadeNegocio);
                        }
                        else
                        {
                            // Lengths that match no layout (below 111, 114–143) are written to a
                            // separate log built here, because the method is static and cannot
                            // reach the importer's LogErro. If LancaErro returns, leiaute stays
                            // null.
                            LogErroImportacao log = new LogErroImportacao
                            {
                                NomeArquivoLogImportacao = "ErroImportacaoItens.log",
                                NumeroUnidadeNegocio = numeroUnidadeNegocio
                            };
                            log.GravaLogErro("55508", new string[] { 1.ToString() });
                            log.LancaErro();
                        }
                    }
                    break;
                case EntidadeImportacaoEnum.ItensCadastro:
                    leiaute = new LayoutArquivoItemCADASTRO(numeroUnidadeNegocio);
                    break;
                case EntidadeImportacaoEnum.ItensTxItens:
                    leiaute = new LayoutArquivoItemTXITENS(numeroUnidadeNegocio);
                    break;
                // ItensQuaneRex returns null from this method; any layout for it has to be
                // supplied by the caller.
                case EntidadeImportacaoEnum.ItensQuaneRex:
                    break;
                // Any other entity type gets the ITENSMGV layout without checking the line length.
                default:
                    leiaute = new LayoutArquivoItemITENSMGV(numeroUnidadeNegocio);
                    break;
            }

            return leiaute;
        }

        /// <summary>
        /// Switches layout only when both the current and the new layout exist and their short type
        /// names differ. For example, a current ITENSMGV layout followed by a 150-char line returns
        /// a new ITENSMGV2 layout that shares this importer's LogErro. In every other case,
        /// including a null current layout, the current layout is returned unchanged.
        /// </summary>
        internal override ILayoutArquivo SelecionaLeiaute(string linha, ILayoutArquivo leiauteAtual)
        {
            ILayoutArquivo novoLeiaute = SelecionaTipoLeiauteItem(linha, EntidadeImportacao, NumeroUnidadeNegocio);
            
            if (leiauteAtual != null && novoLeiaute != null && leiauteAtual.GetType().Name != novoLeiaute.GetType().Name)
            {
                if (novoLeiaute != null)
                {
                    novoLeiaute.LogErro = LogErro;
                }
                return novoLeiaute;
            }
            return leiauteAtual;
        }

        /// <summary>
        /// Runs the whole import in a fixed order: department filter, code/check-digit filter,
        /// department divergence filter, then duplicate handling. The deletion step in Incluindo
        /// mode needs the deduplicated set, and the association check at the end needs the reloaded
        /// stored-item cache.
        /// </summary>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio); 
            {
                balancaNegocio.Conexao = ConexaoBD;
                List<AbstractTO> itensLista = ValidaDepartamento(lista);
                itensLista = ValidaCodigosDigitos(itensLista);
                itensLista = ValidaDivergenciaDepartamento(itensLista);
                Dictionary<string, AbstractTO> itensComCodigoDuplicado = AjustaDuplicidade(itensLista);

                List<AbstractTO> itensExistentes = null;
                // Counts progress against the unfiltered input size.
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "55000");

                // In Incluindo mode the base class receives every stored item together with the
                // imported items keyed by code without leading zeros, plus table tbItens and
                // column ITN_CODIGO, so it can compare the two sets.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Item] == ManutencaoArquivoEnum.Incluindo)
                {
                    if (itensExistentes == null)
                        itensExistentes = ItensNegocio.SelecionaTOs();

                    ExclusaoEntidadesTO to = new ExclusaoEntidadesTO();
                    to.ListaEntidadesCadastradas = itensExistentes;
                    to.ListaEntidadesImportadas = RetiraZerosEsquerdaLista(itensComCodigoDuplicado);
                    to.TagMensagemExibicao = "55000";
                    to.NomeTabela = "tbItens";
                    to.NomeColuna = "ITN_CODIGO";
                    base.ProcessaExclusaoIncluindo(to, ItensNegocio);
                }

                // Keeps the complete unfiltered input, duplicates included, for
                // VerificaAssociacoesDuplicadas, because 'lista' is reassigned just below.
                List<AbstractTO> listaAux = new List<AbstractTO>();
                listaAux.AddRange(lista);

                // AjustaDuplicidade keyed its dictionary by the raw code, so codes such as "012"
                // and "12" both survive it. RemoveItensDuplicados keeps only the first of those in
                // dictionary enumeration order.
                lista = RemoveItensDuplicados(new List<AbstractTO>(itensComCodigoDuplicado.Values));

                Salva(lista);
                // Forces ListaItensCadastrados to reload, so the duplicate-association check sees
                // the items just saved.
                FListaItensCadastrados = null;
                VerificaAssociacoesDuplicadas(listaAux);
            }
        }

        /// <summary>
        /// Two input keys that differ only in leading zeros, such as "0012" and "12", collide here
        /// and only the first is kept.
        /// </summary>
        private Dictionary<string, AbstractTO> RetiraZerosEsquerdaLista(Dictionary<string, AbstractTO> lstComZeros)
        {
            Dictionary<string, AbstractTO> lstSemZeros = new Dictionary<string, AbstractTO>();
            foreach (string key in lstComZeros.Keys)
            {
                // The value kept is the original TO, so its Codigo still carries any leading
                // zeros; only the key is stripped.
                if (!lstSemZeros.ContainsKey(RetiraZeroEsquerda(key)))
                    lstSemZeros.Add(RetiraZeroEsquerda(key), lstComZeros[key]);
            }
            return lstSemZeros;
        }

        /// <summary>
        /// Drops items whose main department is not registered and logs them with message 55502 and
        /// the department code. For kept items, associated departments that are not registered are
        /// removed from ListaDeptosAssociados and logged with the third argument true; the item
        /// itself stays. The finally block always closes the progress bar, even when an exception
        /// escapes.
        /// </summary>
        private List<AbstractTO> ValidaDepartamento(List<AbstractTO> itens)
        {
            try
            {
                BarraProgresso.AtualizaTextoProgreso("0054", DescricaoEntidade(), false);
                BarraProgresso.CalculaIncremento(itens.Count);
                List<AbstractTO> itensPermitidos = new List<AbstractTO>();
                using (DepartamentoNegocio depNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio))
                {
                    depNegocio.Link(ItensNegocio);
                    List<AbstractTO> deptos = depNegocio.SelecionaTOs();
                    HashSet<int> hsDepartamentos = new HashSet<int>();
                    foreach (DepartamentoTO departamentoTO in deptos)
                    {
                        // Department codes are held as strings, so Convert.ToInt32 throws
                        // FormatException if a stored code is not numeric.
                        hsDepartamentos.Add(Convert.ToInt32(departamentoTO.Codigo));
                    }
                    List<DeptosItemTO> deptosADesconsiderar = new List<DeptosItemTO>();

                    bool permitido = false;
                    foreach (ItemTO item in itens)
                    {
                        if (!hsDepartamentos.Contains(Convert.ToInt32(item.CodDepartamento)))
                        {
                            permitido = false;
                            LogErro.GravaLogErro(TraducaoAlnolor.TraduzTagCache("55502") + " [ " + item.CodDepartamento.ToString() + " ]", 0, false, item.Codigo);
                        }
                        else
                        {
                            permitido = true;
                            itensPermitidos.Add(item);
                        }

                        if (permitido && item.ListaDeptosAssociados.Count > 0)
                        {
                            // One scratch list is reused for every item; unknown associations are
                            // collected first and removed afterwards, because removing from
                            // ListaDeptosAssociados inside its own foreach would throw
                            // InvalidOperationException.
                            deptosADesconsiderar.Clear();
                            foreach (DeptosItemTO dr in item.ListaDeptosAssociados)
                            {
                                if (!hsDepartamentos.Contains(dr.CodigoDepto))
                                {
                                    deptosADesconsiderar.Add(dr);
                                    LogErro.GravaLogErro(TraducaoAlnolor.TraduzTagCache("55502") + " [ " + dr.CodigoDepto.ToString() + " ]", 0, true, item.Codigo);
                                }
                            }
                            foreach (DeptosItemTO dr in deptosADesconsiderar)
                                item.ListaDeptosAssociados.Remove(dr);
                        }
                        BarraProgresso.IncrementaProgresso();
                    }
                    return itensPermitidos;
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }
        }

        /// <summary>
        /// Drops items rejected by ValidaCodigoItem. When CalculaDvNaImportacao is on, appends the
        /// computed check digit to the code without leading zeros: file code "00123" with digit 7
        /// becomes "1237". The associated department and supplier entries then get the same new
        /// number, so they keep pointing at the recoded item.
        /// </summary>
        private List<AbstractTO> ValidaCodigosDigitos(List<AbstractTO> itens)
        {
            int codigoDv;

            List<AbstractTO> listaItens = new List<AbstractTO>();
            foreach (ItemTO itemTO in itens)
            {
                if (!ValidaCodigoItem(itemTO.Codigo))
                    continue;

                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao)
                {
                    // Convert.ToInt32 runs on the code as read, leading zeros included, so a
                    // non-numeric code throws here and stops the whole method.
                    codigoDv = ItensNegocio.CalculaDigitoVerificador(Convert.ToInt32(itemTO.Codigo));
                    itemTO.Codigo = (RetiraZeroEsquerda(itemTO.Codigo) + codigoDv.ToString());

                    if (itemTO.ListaDeptosAssociados.Count > 0)
                        itemTO.ListaDeptosAssociados.ForEach(delegate(DeptosItemTO depto) { depto.CodigoItem = Convert.ToInt32(itemTO.Codigo); });

                    if (itemTO.ListaFornecedoressAssociados.Count > 0)
                        itemTO.ListaFornecedoressAssociados.ForEach(delegate(FornecedorItemTO forn) { forn.CodigoItem = Convert.ToInt32(itemTO.Codigo); });

                }
                listaItens.Add(itemTO);
            }

            return listaItens;
        }

        /// <summary>
        /// Only acts when PermiteItensDuplicados is on. The first occurrence of each code without
        /// leading zeros only registers the code; every later occurrence in the full input list is
        /// checked for a department differing from the stored one.
        /// </summary>
        private void VerificaAssociacoesDuplicadas(List<AbstractTO> listaCompleta)
        {
            Dictionary<string, int> codDuplicados = new Dictionary<string, int>();

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PermiteItensDuplicados)
            {
                foreach (ItemTO itemTO in listaCompleta)
                {
                    if (!codDuplicados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                    {
                        codDuplicados.Add(RetiraZeroEsquerda(itemTO.Codigo), 0);
                    }
                    else
                    {
                        VerificaEntidadeComDeptoDiferenteDoCadastrado(itemTO);
                    }
                }
            }
        }

        /// <summary>
        /// If the stored item exists and its department differs from this occurrence's department,
        /// makes sure the item is also associated with this occurrence's department. Example:
        /// stored item 12 in department 3, a second file line for 12 in department 5, so 12 gains
        /// an association with 5.
        /// </summary>
        private void VerificaEntidadeComDeptoDiferenteDoCadastrado(ItemTO itemTO)
        {
            if (ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
            {
                ItemTO itemCadastro = ((ItemTO)ListaItensCadastrados[RetiraZeroEsquerda(itemTO.Codigo)]);

                if (itemCadastro.CodDepartamento != itemTO.CodDepartamento)
                {
                    ItemTO itemMontadoBD = itemCadastro.CopiaTO();
                    itemMontadoBD.CodDepartamento = itemTO.CodDepartamento;

                    VerificaAssociacaoComDepto(itemTO);
                }
            }
        }

        /// <summary>
        /// Creates a department–item association only when VerificaSeDeptoEstaAssociado reports
        /// none. It saves at once through its own DeptosItemNegocio, after Salva has already
        /// finished the batch. Convert.ToInt32 on the item code requires a numeric code.
        /// </summary>
        private void VerificaAssociacaoComDepto(ItemTO itemTO)
        {
            DeptosItemNegocio deptosItemNegocio = new DeptosItemNegocio(NumeroUnidadeNegocio);

            if (!deptosItemNegocio.VerificaSeDeptoEstaAssociado(itemTO.CodDepartamento, Convert.ToInt32(itemTO.Codigo)))
            {
                DeptosItemTO deptosItemTO = new DeptosItemTO();
                deptosItemTO.CodigoDepto = itemTO.CodDepartamento;
                deptosItemTO.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                deptosItemNegocio.FDeptosItemTO = deptosItemTO;
                deptosItemNegocio.NovoRegistro = true;
                deptosItemNegocio.Salva();
            }
        }

        private IDictionary<string, AbstractTO> FListaItensCadastrados;
        private IDictionary<string, AbstractTO> FListaInfoExtraCadastradas;
        private ItemNegocio FItensNegocio;
        /// <summary>
        /// The progress and state counters are started only for a non-empty list, but the save loop
        /// runs either way. ValidaEntidades is switched off for the loop and restored in finally,
        /// even when an item or SalvaEmLote throws.
        /// </summary>
        private void Salva(List<AbstractTO> lista)
        {
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "55000");
                BarraProgresso.ExibeProgresso("55000");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            try
            {
                ItensNegocio.ValidaEntidades = false;
                // Read once per run so every item uses the same centring setting.
                bool centralizaDescritivo = ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.DESCRICAO];

                // Must run before the loop: SalvaItem calls TestaEntidade, which binary-searches
                // these lists. On an empty list they would report every code as missing.
                CarregaValoresExistentes();

                // Batch mode is switched on before the per-item Salva calls, and SalvaEmLote is
                // called once after the last item.
                ItensNegocio.SalvarEmLote = true;

                foreach (AbstractTO abstractTO in lista)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    SalvaItem(abstractTO, ItensNegocio, centralizaDescritivo);
                }
                ItensNegocio.SalvaEmLote();
                BarraProgresso.FinalizaProgresso();
            }
            finally
            {
                ItensNegocio.ValidaEntidades = true;
            }
        }

        /// <summary>
        /// Rebuilds one lookup list by creating the business object T through TransactionFacade,
        /// linking it to ItensNegocio and reading all its TOs. For FornecedorNegocio under the
        /// Fornecedor pattern, the list gets the file code CodigoArqTxtRecForn and
        /// htFornsExistentes maps it to the stored Codigo; every other case stores Codigo. The
        /// final Sort is what lets BinarySearch work on the list.
        /// </summary>
        private void MontaListaExistentes<T>(List<int> listaExistentes) where T : AbstractNegocio
        {
            listaExistentes.Clear();

            TransactionFacade fac = TransactionFacade.ObtemInstancia(ItensNegocio);
            T negocio = fac.Fabrica<T>(NumeroUnidadeNegocio);
            negocio.Link(ItensNegocio);
            List<AbstractTO> lstExistentes = negocio.SelecionaTOs();

            bool tipoFornecedor = false;
            if (typeof(T) == typeof(FornecedorNegocio))
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Fornecedor)
                    tipoFornecedor = true;

            foreach (AbstractTO abstractTO in lstExistentes)
            {
                if (tipoFornecedor)
                {
                    // Convert.ToInt32 throws on a non-numeric value, so one malformed stored
                    // record stops the whole list from loading.
                    int codigo = Convert.ToInt32((abstractTO as FornecedorTO).CodigoArqTxtRecForn);
                    listaExistentes.Add(codigo);
                    if (!htFornsExistentes.ContainsKey(codigo))
                        htFornsExistentes.Add(codigo, Convert.ToInt32(abstractTO.Codigo));
                }
                else
                    listaExistentes.Add(Convert.ToInt32(abstractTO.Codigo));
            }
            listaExistentes.Sort();
        }

        /// <summary>
        /// Rebuilds all fourteen lookup lists, one per linked entity type, at the start of every
        /// Salva call.
        /// </summary>
        private void CarregaValoresExistentes()
        {
            MontaListaExistentes<InformacaoExtraNegocio>(iesExistentes);
            MontaListaExistentes<InformacaoNutricionalNegocio>(insExistentes);
            MontaListaExistentes<FornecedorNegocio>(fornsExistentes);
            MontaListaExistentes<TaraNegocio>(tarasExistentes);
            MontaListaExistentes<FracionadorNegocio>(fracExistentes);
            MontaListaExistentes<ConservacaoNegocio>(consExistentes);
            MontaListaExistentes<CampoExtra1Negocio>(ce1Existentes);
            MontaListaExistentes<CampoExtra2Negocio>(ce2Existentes);
            MontaListaExistentes<ImagemNegocio>(imgsExistentes);
            MontaListaExistentes<SomNegocio>(sonsExistentes);
            MontaListaExistentes<PercentualGlaciamentoNegocio>(glaciamentosExistentes);
            MontaListaExistentes<MidiaNegocio>(midiasExistentes);
            MontaListaExistentes<CampoExtra3Negocio>(ce3Existentes);
            MontaListaExistentes<CampoExtra4Negocio>(ce4Existentes);
        }
        /// <summary>
        /// Logs message 55002 with the item code, the translated supplier label and the supplier
        /// code. Both callers in SalvaItem pass the item code for the supplier code as well.
        /// </summary>
        private void GeraLogFornecedor(int codigoItem, int codigoFornecedor)
        {
            string tagTraduzida = TraducaoAlnolor.TraduzTagCache(_FornecedorTraduzido, "");
            string[] arrAux = new string[3];
            arrAux[0] = codigoItem.ToString();
            arrAux[1] = tagTraduzida;
            arrAux[2] = codigoFornecedor.ToString();
            LogErro.GravaLogErro("55002", 0, true, arrAux);
        }
        /// <summary>
        /// Método que realiza as validações do item e as existências das entidades
        /// </summary>
        private void SalvaItem(AbstractTO item, ItemNegocio itemNegocio, bool centralizaDescritivo)
        {
            try
            {
                ItemTO itemTO = (ItemTO)item;
                ItemTO itemCadastrado = new ItemTO();

                bool itemAlterado = true;
                bool alteracaoRegistro = true;
                // Decides between insert and update: the stored-item cache is looked up with the
                // code stripped of leading zeros.
                bool existeItem = ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo));

                // Supplier-in-observation check, run only in central mode with the matching flag,
                // and only when the supplier code is not ignored or the import is TXITENS.
                // Example: item 123 and a supplier with CodigoArqTxt 123 and Observacao " 123 ":
                // the item gets that supplier's stored Codigo. An Observacao of "abc" or "124"
                // clears the item's supplier and logs it.
                if (InformacoesMGV.ModoCentral && MgvIni.CR_AnalisaArquivoFornecedorComCodigoNaObservacao && (!ListaIgnorar[TipoDadoEnum.CodigoFornecedor] || ImportacaoTxItens))
                {
                    if (FornecedoresComCodigoNaObs.ContainsKey(itemTO.CodigoInt))
                    {
                        FornecedorTO fornecedorTO = FornecedoresComCodigoNaObs[itemTO.CodigoInt];
                        int codigoFornecedorObservacao;
                        if (Int32.TryParse(fornecedorTO.Observacao.Trim(), out codigoFornecedorObservacao)
                            && codigoFornecedorObservacao == Convert.ToInt32(fornecedorTO.CodigoArqTxt))
                        {
                            //Fornecedor já cadastrado
                            itemTO.CodFornecedor = new Nullable<int>(Convert.ToInt32(fornecedorTO.Codigo));
                        }
                        else
                        {
                            //Fornecedor não existe, remove o fornecedor do item e adiciona log
                            itemTO.CodFornecedor = null;
                            GeraLogFornecedor(itemTO.CodigoInt, itemTO.CodigoInt);
                        }
                    }
                    else if (itemTO.CodFornecedor != 0 && itemTO.CodFornecedor != null)
                    {
                        itemTO.CodFornecedor = null;
                        GeraLogFornecedor(itemTO.CodigoInt, itemTO.CodigoInt);
                    }
                }

                // existeItem is passed as alteracaoRegistro: for new items every unknown linked
                // code is logged, while for stored items only fields that are not ignored are
                // logged.
                VerificaCodigosEntidades(itemTO, existeItem);
                VerificaImagemAssociada(itemTO);
                VerificaImagemCabecalhoAssociada(itemTO);
                VerificaImagemRodapeAssociada(itemTO);
                VerificaSomAssociada(itemTO);

                // For remote loads the four description lines are limited to 25, 25, 35 and 35
                // characters. The exception is caught at the end of this method, so the item is
                // only logged and skipped.
                if (Funcoes.VerificaSeCargaRemota())
                {
                    if (!String.IsNullOrEmpty(itemTO.Descritivo1aLinha) && itemTO.Descritivo1aLinha.Length > 25)
                        throw new DadosInvalidosException("116763");
                    if (!String.IsNullOrEmpty(itemTO.Descritivo2aLinha) && itemTO.Descritivo2aLinha.Length > 25)
                        throw new DadosInvalidosException("116764");
                    if (!String.IsNullOrEmpty(itemTO.Descritivo3aLinha) && itemTO.Descritivo3aLinha.Length > 35)
                        throw new DadosInvalidosException("116765");
                    if (!String.IsNullOrEmpty(itemTO.Descritivo4aLinha) && itemTO.Descritivo4aLinha.Length > 35)
                        throw new DadosInvalidosException("116762");
                }

                // Splits the description on the "$#$" line marker and centres the first two parts
                // in 25 columns. Only those two parts are rejoined, so "PAO$#$FRANCES$#$EXTRA"
                // keeps "PAO" and "FRANCES".
                if (!String.IsNullOrEmpty(itemTO.Descricao) & centralizaDescritivo)
                {
                    string[] linhas = itemTO.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);
                    string linha1 = Formatacao.AlinharTexto(linhas[0], 25, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    string linha2 = Formatacao.AlinharTexto(linhas[1], 25, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    itemTO.Descricao = linha1 + "$#$" + linha2;
                }

                // Applies the special shelf-life values: 999 enables scale validity; 0 turns
                // validity-date printing off; 998 turns all three flags off and stores 0 days;
                // 991–997 are clamped to 990. Every value other than 999, 0 and 998, negatives
                // included, turns scale validity off. Example: 995 becomes 990 with
                // AtivaValidadeBalanca false.
                if (!ListaIgnorar[TipoDadoEnum.VALIDADE_DATA] || ImportacaoTxItens)
                {
                    if (itemTO.DiasValidade == 999)
                    {
                        itemTO.AtivaValidadeBalanca = true;
                    }
                    else if (itemTO.DiasValidade == 0)
                    {
                        itemTO.AtivaImprDataValidade = false;
                    }
                    else
                    {
                        if (itemTO.DiasValidade == 998)
                        {
                            itemTO.AtivaValidadeBalanca = false;
                            itemTO.AtivaImprDataEmbalagem = false;
                            itemTO.AtivaImprDataValidade = false;
                            itemTO.DiasValidade = 0;
                        }
                        else
                        {
                            if (itemTO.DiasValidade > 990)
                            {
                                itemTO.DiasValidade = 990;
                            }
                            itemTO.AtivaValidadeBalanca = false;
                        }

                    }
                }

                // A new item is checked against an empty stored TO with itemAlterado false, so
                // codes of disabled registrations become null rather than being copied.
                if (!existeItem)
                {
                    itemNegocio.NovoRegistro = true;

                    VerificaUtilizacaoEntidades(itemTO, itemCadastrado, false);
                }
                else
                {
                    // Under the Fornecedor pattern the stored supplier always replaces the one
                    // coming from the file or from the observation check above.
                    itemCadastrado = ((ItemTO)ListaItensCadastrados[RetiraZeroEsquerda(itemTO.Codigo)]);

                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Fornecedor)
                    {
                        itemTO.CodFornecedor = itemCadastrado.CodFornecedor;
                    }

                    if (TipoDeImportacao == TipoDeImportacaoEnum.AtualizacaoNaoPeriodica)
                    {
                        // When TrabalharCentavos is on, stored prices are multiplied by 100 to
                        // match the cents form the file uses, because the price is later divided
                        // by 100.
                        if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                        {
                            itemTO.Preco = itemCadastrado.Preco * 100;
                            itemTO.PrecoPromocional = itemCadastrado.PrecoPromocional * 100;
                        }
                    }

                    itemNegocio.NovoRegistro = false;
                    // ItemAlterado may copy stored values over ignored fields of itemTO. When it
                    // reports no change, nothing is saved for this item. When it reports a change,
                    // AtualizaDados loads the stored record into itemNegocio before the file
                    // values are written over it.
                    itemAlterado = ItemAlterado(itemCadastrado, itemTO);

                    if (itemAlterado)
                    {
                        itemNegocio.AtualizaDados(itemCadastrado);
                        VerificaUtilizacaoEntidades(itemTO, itemCadastrado, true);
                    }
                }

                // When item registration through text files is off, stored items are never
                // rewritten; new items are still inserted.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Item] && !itemNegocio.NovoRegistro)
                {
                    alteracaoRegistro = false;
                }

                if (itemAlterado && alteracaoRegistro)
                {
                    // A non-blank extra-information text is saved as its own record whose code is
                    // the item code, and the item points to it through CodInfoExtra; the item code
                    // must therefore be numeric.
                    if (itemTO.InformacaoExtraDescricao != null && itemTO.InformacaoExtraDescricao.Trim() != String.Empty)
                    {
                        itemNegocio.CodInfoExtra = Convert.ToInt32(itemTO.Codigo);
                        SalvaInformacaoExtra(itemTO);
                    }
                    else
                    {
                        itemNegocio.CodInfoExtra = itemTO.CodInfoExtra;
                    }

                    itemNegocio.Codigo = itemTO.Codigo;
                    itemNegocio.CodDepartamento = itemTO.CodDepartamento;
                    itemNegocio.Descricao = itemTO.Descricao;
                    itemNegocio.DiasValidade = itemTO.DiasValidade;
                    itemNegocio.AtivaImprDataEmbalagem = itemTO.AtivaImprDataEmbalagem;
                    itemNegocio.AtivaImprDataValidade = itemTO.AtivaImprDataValidade;
                    itemNegocio.AtivaValidadeBalanca = itemTO.AtivaValidadeBalanca;
                    itemNegocio.CodEspecial = itemTO.CodEspecial != null ? itemTO.CodEspecial : string.Empty;
                    itemNegocio.Lote = itemTO.Lote != null ? itemTO.Lote : string.Empty;
                    itemNegocio.CodInfoNutricional = itemTO.CodInfoNutricional;
                    itemNegocio.CodFornecedor = itemTO.CodFornecedor;
                    itemNegocio.CodFracionador = itemTO.CodFracionador;
                    itemNegocio.CodCampoExtra1 = itemTO.CodCampoExtra1;
                    itemNegocio.CodCampoExtra2 = itemTO.CodCampoExtra2;
                    itemNegocio.CodConservacao = itemTO.CodConservacao;
                    itemNegocio.CodImagem = itemTO.CodImagem;
                    itemNegocio.CodSom = itemTO.CodSom;
                    itemNegocio.CodTara = itemTO.CodTara;
                    itemNegocio.TipoVenda = itemTO.TipoVenda;
                    itemNegocio.CodEAN = itemTO.CodEAN != null ? itemTO.CodEAN : string.Empty;
                    itemNegocio.CodGlaciamento = itemTO.CodGlaciamento;
                    itemNegocio.CodMidia = itemTO.CodMidia;
                    itemNegocio.CodCampoExtra3 = itemTO.CodCampoExtra3;
                    itemNegocio.CodCampoExtra4 = itemTO.CodCampoExtra4;
                    itemNegocio.SolicitaFornecedorNaBalanca = itemTO.SolicitaFornecedorNaBalanca;
                    itemNegocio.FSolicitaTaraOpereracao = itemTO.SolicitaTaraOpereracao;


                    // Prices, IndicadorUso and the EAN reset apply only to items not sold by
                    // weight, so for PorKg and PorKgComPesoFixo this method assigns neither price
                    // nor IndicadorUso, and the EAN set above is kept.
                    if (itemNegocio.TipoVenda != TipoVendaEnum.PorKg && itemNegocio.TipoVenda != TipoVendaEnum.PorKgComPesoFixo)
                    {
                        // The file price is taken for new items, for TXITENS, or when price is
                        // neither ignored nor disabled. With TrabalharCentavos the file holds
                        // cents: 1299 becomes 12.99.
                        if ((!existeItem) || ImportacaoTxItens || (!ListaIgnorar[TipoDadoEnum.PRECO] && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.PRECO]))
                        {
                            itemNegocio.Preco = itemTO.Preco;

                            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                                itemNegocio.Preco = decimal.Divide(itemNegocio.Preco, 100M);
                        }

                        if ((!existeItem) || ImportacaoTxItens || (!ListaIgnorar[TipoDadoEnum.PRECO_PROMOCIONAL] && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.PRECO_PROMOCIONAL]))
                        {
                            itemNegocio.PrecoPromocional = itemTO.PrecoPromocional;

                            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                                itemNegocio.PrecoPromocional = decimal.Divide(itemNegocio.PrecoPromocional, 100M);

                        }
                        itemNegocio.IndicadorUso = itemTO.IndicadorUso;
                        // Overrides the EAN assigned above, so only items sold by weight keep an
                        // EAN.
                        itemNegocio.CodEAN = string.Empty;
                    }

                    // Department associations with code zero or below are dropped before being
                    // handed to itemNegocio.
                    itemTO.ListaDeptosAssociados.RemoveAll(obj => obj.CodigoDepto <= 0);
                    itemNegocio.SetListaDeptosAssociados(itemTO.ListaDeptosAssociados);

                    // Adds the main supplier to the associated suppliers when it is missing, so
                    // the main supplier is always among the associations. Non-positive supplier
                    // codes are then removed.
                    if (itemNegocio.CodFornecedor != null && itemNegocio.CodFornecedor != 0 && 
                        !itemTO.ListaFornecedoressAssociados.Exists(e => e.CodigoDoFornecedor == itemNegocio.CodFornecedor))
                    {
                        FornecedorItemTO fornecedorItemTO = new FornecedorItemTO();
                        fornecedorItemTO.CodigoDoFornecedor = Convert.ToInt32(itemNegocio.CodFornecedor);
                        fornecedorItemTO.CodigoItem = Convert.ToInt32(itemNegocio.Codigo);
                        itemTO.ListaFornecedoressAssociados.Add(fornecedorItemTO);
                    }
                    itemTO.ListaFornecedoressAssociados.RemoveAll(obj => obj.CodigoDoFornecedor <= 0);
                    itemNegocio.SetListaFornecedoresAssociados(itemTO.ListaFornecedoressAssociados);

                    itemTO.ListaBalancaItemDesativado.RemoveAll(obj => obj.CodigoDaBalanca <= 0);
                    itemNegocio.FlistaBalancasDesativadas = itemTO.ListaBalancaItemDesativado;

                    itemNegocio.DescricaoExtra = itemTO.DescricaoExtra;
                    // Without DesativaITtem every imported item is saved as active, whatever the
                    // file says.
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.DesativaITtem)
                        itemNegocio.Ativo = itemTO.Ativo;
                    else
                        itemNegocio.Ativo = true;

                    itemNegocio.Salva();

                    // Only newly inserted items are written to the application log, using the
                    // format from translation tag 116861 with code, description and price. A
                    // promotional price above zero is appended, and the "$#$" markers from the
                    // description are turned into spaces.
                    if (!existeItem)
                    {
                        string msgLogItem = String.Format(TraducaoAlnolor.TraduzTagCache(116861, ""), itemNegocio.Codigo, itemNegocio.Descricao, itemNegocio.Preco);
                        if (itemNegocio.PrecoPromocional > decimal.Zero)
                            msgLogItem += String.Format(" | Preço promocional: {0}", itemNegocio.PrecoPromocional);

                        if (msgLogItem.Length > 0)
                        {
                            msgLogItem = msgLogItem.Replace("$#$", " ");
                            LoggerApp.GeraLog(msgLogItem, CategoriaLogAplicacao.GERENCIAMENTO_ENTIDADES, null, itemNegocio.Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);
                        }
                    }
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog log = new InformacoesLog();
                log.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(log);
            }
            catch (Exception)
            {
                InformacoesLog log = new InformacoesLog();
                log.Codigo = item.Codigo;
                log.TagOuMensagem = "55553";
                log.InfoAuxiliar = new string[] { item.Codigo };
                LogErro.RegistraLog(log);
                return;
            }
        }

        /// <summary>
        /// An image code of 0 means none. A registered code is kept only if the stored image is
        /// positioned Direita. An unregistered code is imported from a BMP file when one exists and
        /// is otherwise cleared.
        /// </summary>
        private void VerificaImagemAssociada(ItemTO itemTO)
        {
            if (itemTO.CodImagem == 0)
                itemTO.CodImagem = null;

            if (itemTO.CodImagem != null)
            {
                ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                imagemNegocio.Link(ItensNegocio);

                if (TestaEntidade(itemTO.CodImagem, imgsExistentes) != null)
                {
                    ImagemTO imagemTO = imagemNegocio.SelecionaPorCodigo((int)itemTO.CodImagem, false);
                    if (imagemTO.Posicionamento != PosicionamentoImagemEnum.Direita)
                        itemTO.CodImagem = null;
                }
                else
                {
                    string codigoImagem = Convert.ToString(itemTO.CodImagem);

                    string pasta;
                    string arquivo;
                    // The configured image folder is used when it exists; otherwise the
                    // application base directory is searched.
                    if (Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
                    {
                        pasta = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + Path.DirectorySeparatorChar;
                    }
                    else
                    {
                        pasta = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar;
                    }

                    arquivo = string.Empty;
                    if (File.Exists(pasta + codigoImagem + ".BMP"))
                    {
                        arquivo = pasta + codigoImagem + ".BMP";
                    }
                    // Both names are tried and the zero-padded one wins when both exist: code 7
                    // tries "7.BMP" then "0007.BMP". Codes of four or more digits test the same
                    // file twice.
                    if (File.Exists(pasta + codigoImagem.PadLeft(4, '0') + ".BMP"))
                    {
                        arquivo = pasta + codigoImagem.PadLeft(4, '0') + ".BMP";
                    }

                    if (!string.IsNullOrEmpty(arquivo))
                    {
                        imagemNegocio.Codigo = codigoImagem;
                        imagemNegocio.Nome = codigoImagem;
                        imagemNegocio.Posicionamento = PosicionamentoImagemEnum.Direita;
                        imagemNegocio.NovoRegistro = true;

                        imagemNegocio.Imagem = File.ReadAllBytes(arquivo);

                        imagemNegocio.Salva();
                        // The new code joins the lookup list and the list is re-sorted, so a later
                        // item with the same code takes the registered branch and BinarySearch
                        // stays valid.
                        imgsExistentes.Add(Convert.ToInt32(codigoImagem));
                        imgsExistentes.Sort();
                    }
                    else
                    {
                        itemTO.CodImagem = null;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when OpcaoImpressaoCabecalho is Individual and a footer code is present. A
        /// registered image must be positioned Rodape, otherwise the code becomes 0; an
        /// unregistered one goes through VerificaImagem. A surviving code is associated with the
        /// scales of the item's department.
        /// </summary>
        private void VerificaImagemRodapeAssociada(ItemTO itemTO)
        {
            if (itemTO.OpcaoImpressaoCabecalho == ImpressaoBalancasEnum.Individual && itemTO.CodImagemRodape != 0)
            {
                ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                imagemNegocio.Link(ItensNegocio);

                if (TestaEntidade(itemTO.CodImagemRodape, imgsExistentes) != null)
                {
                    ImagemTO imagemTO = imagemNegocio.SelecionaPorCodigo(itemTO.CodImagemRodape, false);
                    if (imagemTO.Posicionamento != PosicionamentoImagemEnum.Rodape)
                        itemTO.CodImagemRodape = 0;
                }
                else
                {
                    itemTO.CodImagemRodape = VerificaImagem(imagemNegocio, PosicionamentoImagemEnum.Rodape, itemTO.CodImagemRodape);
                }

                BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                balancaImagemNegocio.Link(ItensNegocio);
                if (itemTO.CodImagemRodape > 0)
                    balancaImagemNegocio.AssociaImagemBalancaPorDepartamento(itemTO.CodDepartamento, itemTO.CodImagemRodape);
            }

        }

        /// <summary>
        /// Same flow as the footer check but for the header image: the stored image must be
        /// positioned Cabecalho. The scale association is made only when a code survives.
        /// </summary>
        private void VerificaImagemCabecalhoAssociada(ItemTO itemTO)
        {
            if (itemTO.OpcaoImpressaoCabecalho == ImpressaoBalancasEnum.Individual && itemTO.CodImagemCabecalho != 0)
            {
                ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                imagemNegocio.Link(ItensNegocio);

                if (TestaEntidade(itemTO.CodImagemCabecalho, imgsExistentes) != null)
                {
                    ImagemTO imagemTO = imagemNegocio.SelecionaPorCodigo(itemTO.CodImagemCabecalho, false);
                    if (imagemTO.Posicionamento != PosicionamentoImagemEnum.Cabecalho)
                        itemTO.CodImagemCabecalho = 0;
                }
                else
                {
                    itemTO.CodImagemCabecalho = VerificaImagem(imagemNegocio, PosicionamentoImagemEnum.Cabecalho, itemTO.CodImagemCabecalho);
                }

                if (itemTO.CodImagemCabecalho > 0)
                {
                    BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                    balancaImagemNegocio.Link(ItensNegocio);
                    balancaImagemNegocio.AssociaImagemBalancaPorDepartamento(itemTO.CodDepartamento, itemTO.CodImagemCabecalho);
                }
            }
        }

        /// <summary>
        /// Returns 0 when no BMP file is found and otherwise imports the file with the given
        /// position and adds the code to imgsExistentes, so a later item with the same code finds it.
        /// </summary>
        private int VerificaImagem(ImagemNegocio imagemNegocio, PosicionamentoImagemEnum posicionamento, int codImagem)
        {
            string pasta;
            if (Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
            {
                pasta = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + Path.DirectorySeparatorChar;
            }
            else
            {
                pasta = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar;
            }

            string arquivo = string.Empty;
            if (File.Exists(pasta + codImagem.ToString() + ".BMP"))
            {
                arquivo = pasta + codImagem.ToString() + ".BMP";
            }
            // The zero-padded file name wins when both exist. Since imgsExistentes is shared by
            // every position, an image imported here as Rodape is later seen as registered, and
            // then fails the Cabecalho position check for an item using it as a header.
            if (File.Exists(pasta + codImagem.ToString().PadLeft(4, '0') + ".BMP"))
            {
                arquivo = pasta + codImagem.ToString().PadLeft(4, '0') + ".BMP";
            }

            if (!string.IsNullOrEmpty(arquivo))
            {
                imagemNegocio.Codigo = codImagem.ToString();
                imagemNegocio.Nome = codImagem.ToString();
                imagemNegocio.Posicionamento = posicionamento;
                imagemNegocio.NovoRegistro = true;
                imagemNegocio.Imagem = File.ReadAllBytes(arquivo);
                imagemNegocio.Salva();
                imgsExistentes.Add(codImagem);
                imgsExistentes.Sort();
            }
            else
            {
                return 0;
            }

            return codImagem;
        }

        /// <summary>
        /// A sound code of 0 means none. A registered sound is kept only if its type is Tingle.
        /// Otherwise "&lt;code&gt;.MP3" or the zero-padded "0007.MP3" is looked for and imported as
        /// a Tingle sound; with no file the code is cleared.
        /// </summary>
        private void VerificaSomAssociada(ItemTO itemTO)
        {
            if (itemTO.CodSom == 0)
                itemTO.CodSom = null;

            if (itemTO.CodSom != null)
            {
                SomNegocio somNegocio = new SomNegocio(NumeroUnidadeNegocio);
                somNegocio.Link(ItensNegocio);

                if (TestaEntidade(itemTO.CodSom, sonsExistentes) != null)
                {
                    SomTO somTO = somNegocio.ConsultaPorCodigo((int)itemTO.CodSom);
                    if (somTO.Tipo != TipoSomEnum.Tingle)
                    {
                        itemTO.CodSom = null;
                    }
                }
                else
                {
                    string codigoSom = Convert.ToString(itemTO.CodSom);
                    string pasta;
                    // The stored name is always the unpadded "<code>.MP3", even when the padded
                    // file is the one read, and the origin's Arquivo field holds the folder path.
                    string nomeGerado = (codigoSom + ".MP3");
                    OrigemSomTO origemSomTO;

                    if (Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
                    {
                        pasta = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + Path.DirectorySeparatorChar;
                    }
                    else
                    {
                        pasta = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar;
                    }

                    string arquivo = string.Empty;
                    if (File.Exists(pasta + nomeGerado))
                    {
                        arquivo = pasta + nomeGerado;
                    }
                    if (File.Exists(pasta + codigoSom.PadLeft(4, '0') + ".MP3"))
                    {
                        arquivo = pasta + codigoSom.PadLeft(4, '0') + ".MP3";
                    }

                    if (!string.IsNullOrEmpty(arquivo))
                    {
                        origemSomTO = new OrigemSomTO();

                        origemSomTO.Nome = nomeGerado;
                        origemSomTO.Arquivo = pasta;
                        origemSomTO.ArquivoBinario = File.ReadAllBytes(arquivo);

                        // The new SomNegocio starts with this single origin, and its Dados come
                        // from FormataMP3.ConcatenaSom over the origin list.
                        somNegocio.ListaOrigemSom.Add(origemSomTO);

                        somNegocio.Codigo = codigoSom;
                        somNegocio.Dados = FormataMP3.ConcatenaSom(somNegocio.ListaOrigemSom);
                        somNegocio.Tipo = TipoSomEnum.Tingle;
                        somNegocio.NovoRegistro = true;
                        somNegocio.Salva();
                        sonsExistentes.Add(Convert.ToInt32(codigoSom));
                        sonsExistentes.Sort();
                    }
                    else
                    {
                        itemTO.CodSom = null;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the code checks and the image and sound imports, so for a disabled
        /// registration it can replace a code those steps kept. Each call handles one of the
        /// fourteen linked entity types.
        /// </summary>
        private void VerificaUtilizacaoEntidades(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            VerificaUtilizacaoInfoExtra(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoInfoNutricional(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoFornecedor(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoFracionador(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoCampoExtra1(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoCampoExtra2(itemTO, itemCadastrado, itemAlterado);
            VerificaUtlizacaoConservacao(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoImagem(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoSom(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoTara(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoGlaciamento(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoMidia(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoCampoExtra3(itemTO, itemCadastrado, itemAlterado);
            VerificaUtilizacaoCampoExtra4(itemTO, itemCadastrado, itemAlterado);
        }

        /// <summary>
        /// Every VerificaUtilizacao method below has the same shape. The else belongs to the inner
        /// if, so nothing changes while the registration is enabled. While it is disabled, a
        /// changed stored item keeps its stored code and a new item gets null.
        /// </summary>
        private void VerificaUtilizacaoGlaciamento(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.PercentualGlaciamento])
                if (itemAlterado)
                    itemTO.CodGlaciamento = itemCadastrado.CodGlaciamento;
                else
                    itemTO.CodGlaciamento = null;
        }

        private void VerificaUtilizacaoTara(ItemTO itemTO, ItemTO itemCadastrado,bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Tara])
                if (itemAlterado)
                    itemTO.CodTara = itemCadastrado.CodTara;
                else
                    itemTO.CodTara = null;
        }

        private void VerificaUtilizacaoSom(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Som])
                if (itemAlterado)
                    itemTO.CodSom = itemCadastrado.CodSom;
                else
                    itemTO.CodSom = null;
        }

        private void VerificaUtilizacaoImagem(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Imagem])
                if (itemAlterado)
                    itemTO.CodImagem = itemCadastrado.CodImagem;
                else
                    itemTO.CodImagem = null;
        }

        private void VerificaUtlizacaoConservacao(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Conservacao])
                if (itemAlterado)
                    itemTO.CodConservacao = itemCadastrado.CodConservacao;
                else
                    itemTO.CodConservacao = null;
        }

        private void VerificaUtilizacaoCampoExtra2(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.CampoExtra2])
                if (itemAlterado)
                    itemTO.CodCampoExtra2 = itemCadastrado.CodCampoExtra2;
                else
                    itemTO.CodCampoExtra2 = null;
        }

        private void VerificaUtilizacaoCampoExtra1(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.CampoExtra1])
                if (itemAlterado)
                    itemTO.CodCampoExtra1 = itemCadastrado.CodCampoExtra1;
                else
                    itemTO.CodCampoExtra1 = null;
        }

        private void VerificaUtilizacaoCampoExtra3(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.CampoExtra3])
                if (itemAlterado)
                    itemTO.CodCampoExtra3 = itemCadastrado.CodCampoExtra3;
                else
                    itemTO.CodCampoExtra3 = null;
        }

        private void VerificaUtilizacaoCampoExtra4(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.CampoExtra4])
                if (itemAlterado)
                    itemTO.CodCampoExtra4 = itemCadastrado.CodCampoExtra4;
                else
                    itemTO.CodCampoExtra4 = null;
        }

        private void VerificaUtilizacaoMidia(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Midia])
                if (itemAlterado)
                    itemTO.CodMidia = itemCadastrado.CodMidia;
                else
                    itemTO.CodMidia = null;
        }

        private void VerificaUtilizacaoFracionador(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Fracionador])
                if (itemAlterado)
                    itemTO.CodFracionador = itemCadastrado.CodFracionador;
                else
                    itemTO.CodFracionador = null;
        }

        private void VerificaUtilizacaoFornecedor(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Fornecedor])
                if (itemAlterado)
                    itemTO.CodFornecedor = itemCadastrado.CodFornecedor;
                else
                    itemTO.CodFornecedor = null;
        }

        private void VerificaUtilizacaoInfoNutricional(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.InfoNutricional])
                if (itemAlterado)
                    itemTO.CodInfoNutricional = itemCadastrado.CodInfoNutricional;
                else
                    itemTO.CodInfoNutricional = null;
        }

        private void VerificaUtilizacaoInfoExtra(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.InfoExtra])
                if (itemAlterado)
                    itemTO.CodInfoExtra = itemCadastrado.CodInfoExtra;
                else
                    itemTO.CodInfoExtra = null;
        }

        /// <summary>
        /// Returns the code when BinarySearch finds it in the sorted list, and null otherwise.
        /// Example: CodTara 5 with tarasExistentes [1,3,5] returns 5, while 4 returns null and,
        /// when geraLog is set and an item is given, logs 55002 with the item code, the translated
        /// entity label and 4. A code of 0 or null is never logged.
        /// </summary>
        private int? TestaEntidade(int? valorEntidade, List<int> listaValoresEntidade, ItemTO item, int tagDescricaoEntidade, bool geraLog = true)
        {
            int? codigoEntidade = null;

            int indice =-1;

            if (valorEntidade != null)
                indice = listaValoresEntidade.BinarySearch((int)valorEntidade);

            if (valorEntidade != null && indice >= 0)
            {
                codigoEntidade = valorEntidade;
            }
            if (geraLog && codigoEntidade == null && valorEntidade != null && valorEntidade != 0 && item != null)
            {
                string tagTraduzida = TraducaoAlnolor.TraduzTagCache(tagDescricaoEntidade, "");
                string[] arrAux = new string[3];
                arrAux[0] = item.Codigo;
                arrAux[1] = tagTraduzida;
                arrAux[2] = valorEntidade.ToString();
                LogErro.GravaLogErro("55002",0,true, arrAux );
            }
            return codigoEntidade;
        }

        /// <summary>
        /// No item is passed, so this overload never logs; the image and sound checks use it only
        /// to test whether a code is registered.
        /// </summary>
        private int? TestaEntidade(int? valorEntidade, List<int> listaValoresEntidade, bool geraLog = true)
        {
            return TestaEntidade(valorEntidade, listaValoresEntidade, null, 0, geraLog);
        }

        /// <summary>
        /// For each enabled registration, replaces the item's code with TestaEntidade's result, so
        /// unknown codes become null. GeraLogTesteEntidade decides whether each miss is logged.
        /// Lote is cleared unless supplier-lot registration is in use.
        /// </summary>
        private void VerificaCodigosEntidades(ItemTO itemTO, bool alteracaoRegistro)
        {
            if (ListaCadastros[CadastrosSistemaEnum.Tara])
                itemTO.CodTara = TestaEntidade(itemTO.CodTara, tarasExistentes,itemTO,_TaraTraduzida, GeraLogTesteEntidade(TipoDadoEnum.CodigoTaraFixa, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.CampoExtra1])
                itemTO.CodCampoExtra1 = TestaEntidade(itemTO.CodCampoExtra1, ce1Existentes, itemTO, _CampoExtra1Traduzido, GeraLogTesteEntidade(TipoDadoEnum.CampoExtra1, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.CampoExtra2])
                itemTO.CodCampoExtra2 = TestaEntidade(itemTO.CodCampoExtra2, ce2Existentes, itemTO, _CampoExtra2Traduzido, GeraLogTesteEntidade(TipoDadoEnum.CampoExtra2, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.Conservacao])
                itemTO.CodConservacao = TestaEntidade(itemTO.CodConservacao, consExistentes, itemTO, _ConservacaoTraduzida, GeraLogTesteEntidade(TipoDadoEnum.CodigoConservacao, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.Fornecedor])
            {
                // Under the Fornecedor pattern fornsExistentes holds file codes and misses are not
                // logged. A hit is then translated through htFornsExistentes: file supplier 40
                // mapped to stored Codigo 7 gives CodFornecedor 7.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Fornecedor)
                    itemTO.CodFornecedor = TestaEntidade(itemTO.CodFornecedor, fornsExistentes, itemTO, _FornecedorTraduzido, false);
                else
                    itemTO.CodFornecedor = TestaEntidade(itemTO.CodFornecedor, fornsExistentes, itemTO, _FornecedorTraduzido, GeraLogTesteEntidade(TipoDadoEnum.CodigoFornecedor, alteracaoRegistro));

                if (itemTO.CodFornecedor != null)
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Fornecedor)
                        itemTO.CodFornecedor = Convert.ToInt32(htFornsExistentes[itemTO.CodFornecedor]);
            }

            if (ListaCadastros[CadastrosSistemaEnum.Fracionador])
                itemTO.CodFracionador = TestaEntidade(itemTO.CodFracionador, fracExistentes, itemTO, _FracionadorTraduzido, GeraLogTesteEntidade(TipoDadoEnum.CodigoFracionador, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.InfoExtra])
                itemTO.CodInfoExtra = TestaEntidade(itemTO.CodInfoExtra, iesExistentes, itemTO, _InformacaoExtraTraduzida, GeraLogTesteEntidade(TipoDadoEnum.CodigoInfoExtra, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.InfoNutricional])
                itemTO.CodInfoNutricional = TestaEntidade(itemTO.CodInfoNutricional, insExistentes, itemTO, _InformacaoNutricionalTraduzida, GeraLogTesteEntidade(TipoDadoEnum.CodigoInfoNutricional, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.PercentualGlaciamento])
                itemTO.CodGlaciamento = TestaEntidade(itemTO.CodGlaciamento, glaciamentosExistentes, itemTO, _GlaciamentoTraduzido, GeraLogTesteEntidade(TipoDadoEnum.PercentualGlaciamento, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.CampoExtra3])
                itemTO.CodCampoExtra3 = TestaEntidade(itemTO.CodCampoExtra3, ce3Existentes, itemTO, _CampoExtra3Traduzido, GeraLogTesteEntidade(TipoDadoEnum.CampoExtra3, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.CampoExtra4])
                itemTO.CodCampoExtra4 = TestaEntidade(itemTO.CodCampoExtra4, ce4Existentes, itemTO, _CampoExtra4Traduzido, GeraLogTesteEntidade(TipoDadoEnum.CampoExtra4, alteracaoRegistro));

            if (ListaCadastros[CadastrosSistemaEnum.Midia])
                itemTO.CodMidia = TestaEntidade(itemTO.CodMidia, midiasExistentes, itemTO, _MidiaTraduzido, GeraLogTesteEntidade(TipoDadoEnum.CodigoMidia, alteracaoRegistro));

            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote)
                itemTO.Lote = string.Empty;

            // Supplier associations are dropped entirely when no supplier is registered; otherwise
            // each association is binary-searched in fornsExistentes and removed when missing.
            // Removal happens after the scan, because removing inside the foreach would throw.
            if (itemTO.ListaFornecedoressAssociados.Count > 0)
            {
                if (fornsExistentes.Count == 0)
                {
                    itemTO.ListaFornecedoressAssociados.Clear();
                }
                else
                {
                    List<FornecedorItemTO> removeList = new List<FornecedorItemTO>();
                    foreach (FornecedorItemTO fi in itemTO.ListaFornecedoressAssociados)
                    {
                        if (fornsExistentes.BinarySearch(fi.CodigoDoFornecedor) < 0)
                        {
                            removeList.Add(fi);
                        }
                    }
                    foreach (FornecedorItemTO fi in removeList)
                    {
                        itemTO.ListaFornecedoressAssociados.Remove(fi);
                    }
                }
            }
        }

        /// <summary>
        /// Trace: a new item (alteracaoRegistro false) always logs; a stored item logs only when
        /// the field is not ignored. This equals !alteracaoRegistro || !ListaIgnorar[tipoDados],
        /// and every call reads the dictionary, so the key must exist.
        /// </summary>
        private bool GeraLogTesteEntidade(TipoDadoEnum tipoDados, bool alteracaoRegistro)
        {
            bool result = !alteracaoRegistro;

            if (ListaIgnorar[tipoDados])
                return result;

            if (result == false && alteracaoRegistro)
            {
                if(!ListaIgnorar[tipoDados])
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// Null or empty yields an empty string; "00120" becomes "120", and an all-zero code such
        /// as "000" becomes "" as well.
        /// </summary>
        private string RetiraZeroEsquerda(string codigo)
        {
            if (String.IsNullOrEmpty(codigo))
                return String.Empty;

            return codigo.TrimStart(new char[] { '0' });
        }

        /// <summary>
        /// Compares the two extra descriptions with every "$#$" line marker removed, after passing
        /// each through Metodos.NullAsString. Texts that differ only in where the lines break
        /// compare as equal (0).
        /// </summary>
        private int ComparaIEignorandoQuebraLinha(string v1, string v2)
        {
            return Metodos.NullAsString(v1).Replace("$#$", "").CompareTo(Metodos.NullAsString(v2).Replace("$#$", ""));
        }

        /// <summary>
        /// Reports a change when any scalar field differs; the stored code is compared with the
        /// file code stripped of leading zeros. For the department and disabled-scale lists only
        /// the counts are compared, not the entries. The extra description ignores line markers,
        /// and the linked codes are compared through Metodos.NullAsInt with default 0.
        /// </summary>
        private bool VerificaItemArquivo(ItemTO itemCadastrado, ItemTO itemTO)
        {
            if ((itemCadastrado.Codigo != RetiraZeroEsquerda(itemTO.Codigo)) ||
                (itemCadastrado.Descricao != itemTO.Descricao) ||
                (itemCadastrado.DiasValidade != itemTO.DiasValidade) ||
                (itemCadastrado.TipoVenda != itemTO.TipoVenda) ||
                (itemCadastrado.AtivaImprDataEmbalagem != itemTO.AtivaImprDataEmbalagem) ||
                (itemCadastrado.AtivaImprDataValidade != itemTO.AtivaImprDataValidade) ||
                (itemCadastrado.SolicitaFornecedorNaBalanca != itemTO.SolicitaFornecedorNaBalanca) ||
                (itemCadastrado.AtivaValidadeBalanca != itemTO.AtivaValidadeBalanca) ||
                (RetiraZeroEsquerda(itemCadastrado.CodEspecial) != RetiraZeroEsquerda(itemTO.CodEspecial)) ||
                (RetiraZeroEsquerda(itemCadastrado.Lote) != RetiraZeroEsquerda(itemTO.Lote)) ||
                (itemCadastrado.ListaDeptosAssociados.Count != itemTO.ListaDeptosAssociados.Count) ||
                (itemCadastrado.ListaBalancaItemDesativado.Count != itemTO.ListaBalancaItemDesativado.Count) ||
                (itemCadastrado.SolicitaTaraOpereracao != itemTO.SolicitaTaraOpereracao) ||
                (itemCadastrado.IndicadorUso != itemTO.IndicadorUso))
            {
                return true;
            }
            else if(ComparaIEignorandoQuebraLinha(itemCadastrado.DescricaoExtra, itemTO.DescricaoExtra) != 0)
            {
                return true;
            }
            else
            {
                // When the stored item has exactly one supplier association and the file has none,
                // a change is reported only if that association's supplier differs from the stored
                // CodFornecedor.
                if (itemCadastrado.ListaFornecedoressAssociados.Count == 1 && itemTO.ListaFornecedoressAssociados.Count == 0)
                {
                    if (itemCadastrado.ListaFornecedoressAssociados[0].CodigoDoFornecedor != Metodos.NullAsInt(itemCadastrado.CodFornecedor, 0))
                        return true;
                }

                if (Metodos.NullAsInt(itemCadastrado.CodInfoExtra, 0) != Metodos.NullAsInt(itemTO.CodInfoExtra, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodInfoNutricional, 0) != Metodos.NullAsInt(itemTO.CodInfoNutricional, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodFornecedor, 0) != Metodos.NullAsInt(itemTO.CodFornecedor, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodFracionador, 0) != Metodos.NullAsInt(itemTO.CodFracionador, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodCampoExtra1, 0) != Metodos.NullAsInt(itemTO.CodCampoExtra1, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodCampoExtra2, 0) != Metodos.NullAsInt(itemTO.CodCampoExtra2, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodConservacao, 0) != Metodos.NullAsInt(itemTO.CodConservacao, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodImagem, 0) != Metodos.NullAsInt(itemTO.CodImagem, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodSom, 0) != Metodos.NullAsInt(itemTO.CodSom, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodDepartamento, 0) != Metodos.NullAsInt(itemTO.CodDepartamento, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodTara, 0) != Metodos.NullAsInt(itemTO.CodTara, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodCampoExtra3, 0) != Metodos.NullAsInt(itemTO.CodCampoExtra3, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodCampoExtra4, 0) != Metodos.NullAsInt(itemTO.CodCampoExtra4, 0) ||
                    Metodos.NullAsInt(itemCadastrado.CodMidia, 0) != Metodos.NullAsInt(itemTO.CodMidia, 0) ||
                        Metodos.NullAsInt(itemCadastrado.CodGlaciamento, 0) != Metodos.NullAsInt(itemTO.CodGlaciamento, 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one difference is found. The file prices are captured before
        /// VerificaOpcaoViaArquivoTexto1 can overwrite itemTO.Preco with stored values, so the
        /// price test compares the stored price with the value read from the file.
        /// </summary>
        private bool ItemAlterado(ItemTO itemCadastrado, ItemTO itemTO)
        {
            decimal precoArquivo = itemTO.Preco;
            decimal promocionalArquivo = itemTO.PrecoPromocional;

            VerificaOpcaoViaArquivoTexto1(itemCadastrado, itemTO);

            // Must come after the option copy, which may blank the extra text, and before
            // VerificaItemArquivo, so the CodInfoExtra comparison sees the item code that
            // SalvaItem will assign.
            if (!String.IsNullOrEmpty(itemTO.InformacaoExtraDescricao))
            {
                itemTO.CodInfoExtra = Convert.ToInt32(itemTO.Codigo);
            }

            if (VerificaItemArquivo(itemCadastrado, itemTO))
            {
                return true;
            }

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.DesativaITtem)
            {
                if (itemTO.Ativo != itemCadastrado.Ativo)
                    return true;
            }

            // Items not sold by weight compare prices, with cents converted when TrabalharCentavos
            // is on (stored 12.99 against file 1299 is no change). Items sold by weight compare
            // the EAN instead.
            if (itemCadastrado.TipoVenda != TipoVendaEnum.PorKg && itemCadastrado.TipoVenda != TipoVendaEnum.PorKgComPesoFixo)
            {
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                {
                    precoArquivo = decimal.Divide(precoArquivo, 100M);
                    promocionalArquivo = decimal.Divide(promocionalArquivo, 100M);
                }

                if ((!ListaIgnorar[TipoDadoEnum.PRECO] && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.PRECO]) || ImportacaoTxItens)
                   if (itemCadastrado.Preco != precoArquivo) return true;

                if ((!ListaIgnorar[TipoDadoEnum.PRECO_PROMOCIONAL] && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.PRECO_PROMOCIONAL]) || ImportacaoTxItens)
                    if (itemCadastrado.PrecoPromocional != promocionalArquivo) return true;
            }
            else
            {
                if (itemTO.CodEAN != itemCadastrado.CodEAN)
                {
                    return true;
                }
            }

            // A non-null but blank extra text counts as a change when the stored item still has an
            // extra-information code. A filled text counts as a change when the stored item does
            // not point to the item's own code, or when the stored text differs from the text
            // formatted by PreparaTextoInfExtra.
            if (itemTO.InformacaoExtraDescricao != null)
            {
                if (itemTO.InformacaoExtraDescricao.Trim() == String.Empty)
                {
                    if (itemCadastrado.CodInfoExtra != null)
                        return true;
                }
                else
                {
                    if (itemCadastrado.CodInfoExtra != Convert.ToInt32(itemTO.Codigo))
                        return true;

                    string codigoItem = RetiraZeroEsquerda(itemTO.Codigo);
                    if (ListaInfoExtraCadastradas.ContainsKey(codigoItem))
                    {
                        InformacaoExtraTO infoExtraCadastrada = ((InformacaoExtraTO)ListaInfoExtraCadastradas[codigoItem]);
                        if (infoExtraCadastrada.InformacaoExtra != PreparaTextoInfExtra(itemTO.InformacaoExtraDescricao))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Runs only when item registration via text file is on. For each field that is ignored
        /// (outside TXITENS) or disabled in ListaCadArquivoTexto, the stored value replaces the
        /// file value, so later comparisons and the save keep it. CodEspecial is always taken from
        /// the stored item.
        /// </summary>
        private void VerificaOpcaoViaArquivoTexto1(ItemTO itemCadastrado,ItemTO itemTO)
        {
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Item])
            {
                if ((ListaIgnorar[TipoDadoEnum.DESCRICAO] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.DESCRICAO])
                    itemTO.Descricao = itemCadastrado.Descricao;

                if ((ListaIgnorar[TipoDadoEnum.PRECO] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.PRECO])
                    itemTO.Preco = itemCadastrado.Preco;

                if ((ListaIgnorar[TipoDadoEnum.PRECO_PROMOCIONAL] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.PRECO_PROMOCIONAL])
                    itemTO.PrecoPromocional = itemCadastrado.PrecoPromocional;

                if ((ListaIgnorar[TipoDadoEnum.VALIDADE_DATA] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.VALIDADE_DATA])
                    itemTO.DiasValidade = itemCadastrado.DiasValidade;

                if ((ListaIgnorar[TipoDadoEnum.TIPO_VENDA] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.TIPO_VENDA])
                    itemTO.TipoVenda = itemCadastrado.TipoVenda;

                if ((ListaIgnorar[TipoDadoEnum.VALIDADE_EMBALAGEM] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.VALIDADE_EMBALAGEM])
                {
                    itemTO.AtivaImprDataEmbalagem = itemCadastrado.AtivaImprDataEmbalagem;
                    itemTO.AtivaImprDataValidade = itemCadastrado.AtivaImprDataValidade;
                }

                itemTO.CodEspecial = itemCadastrado.CodEspecial;

                if ((ListaIgnorar[TipoDadoEnum.LOTE] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.LOTE])
                    itemTO.Lote = itemCadastrado.Lote;

                // Blanking the extra text here also stops ItemAlterado and SalvaItem from treating
                // the item as carrying a new extra-information record.
                if ((ListaIgnorar[TipoDadoEnum.CodigoInfoExtra] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CodigoInfoExtra])
                {
                    itemTO.CodInfoExtra = itemCadastrado.CodInfoExtra;
                    itemTO.InformacaoExtraDescricao = string.Empty;
                }

                if ((ListaIgnorar[TipoDadoEnum.ASSOCIACAO_DEPARTAMENTOS] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.ASSOCIACAO_DEPARTAMENTOS])
                {
                    itemTO.CodDepartamento = itemCadastrado.CodDepartamento;
                    // The stored item's list object itself is assigned, not a copy, so the
                    // RemoveAll calls in SalvaItem then act on the list held by the stored-item
                    // cache.
                    itemTO.ListaDeptosAssociados = itemCadastrado.ListaDeptosAssociados;
                }

                if ((ListaIgnorar[TipoDadoEnum.CodigoTaraFixa] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CodigoTaraFixa])
                    itemTO.CodTara = itemCadastrado.CodTara;
                
                VerificaOpcaoViaArquivoTexto2(itemCadastrado, itemTO);
            }
        }

        /// <summary>
        /// Continues the same copy rule for the linked-entity codes. The sound code is the one
        /// exception: it depends only on the ignore option, not on ListaCadArquivoTexto.
        /// </summary>
        private void VerificaOpcaoViaArquivoTexto2(ItemTO itemCadastrado, ItemTO itemTO)
        {            
            if ((ListaIgnorar[TipoDadoEnum.CodigoInfoNutricional] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CodigoInfoNutricional])
                itemTO.CodInfoNutricional = itemCadastrado.CodInfoNutricional;

            if ((ListaIgnorar[TipoDadoEnum.CodigoFornecedor] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CodigoFornecedor])
            {
                itemTO.CodFornecedor = itemCadastrado.CodFornecedor;
                itemTO.ListaFornecedoressAssociados = itemCadastrado.ListaFornecedoressAssociados;
            }
            
            if ((ListaIgnorar[TipoDadoEnum.CodigoFracionador] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CodigoFracionador])
                itemTO.CodFracionador = itemCadastrado.CodFracionador;

            if ((ListaIgnorar[TipoDadoEnum.CampoExtra1] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CampoExtra1])
                itemTO.CodCampoExtra1 = itemCadastrado.CodCampoExtra1;

            if ((ListaIgnorar[TipoDadoEnum.CampoExtra2] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CampoExtra2])
                itemTO.CodCampoExtra2 = itemCadastrado.CodCampoExtra2;

            if ((ListaIgnorar[TipoDadoEnum.CodigoConservacao] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CodigoConservacao])
                itemTO.CodConservacao = itemCadastrado.CodConservacao;

            if ((ListaIgnorar[TipoDadoEnum.CodigoImagem] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CodigoImagem])
                itemTO.CodImagem = itemCadastrado.CodImagem;

            if (ListaIgnorar[TipoDadoEnum.CodigoSom] && !ImportacaoTxItens)
                itemTO.CodSom = itemCadastrado.CodSom;

            if ((ListaIgnorar[TipoDadoEnum.CampoExtra3] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CampoExtra3])
                itemTO.CodCampoExtra3 = itemCadastrado.CodCampoExtra3;

            if ((ListaIgnorar[TipoDadoEnum.CampoExtra4] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CampoExtra4])
                itemTO.CodCampoExtra4 = itemCadastrado.CodCampoExtra4;

            if ((ListaIgnorar[TipoDadoEnum.CodigoMidia] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CodigoMidia])
                itemTO.CodMidia = itemCadastrado.CodMidia;

            if ((ListaIgnorar[TipoDadoEnum.PercentualGlaciamento] && !ImportacaoTxItens) || !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.PercentualGlaciamento])
                itemTO.CodGlaciamento = itemCadastrado.CodGlaciamento;
        }
        
        /// <summary>
        /// Inserts the extra-information record when none is stored under the item code without
        /// leading zeros. Otherwise it loads the stored record and saves only when
        /// InformacaoExtraAlterado reports a difference. The formatted text is written back into
        /// itemTO before saving.
        /// </summary>
        private void SalvaInformacaoExtra(ItemTO itemTO)
        {
            InformacaoExtraNegocio infoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
            infoExtraNegocio.Link(ItensNegocio);

            bool itemAlterado = true;

            if (!ListaInfoExtraCadastradas.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
            {
                infoExtraNegocio.NovoRegistro = true;
            }
            else
            {
                InformacaoExtraTO infoExtraCadastrada = ((InformacaoExtraTO)ListaInfoExtraCadastradas[RetiraZeroEsquerda(itemTO.Codigo)]);
                itemAlterado = InformacaoExtraAlterado(infoExtraCadastrada, itemTO);
                if (itemAlterado)
                {
                    infoExtraNegocio.AtualizaDados(infoExtraCadastrada);
                    infoExtraNegocio.NovoRegistro = false;
                }
            }

            if (itemAlterado)
            {
                itemTO.InformacaoExtraDescricao = PreparaTextoInfExtra(itemTO.InformacaoExtraDescricao);

                infoExtraNegocio.Codigo = itemTO.Codigo;
                infoExtraNegocio.InformacaoExtra = itemTO.InformacaoExtraDescricao;
                infoExtraNegocio.Salva();
            }
        }

        /// <summary>
        /// Wraps the text at 50 columns with "\r\n" breaks and pads each line on the right to 56
        /// columns. When centring is configured for extra information, the lines are also centred
        /// in 56 columns before padding.
        /// </summary>
        private string PreparaTextoInfExtra(string textoOriginal)
        {
            int numLinhas;
            string textoAlinhado = String.Empty;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CodigoInfoExtra])
            {
                numLinhas = Formatacao.CalculaNumeroLinhas(50, textoOriginal);
                textoAlinhado = Formatacao.InsereQuebraDeLinha(textoOriginal, 50, numLinhas, "\r\n");
                textoAlinhado = Formatacao.AlinharTexto(textoAlinhado, 56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                textoAlinhado = Formatacao.PreencheEspacoBrancoDireitaLinha(textoAlinhado, 56, "\r\n");
            }
            else
            {
                numLinhas = Formatacao.CalculaNumeroLinhas(50, textoOriginal);
                textoAlinhado = Formatacao.InsereQuebraDeLinha(textoOriginal, 50, numLinhas, "\r\n");
                textoAlinhado = Formatacao.PreencheEspacoBrancoDireitaLinha(textoAlinhado, 56, "\r\n");
            }
            return textoAlinhado;
        }

        /// <summary>
        /// When extra information is ignored, the stored text replaces the file text first, so the
        /// result is true only if reformatting the stored text changes it. The overwrite of
        /// itemTO.InformacaoExtraDescricao remains after the call.
        /// </summary>
        private bool InformacaoExtraAlterado(InformacaoExtraTO infoExtraCadastrada, ItemTO itemTO)
        {
            if (ListaIgnorar[TipoDadoEnum.CodigoInfoExtra])
                itemTO.InformacaoExtraDescricao = infoExtraCadastrada.InformacaoExtra;

            if (infoExtraCadastrada.InformacaoExtra != PreparaTextoInfExtra(itemTO.InformacaoExtraDescricao))
                return true;

            return false;
        }

        /// <summary>
        /// Keeps the first item for each code without leading zeros, in list order, and drops the
        /// later ones silently.
        /// </summary>
        private List<AbstractTO> RemoveItensDuplicados(List<AbstractTO> lista)
        {
            Dictionary<string, int> itensDuplicados = new Dictionary<string, int>();

            List<AbstractTO> listaFinal = new List<AbstractTO>();

            foreach (AbstractTO item in lista)
            {
                if (!itensDuplicados.ContainsKey(RetiraZeroEsquerda(item.Codigo)))
                {
                    itensDuplicados.Add(RetiraZeroEsquerda(item.Codigo), 0);
                    listaFinal.Add(item);
                }
            }

            return listaFinal;
        }

        /// <summary>
        /// Keys on the raw code, so "012" and "12" are distinct here. When duplicates are not
        /// allowed, each repeat queues the code, and removal then drops the first occurrence too. A
        /// code seen three times is logged twice with 55551 and disappears completely. When
        /// duplicates are allowed, only the first occurrence is kept.
        /// </summary>
        private Dictionary<string, AbstractTO> AjustaDuplicidade(List<AbstractTO> itens)
        {
            Dictionary<string, AbstractTO> lstItensComCodigoDuplicado = new Dictionary<string, AbstractTO>();
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), itens.Count, "55001");
            BarraProgresso.CalculaIncremento(itens.Count);
            BarraProgresso.ExibeProgresso("55001");

            List<string> listaComDuplicidade = new List<string>();
            List<string> itensARemover = new List<string>();

            foreach (AbstractTO to in itens)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (!lstItensComCodigoDuplicado.ContainsKey(to.Codigo))
                {
                    lstItensComCodigoDuplicado.Add(to.Codigo, to);
                    continue;
                }
                
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.PermiteItensDuplicados)
                    itensARemover.Add(to.Codigo);
            }

            foreach (string codigo in itensARemover)
            {
                LogErro.GravaLogErro("55551", 0, false, codigo);
                lstItensComCodigoDuplicado.Remove(codigo);
            }

            BarraProgresso.FinalizaProgresso();
            return lstItensComCodigoDuplicado;
        }

        /// <summary>
        /// With duplicates allowed the input list itself is returned; otherwise only items without
        /// a department divergence are kept.
        /// </summary>
        private List<AbstractTO> ValidaDivergenciaDepartamento(List<AbstractTO> itens)
        {
            List<AbstractTO> itensPermitidos = new List<AbstractTO>();

            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.PermiteItensDuplicados)
            {
                foreach (AbstractTO item in itens)
                {
                    if (!ExisteDivergenciaDepartamento(item))
                    {
                        itensPermitidos.Add(item);
                    }
                }
            }
            else
            {
                itensPermitidos = itens;
            }
            return itensPermitidos;
        }

        /// <summary>
        /// An item diverges when the stored copy has another department. Under TXITENS the
        /// divergence is logged with message 55021 and both departments, and the item is kept;
        /// otherwise it is logged with 55554 and dropped.
        /// </summary>
        private bool ExisteDivergenciaDepartamento(AbstractTO itemTO)
        {
            if (ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
            {
                AbstractTO itemCadastrado = ListaItensCadastrados[RetiraZeroEsquerda(itemTO.Codigo)];

                if (((ItemTO)itemCadastrado).CodDepartamento != ((ItemTO)itemTO).CodDepartamento)
                {
                    if (ImportacaoTxItens)
                    {
                        LogErro.GravaLogErro("55021", 0, false, itemTO.Codigo, ((ItemTO)itemCadastrado).CodDepartamento.ToString(), ((ItemTO)itemTO).CodDepartamento.ToString());
                        return false;
                    }
                    else
                    {
                        LogErro.GravaLogErro("55554", 0, false, itemTO.Codigo);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// With the check digit calculated on import, the bare code may have at most 4 digits for
        /// entry/exit scales (8515) or 5 otherwise (55556), since a digit is appended later.
        /// Without calculation, entry/exit scales cap the code at 5 digits, and the check digit,
        /// when used, is verified over 5 or 4 digits.
        /// </summary>
        private bool ValidaCodigoItem(string codigo)
        {
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao)
            {
                if (ConfiguracaoApp.UtilizaBalancaEntradaSaida)
                {
                    if (RetiraZeroEsquerda(codigo).Length > 4)
                    {
                        LogErro.GravaLogErro("8515", 0, false, codigo);
                        return false;
                    }
                }
                else
                {                    
                    if (RetiraZeroEsquerda(codigo).Length > 5)
                    {
                        LogErro.GravaLogErro("55556", 0, false, codigo);
                        return false;
                    }                    
                }
            }
            else
            {
                if (!ConfiguracaoApp.UtilizaBalancaEntradaSaida)
                {
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                    {
                        // codigo is a value parameter here, so the zero padding ValidaDV applies
                        // through ref changes only the local copy and the logged text, never
                        // itemTO.Codigo.
                        if (!ValidaDV(ref codigo, 5))
                        {
                            LogErro.GravaLogErro("55555", 0, false, codigo);
                            return false;
                        }
                    }                    
                }
                else
                {                    
                    if (RetiraZeroEsquerda(codigo).Length > 5)
                    {
                        LogErro.GravaLogErro("55556", codigo);
                        return false;
                    }                    
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                    {
                        if (!ValidaDV(ref codigo, 4))
                        {
                            LogErro.GravaLogErro("55555", codigo);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Pads the number to at least six digits, takes the tamanhoSemDV digits just before the
        /// last one and compares their computed digit with the final character. Example: "12345"
        /// with 4 becomes "012345": the digits "1234" are checked against "5". Convert.ToInt32
        /// throws on non-numeric codes.
        /// </summary>
        private bool ValidaDV(ref string codigo, int tamanhoSemDV)
        {
            codigo = Convert.ToInt32(codigo).ToString("000000");
            int posicao = (codigo.Length - tamanhoSemDV) - 1;
            int codigoGerado = FItensNegocio.CalculaDigitoVerificador(Convert.ToInt32(codigo.Substring(posicao, tamanhoSemDV)));

            if (!codigo.Substring(codigo.Length - 1, 1).Equals(codigoGerado.ToString()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Associates one item with the scales of its department, caching the scale lookup per
        /// department. Scales recognised by VerificaMGVIII9091 or VerificaMGVIIIPrix contribute
        /// their FamiliaBalancaMGV3Enum value, one entry per scale, and all others go to the normal
        /// list passed to AssociaDadosBalancas.
        /// </summary>
        private void RealizaAssociacoesManuais(AbstractTO to)
        {
            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);

            List<AbstractTO> itensPeso = new List<AbstractTO>();
            ItemTO itemTO = (ItemTO)to;
            itensPeso.Add(itemTO);

            List<BalancaTO> balancasResultado = null;
            if (FListaBalancaCodDepartamento.ContainsKey(itemTO.CodDepartamento))
            {
                balancasResultado = FListaBalancaCodDepartamento[itemTO.CodDepartamento];
            }
            else
            {
                balancasResultado = balancaNegocio.ConsultaBalancaPorCodDepartamento(itemTO.CodDepartamento);
                FListaBalancaCodDepartamento.Add(itemTO.CodDepartamento, balancasResultado);
            }
            List<FamiliaBalancaMGV3Enum> balancasEspeciais = new List<FamiliaBalancaMGV3Enum>();

            List<BalancaTO> balancasNormais = new List<BalancaTO>();
            foreach (BalancaTO bTO in balancasResultado)
            {
                if (balancaNegocio.VerificaMGVIII9091(bTO))
                {
                    balancasEspeciais.Add(FamiliaBalancaMGV3Enum.MyW9091);
                }
                else if (balancaNegocio.VerificaMGVIIIPrix(bTO))
                {
                    balancasEspeciais.Add(FamiliaBalancaMGV3Enum.AlnolorPrixIII);
                }
                else
                {
                    balancasNormais.Add(bTO);
                }
            }

            balancaNegocio.AssociaDadosBalancas(itensPeso, TipoDadoEnum.Item, balancasNormais, balancasEspeciais, AssociacaoAutomaticaEnum.Automatica);
        }

        /// <summary>
        /// Translates tag 110015 on first use and reuses it for the progress and import-state
        /// messages.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            if (string.IsNullOrEmpty(FDescricaoEntidade))
            {
                FDescricaoEntidade = TraducaoAlnolor.TraduzTagCache("110015");
            }

            return FDescricaoEntidade;
        }
    }
}
