/*
 * Imports item records, read from text-file layouts or a web service, into the item table, and
 * reconciles each record with what is already stored. ProcessaImportacao runs the steps in a fixed
 * order: department filtering, code and check-digit validation, department-divergence filtering
 * and duplicate handling. When the maintenance mode requires it, registered items are also passed
 * with the import to a deletion pass. Salva then writes the remaining records in one batch through
 * the shared ItensNegocio. Registered items, extra information, supplier maps, ignore flags,
 * enabled registers and the security policy are loaded on first use, shared by all records, and
 * the registered-item cache is reset after saving. Before the batch, CarregaValoresExistentes
 * fills sorted code lists per register so that SalvaItem can check references by binary search,
 * and for existing items ItemAlterado decides whether anything is written at all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using System.IO;
using Alnolor.Componentes;
namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Overrides SelecionaLeiaute, ProcessaImportacao and DescricaoEntidade from the base template.
    /// Its lazily filled caches persist for the life of the instance, and only the registered-item
    /// cache is reset, after saving.
    /// </summary>
    class ImportacaoItem : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Backing field for FornecedoresComCodigoNaObs. It stays null until the property is first
        /// read and then holds the supplier map for the rest of the instance's life.
        /// </summary>
        private Dictionary<int, FornecedorTO> fornecedoresComCodigoNaObs;

        /// <summary>
        /// Builds the map on first read, keyed by each supplier's CodigoArqTxt. SalvaItem reads it
        /// only when central mode and the observation-code option are both on, so runs without that
        /// combination never run the supplier query.
        /// </summary>
        private Dictionary<int, FornecedorTO> FornecedoresComCodigoNaObs
        {
            get
            {
                if (fornecedoresComCodigoNaObs == null)
                {
                    fornecedoresComCodigoNaObs = new Dictionary<int, FornecedorTO>();
                    // ConexaoBD is assigned so the query uses the import connection held by the
                    // base class, and the business object is disposed as soon as the map is built.
                    using (var fornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio) { Conexao = ConexaoBD })
                    {
                        foreach (FornecedorTO value in fornecedorNegocio.SelecionaDicionarioTOs().Values)
                        {
                            // When two suppliers share the same CodigoArqTxt, the first one read wins.
                            if (!fornecedoresComCodigoNaObs.ContainsKey(value.CodigoArqTxt))
                                fornecedoresComCodigoNaObs.Add(value.CodigoArqTxt, value);
                        }
                    }
                }
                return fornecedoresComCodigoNaObs;
            }
        }

        /// <summary>
        /// Null until PoliticasSeguranca is first read. After that, the loaded policy is reused for
        /// every price decision in the run.
        /// </summary>
        private PoliticaSegurancaTO politicaSeguranca = null;
        /// <summary>
        /// Loads the security policy once, through a PoliticaSegurancaNegocio built with unit -1
        /// and no connection assigned. Only its PermitePrecoNoEAN13 flag is used here, by the
        /// VerificaSeUmItemDeveAceitarPreco overloads.
        /// </summary>
        private PoliticaSegurancaTO PoliticasSeguranca
        {
            get
            {
                if (politicaSeguranca == null)
                {
                    PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(-1);
                    politicaSeguranca = politicaSegurancaNegocio.ConsultaPoliticaSeguranca();
                }
                return politicaSeguranca;
            }
        }

        /// <summary>
        /// Read by SelecionaLeiaute to pick the layout family, so it must be set before lines are
        /// read. The ItemMGV case chooses a layout from each line's length; the other cases ignore
        /// the line.
        /// </summary>
        public EntidadeImportacaoEnum EntidadeImportacao { get; set; }
        private ItemNegocio FItensNegocio;
        /// <summary>
        /// Shared business object for the item writes of the run. Images, sounds, departments,
        /// extra information and the reference lookups are attached to it with Link. Salva switches
        /// its ValidaEntidades and SalvarEmLote flags around the batch.
        /// </summary>
        public ItemNegocio ItensNegocio
        {
            get
            {
                if (FItensNegocio == null)
                {
                    FItensNegocio = new ItemNegocio(NumeroUnidadeNegocio) { Conexao = ConexaoBD };
                }
                return FItensNegocio;
            }
        }
		
		/// <summary>
		/// Scales per department code, filled by RealizaAssociacoesManuais so that each
		/// department's scales are queried from the database once per instance.
		/// </summary>
		private Dictionary<int, List<BalancaTO>> FListaBalancaCodDepartamento;

        private bool FImportacaoTxItens;
        /// <summary>
        /// When true, file values take precedence over the ignore list: most ListaIgnorar checks
        /// are bypassed, and prices are written from the file for existing items that may carry a
        /// price. A department that differs from the stored item's is logged, but the record is
        /// kept.
        /// </summary>
        public bool ImportacaoTxItens
        {
            get { return FImportacaoTxItens; }
            set { FImportacaoTxItens = value; }
        }

        private Dictionary<string, string> FListaCodTOsDuplicados;

        /// <summary>
        /// Set true in the constructor only for the TX layout. The rest of the class decides on
        /// ImportacaoTxItens instead.
        /// </summary>
        private bool LayoutTxItens
        {
            get;
            set;
        }

        // Lista de valores de chave primária das entidades associadas as itens
        List<Int32> iesExistentes = new List<int>();
        /// <summary>
        /// Each of these lists is filled and sorted by MontaListaExistentes, because TestaEntidade
        /// and VerificaCodigosEntidades look codes up with BinarySearch. The image and sound
        /// helpers re-sort after appending a code they import, and any other append has to do the
        /// same.
        /// </summary>
        List<Int32> insExistentes = new List<int>();
        List<Int32> fornsExistentes = new List<int>();
        /// <summary>
        /// Maps a supplier's receiving-file code to its internal code. It is filled only for
        /// FornecedorNegocio under the Layout1 supplier standard, and VerificaCodigosEntidades
        /// reads it to translate CodFornecedor.
        /// </summary>
        Hashtable htFornsExistentes = new Hashtable();
        List<Int32> tarasExistentes = new List<int>();
        List<Int32> fracExistentes = new List<int>();
        List<Int32> consExistentes = new List<int>();
        List<Int32> ce1Existentes = new List<int>();
        List<Int32> ce2Existentes = new List<int>();
        List<Int32> imgsExistentes = new List<int>();
        List<Int32> sonsExistentes = new List<int>();
        List<Int32> glaciamentosExistentes = new List<int>();
        List<Int32> midiasExistentes = new List<int>();
        List<Int32> ce3Existentes = new List<int>();
        List<Int32> ce4Existentes = new List<int>();

        /// <summary>
        /// Chooses the error-log file name from the layout's concrete class, falls back to a
        /// generic name, and ties the log to the business unit.
        /// </summary>
        public ImportacaoItem(ILayoutArquivo layoutArquivo, Int32 unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LayoutTxItens = false;
            // The TX layout also receives the registered-item dictionary. Reading
            // ListaItensCadastrados here loads that dictionary from the database during
            // construction.
            if (layoutArquivo is LayoutArquivoItemTXITENS)
            {
                (layoutArquivo as LayoutArquivoItemTXITENS).ListaItensCadastrados = ListaItensCadastrados;
                LogErro.NomeArquivoLogImportacao = "ErroImportacaoItemTXITENS.log";
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
                LayoutTxItens = true;
            }
            else if (layoutArquivo is LayoutArquivoItemITENSMGV
                || layoutArquivo is LayoutArquivoItemITENSMGV2
                || layoutArquivo is LayoutArquivoItemITENSMGV3
                || layoutArquivo is LayoutArquivoItemITENSMGVCBD)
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

            // ImportacaoTxItens starts false whatever the layout is, so a caller that wants TX
            // behaviour has to set the property after construction.
            this.ImportacaoTxItens = false;
            FListaBalancaCodDepartamento = new Dictionary<int, List<BalancaTO>>();
            FListaCodTOsDuplicados = new Dictionary<string, string>();
        }

        /// <summary>
        /// Returns a new layout for the requested entity. ItemMGV with a null line returns null, as
        /// does the entity case whose branch is empty. ItemCadastro and ItemTX ignore the line, and
        /// any entity value without its own case falls back to the layout for 111 to 113
        /// characters.
        /// </summary>
        internal static ILayoutArquivo SelecionaTipoLeiauteItem(string linha, EntidadeImportacaoEnum entidadeImportacao, Int32 numeroUnidadeNegocio)
        {
            ILayoutArquivo leiaute = null;

            switch (entidadeImportacao)
            {
                case EntidadeImportacaoEnum.ItemMGV:
                    // A null line skips length detection entirely and leaves the result null.
                    if (linha != null)
                    {
                        // The layout is chosen by line length. 111 to 113 gives ITENSMGV, exactly
                        // 150 gives V2, 156 or more gives V3, and 144 to 155 (except 150) gives
                        // SYVITIX. Any other length is logged and raises an error.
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
                            // Lengths outside the accepted ranges reach this branch, for example
                            // 120 or 140 characters. Because the method is static it cannot use
                            // the instance LogErro, so the error goes to a freshly built log with
                            // the generic file name.
                            LogErroImportacao logErro = new LogErroImportacao
                            {
                                NomeArquivoLogImportacao = "ErroImportacaoItens.log",
                                NumeroUnidadeNegocio = numeroUnidadeNegocio,
                            };
                            logErro.GravaLogErro("55508", new string[] { 1.ToString() });
                            logErro.LancaErro();
                        }
                    }
                    break;

                case EntidadeImportacaoEnum.ItemCadastro:
                    // The CADASTRO and TX layouts do not depend on line length, so
                    // SelecionaLeiaute keeps a single instance of them for the whole file.
                    leiaute = new LayoutArquivoItemCADASTRO(numeroUnidadeNegocio);
                    break;

                case EntidadeImportacaoEnum.ItemTX:
                    leiaute = new LayoutArquivoItemTXITENS(numeroUnidadeNegocio);
                    break;
                case EntidadeImportacaoEnum.QUANEREXARQITEM:
                    break;
                default:
                    leiaute = new LayoutArquivoItemITENSMGV(numeroUnidadeNegocio);
                    break;
            }
            return leiaute;
        }

        /// <summary>
        /// Builds a candidate layout for the line and switches to it only when its class name
        /// differs from the current one. The new layout is handed the instance LogErro, so messages
        /// keep going to the same file. Example under ItemMGV: if the current layout handles
        /// 112-character lines, a 150-character line returns the new instance for 150 characters,
        /// while another 112-character line returns the current instance. If either layout is null,
        /// the current one is returned.
        /// </summary>
        internal override ILayoutArquivo SelecionaLeiaute(string linha, ILayoutArquivo leiauteAtual)
        {
            ILayoutArquivo leiaute = SelecionaTipoLeiauteItem(linha, EntidadeImportacao, NumeroUnidadeNegocio);

            // Atualiza o log de erro do novo leiaute
            if (leiauteAtual != null && leiaute != null && leiauteAtual.GetType().Name != leiaute.GetType().Name)
            {
                leiaute.LogErro = LogErro;

                return leiaute;
            }

            // Retorna o leiaute atual
            return leiauteAtual;
        }

        /// <summary>
        /// Exposes the per-department scale cache to subclasses. The dictionary is created once in
        /// the constructor and never replaced.
        /// </summary>
        protected Dictionary<int, List<BalancaTO>> ListaBalancaCodDepartamento
        {
            get { return FListaBalancaCodDepartamento; }
        }

        private IDictionary<string, AbstractTO> FListaItensCadastrados;
        /// <summary>
        /// Registered items keyed by code, loaded once through a short-lived ItemNegocio on the
        /// import connection. Every lookup in this class passes the code through RetiraZeroEsquerda
        /// first, so the stored keys and the file codes must agree after that normalization.
        /// ProcessaImportacao sets the backing field to null after saving, which makes the next
        /// read reload the table.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaItensCadastrados
        {
            get
            {
                if (FListaItensCadastrados == null)
                {
                    using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio) { Conexao = ConexaoBD })
                    {
                        FListaItensCadastrados = itemNegocio.SelecionaDicionarioTOs(true);
                    }
                }
                return FListaItensCadastrados;
            }
        }

        private IDictionary<int, AbstractTO> FListaInfoExtraCadastradas;
        /// <summary>
        /// Registered extra-information records keyed by integer code, loaded once. In this class
        /// an item's extra information is stored under the item's own code, so ItemAlterado and
        /// SalvaInformacaoExtra look it up by the parsed item code.
        /// </summary>
        private IDictionary<int, AbstractTO> ListaInfoExtraCadastradas
        {
            get
            {
                if (FListaInfoExtraCadastradas == null)
                {
                    using (InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio) { Conexao = ConexaoBD })
                    {
                        FListaInfoExtraCadastradas = informacaoExtraNegocio.SelecionaDicionarioTOs();
                    }
                }
                return FListaInfoExtraCadastradas;
            }
        }

        private Dictionary<CadastrosSistemaEnum, bool> FListaCadastros;
        /// <summary>
        /// Enabled registers of the system, loaded once. Values are read with the dictionary
        /// indexer, so every CadastrosSistemaEnum value used by VerificaCodigosEntidades and the
        /// VerificaUtilizacao methods must be present, or a KeyNotFoundException is thrown.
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

        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar;
        /// <summary>
        /// Flags that make an existing item keep its stored value for a field instead of the
        /// file's. Web-service imports read them from the main store configuration and file imports
        /// read them from the application configuration. Every key except Som is read with the
        /// indexer, so those keys must exist in whichever source was loaded.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                {
                    if (TipoDeImportacao == TipoDeImportacaoEnum.WebService)
                    {
                        using (ConfiguracaoLojaPrincipalNegocio configuracaoLojaPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(-1))
                        {
                            configuracaoLojaPrincipalNegocio.CarregaConfiguracaoAtual();
                            FlistaIgnorar = configuracaoLojaPrincipalNegocio.Entidade.RecuperaDicionarioCamposIgnorarItem();
                        }
                    }
                    else
                    {
                        FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                    }
                }

                return FlistaIgnorar;
            }
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // usa a conexao da procedure corrente
            new BalancaNegocio(NumeroUnidadeNegocio) { Conexao = ConexaoBD };

            // The order matters. Code validation can rewrite each code by appending a check digit.
            // The divergence check then looks those rewritten codes up in the registered items,
            // and duplicate handling keys records by the final codes.
            List<AbstractTO> itensComDeptoValido = ValidaDepartamento(lista);
            itensComDeptoValido = ValidaCodigosDigitos(itensComDeptoValido);
            itensComDeptoValido = ValidaDivergenciaDepartamento(itensComDeptoValido);
            // Returns a dictionary keyed by normalized code. When duplicates are not allowed, any
            // code that appeared more than once has already been removed completely.
            var itemSemDuplicidade = AjustaDuplicidade(itensComDeptoValido);

            List<AbstractTO> ListaItensExcluir = null;

            // Starts the import-state counter with the count of the unfiltered list.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "55000");
            // Remove itens da lista de inclusao e atualizacao
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Item] == ManutencaoArquivoEnum.TODOS)
            {
                if (ListaItensExcluir == null)
                {
                    ListaItensExcluir = ListaItensCadastrados.Values.ToList();
                }
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = ListaItensExcluir;
                exclusaoEntidadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(itemSemDuplicidade.Values);
                exclusaoEntidadesTO.TagMensagemExibicao = "55000";
                exclusaoEntidadesTO.NomeTabela = "tbItens";
                exclusaoEntidadesTO.NomeColuna = "ITN_CODIGO";
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, ItensNegocio);
            }

			// Keeps a copy of the full unfiltered list for VerificaAssociacoesDuplicadas after
			// saving, including records that the validations above dropped.
			List<AbstractTO> itensRemoverRecImp = new List<AbstractTO>();
			itensRemoverRecImp.AddRange(lista); 
			
            // Remove itens repetidos
            lista = RemoveItensDuplicados(new List<AbstractTO>(itemSemDuplicidade.Values));

            // Exceptions from single records are logged inside SalvaItem, so one bad record does
            // not stop the batch.
            Salva(lista);
            // Clearing the cache makes the lookups in VerificaAssociacoesDuplicadas reload the
            // table after the batch has been written.
            FListaItensCadastrados = null;

            // Runs last, on the unfiltered copy, because it compares repeated lines against the
            // reloaded registered items.
            VerificaAssociacoesDuplicadas(itensRemoverRecImp);
        }

        /// <summary>
        /// Drops records whose main department is not registered. For the records kept, it removes
        /// unregistered departments from the associated-department list, and both cases are logged.
        /// Example with registered departments 1 and 2: a record in department 3 is dropped, and a
        /// record in department 1 associated with 2 and 5 keeps 2 and loses 5. The finally block
        /// closes the progress bar even when a query throws.
        /// </summary>
        private List<AbstractTO> ValidaDepartamento(List<AbstractTO> itens)
        {
            try
            {
                // Progress is sized to the incoming count and advances once per record, whether or
                // not the record is kept.
                BarraProgresso.AtualizaTextoProgreso("0054", DescricaoEntidade(), false);
                BarraProgresso.CalculaIncremento(itens.Count);
                
                List<AbstractTO> itensDeptosValidos = new List<AbstractTO>();
                using (DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio))
                {
                    // Linked to the shared ItensNegocio before the department query runs.
                    departamentoNegocio.Link(ItensNegocio);
                    List<AbstractTO> listaDepartamentosCadastrados = departamentoNegocio.SelecionaTOs();
                    // A HashSet gives constant-time membership checks for the main department and
                    // for each associated one.
                    HashSet<int> hashDeptosCadastrados = new HashSet<int>();
                    foreach (DepartamentoTO departameto in listaDepartamentosCadastrados) {
                        hashDeptosCadastrados.Add(Convert.ToInt32(departameto.Codigo));
                    }

                    List<DeptosItemTO> deptosItemTOParaRemover = new List<DeptosItemTO>();
                    bool deptoValido;

                    foreach (ItemTO item in itens)
                    {
                        if (!hashDeptosCadastrados.Contains(Convert.ToInt32(item.CodDepartamento)))
                        {
                            deptoValido = false;
                            LogErro.GravaLogErro(TraducaoAlnolor.TraduzTagCache("55502") + " [ " + item.CodDepartamento.ToString() + " ]", 0, false, item.Codigo);
                        }
                        else
                        {
                            deptoValido = true;
                            itensDeptosValidos.Add(item);
                        }

                        if (deptoValido && item.ListaDeptosAssociados.Count > 0)
                        {
                            // Removals are collected first and applied after the loop, because
                            // removing from a List while foreach enumerates it throws.
                            deptosItemTOParaRemover.Clear();
                            foreach (DeptosItemTO deptosItemTO in item.ListaDeptosAssociados)
                            {
                                if (!hashDeptosCadastrados.Contains(deptosItemTO.CodigoDepto))
                                {
                                    deptosItemTOParaRemover.Add(deptosItemTO);
                                    LogErro.GravaLogErro(TraducaoAlnolor.TraduzTagCache("55502") + " [ " + deptosItemTO.CodigoDepto.ToString() + " ]", 0, true, item.Codigo);
                                }
                            }
                            foreach (DeptosItemTO deptosItemTOParaApagar in deptosItemTOParaRemover)
                            {
                                item.ListaDeptosAssociados.Remove(deptosItemTOParaApagar);
                            }
                        }

                        BarraProgresso.IncrementaProgresso();
                    }

                    return itensDeptosValidos;
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso(null);
            }            
        }

        /// <summary>
        /// Filters records through ValidaCodigoItem, which has already logged any rejection. When
        /// CalculaDvNaImportacao is on, each kept code is rewritten as RetiraZeroEsquerda(code)
        /// followed by the check digit computed from the numeric code. The department, supplier and
        /// tare associations receive the new code so that they still point at the same item.
        /// </summary>
        private List<AbstractTO> ValidaCodigosDigitos(List<AbstractTO> itens)
        {
            int digitoVerificador;
            List<AbstractTO> itensValidados = new List<AbstractTO>();

            foreach (ItemTO itemTO in itens)
            {
                if (ValidaCodigoItem(itemTO.Codigo))
                {
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao)
                    {
                        // The check digit is computed from the code as read, before the rewrite.
                        // Convert.ToInt32 throws on a non-numeric code.
                        digitoVerificador = ItensNegocio.CalculaDigitoVerificador(Convert.ToInt32(itemTO.Codigo));
                        itemTO.Codigo = this.RetiraZeroEsquerda(itemTO.Codigo) + digitoVerificador.ToString();
                        if (itemTO.ListaDeptosAssociados.Count > 0)
                        {
                            itemTO.ListaDeptosAssociados.ForEach(delegate (DeptosItemTO depto) { depto.CodigoItem = Convert.ToInt32(itemTO.Codigo); });
                        }

                        if (itemTO.ListaFornecedoressAssociados.Count > 0)
                        {
                            itemTO.ListaFornecedoressAssociados.ForEach(delegate (FornecedorItemTO forn) { forn.CodigoItem = Convert.ToInt32(itemTO.Codigo); });
                        }

                        if (itemTO.ListaTarassAssociadas.Count > 0)
                        {
                            itemTO.ListaTarassAssociadas.ForEach(delegate (TaraItemTO forn) { forn.CodigoItem = Convert.ToInt32(itemTO.Codigo); });
                        }
                    }
                    itensValidados.Add(itemTO);
                }
            }

            return itensValidados;
        }
		
        /// <summary>
        /// Runs only when duplicates are permitted. The first record for each normalized code is
        /// skipped, and each later record is passed on to check its department. Example: lines for
        /// code 10 in departments 1 and 4, with the stored item in department 1, lead to a check
        /// that department 4 is associated with item 10.
        /// </summary>
        private void VerificaAssociacoesDuplicadas(List<AbstractTO> listaCompleta)
        {
            Dictionary<string, int> dicItens = new Dictionary<string, int>();

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PermiteItensDuplicados)
            {
                foreach (ItemTO itemTO in listaCompleta)
                {
                    if (!dicItens.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                    {
                        dicItens.Add(RetiraZeroEsquerda(itemTO.Codigo), 0);
                    }
                    else
                    {
                        VerificaEntidadeComDeptoDiferenteDoCadastrado(itemTO);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the reloaded registered item and acts only when its main department differs from
        /// this record's department.
        /// </summary>
        private void VerificaEntidadeComDeptoDiferenteDoCadastrado(ItemTO itemTO)
        {
            if (ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
            {
                ItemTO itemCadastrado = (ItemTO)ListaItensCadastrados[RetiraZeroEsquerda(itemTO.Codigo)];
                if (itemCadastrado.CodDepartamento != itemTO.CodDepartamento)
                {
                    ItemTO clonaItem = itemCadastrado.CopiaTO();
                    clonaItem.CodDepartamento = itemTO.CodDepartamento;
                    // The association is built from the file record, so it uses the record's own
                    // department and numeric code.
                    VerificaAssociacaoComDepto(itemTO);
                }
            }
        }

        private void VerificaAssociacaoComDepto(ItemTO itemTO)
        {
            DeptosItemNegocio deptosItemNegocio = new DeptosItemNegocio(NumeroUnidadeNegocio);
            // The existence check keeps the same department from being associated with the item
            // twice. Convert.ToInt32 on the item code throws for a non-numeric code.
            if (!deptosItemNegocio.VerificaSeDeptoEstaAssociado(itemTO.CodDepartamento, Convert.ToInt32(itemTO.Codigo)))
            {
                DeptosItemTO deptosItemTONovo = new DeptosItemTO();
                deptosItemTONovo.CodigoDepto = itemTO.CodDepartamento;
                deptosItemTONovo.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                deptosItemNegocio.FDeptosItemTO = deptosItemTONovo;
                deptosItemNegocio.NovoRegistro = true;
                deptosItemNegocio.Salva();
            }
        }

        /// <summary>
        /// Saves the filtered records in one batch. CarregaValoresExistentes must run before the
        /// loop, because SalvaItem checks every reference against the sorted lists it fills.
        /// ValidaEntidades is off during the batch and is restored in the finally block even on
        /// failure, and SalvaEmLote is called once after the loop.
        /// </summary>
        private void Salva(List<AbstractTO> lista)
        {
            // Prepara tela de progressão para exibição do processo de importação do arquivo de itens
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "55000");
                BarraProgresso.ExibeProgresso("55000", null, false);
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            bool CentralizarDescritivo;

            try
            {
                ItensNegocio.ValidaEntidades = false;
                // The centralization option is read once and passed to every SalvaItem call.
                CentralizarDescritivo = ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.ItemDescricao];
                CarregaValoresExistentes();
                ItensNegocio.SalvarEmLote = true;

                foreach (AbstractTO abstractTO in lista)
                {
                    // Both counters advance before the save, so a record that fails still counts
                    // as processed.
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                    SalvaItem(abstractTO, ItensNegocio, CentralizarDescritivo);
                }

                ItensNegocio.SalvaEmLote();

                BarraProgresso.FinalizaProgresso(null);
            }
            finally
            {
                ItensNegocio.ValidaEntidades = true;
            }
        }

        /// <summary>
        /// Refills one sorted code list for register type T. The business object comes from the
        /// TransactionFacade tied to ItensNegocio and is linked to it. Suppliers under the Layout1
        /// standard are listed by their receiving-file code and also mapped to their internal code,
        /// while every other register uses Codigo. The list is sorted at the end because lookups
        /// use BinarySearch.
        /// </summary>
        private void MontaListaExistentes<T>(List<Int32> listaExistentes)
            where T : AbstractNegocio
        {
            // Monta lista de entidades existentes
            listaExistentes.Clear();
            T negocio = TransactionFacade.ObtemInstancia(ItensNegocio).Fabrica<T>(NumeroUnidadeNegocio);
            negocio.Link(ItensNegocio);
            List<AbstractTO> listaTO = negocio.SelecionaTOs();

            // Prepara o tratamento para lidar com o layout especial de fornecedores
            bool fornecedorLayoutEspecialLoja = false;
            // The typeof comparison limits the special supplier handling to the exact
            // FornecedorNegocio type under the Layout1 standard.
            if (typeof(T) == typeof(FornecedorNegocio) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Layout1)
            {
                fornecedorLayoutEspecialLoja = true;
            }

            foreach (AbstractTO abstractTO in listaTO)
            {
                if (fornecedorLayoutEspecialLoja)
                {
                    int codigoArqTextReclFornecedor = Convert.ToInt32((abstractTO as FornecedorTO).CodigoArqTxtRecForn);
                    listaExistentes.Add(codigoArqTextReclFornecedor);

                    // Faz o mapeamento entre o codigo do arquivo de recebimento de fornecedores e o codigo interno do fornecedor
                    if (!this.htFornsExistentes.ContainsKey(codigoArqTextReclFornecedor))
                    {
                        // When two suppliers share a receiving-file code, the first one wins,
                        // because the ContainsKey test stops Hashtable.Add from throwing on a
                        // duplicate key.
                        this.htFornsExistentes.Add(codigoArqTextReclFornecedor, Convert.ToInt32(abstractTO.Codigo));
                    }
                }
                else
                {
                    listaExistentes.Add(Convert.ToInt32(abstractTO.Codigo));
                }
            }
            listaExistentes.Sort();
        }

        /// <summary>
        /// Fills all fourteen reference lists, one query per register, before any record is saved.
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
        /// Logs that the supplier referenced by an item was not accepted and names the entity
        /// through the supplier translation tag. SalvaItem passes the item code as both the item
        /// value and the supplier value.
        /// </summary>
        private void GeraLogFornecedor(int codigoItem, int codigoFornecedor)
        {
            LogErro.GravaLogErro("55002", 0, true, codigoItem.ToString()
                , TraducaoAlnolor.TraduzTagCache(_FornecedorTraduzido, "")
                , codigoFornecedor.ToString());
        }

        /// <summary>
        /// Translation tags that name each register in the missing-reference message written by
        /// TestaEntidade and GeraLogFornecedor.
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
        /// Salva o item do arquivo texto ou atualiza um ja existente
        /// </summary>
        /// <param name="item"></param>
        /// <param name="itemNegocio"></param>
        /// <param name="centralizaDescritivo"></param>
        private void SalvaItem(AbstractTO item, ItemNegocio itemNegocio, bool centralizaDescritivo)
        {
            // Prepares and saves one record. It resolves the supplier through the observation-code
            // rule when that mode is on, checks every reference, imports missing images and sounds
            // from disk and normalizes validity. For an existing item, ItemAlterado decides
            // whether anything is written. Invalid-data exceptions and any other exception are
            // logged here and not rethrown, so Salva moves on to the next record.
            try
            {
                ItemTO itemArquivo = (ItemTO)item;
                ItemTO itemCadastrado = new ItemTO();
                bool itemAlterado = true;
                bool atribuiDadosNaoCriticos = true;

                // Computed once and reused. The same lookup drives the new-versus-existing logic,
                // reference logging and the price rules below.
                var itemExiste = ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemArquivo.Codigo));

                // The observation-code supplier rule applies only in central mode with the
                // observation-code option on, and only if suppliers are not ignored or this is a
                // TX import. The item's own code is the key into the supplier map.
                if (InformacoesMGV.ModoCentral && MgvIni.CR_AnalisaArquivoFornecedorComCodigoNaObservacao)
                {
                    if (!ListaIgnorar[TipoDadoEnum.Fornecedor] || ImportacaoTxItens)
                    {
                        if (FornecedoresComCodigoNaObs.ContainsKey(itemArquivo.CodigoInt))
                        {
                            var fornecedor = FornecedoresComCodigoNaObs[itemArquivo.CodigoInt];
                            // The supplier is accepted only when its trimmed Observacao parses to
                            // the same number as its CodigoArqTxt. Example: item 150 and a
                            // supplier with CodigoArqTxt 150 and Observacao " 150 " set
                            // CodFornecedor to that supplier's Codigo. Observacao "abc" or "151"
                            // clears CodFornecedor and logs.
                            if (int.TryParse(fornecedor.Observacao.Trim(), out int codigoNaObs)
                                && codigoNaObs == Convert.ToInt32(fornecedor.CodigoArqTxt))
                            {
                                itemArquivo.CodFornecedor = Convert.ToInt32(fornecedor.Codigo);
                            }
                            else
                            {
                                itemArquivo.CodFornecedor = null;
                                GeraLogFornecedor(itemArquivo.CodigoInt, itemArquivo.CodigoInt);
                            }
                        }
                        else
                        {
                            // When no supplier is keyed by the item code, a non-zero supplier
                            // given in the file is dropped and logged. Null or 0 are left
                            // unchanged.
                            if (itemArquivo.CodFornecedor != 0 && itemArquivo.CodFornecedor != null)
                            {
                                itemArquivo.CodFornecedor = null;
                                GeraLogFornecedor(itemArquivo.CodigoInt, itemArquivo.CodigoInt);
                            }    
                          
                        }
                    }
                }


                // Runs before change detection, so unknown references are already null when
                // ItemAlterado compares. itemExiste lets the ignore list suppress the
                // missing-reference log for existing items.
                VerificaCodigosEntidades(itemArquivo, itemExiste);
                // These helpers may insert new image and sound records read from disk, and they
                // clear the code when no matching file exists.
                VerificaImagemAssociada(itemArquivo);
                VerificaImagemCabecalhoAssociada(itemArquivo);
                VerificaImagemRodapeAssociada(itemArquivo);
                VerificaSomAssociada(itemArquivo);

                // For remote loads, descriptive lines longer than 25, 25, 35 and 35 characters
                // throw DadosInvalidosException. The catch at the end logs the translated message,
                // and the record is not saved.
                if (Funcoes.VerificaSeCargaRemota())
                {
                    if (!string.IsNullOrEmpty(itemArquivo.Descritivo1aLinha) && itemArquivo.Descritivo1aLinha.Length > 25)
                    {
                        throw new DadosInvalidosException("116763");
                    }
                    if (!string.IsNullOrEmpty(itemArquivo.Descritivo2aLinha) && itemArquivo.Descritivo2aLinha.Length > 25)
                    {
                        throw new DadosInvalidosException("116764");
                    }
                    if (!string.IsNullOrEmpty(itemArquivo.Descritivo3aLinha) && itemArquivo.Descritivo3aLinha.Length > 35)
                    {
                        throw new DadosInvalidosException("116765");
                    }
                    if (!string.IsNullOrEmpty(itemArquivo.Descritivo4aLinha) && itemArquivo.Descritivo4aLinha.Length > 35)
                    {
                        throw new DadosInvalidosException("116762");
                    }
                }

                // Faz centralizacao do descritivo
                if (!string.IsNullOrEmpty(itemArquivo.Descricao) & centralizaDescritivo)
                {
                    // The description holds two lines joined by "$#$". Each line is centered in 25
                    // columns and the two are rejoined. A description without "$#$" has no index
                    // 1, and the general catch below logs the resulting exception instead of
                    // saving the record.
                    string[] linhasDescritivo = itemArquivo.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);
                    string primeiraLinha = Formatacao.AlinharTexto(linhasDescritivo[0], 25, TipoAlinhamentoEnum.Center, "\r\n");
                    string segundaLinha = Formatacao.AlinharTexto(linhasDescritivo[1], 25, TipoAlinhamentoEnum.Center, "\r\n");
                    itemArquivo.Descricao = primeiraLinha + "$#$" + segundaLinha;
                }

                // File validity is applied to new items, to TX imports, or when validity is not
                // ignored. 999 turns scale validity on and 0 turns off printing of the validity
                // date. 998 turns off scale validity and both date prints and stores 0 days. Any
                // other value above 990 is capped at 990 with scale validity off, so 995 becomes
                // 990.
                if (!ListaIgnorar[TipoDadoEnum.Validade] || !ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemArquivo.Codigo)) || ImportacaoTxItens)
                {
                    if (itemArquivo.DiasValidade == 999)
                    {
                        itemArquivo.AtivaValidadeBalanca = true;
                    }
                    else if (itemArquivo.DiasValidade == 0)
                    {
                        itemArquivo.AtivaImprDataValidade = false;
                    }
                    else if (itemArquivo.DiasValidade == 998)
                    {
                        itemArquivo.AtivaValidadeBalanca = false;
                        itemArquivo.AtivaImprDataEmbalagem = false;
                        itemArquivo.AtivaImprDataValidade = false;
                        itemArquivo.DiasValidade = 0;
                    }
                    else
                    {
                        if (itemArquivo.DiasValidade > 990)
                        {
                            itemArquivo.DiasValidade = 990;
                        }
                        itemArquivo.AtivaValidadeBalanca = false;
                    }
                }
                else
                {
                    // For an existing item with validity ignored, the file value is neutralized
                    // here. ItemAlterado later copies the stored validity back when the AIC_ITEM
                    // option is on.
                    itemArquivo.DiasValidade = 0;
                    itemArquivo.AtivaValidadeBalanca = false;
                }

                // Testa se o item nao esta cadastrado
                if (!itemExiste)
                {
                    // Seta se eh novo registro
                    itemNegocio.NovoRegistro = true;
                    // For a new record, a register that is disabled loses its code, because
                    // VerificaUtilizacaoEntidades called with false sets each such code to null.
                    VerificaUtilizacaoEntidades(itemArquivo, itemCadastrado, false);
                }
                else
                {
                    // Obtém dados do item cadastrado
                    itemCadastrado = (ItemTO)ListaItensCadastrados[RetiraZeroEsquerda(itemArquivo.Codigo)];

                    // Para os layouts de arquivo de fornecedores diferentes do padrao, nao eh necessario testarmos as alteracoes do fornecedor
                    // pois esta informacao nao esta no arquivo de itens para estes layouts
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Layout1)
                    {
                        // Recupera o fornecedor carregado do banco de dados
                        itemArquivo.CodFornecedor = itemCadastrado.CodFornecedor;
                    }

                    // Multiplicando o preco ao carregar a lista de itens, para impedir que os itens individualmente sejam multiplicados a cada registro alterado.
                    if (TipoDeImportacao == TipoDeImportacaoEnum.WebService && ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    {
                        // Example in cents mode: a stored price of 12.34 becomes 1234 here, and
                        // the division by 100 when values are copied to itemNegocio turns it back
                        // into 12.34. ItemAlterado likewise sees no price change, so a web-service
                        // import leaves stored prices as they are.
                        itemArquivo.Preco = itemCadastrado.Preco * 100;
                        itemArquivo.PrecoPromocional = itemCadastrado.PrecoPromocional * 100;
                        itemArquivo.Preco3 = itemCadastrado.Preco3 * 100;
                    }

                    // Items with EAN-13 sale types, when the policy does not allow prices there,
                    // have their file prices zeroed before comparison and saving.
                    if (!VerificaSeUmItemDeveAceitarPreco(itemArquivo))
                    {
                        itemArquivo.Preco = 0;
                        itemArquivo.Preco3 = 0;
                        itemArquivo.PrecoPromocional = 0;
                    }

                    itemNegocio.NovoRegistro = false;

                    // Testa se o fornecedor, tara ou informacao extra sofreram alteracoes
                    itemAlterado = ItemAlterado(itemCadastrado, itemArquivo);
                    // Unchanged records stop here. With itemAlterado false, every write below is
                    // skipped, including the extra information and the associations.
                    if (itemAlterado)
                    {
                        // AtualizaDados receives the stored item before the file values are
                        // assigned below. VerificaUtilizacaoEntidades called with true then
                        // restores the stored code for each disabled register.
                        itemNegocio.AtualizaDados(itemCadastrado);
						VerificaUtilizacaoEntidades(itemArquivo, itemCadastrado, true);
                    }
                    
                }

                // With the AIC_ITEM option off, existing items are not rewritten from the file at
                // all. New items are still written.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM] && !itemNegocio.NovoRegistro)
                {
                    atribuiDadosNaoCriticos = false;
                }

                if (itemAlterado && atribuiDadosNaoCriticos)
                {
                    // Testa se esta associado a uma informacao extra
                    if (itemArquivo.InformacaoExtraDescricao != null && itemArquivo.InformacaoExtraDescricao.Trim() != string.Empty)
                    {
                        // The extra-information record is keyed by the item's own code, which
                        // matches the CodInfoExtra that ItemAlterado set when a description was
                        // present.
                        itemNegocio.CodInfoExtra = Convert.ToInt32(itemArquivo.Codigo);
                        SalvaInformacaoExtra(itemArquivo);
                    }
                    else
                    {
                        itemNegocio.CodInfoExtra = itemArquivo.CodInfoExtra;
                    }

                    itemNegocio.Codigo = itemArquivo.Codigo;
                    itemNegocio.CodDepartamento = itemArquivo.CodDepartamento;
                    itemNegocio.Descricao = itemArquivo.Descricao;
                    itemNegocio.DiasValidade = itemArquivo.DiasValidade;
                    itemNegocio.AtivaImprDataEmbalagem = itemArquivo.AtivaImprDataEmbalagem;
                    itemNegocio.AtivaImprDataValidade = itemArquivo.AtivaImprDataValidade;
                    itemNegocio.AtivaValidadeBalanca = itemArquivo.AtivaValidadeBalanca;
                    // Null strings are stored as empty strings for the special code, the lot and
                    // the EAN.
                    itemNegocio.CodEspecial = itemArquivo.CodEspecial != null ? itemArquivo.CodEspecial : string.Empty;
                    itemNegocio.Lote = itemArquivo.Lote != null ? itemArquivo.Lote : string.Empty;
                    itemNegocio.CodInfoNutricional = itemArquivo.CodInfoNutricional;
                    itemNegocio.CodFornecedor = itemArquivo.CodFornecedor;
                    itemNegocio.CodFracionador = itemArquivo.CodFracionador;
                    itemNegocio.CodCampoExtra1 = itemArquivo.CodCampoExtra1;
                    itemNegocio.CodCampoExtra2 = itemArquivo.CodCampoExtra2;
                    itemNegocio.CodConservacao = itemArquivo.CodConservacao;
                    itemNegocio.CodImagem = itemArquivo.CodImagem;
                    itemNegocio.CodSom = itemArquivo.CodSom;
                    itemNegocio.CodTara = itemArquivo.CodTara;
                    itemNegocio.TipoVenda = itemArquivo.TipoVenda;
                    itemNegocio.CodEAN = itemArquivo.CodEAN != null ? itemArquivo.CodEAN : string.Empty;
                    itemNegocio.CodGlaciamento = itemArquivo.CodGlaciamento;
                    itemNegocio.CodMidia = itemArquivo.CodMidia;
                    itemNegocio.CodCampoExtra3 = itemArquivo.CodCampoExtra3;
                    itemNegocio.CodCampoExtra4 = itemArquivo.CodCampoExtra4;
                    itemNegocio.SolicitaFornecedorNaBalanca = itemArquivo.SolicitaFornecedorNaBalanca;
                    itemNegocio.FSolicitaTaraOpereracao = itemArquivo.SolicitaTaraOpereracao;
                    itemNegocio.ItemIndustrializado = itemArquivo.ItemIndustrializado;

                    // Prices are assigned only when the item may carry a price. Otherwise no price
                    // field is touched in this block.
                    if (VerificaSeUmItemDeveAceitarPreco(itemNegocio))
                    {
                        // The regular price comes from the file for new items, for TX imports, or
                        // when prices are neither ignored nor disabled in the AIC options. In
                        // cents mode the file value is divided by 100, so 1234 becomes 12.34.
                        if (!itemExiste || ImportacaoTxItens
                        ||
                        ((!ListaIgnorar[TipoDadoEnum.Preco] && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PRECO])))
                        {
                            itemNegocio.Preco = itemArquivo.Preco;

                            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                            {
                                itemNegocio.Preco = itemNegocio.Preco / 100;
                            }
                        }

                        // The promotional price follows the same rule, with its own ignore flag
                        // and AIC option.
                        if (!itemExiste || ImportacaoTxItens
                        ||
                        ((!ListaIgnorar[TipoDadoEnum.PrecoPromocional] && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PROMOCIONAL])))
                        {
                            itemNegocio.PrecoPromocional = itemArquivo.PrecoPromocional;
                            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                            {
                                itemNegocio.PrecoPromocional = itemNegocio.PrecoPromocional / 100;
                            }
                        }

                        // The third price has no ignore flag or AIC check and is always taken from
                        // the file inside this block, again divided by 100 in cents mode.
                        itemNegocio.Preco3 = itemArquivo.Preco3;
                        if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                        {
                            itemNegocio.Preco3 = itemNegocio.Preco3 / 100;
                        }
                        itemNegocio.IndicadorUso = itemArquivo.IndicadorUso;

                        //Verifica se o item utiliza EAN e preco no codigo de barras
                        if (!ItemUtilizaEAN13(itemNegocio))
                        {
                            // Sale types other than EAN barcode and weight-based clear the EAN
                            // code.
                            itemNegocio.CodEAN = string.Empty;
                        }
                    }

                    // Remove depto caso o codigo esteja zerado ou null
                    itemArquivo.ListaDeptosAssociados.RemoveAll(delegate (DeptosItemTO obj) { return obj.CodigoDepto <= 0; });
                    // Passa lista de departamentos associados
                    itemNegocio.SetListaDeptosAssociados(itemArquivo.ListaDeptosAssociados);


                    // Verifica se deve associar fornecedor
                    if (itemNegocio.CodFornecedor != null && itemNegocio.CodFornecedor != 0)
                    {
                        // Ensures the main supplier also appears in the associated-supplier list,
                        // so that the associations saved below include it.
                        if (!itemArquivo.ListaFornecedoressAssociados.Exists(e => e.CodigoDoFornecedor == itemNegocio.CodFornecedor))
                        {
                            FornecedorItemTO forn = new FornecedorItemTO();
                            forn.CodigoDoFornecedor = Convert.ToInt32(itemNegocio.CodFornecedor);
                            forn.CodigoItem = Convert.ToInt32(itemNegocio.Codigo);
                            itemArquivo.ListaFornecedoressAssociados.Add(forn);
                        }
                    }

                    // Verifica se deve associar tara
                    if (itemNegocio.CodTara != null && itemNegocio.CodTara != 0)
                    {
                        // Ensures the main tare also appears in the associated-tare list, in the
                        // same way as the supplier.
                        if (!itemArquivo.ListaTarassAssociadas.Exists(e => e.CodigoDaTara == itemNegocio.CodTara))
                        {
                            TaraItemTO forn = new TaraItemTO();
                            forn.CodigoDaTara = Convert.ToInt32(itemNegocio.CodTara);
                            forn.CodigoItem = Convert.ToInt32(itemNegocio.Codigo);
                            itemArquivo.ListaTarassAssociadas.Add(forn);
                        }
                    }

                    // Remove lista de fornecedores associados caso o codigo esteja zerado ou null
                    itemArquivo.ListaFornecedoressAssociados.RemoveAll(delegate (FornecedorItemTO obj) { return obj.CodigoDoFornecedor <= 0; });
                    // Passa lista de fornecedores associados
                    itemNegocio.SetListaFornecedoresAssociados(itemArquivo.ListaFornecedoressAssociados);

                    // Remove lista de taras associadas caso o codigo esteja zerado ou null
                    itemArquivo.ListaTarassAssociadas.RemoveAll(delegate (TaraItemTO obj) { return obj.CodigoDaTara <= 0; });
                    // Passa lista de taras associadas
                    itemNegocio.SetListaTarasAssociadas(itemArquivo.ListaTarassAssociadas);

                    // Remove lista de balancas desativadas caso o codigo esteja zerado ou null
                    itemArquivo.ListaBalancaItemDesativado.RemoveAll(delegate (BalancaItemDesativadoTO obj) { return obj.CodigoDaBalanca <= 0; });
                    // Passa lista de balancas desativadas
                    itemNegocio.FlistaBalancasDesativadas = itemArquivo.ListaBalancaItemDesativado;

                    itemNegocio.DescricaoExtra = itemArquivo.DescricaoExtra;

                    // Ativo is taken from the record only when the deactivation option or the
                    // DesativaItemTxt flag is set. For an existing non-TX record with that flag,
                    // VerificaOpcaoViaArquivoTexto2 has already replaced the value with the stored
                    // one.
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.DesativaITtem || ListaIgnorar[TipoDadoEnum.DesativaItemTxt])
                    {
                        itemNegocio.Ativo = itemArquivo.Ativo;
                    }

                    // Saves through the batch mode that Salva switched on before the loop.
                    itemNegocio.Salva();

                    // Only new items are written to the application log, with code, description
                    // and price. The promotional price is appended when it is positive.
                    if (!itemExiste)
                    {
                        // Gera log de inclusao do item na tabela de log de aplicação
                        string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache(116861, ""), itemNegocio.Codigo, itemNegocio.Descricao, itemNegocio.Preco);

                        if (itemNegocio.PrecoPromocional > 0)
                        {                            
                            mensagem += string.Format(" | Preço promocional: {0}", itemNegocio.PrecoPromocional);

                        }
                        if (mensagem.Length > 0) 
                        {
                            // The "$#$" line separator in the description is turned into a space
                            // for the log text.
                            string mensagemRetorno = mensagem.Replace("$#$", " ");

                            LoggerApp.GeraLog(mensagemRetorno, Componentes.Logger.CategoriaLogAplicacao.Item, null,
                                                          itemNegocio.Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);
                        }

                    }
                }
            }
            catch (DadosInvalidosException dadosInvalidosException)
            {
                // Invalid-data errors, such as the descriptive-length checks above, are recorded
                // with their translated message. Neither catch rethrows.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.TagOuMensagem = dadosInvalidosException.MensagemTraduzida;
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception erro)
            {
                // Any other exception is logged with the record's code and the exception message,
                // and the record is skipped.
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("56506"), item.Codigo)
                    + " " + erro.Message);
            }
        }

        /// <summary>
        /// Resolves the label image for a record, and 0 means no image. A registered image is kept
        /// only if it is positioned for the label. An unregistered code is imported from disk when
        /// a matching file exists and is cleared otherwise. The two-argument TestaEntidade overload
        /// is used, so a missing image writes no log.
        /// </summary>
        private void VerificaImagemAssociada(ItemTO itemTO)
        {
            if (itemTO.CodImagem == 0)
            {
                itemTO.CodImagem = null;
            }

            if (itemTO.CodImagem != null)
            {
                ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                imagemNegocio.Link(ItensNegocio);

                // Verifica se a imagem existe no banco
                if (TestaEntidade(itemTO.CodImagem, imgsExistentes) != null)
                {
                    // A registered image with any other positioning, such as header or footer, is
                    // dropped from the record.
                    if (imagemNegocio.SelecionaPorCodigo((Int32)itemTO.CodImagem).Posicionamento != PosicionamentoImagemEnum.Etiqueta)
                    {
                        itemTO.CodImagem = null;
                    }
                }
                else
                {
                    // Verifica se o arquivo da imagem existe no diretorio e executa a importacao do arquivo
                    string codigoImagem = Convert.ToString(itemTO.CodImagem);
                    // Files are searched in the configured import folder, or in the application
                    // base directory when that folder does not exist.
                    string diretorioPath;

                    if (System.IO.Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
                    {
                        diretorioPath = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + System.IO.Path.DirectorySeparatorChar.ToString();
                    }
                    else
                    {
                        diretorioPath = AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar.ToString();
                    }

                    string caminhoImagem = string.Empty;

                    // Both file names are tried, and the zero-padded one wins when both exist.
                    // Example: code 12 checks "12.BMP" and then "0012.BMP". For codes of four or
                    // more digits the two names are the same.
                    if (System.IO.File.Exists(diretorioPath + codigoImagem + ".BMP"))
                    {
                        caminhoImagem = diretorioPath + codigoImagem + ".BMP";
                    }

                    // Formato antigo 9999.BMP
                    if (System.IO.File.Exists(diretorioPath + codigoImagem.PadLeft(4, '0') + ".BMP"))
                    {
                        caminhoImagem = diretorioPath + codigoImagem.PadLeft(4, '0') + ".BMP";
                    }

                    // A found file is stored as a new label image named by its code. The code is
                    // added to imgsExistentes and re-sorted, so later records that reference it
                    // find it by BinarySearch without reading the file again.
                    if (!string.IsNullOrEmpty(caminhoImagem))
                    {
                        imagemNegocio.Codigo = codigoImagem;
                        imagemNegocio.Nome = codigoImagem;
                        imagemNegocio.Posicionamento = PosicionamentoImagemEnum.Etiqueta;
                        imagemNegocio.NovoRegistro = true;
                        imagemNegocio.Imagem = System.IO.File.ReadAllBytes(caminhoImagem);
                        imagemNegocio.Salva();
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
        /// Handles the footer image when the improved print option is selected, checked on
        /// OpcaoImpressaoCabecalho. A registered footer code with another positioning becomes 0,
        /// and an unregistered code is imported by VerificaImagem, which returns 0 when no file
        /// exists. A positive result is associated with the scales of the record's department.
        /// </summary>
        private void VerificaImagemRodapeAssociada(ItemTO itemTO)
        {
            // Verifica se eh impressao melhorada
            if (itemTO.OpcaoImpressaoCabecalho == ImpressaoBalancasEnum.Melhorada)
            {
                // Verifica se o rodape desta impressao foi preenchido
                if (itemTO.CodImagemRodape != 0)
                {
                    // Carrega a imagem de acordo com o seu codigo
                    ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    imagemNegocio.Link(ItensNegocio);

                    // Verifica se a imagem existe no banco
                    if (TestaEntidade(itemTO.CodImagemRodape, imgsExistentes) != null)
                    {
                        // Verifica se a imagem eh de rodape (PosicionamentoImagemEnum.Rodape)
                        if (imagemNegocio.SelecionaPorCodigo(itemTO.CodImagemRodape).Posicionamento != PosicionamentoImagemEnum.Rodape)
                        {
                            itemTO.CodImagemRodape = 0;
                        }
                    }
                    else
                    {
                        itemTO.CodImagemRodape = VerificaImagem(imagemNegocio, PosicionamentoImagemEnum.Rodape, itemTO.CodImagemRodape);
                    }

                    // Associa a imagem caso ela seja existente
                    BalancaImagemNegocio balancaImagemNegocio =
                        new BalancaImagemNegocio(NumeroUnidadeNegocio);
                    balancaImagemNegocio.Link(ItensNegocio);
                    if (itemTO.CodImagemRodape > 0)
                    {
                        balancaImagemNegocio.AssociaImagemBalancaPorDepartamento(itemTO.CodDepartamento, itemTO.CodImagemRodape);
                    }
                }
            }
        }

        /// <summary>
        /// Header counterpart of the footer check, with the header positioning. The scale
        /// association object is built only when the resulting code is positive.
        /// </summary>
        private void VerificaImagemCabecalhoAssociada(ItemTO itemTO)
        {
            // Verifica se eh impressao melhorada
            if (itemTO.OpcaoImpressaoCabecalho == ImpressaoBalancasEnum.Melhorada)
            {
                // Verifica se o cabecalho desta impressao foi preenchido
                if (itemTO.CodImagemCabecalho != 0)
                {
                    // Carrega a imagem de acordo com o seu codigo
                    ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    imagemNegocio.Link(ItensNegocio);

                    // Verifica se a imagem existe no banco
                    if (TestaEntidade(itemTO.CodImagemCabecalho, imgsExistentes) != null)
                    {
                        // Verifica se a imagem eh de cabecalho (PosicionamentoImagemEnum.Cabecalho)
                        if (imagemNegocio.SelecionaPorCodigo(itemTO.CodImagemCabecalho).Posicionamento != PosicionamentoImagemEnum.Cabecalho)
                        {
                            itemTO.CodImagemCabecalho = 0;
                        }
                    }
                    else
                    {
                        itemTO.CodImagemCabecalho = VerificaImagem(imagemNegocio, PosicionamentoImagemEnum.Cabecalho, itemTO.CodImagemCabecalho);
                    }

                    // Associa a imagem caso ela seja existente
                    if (itemTO.CodImagemCabecalho > 0)
                    {
                        BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                        balancaImagemNegocio.Link(ItensNegocio);
                        balancaImagemNegocio.AssociaImagemBalancaPorDepartamento(itemTO.CodDepartamento, itemTO.CodImagemCabecalho);
                    }
                }
            }
        }

        /// <summary>
        /// Imports an image file for codImagem with the given positioning and returns the code. It
        /// returns 0 when neither the plain nor the four-digit padded BMP name exists, and the
        /// padded name, tried second, wins if both exist. The code is appended to imgsExistentes
        /// and the list re-sorted to keep BinarySearch valid.
        /// </summary>
        private int VerificaImagem(ImagemNegocio imagemNegocio, PosicionamentoImagemEnum posicionamento, int codImagem)
        {
            string diretorioPath;

            if (System.IO.Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
            {
                diretorioPath = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + System.IO.Path.DirectorySeparatorChar.ToString();
            }
            else
            {
                diretorioPath = AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar.ToString();
            }

            string caminhoImagem = string.Empty;

            if (System.IO.File.Exists(diretorioPath + codImagem.ToString() + ".BMP"))
            {
                caminhoImagem = diretorioPath + codImagem.ToString() + ".BMP";
            }

            // Formato antigo 9999.BMP
            if (System.IO.File.Exists(diretorioPath + codImagem.ToString().PadLeft(4, '0') + ".BMP"))
            {
                caminhoImagem = diretorioPath + codImagem.ToString().PadLeft(4, '0') + ".BMP";
            }

            if (!string.IsNullOrEmpty(caminhoImagem))
            {
                imagemNegocio.Codigo = codImagem.ToString();
                imagemNegocio.Nome = codImagem.ToString();
                imagemNegocio.Posicionamento = posicionamento;
                imagemNegocio.NovoRegistro = true;
                byte[] imagem = System.IO.File.ReadAllBytes(caminhoImagem);
                imagemNegocio.Imagem = imagem;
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
        /// Sound counterpart of the label image check, and 0 means no sound. A registered sound
        /// must be of label type. An unregistered code is imported from an MP3 file found under the
        /// same folder rules and is cleared otherwise.
        /// </summary>
        private void VerificaSomAssociada(ItemTO itemTO)
        {
            if (itemTO.CodSom == 0)
            {
                itemTO.CodSom = null;
            }

            if (itemTO.CodSom != null)
            {
                SomNegocio somNegocio = new SomNegocio(NumeroUnidadeNegocio);
                somNegocio.Link(ItensNegocio);

                // Verifica se o som existe no banco
                if (TestaEntidade(itemTO.CodSom, sonsExistentes) != null)
                {
                    if (somNegocio.ConsultaPorCodigo((Int32)itemTO.CodSom).Tipo != TipoSomEnum.Etiqueta)
                    {
                        itemTO.CodSom = null;
                    }
                }
                else
                {
                    // Arquivo som tem extensao MP3
                    string codigoSom = Convert.ToString(itemTO.CodSom);
                    string nomeSom = codigoSom + ".MP3";

                    string diretorioPath;

                    if (System.IO.Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
                    {
                        diretorioPath = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + System.IO.Path.DirectorySeparatorChar.ToString();
                    }
                    else
                    {
                        diretorioPath = AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar.ToString();
                    }

                    string caminhoSom = string.Empty;

                    if (System.IO.File.Exists(diretorioPath + nomeSom))
                    {
                        caminhoSom = diretorioPath + nomeSom;
                    }

                    // Formato antigo 9999.MP3
                    if (System.IO.File.Exists(diretorioPath + codigoSom.PadLeft(4, '0') + ".MP3"))
                    {
                        caminhoSom = diretorioPath + codigoSom.PadLeft(4, '0') + ".MP3";
                    }

                    if (!string.IsNullOrEmpty(caminhoSom))
                    {
                        OrigemSomTO origemSomTO = new OrigemSomTO();
                        origemSomTO.Nome = nomeSom;
                        // The source entry records the unpadded name and the directory even when
                        // the padded file was the one read. The binary data comes from the file
                        // actually found.
                        origemSomTO.Arquivo = diretorioPath;
                        byte[] somArqConvertido = System.IO.File.ReadAllBytes(caminhoSom);
                        origemSomTO.ArquivoBinario = somArqConvertido;
                        somNegocio.ListaOrigemSom.Add(origemSomTO);
                        somNegocio.Codigo = codigoSom;
                        // Adiciona som em formato de array de byte
                        somNegocio.Dados = FormataMP3.ConcatenaSom(somNegocio.ListaOrigemSom);
                        somNegocio.Tipo = TipoSomEnum.Etiqueta;
                        somNegocio.NovoRegistro = true;
                        somNegocio.Salva();
                        // Added and re-sorted like images, so later records that reference the
                        // same sound find it.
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
        /// For each register the system has disabled, a new record (itemAlterado false) loses the
        /// code and a changed existing record takes the stored code. The file therefore never sets
        /// a reference to a disabled register. The fourteen calls are independent of each other.
        /// </summary>
        private void VerificaUtilizacaoEntidades(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            //Verifica info extra
            VerificaUtilizacaoInfoExtra(itemTO, itemCadastrado, itemAlterado);
            //Verifica se info nutricional esta ativado
            VerificaUtilizacaoInfoNutricional(itemTO, itemCadastrado, itemAlterado);
            //Verifica fornecedor
            VerificaUtilizacaoFornecedor(itemTO, itemCadastrado, itemAlterado);
            //Verifica fracionador
            VerificaUtilizacaoFracionador(itemTO, itemCadastrado, itemAlterado);
            //Verifica campo extra 1
            VerificaUtilizacaoCampoExtra1(itemTO, itemCadastrado, itemAlterado);
            //Verifica campo extra 2
            VerificaUtilizacaoCampoExtra2(itemTO, itemCadastrado, itemAlterado);
            //Verifica conservacao
            VerificaUtlizacaoConservacao(itemTO, itemCadastrado, itemAlterado);
            //Verifica imagem
            VerificaUtilizacaoImagem(itemTO, itemCadastrado, itemAlterado);
            //Verifica som
            VerificaUtilizacaoSom(itemTO, itemCadastrado, itemAlterado);
            //Verifica tara
            VerificaUtilizacaoTara(itemTO, itemCadastrado, itemAlterado);
            //Verifica glaciamento
            VerificaUtilizacaoGlaciamento(itemTO, itemCadastrado, itemAlterado);
            //Verifica midia
            VerificaUtilizacaoMidia(itemTO, itemCadastrado, itemAlterado);
            //Verifica campo extra 3
            VerificaUtilizacaoCampoExtra3(itemTO, itemCadastrado, itemAlterado);
            //Verifica campo extra 4
            VerificaUtilizacaoCampoExtra4(itemTO, itemCadastrado, itemAlterado);
        }

        /// <summary>
        /// Enabled registers are left alone here, because VerificaCodigosEntidades has already
        /// checked their codes.
        /// </summary>
        private void VerificaUtilizacaoGlaciamento(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Glaciamento])
            {
                if (itemAlterado)
                {
                    itemTO.CodGlaciamento = itemCadastrado.CodGlaciamento;
                }
                else
                {
                    itemTO.CodGlaciamento = null;
                }
            }
        }

        private void VerificaUtilizacaoTara(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Tara])
            {
                if (itemAlterado)
                {
                    itemTO.CodTara = itemCadastrado.CodTara;
                }
                else
                {
                    itemTO.CodTara = null;
                }
            }
        }

        private void VerificaUtilizacaoSom(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Som])
            {
                if (itemAlterado)
                {
                    itemTO.CodSom = itemCadastrado.CodSom;
                }
                else
                {
                    itemTO.CodSom = null;
                }
            }
        }

        private void VerificaUtilizacaoImagem(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Imagem])
            {
                if (itemAlterado)
                {
                    itemTO.CodImagem = itemCadastrado.CodImagem;
                }
                else
                {
                    itemTO.CodImagem = null;
                }
            }
        }

        private void VerificaUtlizacaoConservacao(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Conservacao])
            {
                if (itemAlterado)
                {
                    itemTO.CodConservacao = itemCadastrado.CodConservacao;
                }
                else
                {
                    itemTO.CodConservacao = null;
                }
            }
        }

        private void VerificaUtilizacaoCampoExtra2(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.CampoExtra2])
            {
                if (itemAlterado)
                {
                    itemTO.CodCampoExtra2 = itemCadastrado.CodCampoExtra2;
                }
                else
                {
                    itemTO.CodCampoExtra2 = null;
                }
            }
        }

        private void VerificaUtilizacaoCampoExtra1(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.CampoExtra1])
            {
                if (itemAlterado)
                {
                    itemTO.CodCampoExtra1 = itemCadastrado.CodCampoExtra1;
                }
                else
                {
                    itemTO.CodCampoExtra1 = null;
                }
            }
        }

        private void VerificaUtilizacaoCampoExtra3(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.CampoExtra3])
            {
                if (itemAlterado)
                {
                    itemTO.CodCampoExtra3 = itemCadastrado.CodCampoExtra3;
                }
                else
                {
                    itemTO.CodCampoExtra3 = null;
                }
            }
        }

        private void VerificaUtilizacaoCampoExtra4(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.CampoExtra4])
            {
                if (itemAlterado)
                {
                    itemTO.CodCampoExtra4 = itemCadastrado.CodCampoExtra4;
                }
                else
                {
                    itemTO.CodCampoExtra4 = null;
                }
            }
        }

        private void VerificaUtilizacaoMidia(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Midias])
            {
                if (itemAlterado)
                {
                    itemTO.CodMidia = itemCadastrado.CodMidia;
                }
                else
                {
                    itemTO.CodMidia = null;
                }
            }
        }

        private void VerificaUtilizacaoFracionador(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Fracionador])
            {
                if (itemAlterado)
                {
                    itemTO.CodFracionador = itemCadastrado.CodFracionador;
                }
                else
                {
                    itemTO.CodFracionador = null;
                }
            }
        }

        /// <summary>
        /// Applies to CodFornecedor only. The associated-supplier list is not touched here.
        /// </summary>
        private void VerificaUtilizacaoFornecedor(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.Fornecedor])
            {
                if (itemAlterado)
                {
                    itemTO.CodFornecedor = itemCadastrado.CodFornecedor;
                }
                else
                {
                    itemTO.CodFornecedor = null;
                }
            }
        }

        private void VerificaUtilizacaoInfoNutricional(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.InformacaoNutricional])
            {
                if (itemAlterado)
                {
                    itemTO.CodInfoNutricional = itemCadastrado.CodInfoNutricional;
                }
                else
                {
                    itemTO.CodInfoNutricional = null;
                }
            }
        }

        /// <summary>
        /// A new record in a system without this register has CodInfoExtra null here, but a
        /// non-empty description still makes SalvaItem set itemNegocio.CodInfoExtra to the item
        /// code later.
        /// </summary>
        private void VerificaUtilizacaoInfoExtra(ItemTO itemTO, ItemTO itemCadastrado, bool itemAlterado)
        {
            if (!ListaCadastros[CadastrosSistemaEnum.InformacaoExtra])
            {
                if (itemAlterado)
                {
                    itemTO.CodInfoExtra = itemCadastrado.CodInfoExtra;
                }
                else
                {
                    itemTO.CodInfoExtra = null;
                }
            }
        }

        /// <summary>
        /// Returns the code when BinarySearch finds it in the sorted list and null otherwise, so an
        /// unknown reference is removed from the record rather than rejected. A log is written only
        /// when geraLog is true, an item is given, and the code is non-null and non-zero. Example:
        /// CodTara 7 against [3, 7, 9] returns 7, against [3, 9] returns null and logs with the
        /// tare tag, and 0 against [3, 9] returns null silently.
        /// </summary>
        private int? TestaEntidade(Int32? valorEntidade, List<Int32> listaValoresEntidade, ItemTO item, int tagDescricaoEntidade, bool geraLog = true)
        {
            int? resposta = null;
            int resultadoBinarySearch = -1;

            if (valorEntidade != null)
            {
                // BinarySearch needs the list sorted in ascending order. On an unsorted list it
                // can miss codes that are present.
                resultadoBinarySearch = listaValoresEntidade.BinarySearch((Int32)valorEntidade);
            }

            if (valorEntidade != null && resultadoBinarySearch >= 0)
            {
                resposta = valorEntidade;
            }

            // Se resposta nula, entao a entidade nao existe, aceitar exibicao de log
            if (geraLog && resposta == null && valorEntidade != null && valorEntidade != 0 && item != null)
            {
                LogErro.GravaLogErro("55002", 0, true, item.Codigo
                    , TraducaoAlnolor.TraduzTagCache(tagDescricaoEntidade, "")
                    , valorEntidade.ToString());
            }

            return resposta;
        }

        /// <summary>
        /// Overload without an item. It never logs, because the full version requires a non-null
        /// item to write the log.
        /// </summary>
        private int? TestaEntidade(Int32? valorEntidade, List<Int32> listaValoresEntidade, bool geraLog = true)
        {
            return TestaEntidade(valorEntidade, listaValoresEntidade, null, 0, geraLog);
        }

        /// <summary>
        /// Replaces each reference of an enabled register with its checked value and sets codes
        /// that are not registered to null. Disabled registers are skipped here and handled by
        /// VerificaUtilizacaoEntidades. Afterwards, lots are cleared when the supplier-lot register
        /// is off, and unregistered associated suppliers and tares are removed.
        /// </summary>
        private void VerificaCodigosEntidades(ItemTO itemTO, bool alteracaoRegistro)
        {
            // Verifica se tara esta cadastrada
            if (ListaCadastros[CadastrosSistemaEnum.Tara])
            {
                itemTO.CodTara = TestaEntidade(itemTO.CodTara, tarasExistentes, itemTO, _TaraTraduzida, GeraLogTesteEntidade(TipoDadoEnum.Tara, alteracaoRegistro));
            }

            // Verifica se campo extra 1 esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.CampoExtra1])
            {
                itemTO.CodCampoExtra1 = TestaEntidade(itemTO.CodCampoExtra1, ce1Existentes, itemTO, _CampoExtra1Traduzido, GeraLogTesteEntidade(TipoDadoEnum.CampoExtra1, alteracaoRegistro));
            }

            // Verifica se campo extra 2 esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.CampoExtra2])
            {
                itemTO.CodCampoExtra2 = TestaEntidade(itemTO.CodCampoExtra2, ce2Existentes, itemTO, _CampoExtra2Traduzido, GeraLogTesteEntidade(TipoDadoEnum.CampoExtra2, alteracaoRegistro));
            }

            // Verifica se conservacao esta cadastrada
            if (ListaCadastros[CadastrosSistemaEnum.Conservacao])
            {
                itemTO.CodConservacao = TestaEntidade(itemTO.CodConservacao, consExistentes, itemTO, _ConservacaoTraduzida, GeraLogTesteEntidade(TipoDadoEnum.Conservacao, alteracaoRegistro));
            }

            // Verifica se fornecedor esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.Fornecedor])
            {
                // Faz a requisição com log de erro apenas se for o layout de arquivos padrao do MGV
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Layout1)
                {
                    // Under Layout1 the file carries the receiving-file supplier code. It is
                    // checked without logging against the receiving-file codes that
                    // MontaListaExistentes stored for this standard.
                    itemTO.CodFornecedor = TestaEntidade(itemTO.CodFornecedor, fornsExistentes, itemTO, _FornecedorTraduzido, false);
                }
                else
                {
                    itemTO.CodFornecedor = TestaEntidade(itemTO.CodFornecedor, fornsExistentes, itemTO, _FornecedorTraduzido, GeraLogTesteEntidade(TipoDadoEnum.Fornecedor, alteracaoRegistro));
                }

                // Faz nova requisicao e procura pelo codigo de fornecedor sincronizado com o legado para gravacao no MGV
                if (itemTO.CodFornecedor != null && ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Layout1)
                {
                    // Translates the receiving-file code into the internal supplier code. Example:
                    // file code 45 for a supplier whose internal code is 3 becomes 3.
                    itemTO.CodFornecedor = Convert.ToInt32(this.htFornsExistentes[itemTO.CodFornecedor]);
                }
            }

            // Verifica se fracionador esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.Fracionador])
            {
                itemTO.CodFracionador = TestaEntidade(itemTO.CodFracionador, fracExistentes, itemTO, _FracionadorTraduzido, GeraLogTesteEntidade(TipoDadoEnum.Fracionador, alteracaoRegistro));
            }

            // Verifica se info extra esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.InformacaoExtra])
            {
                itemTO.CodInfoExtra = TestaEntidade(itemTO.CodInfoExtra, iesExistentes, itemTO, _InformacaoExtraTraduzida, GeraLogTesteEntidade(TipoDadoEnum.InfoExtra, alteracaoRegistro));
            }

            // Verifica se info nutricional estao cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.InformacaoNutricional])
            {
                itemTO.CodInfoNutricional = TestaEntidade(itemTO.CodInfoNutricional, insExistentes, itemTO, _InformacaoNutricionalTraduzida, GeraLogTesteEntidade(TipoDadoEnum.InfoNutricional, alteracaoRegistro));
            }            

            // Verifica se glaciamento esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.Glaciamento])
            {
                itemTO.CodGlaciamento = TestaEntidade(itemTO.CodGlaciamento, glaciamentosExistentes, itemTO, _GlaciamentoTraduzido, GeraLogTesteEntidade(TipoDadoEnum.Glaciamento, alteracaoRegistro));
            }

            // Verifica se campo extra 3 esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.CampoExtra3])
            {
                itemTO.CodCampoExtra3 = TestaEntidade(itemTO.CodCampoExtra3, ce3Existentes, itemTO, _CampoExtra3Traduzido, GeraLogTesteEntidade(TipoDadoEnum.CampoExtra3, alteracaoRegistro));
            }

            // Verifica se campo extra 4 esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.CampoExtra4])
            {
                itemTO.CodCampoExtra4 = TestaEntidade(itemTO.CodCampoExtra4, ce4Existentes, itemTO, _CampoExtra4Traduzido, GeraLogTesteEntidade(TipoDadoEnum.CampoExtra4, alteracaoRegistro));
            }

            // Verifica se Midia esta cadastrado
            if (ListaCadastros[CadastrosSistemaEnum.Midias])
            {
                itemTO.CodMidia = TestaEntidade(itemTO.CodMidia, midiasExistentes, itemTO, _MidiaTraduzido, GeraLogTesteEntidade(TipoDadoEnum.Midia, alteracaoRegistro));
            }

            //Atualiza lote quando o fornecedor nao for controlado
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote)
            {
                // Without the supplier-lot register, any lot from the file is discarded.
                itemTO.Lote = string.Empty;
            }

            //Verifica a lista de fornecedores associados
            if (itemTO.ListaFornecedoressAssociados.Count > 0)
            {
                // An empty supplier list clears every association at once. Otherwise unregistered
                // supplier codes are collected and removed after the loop, because a List cannot
                // be changed during foreach. Under Layout1 these associations are compared with
                // receiving-file codes, since that is what the list holds.
                if (fornsExistentes.Count == 0)
                {
                    itemTO.ListaFornecedoressAssociados.Clear();
                }
                else
                {
                    List<FornecedorItemTO> forns = new List<FornecedorItemTO>();
                    foreach (FornecedorItemTO forn in itemTO.ListaFornecedoressAssociados)
                    {

                        if (fornsExistentes.BinarySearch(forn.CodigoDoFornecedor) < 0)
                        {
                            forns.Add(forn);
                        }
                    }
                    foreach (FornecedorItemTO forn in forns)
                    {
                        itemTO.ListaFornecedoressAssociados.Remove(forn);
                    }
                }
            }

            //Verifica a lista de tara associadas
            if (itemTO.ListaTarassAssociadas.Count > 0)
            {
                // Same filtering for the associated tares, against tarasExistentes.
                if (tarasExistentes.Count == 0)
                {
                    itemTO.ListaTarassAssociadas.Clear();
                }
                else
                {
                    List<TaraItemTO> tara = new List<TaraItemTO>();
                    foreach (TaraItemTO forn in itemTO.ListaTarassAssociadas)
                    {
                        if (tarasExistentes.BinarySearch(forn.CodigoDaTara) < 0)
                        {
                            tara.Add(forn);
                        }
                    }
                    foreach (TaraItemTO forn in tara)
                    {
                        itemTO.ListaTarassAssociadas.Remove(forn);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a missing reference is logged. A new record always logs, and an existing
        /// one logs only when that field is not on the ignore list. Example: an existing item whose
        /// tare field is ignored gets no log for an unknown tare, while a new item does.
        /// </summary>
        private bool GeraLogTesteEntidade(TipoDadoEnum tipoDados, bool alteracaoRegistro)
        {
            bool resultado;

            resultado = !alteracaoRegistro;

            if (ListaIgnorar[tipoDados])
            {
                // Nao faz nada, nao apaga associacao...
            }

            if (alteracaoRegistro && !ListaIgnorar[tipoDados])
            {
                resultado = true;
            }

            return resultado;
        }

        private int ComparaIEignorandoQuebraLinha(string v1, string v2)
        {
            // A zero result means equal. Both sides go through NullAsString and lose their "$#$"
            // separators, so texts that differ only in where lines break compare as equal.
            return Metodos.NullAsString(v1).Replace("$#$", "").CompareTo(Metodos.NullAsString(v2).Replace("$#$", ""));
        }

        /// <summary>
        /// Compares the stored item with the record field by field, and any difference makes the
        /// record count as changed. Codes go through NullAsInt(0), so null and 0 count as the same
        /// reference. For departments, only the number of associations other than the main
        /// department is compared; for scale deactivations, only the count.
        /// </summary>
        private bool VerificaItemArquivo(ItemTO itemCadastrado, ItemTO itemTO)
        {
            if (itemCadastrado.Codigo != RetiraZeroEsquerda(itemTO.Codigo)
                || itemCadastrado.Descricao != itemTO.Descricao
                || itemCadastrado.DiasValidade != itemTO.DiasValidade
                || itemCadastrado.TipoVenda != itemTO.TipoVenda
                || itemCadastrado.AtivaImprDataEmbalagem != itemTO.AtivaImprDataEmbalagem
                || itemCadastrado.AtivaImprDataValidade != itemTO.AtivaImprDataValidade
                || itemCadastrado.SolicitaFornecedorNaBalanca != itemTO.SolicitaFornecedorNaBalanca
                || itemCadastrado.AtivaValidadeBalanca != itemTO.AtivaValidadeBalanca
                || RetiraZeroEsquerda(itemCadastrado.CodEspecial) != RetiraZeroEsquerda(itemTO.CodEspecial)
                || RetiraZeroEsquerda(itemCadastrado.Lote) != RetiraZeroEsquerda(itemTO.Lote)
                || itemCadastrado.ListaDeptosAssociados.Where(d => d.CodigoDepto != itemCadastrado.CodDepartamento).Count() != itemTO.ListaDeptosAssociados.Where(d => d.CodigoDepto != itemTO.CodDepartamento).Count()
                || itemCadastrado.ListaBalancaItemDesativado.Count != itemTO.ListaBalancaItemDesativado.Count
                || itemCadastrado.SolicitaTaraOpereracao != itemTO.SolicitaTaraOpereracao
                || itemCadastrado.IndicadorUso.Trim() != itemTO.IndicadorUso.Trim()
                )
            {
                return true;
            }

            // Verifica descricao extra
            if (ComparaIEignorandoQuebraLinha(itemCadastrado.DescricaoExtra, itemTO.DescricaoExtra) != 0)
            {
                return true;
            }

            // A single stored supplier association with none in the record counts as a change when
            // that association is not the stored main supplier. The tare check below follows the
            // same rule.
            if (itemCadastrado.ListaFornecedoressAssociados.Count == 1 && itemTO.ListaFornecedoressAssociados.Count == 0)
            {
                if (itemCadastrado.ListaFornecedoressAssociados[0].CodigoDoFornecedor != itemCadastrado.CodFornecedor.NullAsInt(0))
                {
                    return true;
                }
            }

            if (itemCadastrado.ListaTarassAssociadas.Count == 1 && itemTO.ListaTarassAssociadas.Count == 0)
            {
                if (itemCadastrado.ListaTarassAssociadas[0].CodigoDaTara != itemCadastrado.CodTara.NullAsInt(0))
                {
                    return true;
                }
            }
            // After the earlier checks, any difference in a reference code, including the main
            // department, marks the record as changed.
            return itemCadastrado.CodInfoExtra.NullAsInt(0) != itemTO.CodInfoExtra.NullAsInt(0)
                || itemCadastrado.CodInfoNutricional.NullAsInt(0) != itemTO.CodInfoNutricional.NullAsInt(0)
                || itemCadastrado.CodFornecedor.NullAsInt(0) !=  itemTO.CodFornecedor.NullAsInt(0)
                || itemCadastrado.CodFracionador.NullAsInt(0) != itemTO.CodFracionador.NullAsInt(0)
                || itemCadastrado.CodCampoExtra1.NullAsInt(0) != itemTO.CodCampoExtra1.NullAsInt(0)
                || itemCadastrado.CodCampoExtra2.NullAsInt(0) != itemTO.CodCampoExtra2.NullAsInt(0)
                || itemCadastrado.CodConservacao.NullAsInt(0) != itemTO.CodConservacao.NullAsInt(0)
                || itemCadastrado.CodImagem.NullAsInt(0) != itemTO.CodImagem.NullAsInt(0)
                || itemCadastrado.CodSom.NullAsInt(0) != itemTO.CodSom.NullAsInt(0)
                || itemCadastrado.CodDepartamento.NullAsInt(0) != itemTO.CodDepartamento.NullAsInt(0)
                || itemCadastrado.CodTara.NullAsInt(0) != itemTO.CodTara.NullAsInt(0)
                || itemCadastrado.CodCampoExtra3.NullAsInt(0) != itemTO.CodCampoExtra3.NullAsInt(0)
                || itemCadastrado.CodCampoExtra4.NullAsInt(0) != itemTO.CodCampoExtra4.NullAsInt(0)
                || itemCadastrado.CodMidia.NullAsInt(0) != itemTO.CodMidia.NullAsInt(0)
                || itemCadastrado.CodGlaciamento.NullAsInt(0) != itemTO.CodGlaciamento.NullAsInt(0);
        }


        /// <summary>
        /// Decides whether an existing item must be rewritten, and it changes the record along the
        /// way. VerificaOpcaoViaArquivoTexto1 copies stored values over the ignored fields, and
        /// CodInfoExtra becomes the item code when a description is present. The file prices are
        /// captured before that copy, so the price comparisons use the file's values.
        /// </summary>
        private bool ItemAlterado(ItemTO itemCadastrado, ItemTO itemTO)
        {
            decimal precoArq = itemTO.Preco;
            decimal precoPromocionalArq = itemTO.PrecoPromocional;
            decimal preco3Arq = itemTO.Preco3;

            VerificaOpcaoViaArquivoTexto1(itemCadastrado, itemTO);

            //gerar codigo da informacao extra caso tenha a descricao dela
            if (!string.IsNullOrEmpty(itemTO.InformacaoExtraDescricao))
            {
                // Matches the keying used by SalvaInformacaoExtra, so that a description makes the
                // expected extra-information code equal to the item code.
                itemTO.CodInfoExtra = Convert.ToInt32(itemTO.Codigo);
            }

            if (VerificaItemArquivo(itemCadastrado, itemTO))
            {
                return true;
            }

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.DesativaITtem && itemTO.Ativo != itemCadastrado.Ativo)
            {
                return true;
            }

            // Prices are compared only when the stored item may carry a price. In cents mode the
            // file values are divided by 100 first, so file 1234 against a stored 12.34 is not a
            // change. The regular and promotional prices are compared only when they are neither
            // ignored nor disabled, or for TX imports, while the third price is always compared.
            if (VerificaSeUmItemDeveAceitarPreco(itemCadastrado))
            {
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                {
                    precoArq = precoArq / 100;
                    precoPromocionalArq = precoPromocionalArq / 100;
                    preco3Arq = preco3Arq / 100;
                }

                if ((!ListaIgnorar[TipoDadoEnum.Preco] && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PRECO]) || ImportacaoTxItens)
                {
                    if (itemCadastrado.Preco != precoArq)
                    {
                        return true;
                    }
                }

                if ((!ListaIgnorar[TipoDadoEnum.PrecoPromocional] && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PROMOCIONAL]) || ImportacaoTxItens)
                {
                    if (itemCadastrado.PrecoPromocional != precoPromocionalArq)
                    {
                        return true;
                    }
                }

                if (itemCadastrado.Preco3 != preco3Arq)
                {
                    return true;
                }
            }
            
            // The EAN code is compared only for the EAN barcode and weight sale types.
            if (ItemUtilizaEAN13(itemTO))
            {
                if (itemTO.CodEAN != itemCadastrado.CodEAN)
                {
                    return true;
                }
            }

            // A null description means the file says nothing, and no change is detected here. A
            // blank one is a change if the stored item had extra information. A non-empty one is a
            // change when the stored code is not the item code, or when the stored text differs
            // from the file text after PreparaTextoInfExtra.
            if (itemTO.InformacaoExtraDescricao != null) 
            { 
                if (itemTO.InformacaoExtraDescricao.Trim() == string.Empty)
                {
                    if (itemCadastrado.CodInfoExtra != null)
                    {
                        //se retirou a informacao extra cadastrada, precisa ser alterado
                        return true;
                    }
                }
                else
                {
                    if (itemCadastrado.CodInfoExtra == Convert.ToInt32(itemTO.Codigo))
                    {
                        int codigo;
                        if (int.TryParse(RetiraZeroEsquerda(itemTO.Codigo), out codigo) && ListaInfoExtraCadastradas.ContainsKey(codigo))
                        {
                            if (((InformacaoExtraTO)ListaInfoExtraCadastradas[codigo]).InformacaoExtra != PreparaTextoInfExtra(itemTO.InformacaoExtraDescricao))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            if (itemCadastrado.ItemIndustrializado != itemTO.ItemIndustrializado)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// When the AIC_ITEM option is on, copies stored values into the record for every field
        /// that is ignored outside TX imports or whose own AIC option is off. Both the comparison
        /// and the save then use stored data for those fields. CodEspecial is copied
        /// unconditionally. The department, tare and supplier association lists are replaced by the
        /// stored list objects themselves.
        /// </summary>
        private void VerificaOpcaoViaArquivoTexto1(ItemTO itemCadastrado, ItemTO itemTO)
        {
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM])
            {
                // Verifica objects relacionado ao item
                // TIPO DESCRITIVO - TipoDadoEnum.Descritivo
                if ((ListaIgnorar[TipoDadoEnum.Descritivo] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_DESCRICAO]))
                {
                    // No caso do item, quebra a associacao, apenas repassa o
                    // descritivo do item cadastrado
                    itemTO.Descricao = itemCadastrado.Descricao;
                    itemTO.DescricaoExtra = itemCadastrado.DescricaoExtra;
                }
                // TIPO PRECO - TipoDadoEnum.Preco
                if ((ListaIgnorar[TipoDadoEnum.Preco] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PRECO]))
                {
                    itemTO.Preco = itemCadastrado.Preco;
                }
                // TIPO PRECO PROMOCIONAL - TipoDadoEnum.PrecoPromocional
                if ((ListaIgnorar[TipoDadoEnum.PrecoPromocional] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PROMOCIONAL]))
                {
                    itemTO.PrecoPromocional = itemCadastrado.PrecoPromocional;
                }
                // TIPO VALIDADE - TipoDadoEnum.Validade
                if ((ListaIgnorar[TipoDadoEnum.Validade] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_VALIDADE]))
                {
                    itemTO.DiasValidade = itemCadastrado.DiasValidade;
                    itemTO.AtivaValidadeBalanca = itemCadastrado.AtivaValidadeBalanca;
                }
                // TIPO TIPO VENDA - TipoDadoEnum.TipoVenda
                if ((ListaIgnorar[TipoDadoEnum.TipoVenda] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_TIPO_VENDA]))
                {
                    itemTO.TipoVenda = itemCadastrado.TipoVenda;
                }
                // TIPO IMPRIME VALIDADE NA EMBALAGEM - TipoDadoEnum.ImprimeValidadeNaEmbalagem
                if ((ListaIgnorar[TipoDadoEnum.ImprimeValidadeNaEmbalagem] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_IMP_DATA]))
                {
                    itemTO.AtivaImprDataEmbalagem = itemCadastrado.AtivaImprDataEmbalagem;
                    itemTO.AtivaImprDataValidade = itemCadastrado.AtivaImprDataValidade;
                }
                // TIPO COD ESPECIAL - TipoDadoEnum.CodEspecial
                itemTO.CodEspecial = itemCadastrado.CodEspecial;
                // TIPO LOTE - TipoDadoEnum.Lote
                if ((ListaIgnorar[TipoDadoEnum.Lote] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_LOTE]))
                {
                    itemTO.Lote = itemCadastrado.Lote;
                }
                // TIPO INFO EXTRA - TipoDadoEnum.InfoExtra
                if ((ListaIgnorar[TipoDadoEnum.InfoExtra] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_INFO_EXTRA]))
                {
                    itemTO.CodInfoExtra = itemCadastrado.CodInfoExtra;
                    // The description is blanked so that SalvaItem falls back to the stored
                    // CodInfoExtra and does not rewrite the extra-information text.
                    itemTO.InformacaoExtraDescricao = string.Empty;
                }
                // TIPO DEPARTAMENTO - TipoDadoEnum.Departamento
                if ((ListaIgnorar[TipoDadoEnum.Departamento] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_DEPARTAMENTO]))
                {
                    itemTO.CodDepartamento = itemCadastrado.CodDepartamento;
                    itemTO.ListaDeptosAssociados = itemCadastrado.ListaDeptosAssociados;
                }
                // TIPO TARA - TipoDadoEnum.Tara
                if ((ListaIgnorar[TipoDadoEnum.Tara] && !ImportacaoTxItens) ||
                    (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_TARA]))
                {
                    itemTO.CodTara = itemCadastrado.CodTara;
                    itemTO.ListaTarassAssociadas = itemCadastrado.ListaTarassAssociadas;
                }

                VerificaOpcaoViaArquivoTexto2(itemCadastrado, itemTO);
            }
        }

        /// <summary>
        /// Second half of the same rule, for the remaining references. Som is checked with
        /// ContainsKey and has no AIC option, and Ativo follows only its ignore flag.
        /// </summary>
        private void VerificaOpcaoViaArquivoTexto2(ItemTO itemCadastrado, ItemTO itemTO)
        {
            // TIPO INFO NUTRICIONAL - TipoDadoEnum.InfoNutricional
            if ((ListaIgnorar[TipoDadoEnum.InfoNutricional] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_INFO_NUTRICIONAL]))
            {
                itemTO.CodInfoNutricional = itemCadastrado.CodInfoNutricional;
            }
            // TIPO FORNECEDOR - TipoDadoEnum.Fornecedor
            if ((ListaIgnorar[TipoDadoEnum.Fornecedor] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_FORNECEDOR]))
            {
                itemTO.CodFornecedor = itemCadastrado.CodFornecedor;
                itemTO.ListaFornecedoressAssociados = itemCadastrado.ListaFornecedoressAssociados;
            }
            // TIPO FRACIONADOR - TipoDadoEnum.Fracionador
            if ((ListaIgnorar[TipoDadoEnum.Fracionador] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_FRACIONADOR]))
            {
                itemTO.CodFracionador = itemCadastrado.CodFracionador;
            }
            // TIPO CAMPO EXTRA 1 - TipoDadoEnum.CampoExtra1
            if ((ListaIgnorar[TipoDadoEnum.CampoExtra1] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CAMPO_EXTRA_1]))
            {
                itemTO.CodCampoExtra1 = itemCadastrado.CodCampoExtra1;
            }
            // TIPO CAMPO EXTRA 2 - TipoDadoEnum.CampoExtra2
            if ((ListaIgnorar[TipoDadoEnum.CampoExtra2] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CAMPO_EXTRA_2]))
            {
                itemTO.CodCampoExtra2 = itemCadastrado.CodCampoExtra2;
            }
            // TIPO CONSERVACAO - TipoDadoEnum.Conservacao
            if ((ListaIgnorar[TipoDadoEnum.Conservacao] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CONSERVACAO]))
            {
                itemTO.CodConservacao = itemCadastrado.CodConservacao;
            }
            // TIPO IMAGEM/ROTULO - TipoDadoEnum.Imagem
            if ((ListaIgnorar[TipoDadoEnum.Imagem] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_IMAGEM]))
            {
                itemTO.CodImagem = itemCadastrado.CodImagem;
            }
            // TIPO SOM - TipoDadoEnum.Som
            if (ListaIgnorar.ContainsKey(TipoDadoEnum.Som) && ListaIgnorar[TipoDadoEnum.Som] && !ImportacaoTxItens)
            {
                itemTO.CodSom = itemCadastrado.CodSom;
            }
            // TIPO CAMPO EXTRA 3 - TipoDadoEnum.CampoExtra3
            if ((ListaIgnorar[TipoDadoEnum.CampoExtra3] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CAMPO_EXTRA_3]))
            {
                itemTO.CodCampoExtra3 = itemCadastrado.CodCampoExtra3;
            }
            // TIPO CAMPO EXTRA 4 - TipoDadoEnum.CampoExtra4
            if ((ListaIgnorar[TipoDadoEnum.CampoExtra4] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CAMPO_EXTRA_4]))
            {
                itemTO.CodCampoExtra4 = itemCadastrado.CodCampoExtra4;
            }
            // TIPO MIDIA - TipoDadoEnum.Midia
            if ((ListaIgnorar[TipoDadoEnum.Midia] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_MIDIAS]))
            {
                itemTO.CodMidia = itemCadastrado.CodMidia;
            }

            // TIPO GLACIAMENTO - TipoDadoEnum.Glaciamento
            if ((ListaIgnorar[TipoDadoEnum.Glaciamento] && !ImportacaoTxItens) ||
                (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_GLACIAMENTO]))
            {
                itemTO.CodGlaciamento = itemCadastrado.CodGlaciamento;
            }

            // TIPO ATIVO - TipoDadoEnum.DesativaItemTxt
            if ((ListaIgnorar[TipoDadoEnum.DesativaItemTxt] && !ImportacaoTxItens))
            {
                itemTO.Ativo = itemCadastrado.Ativo;
            }
        }

        /// <summary>
        /// Saves the record's extra information under the item's code. A code that does not parse
        /// as an integer, or is not registered, creates a new record. A registered one is updated
        /// only when its stored text differs from the formatted file text. The record's description
        /// is replaced by the formatted text before saving.
        /// </summary>
        private void SalvaInformacaoExtra(ItemTO itemTO)
        {
            InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
            informacaoExtraNegocio.Link(ItensNegocio);

            bool informacaoExtraAlterada = true;
            int codigoInfoExtra;

            // Testa se informacao extra nao esta cadastrada
            if (!int.TryParse(itemTO.Codigo, out codigoInfoExtra) || !ListaInfoExtraCadastradas.ContainsKey(codigoInfoExtra))
            {
                // Seta se eh novo registro
                informacaoExtraNegocio.NovoRegistro = true;
            }
            else
            {
                InformacaoExtraTO informacaoExtraTO = (InformacaoExtraTO)ListaInfoExtraCadastradas[codigoInfoExtra];

                informacaoExtraAlterada = InformacaoExtraAlterado(informacaoExtraTO, itemTO);
                if (informacaoExtraAlterada)
                {
                    informacaoExtraNegocio.AtualizaDados(informacaoExtraTO);
                    informacaoExtraNegocio.NovoRegistro = false;
                }
            }

            if (informacaoExtraAlterada)
            {
                itemTO.InformacaoExtraDescricao = PreparaTextoInfExtra(itemTO.InformacaoExtraDescricao);
                informacaoExtraNegocio.Codigo = itemTO.Codigo;
                informacaoExtraNegocio.InformacaoExtra = itemTO.InformacaoExtraDescricao;
                informacaoExtraNegocio.Salva();
            }
        }

        /// <summary>
        /// Formats extra-information text. It wraps at 50 characters per line with CRLF, and the
        /// number of lines comes from CalculaNumeroLinhas. When the centralization option for extra
        /// information is on, each line is centered in 56 columns. Every line is then padded on the
        /// right to 56 columns. Stored texts are compared against this output, so change detection
        /// depends on the format staying the same.
        /// </summary>
        private string PreparaTextoInfExtra(string textoOriginal)
        {
            int nrLinhas;
            string informacaoExtraFormatada = string.Empty;

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.InformacaoExtra])
            {
                //ajusto a quebra de linha de 50chars por linha
                nrLinhas = Formatacao.CalculaNumeroLinhas(50, textoOriginal);
                informacaoExtraFormatada = Formatacao.InsereQuebraDeLinha(textoOriginal, 50, nrLinhas, "\r\n");

                // Faz a centralizacao do descritivo
                informacaoExtraFormatada = Formatacao.AlinharTexto(informacaoExtraFormatada, 56, TipoAlinhamentoEnum.Center, "\r\n");
                // adiciono brancos a direita de 56 colunas
                informacaoExtraFormatada = Formatacao.PreencheEspacoBrancoDireitaLinha(informacaoExtraFormatada, 56, "\r\n");

            }
            else
            {
                //ajusto a quebra de linha de 50chars por linha
                nrLinhas = Formatacao.CalculaNumeroLinhas(50, textoOriginal);
                informacaoExtraFormatada = Formatacao.InsereQuebraDeLinha(textoOriginal, 50, nrLinhas, "\r\n");

                // adiciono brancos a direita de 56 colunas
                informacaoExtraFormatada = Formatacao.PreencheEspacoBrancoDireitaLinha(informacaoExtraFormatada, 56, "\r\n");
            }
            return informacaoExtraFormatada;
        }

        /// <summary>
        /// When extra information is ignored, the stored text replaces the record's text before the
        /// comparison. The record's side is then formatted and compared with the stored text as it
        /// is.
        /// </summary>
        private bool InformacaoExtraAlterado(InformacaoExtraTO infoExtraCadastrada, ItemTO itemTO)
        {
            if (ListaIgnorar[TipoDadoEnum.InfoExtra])
            {
                itemTO.InformacaoExtraDescricao = infoExtraCadastrada.InformacaoExtra;
            }
            if (infoExtraCadastrada.InformacaoExtra != PreparaTextoInfExtra(itemTO.InformacaoExtraDescricao))
            {
                return true;
            }
            return false;
        }

        private List<AbstractTO> RemoveItensDuplicados(List<AbstractTO> lista)
        {
            Dictionary<string, int> dicItens = new Dictionary<string, int>();
            List<AbstractTO> listaValidos = new List<AbstractTO>();

            foreach (AbstractTO itemTO in lista)
            {
                // Keeps the first record for each normalized code and preserves the input order.
                if (!dicItens.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                {
                    dicItens.Add(RetiraZeroEsquerda(itemTO.Codigo), 0);
                    listaValidos.Add(itemTO);
                }
            }
            return listaValidos;
        }

        // Não remove o item duplicado quando a propriedade PermiteItensDuplicados
        // do arquivo de configuração estiver = 1
        private Dictionary<string, AbstractTO> AjustaDuplicidade(List<AbstractTO> itens)
        {
            // Records are keyed by normalized code, and the first occurrence is the one stored.
            // When duplicates are not allowed, each repeat adds the code to a list that is later
            // logged and removed from the dictionary, so the first occurrence goes as well.
            // Example: codes normalizing to 10, 10, 10 and 20 log 10 twice and leave only 20. When
            // duplicates are allowed, repeats are simply left out of the dictionary.
            Dictionary<string, AbstractTO> itensSemDuplicidade = new Dictionary<string, AbstractTO>();

            // Prepara tela de progressão para exibição do processo de importação do arquivo de itens
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), itens.Count, "55001");
            BarraProgresso.CalculaIncremento(itens.Count);
            BarraProgresso.ExibeProgresso("55001", null, false);

            // Lista de itens com duplicidade
            List<string> itensComDuplicidade = new List<string>();

            // Verifica se a lista de itens contem duplicidade
            foreach (AbstractTO abstractTO in itens)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                string codigoItem = RetiraZeroEsquerda(abstractTO.Codigo);

                // Testa se o item nao esta na lista de itens sem duplicidade
                if (!itensSemDuplicidade.ContainsKey(codigoItem))
                {
                    itensSemDuplicidade.Add(codigoItem, abstractTO);
                }
                // Caso o item ja exista na lista de itens sem duplicidade e a opção não esteja habilitada adiciona item na lista de itens com duplicidade
                else if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.PermiteItensDuplicados)
                {
                    itensComDuplicidade.Add(codigoItem);
                }
            }

            // Itens com duplicidade removidos da lista
            foreach (string itemComDuplicidade in itensComDuplicidade)
            {
                LogErro.GravaLogErro("55551", 0, false, itemComDuplicidade);
                itensSemDuplicidade.Remove(itemComDuplicidade);
            }

            // Remove tela de progressão
            BarraProgresso.FinalizaProgresso(null);

            return itensSemDuplicidade;
        }

        /// <summary>
        /// Runs the check only for file imports without duplicate permission. Otherwise the input
        /// list itself is returned.
        /// </summary>
        private List<AbstractTO> ValidaDivergenciaDepartamento(List<AbstractTO> itens)
        {
            List<AbstractTO> itensValidos = new List<AbstractTO>();

            // Verifica se duplicidade no arquivo eh permitida para realizar validacao
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.PermiteItensDuplicados && TipoDeImportacao != TipoDeImportacaoEnum.WebService)
            {
                foreach (AbstractTO abstractTO in itens)
                {
                    if (!ExisteDivergenciaDepartamento(abstractTO))
                    {
                        itensValidos.Add(abstractTO);
                    }
                }
            }
            else
            {
                itensValidos = itens;
            }
            return itensValidos;
        }

        /// <summary>
        /// A registered item whose stored main department differs from the record's diverges. TX
        /// imports log it and keep the record, and other imports log it and drop the record.
        /// Unregistered codes never diverge.
        /// </summary>
        private bool ExisteDivergenciaDepartamento(AbstractTO itemTO)
        {
            if (ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
            {
                AbstractTO abstractTOCadastrado = (AbstractTO)ListaItensCadastrados[RetiraZeroEsquerda(itemTO.Codigo)];
                if (((ItemTO)abstractTOCadastrado).CodDepartamento != ((ItemTO)itemTO).CodDepartamento)
                {
                    if (ImportacaoTxItens)
                    {
                        LogErro.GravaLogErro("55021", 0, false, itemTO.Codigo, ((ItemTO)abstractTOCadastrado).CodDepartamento.ToString(), ((ItemTO)itemTO).CodDepartamento.ToString());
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
        /// Checks the code's length and check digit according to two options. With
        /// CalculaDvNaImportacao on, the digit is appended later, so only the length after
        /// RetiraZeroEsquerda is checked: at most 4 digits with the entry/exit scale and 5
        /// otherwise. With it off and UtilizaDv on, the last digit must pass ValidaDV over 5
        /// digits, or over 4 with the entry/exit scale, which rejects more than 5 digits first.
        /// Each rejection is logged and returns false.
        /// </summary>
        private bool ValidaCodigoItem(String codigo)
        {
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao)
            {
                //Balança de Entrada e Saida com 4 dígitos fixos e sem suporte a DV.
                if (ConfiguracaoApp.UtilizaBalancaEntradaSaida)
                {
                    // Example: with the entry/exit scale, "01234" passes and "12345" is rejected.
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
                    // Testa DV do codigo
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv && !ValidaDV(ref codigo, 5))
                    {
                        LogErro.GravaLogErro("55555", 0, false, codigo);
                        return false;
                    }
                }
                else
                {
                    //Verifica se o código possui mais de 5 dígitos
                    if (RetiraZeroEsquerda(codigo).Length > 5)
                    {
                        LogErro.GravaLogErro("55556", codigo);
                        return false;
                    }

                    // Testa se possui DV
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv && !ValidaDV(ref codigo, 4))
                    {
                        LogErro.GravaLogErro("55555", codigo);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Formats the numeric code as at least six digits. It takes the tamanhoSemDV digits before
        /// the last one, computes their check digit with FItensNegocio and compares it with the
        /// last digit. Example: "1234" with 4 becomes "001234", the digits "0123" give 123, and the
        /// computed digit must equal 4. FItensNegocio is read directly; in ProcessaImportacao it is
        /// already set, because ValidaDepartamento reads ItensNegocio first.
        /// </summary>
        private bool ValidaDV(ref string codigo, int tamanhoSemDV)
        {
            // The rewritten code only changes ValidaCodigoItem's local copy and the text of its
            // log message, not the record's Codigo.
            codigo = Convert.ToInt32(codigo).ToString("000000");

            int inicio;
            // Start index of the digits to check, which is the length minus the body minus one
            // check digit. On a six-digit code that is 0 for a body of 5 and 1 for a body of 4,
            // and longer codes shift the start to the right.
            int tamanho = codigo.Length - tamanhoSemDV - 1;
            inicio = tamanho;

            int digitoVerificador = FItensNegocio.CalculaDigitoVerificador(Convert.ToInt32(codigo.Substring(inicio, tamanhoSemDV)));

            // Testa se dv calculado eh o mesmo dv no arquivo
            if (!codigo.Substring(codigo.Length - 1, 1).Equals(digitoVerificador.ToString()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Associates one record with the scales of its department. The scale list comes from the
        /// per-department cache and is queried and cached on first use. A scale matching either
        /// special-family check adds a family entry instead of joining the ordinary list, one entry
        /// per such scale, so repeats are possible.
        /// </summary>
        private void RealizaAssociacoesManuais(AbstractTO to)
        {
            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            List<AbstractTO> itens = new List<AbstractTO>();
            ItemTO itemTO = (ItemTO)to;
            itens.Add(itemTO);

            List<BalancaTO> balancas = null;
            if (FListaBalancaCodDepartamento.ContainsKey(itemTO.CodDepartamento))
            {
                balancas = FListaBalancaCodDepartamento[itemTO.CodDepartamento];
            }
            else
            {
                balancas = balancaNegocio.ConsultaBalancaPorCodDepartamento(itemTO.CodDepartamento);
                FListaBalancaCodDepartamento.Add(itemTO.CodDepartamento, balancas);
            }

            // Verifica se existe balanca MG8 ou PRIX na lista de balancas
            List<FamiliaBalancaMGV3Enum> FamiliaBalancasEspeciais = new List<FamiliaBalancaMGV3Enum>();
            List<BalancaTO> listaBalancasSemMGV8PRIX = new List<BalancaTO>();
            foreach (BalancaTO balancaTO in balancas)
            {
                if (balancaNegocio.VerificaMGVIII9091(balancaTO))
                {
                    FamiliaBalancasEspeciais.Add(FamiliaBalancaMGV3Enum.MGVIII9091);
                }
                else if (balancaNegocio.VerificaMGVIIIPrix(balancaTO))
                {
                    FamiliaBalancasEspeciais.Add(FamiliaBalancaMGV3Enum.MGVIVPrix);
                }
                else
                {
                    listaBalancasSemMGV8PRIX.Add(balancaTO);
                }
            }

            // Passes the ordinary scales and the special families separately, and marks the
            // association as the used automatic kind.
            balancaNegocio.AssociaDadosBalancas(itens, TipoDadoEnum.Item, listaBalancasSemMGV8PRIX, FamiliaBalancasEspeciais, AssociacaoAutomaticaEnum.Utilizada);
        }

        private string FDescricaoEntidade = string.Empty;
        /// <summary>
        /// Translated entity name, looked up once and cached. An empty translation is looked up
        /// again on every call.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            if (string.IsNullOrEmpty(FDescricaoEntidade))
            {
                FDescricaoEntidade = TraducaoAlnolor.TraduzTagCache("110015");
            }
            return FDescricaoEntidade;
        }

        /// <summary>
        /// EAN barcode and weight-based sale types count as EAN-13 use. The ItemNegocio overload
        /// below applies the same test.
        /// </summary>
        private bool ItemUtilizaEAN13(ItemTO item)
        {
            return (item.TipoVenda == TipoVendaEnum.EANCODBAR || item.TipoVenda == TipoVendaEnum.PRODUTOPORPESO);
        }

        private bool ItemUtilizaEAN13(ItemNegocio item)
        {
            return (item.TipoVenda == TipoVendaEnum.EANCODBAR || item.TipoVenda == TipoVendaEnum.PRODUTOPORPESO);
        }

        /// <summary>
        /// An item may carry prices when the policy allows prices in EAN-13 or when its sale type
        /// does not use EAN-13. The ItemNegocio overload applies the same rule to the business
        /// object.
        /// </summary>
        private bool VerificaSeUmItemDeveAceitarPreco(ItemTO item)
        {
            return PoliticasSeguranca.PermitePrecoNoEAN13 || !ItemUtilizaEAN13(item);
        }

        private bool VerificaSeUmItemDeveAceitarPreco(ItemNegocio item)
        {
            return PoliticasSeguranca.PermitePrecoNoEAN13 || !ItemUtilizaEAN13(item);
        }
    }
}
