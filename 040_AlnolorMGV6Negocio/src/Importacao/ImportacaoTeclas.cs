/*
 * Imports keyboard and key records, either from a text file read line by line through the layout
 * or from a list of keyboards that carry their layers and keys, and stores them through the
 * keyboard, key and layer business objects. Keyboards are processed first, then keys, then layers,
 * because each key is accepted only if its keyboard code is already in the cached keyboard
 * dictionary. The business objects and the stored-record dictionaries are created lazily on first
 * use and reused for the whole import, so values set on a business object carry from one call to
 * the next. When the Teclado maintenance mode is ExcluirEIncluir, stored records missing from the
 * import are deleted. Per-record problems go to LogErro, and Importa raises the collected errors
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe que manipula a importação do arquivo de teclados
    /// </summary>
    internal class ImportacaoTeclas : ImportacaoTemplateAbstract
    {
        #region Atributos

        /// <summary>
        /// Business objects are created on first access through the properties below, all for
        /// NumeroUnidadeNegocio, and are then shared by every method, so Codigo, NovoRegistro and
        /// loaded data set in one step remain there for the next.
        /// </summary>
        private TeclaTecladoNegocio FTeclaTecladoNegocio;
        private InfLayerTecladoNegocio FInfLayerTecladoNegocio;
        private TecladoNegocio FTecladoNegocio;
        /// <summary>
        /// Lista temporária que vai carregar todas as teclas teclados cadastradas no Banco.
        /// </summary>
        private IDictionary<TeclaTecladoTO, TeclaTecladoTO> FListaTeclasCadastradas;
        /// <summary>
        /// Cache of stored layers keyed by an int, filled on first access through
        /// ListaLayersCadastradas.
        /// </summary>
        private IDictionary<int, InfLayerTecladoTO> FListaLayersCadastradas;
        /// <summary>
        /// Stored keyboards keyed by their code string; SalvaTeclados adds each keyboard it saves,
        /// so the keyboard check in ProcessaImportacaoTecla also accepts keyboards created earlier
        /// in this import.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaTecladosCadastrados;
        #endregion

        #region Propriedades

        /// <summary>
        /// Lazy creation; once built, the instance is never replaced for the lifetime of this
        /// importer.
        /// </summary>
        private TeclaTecladoNegocio TeclaTecladoNegocio
        {
            get
            {
                if (this.FTeclaTecladoNegocio == null)
                {
                    this.FTeclaTecladoNegocio = new TeclaTecladoNegocio(NumeroUnidadeNegocio);
                }
                return this.FTeclaTecladoNegocio;
            }
        }

        /// <summary>
        /// Chamada da propriedade InfLayerTecladoNegocio
        /// </summary>
        private InfLayerTecladoNegocio InfLayerTecladoNegocio
        {
            get
            {
                // Same lazy pattern, written with the null-coalescing operator.
                FInfLayerTecladoNegocio = FInfLayerTecladoNegocio ?? new InfLayerTecladoNegocio(NumeroUnidadeNegocio);
                return FInfLayerTecladoNegocio;
            }
        }

        /// <summary>
        /// Chamada da propriedade TecladoNegocio
        /// </summary>
        private TecladoNegocio TecladoNegocio
        {
            get
            {
                if (this.FTecladoNegocio == null)
                {
                    this.FTecladoNegocio = new TecladoNegocio(NumeroUnidadeNegocio);
                }
                return this.FTecladoNegocio;
            }
        }

        /// <summary>
        /// Verifica se o objeto Dicionario está nulo, caso esteja irá popular.
        /// E retorna o dicionario
        /// </summary>
        private IDictionary<TeclaTecladoTO, TeclaTecladoTO> ListaTeclasCadastradas
        {
            get
            {
                if (FListaTeclasCadastradas == null)
                {
                    // Loaded once per importer; SalvaTeclas searches these values, and
                    // ProcessaImportacaoTecla removes deleted keys from the dictionary so later
                    // searches do not find them.
                    FListaTeclasCadastradas = TeclaTecladoNegocio.SelecionaDicionarioTOs();
                }
                return FListaTeclasCadastradas;
            }
        }

        private IDictionary<int, InfLayerTecladoTO> ListaLayersCadastradas
        {
            get
            {
                FListaLayersCadastradas = FListaLayersCadastradas ?? this.InfLayerTecladoNegocio.SelecionaDicionarioTOs();
                return FListaLayersCadastradas;
            }
        }

        private IDictionary<string, AbstractTO> ListaTecladosCadastrados
        {
            get
            {
                if (this.FListaTecladosCadastrados == null)
                {
                    // Loaded once per importer; later additions are made directly to this
                    // dictionary instead of reloading it.
                    this.FListaTecladosCadastrados = this.TecladoNegocio.SelecionaDicionarioTOs();
                }
                return FListaTecladosCadastrados;
            }
        }

        #endregion

        #region Construtor
        public ImportacaoTeclas(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            // Every error registered during this import goes to this log file and is tagged with
            // the business unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoTecla.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Método responsavel por efetuar a atualizacao das informacoes que foram importadas dos arquivos de teclado.
        /// Os processos a seguir irão atualizar as teclas dependentes dos teclados, 
        /// apagando os registros que nao existem mais e inserindo os novos e por fim atualizando os registros que ja existem.
        /// Este processo irá ocorrer para os registros de teclado e os registros de tecla.
        /// </summary>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // Keyboards are saved first so that the keyboard check in ProcessaImportacaoTecla
            // finds them in ListaTecladosCadastrados.
            this.ProcessaImportacaoTeclado(lista);
            lista.ForEach(teclado =>
            {
                int codigoTeclado;
                // ListaLayers is used when present, and ListaTeclas is the fallback when it is
                // null; a keyboard with neither produces no key or layer work.
                var layers = ((TecladoTO) teclado).ListaLayers;
                layers = layers ?? ((TecladoTO) teclado).ListaTeclas;
                if (layers != null && layers.Any())
                {
                    layers.ForEach(layer =>
                    {
                        // When the keyboard code is not numeric, TryParse leaves codigoTeclado at
                        // 0, so that layer's keys are skipped and the layer call below filters on
                        // keyboard 0.
                        if (int.TryParse(teclado.Codigo, out codigoTeclado))
                        {
                            layer.CodigoTeclado = codigoTeclado;
                            var teclas = layer.ListaTeclas.Cast<AbstractTO>().ToList();
                            // Each key gets the numeric keyboard code before processing, so the
                            // duplicate, existence and deletion checks all compare against this
                            // keyboard.
                            teclas.ForEach(tecla => { ((TeclaTecladoTO) tecla).CodTeclado = codigoTeclado; });
                            // Passing the keyboard code limits the later deletion to this
                            // keyboard's stored keys on the imported layers.
                            this.ProcessaImportacaoTecla(teclas, codigoTeclado);
                        }
                        // Runs once for each layer in the loop, and each run covers the keyboard's
                        // whole layer list, filtered to stored layers of this keyboard code.
                        this.ProcessaImportacaLayer(layers.Cast<AbstractTO>().ToList(), codigoTeclado);
                    });
                }
            });
        }

        /// <summary>
        /// Método que faz a Leitura do arquivo de importação de Teclados
        /// </summary>
        /// <param name="stream">Contém a stream para a importação</param>
        /// <param name="qtdeLinhas">Contém a quantidade de linhas do arquivo</param>
        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            string linha;
            List<AbstractTO> listaTecladosLidos = new List<AbstractTO>();
            List<AbstractTO> listaTeclasLidas = new List<AbstractTO>();
            try
            {
                // An empty file only registers error 110533; reading continues, finds no lines,
                // and the error is raised in the finally block.
                if (stream.BaseStream.Length == 0)
                {
                    LogErro.GravaLogErro("110533");
                }

                // The progress text is updated only when an increment has already been set on the
                // progress bar.
                if (BarraProgresso.incrementoProgresso > 0)
                {
                    BarraProgresso.AtualizaTextoProgreso("0054", this.DescricaoEntidade(), false);
                }

                // Tag 0054 is a format string whose placeholder receives the translated entity
                // description.
                string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
                mensagem = string.Format(mensagem, this.DescricaoEntidade());

                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdeLinhas, mensagem);

                // Every line advances both counters, including lines that LeLinha turns into null.
                while ((linha = stream.ReadLine()) != null)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                    AbstractTO to = this.Layout.LeLinha(linha, this.NumeroUnidadeNegocio);
                    if (to != null)
                    {
                        // A line yields a keyboard or a key; any other TO type is dropped.
                        if (to is TecladoTO)
                        {
                            listaTecladosLidos.Add(to);
                        }

                        if (to is TeclaTecladoTO)
                        {
                            listaTeclasLidas.Add(to);
                        }
                    }
                }

                BarraProgresso.FinalizaProgresso();
                // The order matters: keyboards first so that keys find their keyboard, then keys,
                // then layers built from the keys.
                this.ProcessaImportacaoTeclado(listaTecladosLidos);
                this.ProcessaImportacaoTecla(listaTeclasLidas);
                var layers = this.ObtemLayers(listaTeclasLidas);
                // No keyboard filter is given, so the comparison uses every stored layer.
                this.ProcessaImportacaLayer(layers, null);
            }
            catch(SqlException)
            {                
                // Only database access failures and ImportarException are caught here; any other
                // exception leaves the method after the finally block runs.
                LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();

                // Errors collected by RegistraLog or GravaLogErro during the import are raised
                // here, including after a caught exception.
                if (LogErro.ExisteErro == true)
                {
                    LogErro.LancaErro();
                }
            }
        }

        /// <summary>
        /// Busca as informações do layout de teclas para se criar os registros de layer a ser importado
        /// </summary>
        /// <param name="listaTeclas">Contém todas as teclas</param>
        /// <returns>Lista de layers</returns>
        private List<AbstractTO> ObtemLayers(List<AbstractTO> listaTeclas)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            var teclas = listaTeclas.Cast<TeclaTecladoTO>().ToList();
            // Anonymous types compare by value, so Distinct keeps one entry per keyboard and layer
            // pair; keys on (1,1), (1,1) and (1,2) give two layers.
            var layers = teclas.Select(layer => new { layer.CodTeclado, layer.LayerTeclado }).Distinct().ToList();
            foreach (var layer in layers)
            {
                // Layers built this way use the layer number as their Codigo, are not best-seller
                // layers and have a key count of 0.
                retorno.Add(new InfLayerTecladoTO
                    {
                        CodigoTeclado =  layer.CodTeclado,
                        Codigo = layer.LayerTeclado.ToString(),
                        NumeroLayerTeclado = layer.LayerTeclado,
                        MaisVendidos = false,
                        QtdeTeclas = 0
                    });
            }
            return retorno;
        }

        /// <summary>
        /// Método que retorna a descrição da entidade de impostação
        /// </summary>
        /// <returns>Descrição da entidade de importação</returns>
        protected override string DescricaoEntidade()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            // The tag is held as a string and converted to int for TraduzTag.
            return traducao.TraduzTag(Convert.ToInt32("110016"));
        }

        /// <summary>
        /// Saves each given layer by replacing any stored layer with the same keyboard and number.
        /// In ExcluirEIncluir mode it then deletes stored layers that have no match in the list; a
        /// non-null teclado limits the comparison to stored layers of that keyboard.
        /// </summary>
        private void ProcessaImportacaLayer(List<AbstractTO> lista, int? teclado)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "57530");
            using (var negocio = new InfLayerTecladoNegocio(this.NumeroUnidadeNegocio))
            {
                // Stored layers are read before any save in this call, so layers saved in the loop
                // are not candidates for the deletion below.
                var layersCadastrados = this.InfLayerTecladoNegocio.SelecionaTOs().Cast<InfLayerTecladoTO>().ToList();
                if (teclado != null)
                    layersCadastrados = layersCadastrados.Where(t => t.CodigoTeclado == teclado).ToList();
                // The progress bar is shown only when there is work, but FinalizaProgresso runs in
                // both cases.
                if (lista.Count > 0)
                {
                    BarraProgresso.ExibeProgresso("57530");
                    BarraProgresso.CalculaIncremento(lista.Count);
                }

                // Each item is cast to InfLayerTecladoTO; an item of another type throws
                // InvalidCastException here.
                foreach (InfLayerTecladoTO layer in lista)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                    this.SalvaLayer(layer, layersCadastrados);
                }

                BarraProgresso.FinalizaProgresso();

                // Matching is by keyboard code and layer number; with stored layers 1, 2 and 3 for
                // keyboard 5 and imported layers 1 and 3, layer 2 is deleted.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Teclado] ==
                    ManutencaoArquivoEnum.ExcluirEIncluir)
                {
                    var layersComputador = new List<InfLayerTecladoTO>();
                    foreach (var layer in lista)
                        layersComputador.Add((InfLayerTecladoTO) layer);

                    foreach (var layer in layersCadastrados)
                    {
                        var layerEncontrado = layersComputador.Find(obj => obj.CodigoTeclado == layer.CodigoTeclado && obj.NumeroLayerTeclado == layer.NumeroLayerTeclado);
                        if (layerEncontrado == null)
                        {
                            // The removal goes through the layer business object, set by the layer's
                            // code.
                            this.InfLayerTecladoNegocio.Codigo = layer.Codigo;
                            this.InfLayerTecladoNegocio.InfLayerTecladoEntidade.Codigo = layer.Codigo;
                            this.InfLayerTecladoNegocio.Exclui();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a layer: a stored layer with the same number and keyboard is deleted first,
        /// then the imported layer is loaded into the business object and saved as a new record.
        /// </summary>
        private void SalvaLayer(AbstractTO objeto,List<InfLayerTecladoTO> listLayerCadastradas)
        {
            InfLayerTecladoTO infLayerTeclado = (InfLayerTecladoTO)objeto;
            try
            {
                // The layer being saved is also exposed through the layerTO property.
                this.layerTO = (InfLayerTecladoTO) objeto;
                InfLayerTecladoTO wTeclado = new InfLayerTecladoTO();
                bool alterado = true;
                // NovoRegistro is set before the existence check, so Salva inserts even when a
                // stored layer matched and was deleted.
                this.InfLayerTecladoNegocio.NovoRegistro = true;
                bool existeLayer = listLayerCadastradas.Exists(ly => ly.NumeroLayerTeclado == infLayerTeclado.NumeroLayerTeclado
                                                               && ly.CodigoTeclado == infLayerTeclado.CodigoTeclado);

                if (existeLayer)
                {
                    // First cannot fail here because Exists has just confirmed a match.
                    InfLayerTecladoTO layer =
                        listLayerCadastradas.Where(ly => ly.NumeroLayerTeclado == infLayerTeclado.NumeroLayerTeclado
                                                         && ly.CodigoTeclado == infLayerTeclado.CodigoTeclado).First();
                    if (layer != null)
                    {
                        this.InfLayerTecladoNegocio.Codigo = layer.Codigo;
                        this.InfLayerTecladoNegocio.InfLayerTecladoEntidade.Codigo = layer.Codigo;
                        this.InfLayerTecladoNegocio.Exclui();
                    }
                }

                if (alterado)
                {
                    this.InfLayerTecladoNegocio.AtualizaDados(infLayerTeclado);
                    this.InfLayerTecladoNegocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog informacoes = new InformacoesLog();
                informacoes.Codigo = infLayerTeclado.Codigo;
                informacoes.TagOuMensagem = Convert.ToString("57514");
                informacoes.InfoAuxiliar = new string[] { infLayerTeclado.Codigo, infLayerTeclado.Codigo.ToString(), infLayerTeclado.CodigoTeclado.ToString() };
                informacoes.TagInfoMensagem = Convert.ToInt32(ex.Message);
                LogErro.RegistraLog(informacoes);
            }
            catch (Exception)
            {
                // Any other failure is logged under 57501 with the layer code, and the loop moves
                // on to the next layer.
                InformacoesLog informacoes = new InformacoesLog();
                informacoes.Codigo = infLayerTeclado.Codigo;
                informacoes.TagOuMensagem = Convert.ToString("57501");
                informacoes.InfoAuxiliar = new string[] { infLayerTeclado.Codigo };
                LogErro.RegistraLog(informacoes);
            }
        }

        /// <summary>
        /// Drops every keyboard whose code is repeated in the input, logging each repeated code
        /// once. In ExcluirEIncluir mode it runs the exclusion against the stored keyboards, then
        /// saves the remaining keyboards.
        /// </summary>
        private void ProcessaImportacaoTeclado(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "57530");
            TecladoNegocio negocio = this.TecladoNegocio;
            var listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Codes that ListaCodigosDuplicados reports; every occurrence of such a code is
            // skipped, not just the extra ones.
            var listaRegistroComDuplicidade = this.ListaCodigosDuplicados(lista);
            var listaRegistroComDuplicidadeControl = new Dictionary<string, int>();

            foreach (AbstractTO abstractTO in lista)
            {
                // For codes A, B, A, code A is logged once under 57517 and only B is kept; the
                // control dictionary prevents a second log entry for A.
                if (listaRegistroComDuplicidade.ContainsKey(abstractTO.Codigo))
                {
                    if (!listaRegistroComDuplicidadeControl.ContainsKey(abstractTO.Codigo))
                    {
                        listaRegistroComDuplicidadeControl.Add(abstractTO.Codigo, 0);

                        InformacoesLog informacoes = new InformacoesLog();
                        informacoes.Codigo = abstractTO.Codigo;
                        informacoes.TagOuMensagem = Convert.ToString("57517");
                        informacoes.InfoAuxiliar = new string[] { abstractTO.Codigo };
                        LogErro.RegistraLog(informacoes);
                    }
                }
                else
                {
                    listaRegistroSemDuplicidade.Add(abstractTO.Codigo, abstractTO);
                }
            }

            // One exclusion descriptor is reused: scale associations are handled first, then the
            // key table, then the keyboard table, all matched on the TCL_CODIGO column.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Teclado] == ManutencaoArquivoEnum.ExcluirEIncluir)
            {
                ExclusaoEntidadesTO excluiEntidade = new ExclusaoEntidadesTO();
                excluiEntidade.ListaEntidadesImportadas = listaRegistroSemDuplicidade;
                excluiEntidade.ListaEntidadesCadastradas = new List<AbstractTO>(this.ListaTecladosCadastrados.Values);
                excluiEntidade.NomeColuna = "TCL_CODIGO";
                excluiEntidade.TagMensagemExibicao = "57530";
                this.DesassociaBalanca(excluiEntidade, this.TecladoNegocio);
                excluiEntidade.NomeTabela = "tbTeclasTeclado";
                base.ProcessaExclusaoIncluindo(excluiEntidade, this.TecladoNegocio);
                excluiEntidade.NomeTabela = "tbTeclado";
                base.ProcessaExclusaoIncluindo(excluiEntidade, this.TecladoNegocio);
            }

            // Saving comes after the exclusion, so keyboards inserted here are not compared
            // against the import.
            this.SalvaListaTeclados(listaRegistroSemDuplicidade);
        }

        private void SalvaListaTeclados(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // The progress bar is shown only when there is something to save; FinalizaProgresso
            // runs either way.
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                BarraProgresso.ExibeProgresso("57530");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }

            foreach (AbstractTO to in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                this.SalvaTeclados(to);
            }
            BarraProgresso.FinalizaProgresso();
        }

        private bool TecladoAlterado(TecladoTO tecladoCadastrado, TecladoTO tecladoTO)
        {
            // Only code and Observacao are compared, so a difference in any other field does not
            // count as a change.
            if (tecladoCadastrado.Codigo != tecladoTO.Codigo ||
                tecladoCadastrado.Observacao != tecladoTO.Observacao)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void SalvaTeclados(AbstractTO teclado)
        {
            try
            {
                TecladoTO tecladoTO = (TecladoTO)teclado;
                TecladoTO wTeclado = new TecladoTO();
                bool alterado = true;
                // A code not yet cached means an insert; otherwise the stored keyboard is loaded
                // first so the fields not set below keep their stored values.
                if (!ListaTecladosCadastrados.ContainsKey(teclado.Codigo))
                {
                    this.TecladoNegocio.NovoRegistro = true;
                }
                else
                {
                    wTeclado = (TecladoTO)ListaTecladosCadastrados[teclado.Codigo];
                    this.TecladoNegocio.NovoRegistro = false;
                    alterado = TecladoAlterado(wTeclado, tecladoTO);
                    this.TecladoNegocio.AtualizaDados(wTeclado);
                }
                
                // An unchanged existing keyboard is not saved again.
                if (alterado)
                {
                    this.TecladoNegocio.Codigo = tecladoTO.Codigo;
                    this.TecladoNegocio.Observacao = tecladoTO.Observacao;
                    this.TecladoNegocio.Salva();
                }

                // New keyboards are cached so that their keys pass the keyboard check and a later
                // save of the same code is treated as an update.
                if (!ListaTecladosCadastrados.ContainsKey(tecladoTO.Codigo))
                {
                    ListaTecladosCadastrados.Add(tecladoTO.Codigo, teclado);
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog informacoes = new InformacoesLog();
                informacoes.Codigo = teclado.Codigo;
                informacoes.TagOuMensagem = Convert.ToString("57516");
                informacoes.InfoAuxiliar = new string[] { teclado.Codigo };
                informacoes.TagInfoMensagem = Convert.ToInt32(ex.Message);
                LogErro.RegistraLog(informacoes);
            }
            catch (Exception)
            {
                InformacoesLog informacoes = new InformacoesLog();
                informacoes.Codigo = teclado.Codigo;
                informacoes.TagOuMensagem = Convert.ToString("57515");
                informacoes.InfoAuxiliar = new string[] { teclado.Codigo };
                LogErro.RegistraLog(informacoes);
            }
        }

        /// <summary>
        /// Filters the keys, saves the valid ones and, in ExcluirEIncluir mode, deletes stored keys
        /// that have no valid imported match. Keys whose keyboard is not cached, duplicated keys
        /// and keys that fail Validar are each logged once and skipped.
        /// </summary>
        private void ProcessaImportacaoTecla(List<AbstractTO> lista, int? codigoTeclado = null)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);
            var listaRegistroSemDuplicidade = new Dictionary<TeclaTecladoTO, AbstractTO>();
            // Duplicates are decided by the equality that TeclaTecladoTO defines, and every
            // occurrence of a duplicated key is skipped.
            var listaRegistroComDuplicidade = ListaTeclasDuplicadas(lista);
            Dictionary<TeclaTecladoTO, int> listaTeclasDuplicadasControl = new Dictionary<TeclaTecladoTO, int>();
            Dictionary<TeclaTecladoTO, int> listaTeclasInexistentesControl = new Dictionary<TeclaTecladoTO, int>();
            Dictionary<TeclaTecladoTO, int> listaTeclasInvalidas = new Dictionary<TeclaTecladoTO, int>();
            // Stored keys are read before any save. When a keyboard code is given, only that
            // keyboard's keys on the imported layers are kept, so the deletion below touches no
            // other keyboard or layer.
            var listaCadastrados = codigoTeclado == null
                ? TeclaTecladoNegocio.SelecionaTOs().ConvertAll(t => (TeclaTecladoTO) t)
                : TeclaTecladoNegocio.SelecionaTOs()
                    .ConvertAll(t => (TeclaTecladoTO) t)
                    .Where(t => t.CodTeclado == codigoTeclado
                        && lista.Cast<TeclaTecladoTO>().Any(l => l.LayerTeclado == t.LayerTeclado))
                    .ToList();
            foreach (TeclaTecladoTO tecladoTO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                string mensagemRetorno = string.Empty;
                // The key is loaded into the business object before the checks because Validar
                // below validates the loaded data.
                TeclaTecladoNegocio.AtualizaDados(tecladoTO);
                // A key whose keyboard code is not among the cached keyboards is logged under
                // 57512 and never saved.
                if (!ListaTecladosCadastrados.ContainsKey(tecladoTO.CodTeclado.ToString()))
                {
                    if (!listaTeclasInexistentesControl.ContainsKey(tecladoTO))
                    {
                        listaTeclasInexistentesControl.Add(tecladoTO, 0);
                        LogErro.GravaLogErro("57512", tecladoTO.CodTeclado.ToString());
                    }
                    continue;
                }

                if (listaRegistroComDuplicidade.ContainsKey(tecladoTO))
                {
                    if (!listaTeclasDuplicadasControl.ContainsKey(tecladoTO))
                    {
                        listaTeclasDuplicadasControl.Add(tecladoTO, 0);
                        LogErro.GravaLogErro("57505", tecladoTO.Tecla.ToString(), tecladoTO.CodTeclado.ToString());
                    }
                }
                else
                {
                    // Validar returns a tag in mensagemRetorno; it is translated and placed, with
                    // the key and keyboard, into message 117500.
                    if (!TeclaTecladoNegocio.Validar(out mensagemRetorno))
                    {
                        if (!listaTeclasInvalidas.ContainsKey(tecladoTO))
                        {
                            listaTeclasInvalidas.Add(tecladoTO, 0);
                            string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache("117500"),
                                tecladoTO.Tecla.ToString(),
                                tecladoTO.CodTeclado.ToString(),
                                TraducaoAlnolor.TraduzTagCache(mensagemRetorno));
                            LogErro.GravaLogErro(mensagem);
                        }
                        continue;
                    }

                    listaRegistroSemDuplicidade.Add(tecladoTO, tecladoTO);
                }
            }

            BarraProgresso.FinalizaProgresso();

            // Keys are saved before the deletion pass, which uses the stored list read at the
            // start of this method.
            this.SalvaListaTeclas(listaRegistroSemDuplicidade);

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Teclado] ==
                ManutencaoArquivoEnum.ExcluirEIncluir)
            {
                // Only keys that passed every check are matched, so a stored key whose imported
                // counterpart was invalid or duplicated is also deleted.
                var listaTeclasComputador = new List<TeclaTecladoTO>();
                foreach (TeclaTecladoTO teclasComputador in listaRegistroSemDuplicidade.Values)
                    listaTeclasComputador.Add(teclasComputador);

                // Matching is by keyboard, layer and key; with stored keys 1, 2 and 3 on keyboard
                // 5 layer 1 and imported keys 1 and 3, key 2 is deleted.
                foreach (var tecla in listaCadastrados)
                {
                    var teclaRetorno = listaTeclasComputador.Find(obj => obj.CodTeclado == tecla.CodTeclado
                                           && obj.LayerTeclado == tecla.LayerTeclado
                                           && obj.Tecla == tecla.Tecla);
                    if (teclaRetorno == null)
                    {
                        this.TeclaTecladoNegocio.Codigo = tecla.Codigo;
                        this.TeclaTecladoNegocio.Exclui();
                        // The deleted key is also removed from the cached dictionary, found by its
                        // Codigo, so SalvaTeclas no longer finds it.
                        var chaveExcluida = this.ListaTeclasCadastradas.FirstOrDefault(p => p.Value.Codigo == tecla.Codigo).Key;
                        if (chaveExcluida != null)
                            this.ListaTeclasCadastradas.Remove(chaveExcluida);
                    }
                }
            }
        }

        private void SalvaListaTeclas(Dictionary<TeclaTecladoTO, AbstractTO> listaRegistroSemDuplicidade)
        {
            // Unlike the keyboard flow, a new progress state is started here only when there are
            // keys to save.
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "57528");
                BarraProgresso.ExibeProgresso("57528");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }

            foreach (AbstractTO to in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                this.SalvaTeclas(to);
            }
            BarraProgresso.FinalizaProgresso();
        }

        private void SalvaTeclas(AbstractTO teclaTeclado)
        {
            TeclaTecladoTO teclaTecladoTO = null;
            try
            {
                teclaTecladoTO = (TeclaTecladoTO)teclaTeclado;
                TeclaTecladoTO wTecla;
                bool alterado = true;
                // The stored key is found by keyboard, layer and key among the cached values, not
                // by dictionary lookup.
                wTecla = this.ListaTeclasCadastradas.Values.ToList().Find(t => t.CodTeclado == teclaTecladoTO.CodTeclado
                                                     && t.LayerTeclado == teclaTecladoTO.LayerTeclado
                                                    && t.Tecla == teclaTecladoTO.Tecla);
                if (wTecla != null)
                {
                    // The stored key is loaded first; when no compared field differs, nothing is
                    // saved.
                    alterado = TeclaAlterada(wTecla, teclaTecladoTO);
                    this.TeclaTecladoNegocio.AtualizaDados(wTecla);
                }
                else
                    wTecla = new TeclaTecladoTO();
                if (alterado)
                {
                    // The imported data is loaded over the stored data before the image check and
                    // the save.
                    this.TeclaTecladoNegocio.AtualizaDados(teclaTecladoTO);
                    // When Opcao is 1, the key's image must pass VerificaImagem; otherwise the
                    // 57513 exception is turned into a log entry by the handlers below.
                    if (this.TeclaTecladoNegocio.Opcao == 1 && !this.TeclaTecladoNegocio.VerificaImagem(teclaTecladoTO.Imagem))
                    {
                        throw new ImportarException("57513", teclaTecladoTO.Tecla.ToString());
                    }
                    this.TeclaTecladoNegocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog informacoes = new InformacoesLog();
                informacoes.Codigo = teclaTeclado.Codigo;                
                informacoes.TagOuMensagem = Convert.ToString("57514");
                informacoes.InfoAuxiliar = new string[] { ex.Message,
                ((TeclaTecladoTO)teclaTeclado).Tecla.ToString(),
                ((TeclaTecladoTO)teclaTeclado).CodTeclado.ToString()};
                informacoes.TagInfoMensagem = Convert.ToInt32(ex.Message);
                LogErro.RegistraLog(informacoes);
            }
            catch (Exception)
            {
                InformacoesLog informacoes = new InformacoesLog();
                informacoes.Codigo = teclaTeclado.Codigo;                
                informacoes.TagOuMensagem = Convert.ToString("57501");
                informacoes.InfoAuxiliar = new string[] { teclaTeclado.Codigo};
                LogErro.RegistraLog(informacoes);
            }
        }

        private bool TeclaAlterada(TeclaTecladoTO teclaCadastrada, TeclaTecladoTO teclaTecladoTO)
        {
            // Returns the result of ValidaCamposTecla: true when any compared field differs.
            if (ValidaCamposTecla(teclaCadastrada, teclaTecladoTO) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool ValidaCamposLayer(InfLayerTecladoTO layerCadastrada, InfLayerTecladoTO layerTecladoTO)
        {
            // True when any of the six compared layer fields differs from the stored layer.
            return !(layerCadastrada.CodigoMidia == layerTecladoTO.CodigoMidia &&
              layerCadastrada.CodigoTeclado == layerTecladoTO.CodigoTeclado &&
              layerCadastrada.Descricao == layerTecladoTO.Descricao &&
              layerCadastrada.QtdeTeclas == layerTecladoTO.QtdeTeclas &&
              layerCadastrada.MaisVendidos == layerTecladoTO.MaisVendidos &&
              layerCadastrada.NumeroLayerTeclado == layerTecladoTO.NumeroLayerTeclado);
        }

        private bool ValidaCamposTecla(TeclaTecladoTO teclaCadastrada, TeclaTecladoTO teclaTecladoTO)
        {
            // True when any of the eight compared fields differs; Imagem is not compared, so a
            // change to the image alone does not cause a save.
            return !(teclaCadastrada.CodItem == teclaTecladoTO.CodItem &&
              teclaCadastrada.CodTeclado == teclaTecladoTO.CodTeclado &&
              teclaCadastrada.Texto1 == teclaTecladoTO.Texto1 &&
              teclaCadastrada.Texto2 == teclaTecladoTO.Texto2 &&
              teclaCadastrada.Texto3 == teclaTecladoTO.Texto3 &&
              teclaCadastrada.Tecla == teclaTecladoTO.Tecla &&
              teclaCadastrada.Opcao == teclaTecladoTO.Opcao &&
              teclaCadastrada.LayerTeclado == teclaTecladoTO.LayerTeclado);                    
        }

        #endregion

        /// <summary>
        /// Contém os dados do layer que será sincronizado
        /// </summary>
        public InfLayerTecladoTO layerTO { get; set; }

        /// <summary>
        /// Retorna uma lista de teclas duplicadas
        /// </summary>
        /// <param name="lista">Lista de teclas processadas</param>
        /// <returns>Lista de teclas duplicadas</returns>
        private Dictionary<TeclaTecladoTO, int> ListaTeclasDuplicadas(List<AbstractTO> lista)
        {
            // Returns each key seen more than once, as defined by TeclaTecladoTO equality; for A,
            // B, A, A the result holds only A, and the int values are always 0.
            var registrosUnicos = new Dictionary<TeclaTecladoTO, int>();
            var listaDuplicada = new Dictionary<TeclaTecladoTO, int>();
            foreach (var item in lista)
            {
                var tecla = (TeclaTecladoTO) item;
                if (!registrosUnicos.ContainsKey(tecla))
                {
                    registrosUnicos.Add(tecla, 0);
                }
                else
                {
                    if (!listaDuplicada.ContainsKey(tecla))
                    {
                        listaDuplicada.Add(tecla, 0);
                    }
                }
            }
            return listaDuplicada;
        }
    }
}
