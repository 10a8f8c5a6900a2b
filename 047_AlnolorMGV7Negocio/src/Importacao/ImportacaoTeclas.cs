using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Classe de importação de Teclados.
    /// </summary> 
    internal class ImportacaoTeclas : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Created on first access by the properties below with the importer's business unit, then
        /// reused for the rest of the import.
        /// </summary>
        private TeclaTecladoNegocio FTeclaTecladoNegocio;
        private InfLayerTecladoNegocio FInfLayerTecladoNegocio;
        private TecladoNegocio FTecladoNegocio;

        /// <summary>
        /// Stored keys, each keyed by itself and loaded once. SalvaTeclas searches its values by
        /// keyboard, layer and key, and the full-maintenance removal takes deleted keys out of it
        /// so later searches no longer match them.
        /// </summary>
        private IDictionary<TeclaTecladoTO, TeclaTecladoTO> FListaTeclasCadastradas;
        private IDictionary<int, InfLayerTecladoTO> FListaLayersCadastradas;
        /// <summary>
        /// Stored keyboards by code. SalvaTeclados adds each newly saved keyboard, and
        /// ProcessaImportacaoTecla rejects keys whose keyboard code is absent, so keyboards must be
        /// processed before keys.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaTecladosCadastrados;



        /// <summary>
        /// One instance serves every key, so AtualizaDados, Validar, Salva and Exclui all act on
        /// whatever data was loaded into it last.
        /// </summary>
        private TeclaTecladoNegocio TeclaTecladoNegocio

        {
            get
            {
                if (this.FTeclaTecladoNegocio == null)
                {

                    this.FTeclaTecladoNegocio = new TeclaTecladoNegocio(this.NumeroUnidadeNegocio);
                }
                return this.FTeclaTecladoNegocio;
            }
        }

        /// <summary>
        /// Same lazy creation as the other business objects, written with the null-coalescing
        /// operator.
        /// </summary>
        private InfLayerTecladoNegocio InfLayerTecladoNegocio
        {
            get
            {
                this.FInfLayerTecladoNegocio = this.FInfLayerTecladoNegocio ?? new InfLayerTecladoNegocio(NumeroUnidadeNegocio);
                return this.FInfLayerTecladoNegocio;
            }
        }

        /// <summary>
        /// Métodos de operações básicas do Teclado
        /// </summary>
        private TecladoNegocio TecladoNegocio
        {
            get
            {
                if (this.FTecladoNegocio == null)
                {

                    this.FTecladoNegocio = new TecladoNegocio(this.NumeroUnidadeNegocio);
                }
                return this.FTecladoNegocio;
            }
        }

        /// <summary>
        /// Lista com todas as teclas cadastradas
        /// </summary>
        private IDictionary<TeclaTecladoTO, TeclaTecladoTO> ListaTeclasCadastradas
        {
            get
            {
                if (this.FListaTeclasCadastradas == null)
                {
                    this.FListaTeclasCadastradas = TeclaTecladoNegocio.SelecionaDicionarioTOs();

                }
                return this.FListaTeclasCadastradas;
            }
        }

        private IDictionary<int, InfLayerTecladoTO> ListaLayersCadastradas
        {
            get
            {
                this.FListaLayersCadastradas = this.FListaLayersCadastradas ?? this.InfLayerTecladoNegocio.SelecionaDicionarioTOs();
                return this.FListaLayersCadastradas;
            }
        }

        private IDictionary<string, AbstractTO> ListaTecladosCadastrados
        {
            get
            {
                if (this.FListaTecladosCadastrados == null)
                {
                    // Keyed by keyboard code as a string; keys look it up with
                    // CodTeclado.ToString(), so a key with CodTeclado 7 matches the entry "7".
                    this.FListaTecladosCadastrados = TecladoNegocio.SelecionaDicionarioTOs();

                }
                return this.FListaTecladosCadastrados;
            }
        }

        /// <summary>
        /// Reassigned by SalvaLayer for each layer it handles, so after an import it holds the last
        /// layer processed.
        /// </summary>
        public InfLayerTecladoTO layerTO { get; set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="layoutArquivo"> Referência a classe de layout de leitura de registro no arquivo. </param>
        /// <param name="unidadeNegocio"> Unidade de Negócio do sistema. </param>
        public ImportacaoTeclas(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Sends this importer's errors to their own log file, tagged with the business unit,
            // before any import runs.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoTecla.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Processa os itens que foram carregados do arquivo.
        /// </summary>
        /// <param name="lista">Registros para processamento.</param>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // Keyboards are saved first so their codes are in the cached keyboard dictionary when
            // the keys below are checked against it.
            this.ProcessaImportacaoTeclado(lista);

            lista.ForEach(teclado =>
            {
                int codigoTeclado;

                List<InfLayerTecladoTO> layers = ((TecladoTO)teclado).ListaLayers;

                // When a keyboard has no layer list, its ListaTeclas is used as the layer list
                // instead; a keyboard with neither, or with an empty list, contributes no layers
                // or keys.
                if (layers == null)
                {
                    layers = ((TecladoTO)teclado).ListaTeclas;
                }

                if (layers != null && layers.Any())
                {
                    layers.ForEach(layer => 
                    {
                        // Keys are tagged and imported only when the keyboard code parses as an
                        // integer; on failure TryParse leaves codigoTeclado at 0 and the keys of
                        // that layer are skipped.
                        if (int.TryParse(teclado.Codigo, out codigoTeclado))
                        {
                            layer.CodigoTeclado = codigoTeclado;
                            // Each key is stamped with the keyboard code so the keyboard check,
                            // repeat detection and stored-key snapshot in ProcessaImportacaoTecla
                            // all see the right keyboard.
                            List<AbstractTO> teclas = layer.ListaTeclas.Cast<AbstractTO>().ToList(); 
                            
                            teclas.ForEach(tecla => 
                                {
                                    ((TeclaTecladoTO)tecla).CodTeclado = codigoTeclado;
                                });
                            
                            // Passing the keyboard code limits full-maintenance removal to that
                            // keyboard's stored keys on the layers present in this batch.
                            this.ProcessaImportacaoTecla(teclas, codigoTeclado);
                        }
                        
                        // Runs inside the per-layer loop with the keyboard's whole layer list;
                        // with a non-numeric keyboard code the stored layers are filtered by
                        // keyboard 0.
                        this.ProcessaImportacaLayer(layers.Cast<AbstractTO>().ToList(), codigoTeclado);
                    });
                }
            });
        }

        /// <summary>
        /// Realiza a leitura no arquivo texto e a criação dos objetos.
        /// </summary>
        /// <param name="stream">Retorna o arquivo em texto para processamento.</param>
        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            string linha;

            List<AbstractTO> listaTeclado = new List<AbstractTO>();
            List<AbstractTO> listaTecla = new List<AbstractTO>();

            try
            {
                // An empty file is logged, but the method carries on; the read loop then finds no
                // lines and both lists stay empty.
                if (stream.BaseStream.Length == 0)
                    LogErro.GravaLogErro("110533");

                if (BarraProgresso.incrementoProgresso > 0)
                    BarraProgresso.AtualizaTextoProgreso("0054", DescricaoEntidade(), false);

                string msgProcessamentoArquivo = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
                msgProcessamentoArquivo = string.Format(msgProcessamentoArquivo, DescricaoEntidade());
                // Starts status tracking with the caller's line count, and the loop below advances
                // it once per line read.
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdeLinhas, msgProcessamentoArquivo);

                while ((linha = stream.ReadLine()) != null)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    // The layout turns each line into a record; anything that is not a keyboard or
                    // key record, including null, fails both type checks and is skipped.
                    AbstractTO registro = Layout.LeLinha(linha, NumeroUnidadeNegocio);

                    if (registro is TecladoTO)
                        listaTeclado.Add(registro);

                    if (registro is TeclaTecladoTO)
                        listaTecla.Add(registro);
                }
                BarraProgresso.FinalizaProgresso();

                // Order matters: keyboards are saved and cached first, keys are then checked
                // against that cache, and layers are derived last from the key records.
                this.ProcessaImportacaoTeclado(listaTeclado);

                this.ProcessaImportacaoTecla(listaTecla);

                // The file carries no layer records, so layers are rebuilt from the distinct
                // keyboard and layer pairs found on the keys.
                List<AbstractTO> layers = ObtemLayers(listaTecla);

                // A null keyboard skips the keyboard filter, so in full maintenance the stored
                // layers of keyboards missing from the file are deleted too.
                this.ProcessaImportacaLayer(layers, null);
            }
            catch (SqlException)
            {
                // A database failure ends the whole import and is logged with a fixed message.
                LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
            }
            catch (ImportarException erro)
            {
                // The exception's tag and auxiliary values go straight to the log.
                LogErro.GravaLogErro(erro.Message, erro.InfoAuxiliar);
            }
            finally
            {
                // Runs on success and on failure; LancaErro is reached only when something was
                // logged, and only after the progress bar has been closed.
                BarraProgresso.FinalizaProgresso();
                if (LogErro.ExisteErro)
                    LogErro.LancaErro();
            }
        }

        /// <summary>
        /// Example: keys with keyboard and layer pairs (1,0), (1,0), (1,2) and (3,0) give three
        /// layers, because anonymous types compare by value and Distinct drops the repeated (1,0).
        /// Each new layer uses its layer number as Codigo, with MaisVendidos false and QtdeTeclas
        /// 0. Every item must be a TeclaTecladoTO or Cast throws.
        /// </summary>
        private List<AbstractTO> ObtemLayers(List<AbstractTO> listaTeclas)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();

            var layers = listaTeclas.Cast<TeclaTecladoTO>().ToList().Select(layer => new
            {
                CodTeclado = layer.CodTeclado,
                LayerTeclado = layer.LayerTeclado
            }).Distinct().ToList();

            foreach (var layer in layers)
            {
                InfLayerTecladoTO infLayerTeclado = new InfLayerTecladoTO()
                {
                    CodigoTeclado = layer.CodTeclado
                };

                infLayerTeclado.Codigo = layer.LayerTeclado.ToString();
                infLayerTeclado.NumeroLayerTeclado = layer.LayerTeclado;
                infLayerTeclado.MaisVendidos = false;
                infLayerTeclado.QtdeTeclas = 0;

                retorno.Add(infLayerTeclado);
            }

            return retorno;
        }

        protected override string DescricaoEntidade()
        {
            // The tag is kept as a string and converted to int for the TraduzTag call.
            int codigoMensagem = Convert.ToInt32("110016");
            return TraducaoAlnolor.ObtemInstancia().TraduzTag(codigoMensagem);
        }

        /// <summary>
        /// A null teclado compares the list against stored layers of every keyboard; a value limits
        /// the comparison to that keyboard's layers.
        /// </summary>
        private void ProcessaImportacaLayer(List<AbstractTO> lista, int? teclado)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "57530");

            using (new InfLayerTecladoNegocio(NumeroUnidadeNegocio))
            {
                // Snapshot of stored layers taken before any save; the removal pass below uses it,
                // so layers saved in this call are never deleted by that pass.
                var listLayerCadastradas = InfLayerTecladoNegocio.SelecionaTOs().Cast<InfLayerTecladoTO>().ToList();

                if (teclado != null)
                    listLayerCadastradas = listLayerCadastradas.Where(t => t.CodigoTeclado == teclado).ToList();

                // Progress is set up only for a non-empty list, while FinalizaProgresso below runs
                // in every case.
                if (lista.Count > 0)
                {
                    BarraProgresso.ExibeProgresso("57530");
                    BarraProgresso.CalculaIncremento(lista.Count);
                }    

                foreach (AbstractTO objeto in lista)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    SalvaLayer(objeto, listLayerCadastradas);
                }

                BarraProgresso.FinalizaProgresso();

                // In full maintenance, any snapshot layer whose keyboard and layer number pair is
                // not in the list is deleted. Example: stored layers (5,0) and (5,1) with only
                // (5,0) imported deletes (5,1).
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Teclado] ==
                    ManutencaoArquivoEnum.TODOS)
                {
                    List<InfLayerTecladoTO> listaCenarioArquivo = new List<InfLayerTecladoTO>();
                    // The foreach cast requires every item in the list to be an InfLayerTecladoTO.
                    foreach (InfLayerTecladoTO objeto in lista)
                    {
                        listaCenarioArquivo.Add(objeto);
                    }

                    foreach (InfLayerTecladoTO layer in listLayerCadastradas)
                    {
                        //Verifica se o layer existe na lista dos layers importados.
                        if (listaCenarioArquivo.Find(obj => obj.CodigoTeclado == layer.CodigoTeclado && obj.NumeroLayerTeclado == layer.NumeroLayerTeclado) == null)
                        {
                            // Exclui works on the stored code, which is set on both the business
                            // object and its entity.
                            InfLayerTecladoNegocio.Codigo = layer.Codigo;
                            InfLayerTecladoNegocio.InfLayerTecladoEntidade.Codigo = layer.Codigo;
                            InfLayerTecladoNegocio.Exclui();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A layer is replaced rather than updated: a stored layer with the same layer number and
        /// keyboard is deleted, then the imported layer is loaded and saved. Data errors are logged
        /// with tag 57514 and other errors with 57501 plus the exception text; neither stops the
        /// loop in ProcessaImportacaLayer.
        /// </summary>
        private void SalvaLayer(AbstractTO objeto, List<InfLayerTecladoTO> listLayerCadastradas)
        {
            var infLayerTeclado = (InfLayerTecladoTO)objeto;

            try
            {

                this.layerTO = (InfLayerTecladoTO)objeto;

                InfLayerTecladoTO layerCadastrada = new InfLayerTecladoTO();

                bool atualiza = true;

                //#770795 / #557328
                this.InfLayerTecladoNegocio.NovoRegistro = true;

                if (listLayerCadastradas.Exists(obj => obj.NumeroLayerTeclado == infLayerTeclado.NumeroLayerTeclado && obj.CodigoTeclado == infLayerTeclado.CodigoTeclado))
                {
                    layerCadastrada = listLayerCadastradas
                        .Where(ly => ly.NumeroLayerTeclado == infLayerTeclado.NumeroLayerTeclado && ly.CodigoTeclado == infLayerTeclado.CodigoTeclado)
                        .First();

                    if (layerCadastrada != null)
                    {
                        InfLayerTecladoNegocio.Codigo = layerCadastrada.Codigo;

                        InfLayerTecladoNegocio.InfLayerTecladoEntidade.Codigo = layerCadastrada.Codigo;

                        InfLayerTecladoNegocio.Exclui();
                    }                    
                }

                if (atualiza)
                {
                    InfLayerTecladoNegocio.AtualizaDados(infLayerTeclado);

                    InfLayerTecladoNegocio.Salva();
                }
            }
            catch (DadosInvalidosException erro)
            {
                InformacoesLog informacao = new InformacoesLog();

                informacao.Codigo = infLayerTeclado.Codigo;
                informacao.TagOuMensagem = "57514";
                informacao.InfoAuxiliar = new string[] { infLayerTeclado.Codigo, infLayerTeclado.Codigo.ToString(), infLayerTeclado.CodigoTeclado.ToString() };

                // The exception message is read as a numeric tag and becomes the detail tag of the
                // log entry.
                informacao.TagInfoMensagem = Convert.ToInt32(erro.Message);

                LogErro.RegistraLog(informacao);
            }
            catch (Exception e)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("57501"), infLayerTeclado.Codigo) + " " + e.Message);
            }
        }
        /*#287682*/
        private void ProcessaImportacaoTeclado(List<AbstractTO> lista)
        {
            // Every occurrence of a code listed as duplicated is left out and logged once per code
            // with tag 57517. The remaining keyboards are saved. In full maintenance they are
            // first handed to the base exclusion routine as the imported set.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "57530");

            TecladoNegocio tecladoNegocio = this.TecladoNegocio;

            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();

            //Registro duplicados na importação dos teclado
            var listaRegistroDuplicado = ListaCodigosDuplicados(lista);
            Dictionary<string, int> listaRegistroJaRegistrado = new Dictionary<string, int>();

            foreach (AbstractTO abstractTO in lista)
            {
                if (listaRegistroDuplicado.ContainsKey(abstractTO.Codigo))
                {
                    if (!listaRegistroJaRegistrado.ContainsKey(abstractTO.Codigo))
                    {
                        listaRegistroJaRegistrado.Add(abstractTO.Codigo, 0);
                        InformacoesLog informacao = new InformacoesLog();
                        informacao.Codigo = abstractTO.Codigo;
                        informacao.TagOuMensagem = "57517";
                        informacao.InfoAuxiliar = new string[] { abstractTO.Codigo };
                        LogErro.RegistraLog(informacao);
                    }
                }
                else
                {
                    listaRegistroSemDuplicidade.Add(abstractTO.Codigo, abstractTO);
                }
            }



            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Teclado] == ManutencaoArquivoEnum.TODOS)
            {
                var exclusaoEntiadesTO = new ExclusaoEntidadesTO();
                // Only keyboards whose codes are not repeated count as imported for the exclusion.
                exclusaoEntiadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(listaRegistroSemDuplicidade.Values);
                exclusaoEntiadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(this.ListaTecladosCadastrados.Values);
                exclusaoEntiadesTO.NomeColuna = "TCL_CODIGO";
                exclusaoEntiadesTO.TagMensagemExibicao = "57530";

                DesassociaBalanca(exclusaoEntiadesTO, tecladoNegocio);

                //#284721
                exclusaoEntiadesTO.NomeTabela = "tbTeclasTeclado";
                // The same exclusion settings run twice, changing only NomeTabela: the key table
                // first, then the keyboard table.
                base.ProcessaExclusaoIncluindo(exclusaoEntiadesTO, tecladoNegocio);

                exclusaoEntiadesTO.NomeTabela = "tbTeclado";
                base.ProcessaExclusaoIncluindo(exclusaoEntiadesTO, tecladoNegocio);
            }

            // In both modes, saving happens after the exclusion step.
            SalvaListaTeclados(listaRegistroSemDuplicidade);
        }

        private void SalvaListaTeclados(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // The progress bar is shown only when there is something to save.
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                BarraProgresso.ExibeProgresso("57530");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }

            foreach (AbstractTO abstractTO in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                this.SalvaTeclados(abstractTO);
            }

            BarraProgresso.FinalizaProgresso();
        }

        private bool TecladoAlterado(TecladoTO tecladoCadastrado, TecladoTO tecladoTO)
        {
            // Returns true when the code or Observacao differs; for example, the same code with
            // Observacao A stored and B imported gives true.
            if (tecladoCadastrado.Codigo != tecladoTO.Codigo ||
                tecladoCadastrado.Observacao != tecladoTO.Observacao)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A keyboard missing from the cache is inserted; a cached one is saved only when
        /// TecladoAlterado reports a change, so an unchanged keyboard is not written.
        /// </summary>
        private void SalvaTeclados(AbstractTO teclado)
        {
            try
            {
                TecladoTO tecladoTO = (TecladoTO)teclado;
                TecladoTO tecladoCadastrado = new TecladoTO();

                bool atualiza = true;

                if (!ListaTecladosCadastrados.ContainsKey(teclado.Codigo))
                {
                    TecladoNegocio.NovoRegistro = true;
                }
                else
                {
                    tecladoCadastrado = (TecladoTO)ListaTecladosCadastrados[teclado.Codigo];
                    TecladoNegocio.NovoRegistro = false;

                    atualiza = TecladoAlterado(tecladoCadastrado, tecladoTO);

                    // Stored values are loaded first, so the save starts from the stored record
                    // with only Codigo and Observacao replaced.
                    TecladoNegocio.AtualizaDados(tecladoCadastrado);
                }

                if (atualiza)
                {
                    TecladoNegocio.Codigo = tecladoTO.Codigo;
                    TecladoNegocio.Observacao = tecladoTO.Observacao;

                    TecladoNegocio.Salva();
                }

                // Newly saved keyboards join the cache here, which lets keys of keyboards first
                // seen in this import pass the keyboard check; a failed save jumps to a catch and
                // skips this.
                if (!ListaTecladosCadastrados.ContainsKey(tecladoTO.Codigo))
                {
                    ListaTecladosCadastrados.Add(tecladoTO.Codigo, teclado);
                }
            }
            catch (DadosInvalidosException erro)
            {
                InformacoesLog informacao = new InformacoesLog();
                informacao.Codigo = teclado.Codigo;
                informacao.TagOuMensagem = "57516";
                informacao.InfoAuxiliar = new string[] { teclado.Codigo};
                // The entry carries tag 57516 and the keyboard code, and SalvaListaTeclados goes
                // on with the next keyboard.
                informacao.TagInfoMensagem = Convert.ToInt32(erro.Message);
                LogErro.RegistraLog(informacao);
                
            }
            catch (Exception e)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("57515"), teclado.Codigo) + " " + e.Message);
            }
        }

        /// <summary>
        /// Each key gets one outcome, checked in this order: keyboard not cached, repeated in the
        /// list, rejected by Validar, or accepted. Each rejected key is logged once, and only
        /// accepted keys are saved.
        /// </summary>
        private void ProcessaImportacaoTecla(List<AbstractTO> lista, int? codigoTeclado = null)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            // These dictionaries use TeclaTecladoTO's own equality, so a repeat is whatever that
            // type treats as equal.
            Dictionary<TeclaTecladoTO, AbstractTO> listaRegistroSemDuplicidade =
                new Dictionary<TeclaTecladoTO, AbstractTO>();

            Dictionary<TeclaTecladoTO, int> listaRegistroDuplicado = ListaTeclasDuplicadas(lista);
            Dictionary<TeclaTecladoTO, int> listaRegistroJaRegistrado = new Dictionary<TeclaTecladoTO, int>();
            Dictionary<TeclaTecladoTO, int> listaRegistroTecladoInvalido = new Dictionary<TeclaTecladoTO, int>();
            Dictionary<TeclaTecladoTO, int> listaRegistroOpcaoInvalida = new Dictionary<TeclaTecladoTO, int>();
            Dictionary<TeclaTecladoTO, int> taclatecladoInvalido = new Dictionary<TeclaTecladoTO, int>();
            List<TeclaTecladoTO> layers;
            // Snapshot of the stored keys taken before saving. In full maintenance it is used to
            // remove keys absent from the file, so keys saved in this call are never in it. With
            // codigoTeclado set, only that keyboard's keys on the imported layers are compared.
            if (!codigoTeclado.HasValue)
                layers = TeclaTecladoNegocio.SelecionaTOs().ConvertAll<TeclaTecladoTO>(t => (TeclaTecladoTO)t);
            else
                layers = TeclaTecladoNegocio.SelecionaTOs().ConvertAll<TeclaTecladoTO>(t => (TeclaTecladoTO)t).Where(t => t.CodTeclado == codigoTeclado
                    && lista.Cast<TeclaTecladoTO>().Any(l => l.LayerTeclado == t.LayerTeclado)).ToList();

            foreach (TeclaTecladoTO teclaTecladoTO in lista)
            {
                string msgRetorno = string.Empty;

                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
               
                // Loads the key into the shared business object so that Validar below checks this
                // key's data.
                TeclaTecladoNegocio.AtualizaDados(teclaTecladoTO);

                // Keyboard codes are compared as strings: CodTeclado 7 looks up "7" in the
                // keyboard cache.
                if (!ListaTecladosCadastrados.ContainsKey(teclaTecladoTO.CodTeclado.ToString()))
                {
                    if (!taclatecladoInvalido.ContainsKey(teclaTecladoTO))
                    {
                        taclatecladoInvalido.Add(teclaTecladoTO, 0);
                        LogErro.GravaLogErro("57512", teclaTecladoTO.CodTeclado.ToString());
                    }
                }

                else if (listaRegistroDuplicado.ContainsKey(teclaTecladoTO))
                {
                    if (!listaRegistroJaRegistrado.ContainsKey(teclaTecladoTO))
                    {
                        listaRegistroJaRegistrado.Add(teclaTecladoTO, 0);
                        LogErro.GravaLogErro("57505", teclaTecladoTO.Tecla.ToString(),teclaTecladoTO.CodTeclado.ToString());
                    }
                }
                else if (!TeclaTecladoNegocio.Validar(out msgRetorno))
                {
                    if (!listaRegistroOpcaoInvalida.ContainsKey(teclaTecladoTO))
                    {
                        listaRegistroOpcaoInvalida.Add(teclaTecladoTO, 0);
                        // The message combines the key, its keyboard and the translated reason
                        // returned by Validar.
                        string msgErro = string.Format(TraducaoAlnolor.TraduzTagCache("117500"),teclaTecladoTO.Tecla.ToString(),teclaTecladoTO.CodTeclado.ToString(),TraducaoAlnolor.TraduzTagCache(msgRetorno));
                        LogErro.GravaLogErro(msgErro);
                    }
                }
                else 
                {
                    // Any key equal to another was routed to the repeat branch, so this Add never
                    // meets an existing entry.
                    listaRegistroSemDuplicidade.Add(teclaTecladoTO, teclaTecladoTO);
                }
            }

            BarraProgresso.FinalizaProgresso();

            SalvaListaTeclas(listaRegistroSemDuplicidade);

            // Only accepted keys count as present, so stored keys matching a rejected or repeated
            // file key are deleted too. Example: stored keys 1, 2 and 3 on layer 0 of keyboard 4,
            // with only 1 and 3 accepted, deletes key 2.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Teclado] ==
                ManutencaoArquivoEnum.TODOS)
            {
                List<TeclaTecladoTO> listaCenarioArquivo = new List<TeclaTecladoTO>();
                foreach (TeclaTecladoTO objeto in listaRegistroSemDuplicidade.Values)
                {
                    listaCenarioArquivo.Add(objeto);
                }

                foreach (TeclaTecladoTO tecla in layers)
                {
                    //Verifica se a tecla existe na lista das teclas importadas.
                    if (listaCenarioArquivo.Find(obj => obj.CodTeclado == tecla.CodTeclado && obj.LayerTeclado == tecla.LayerTeclado && obj.Tecla == tecla.Tecla) == null)
                    {
                        TeclaTecladoNegocio.Codigo = tecla.Codigo;
                        TeclaTecladoNegocio.Exclui();
                        // The deleted key is also removed from the cache by its code so
                        // SalvaTeclas can no longer match it; FirstOrDefault yields a pair with a
                        // null Key when nothing matches.
                        var chaveExcluida = ListaTeclasCadastradas.FirstOrDefault(p => p.Value.Codigo == tecla.Codigo).Key;
                        if (chaveExcluida != null)
                            ListaTeclasCadastradas.Remove(chaveExcluida);
                    }
                }
            }
        }
        /// <summary>
        /// Status tracking restarts with tag 57528 only when there are keys to save.
        /// </summary>
        private void SalvaListaTeclas(Dictionary<TeclaTecladoTO, AbstractTO> listaRegistroSemDuplicidade)
        {
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "57528");
                BarraProgresso.ExibeProgresso("57528");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }

            foreach (AbstractTO abstractTO in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                this.SalvaTeclas(abstractTO);
            }

            BarraProgresso.FinalizaProgresso();
        }
        /// <summary>
        /// Finds the stored key in the cache by keyboard, layer and key number. An unchanged stored
        /// key is left as it is; a new or changed key is loaded and saved.
        /// </summary>
        private void SalvaTeclas(AbstractTO teclaTeclado)
        {
            TeclaTecladoTO teclaTecladoTO = null;
            try
            {
                teclaTecladoTO = (TeclaTecladoTO)teclaTeclado;

                TeclaTecladoTO teclaCadastrada;
                bool atualiza = true;

                teclaCadastrada = ListaTeclasCadastradas.Values.ToList().Find(t => t.CodTeclado ==  teclaTecladoTO.CodTeclado && t.LayerTeclado == teclaTecladoTO.LayerTeclado && t.Tecla == teclaTecladoTO.Tecla);
               
                if (teclaCadastrada != null)
                {
                    //A chave do Teclado já existe na Balança no arquivo só irá atualizar.
                    atualiza = TeclaAlterada(teclaCadastrada, teclaTecladoTO);
                    // Stored values are loaded first; when the key is unchanged they stay loaded
                    // and nothing is saved.
                    TeclaTecladoNegocio.AtualizaDados(teclaCadastrada);
                }
                else
                {
                    teclaCadastrada = new TeclaTecladoTO();
                }

                if (atualiza)
                {
                    TeclaTecladoNegocio.AtualizaDados(teclaTecladoTO);

                    // A key with option 1 needs an image that passes VerificaImagem; otherwise the
                    // ImportarException is caught by a handler below and logged, and the save loop
                    // goes on.
                    if (TeclaTecladoNegocio.Opcao == 1 && !TeclaTecladoNegocio.VerificaImagem(teclaTecladoTO.Imagem))
                        throw new ImportarException("57513", teclaTecladoTO.Tecla.ToString());

                    TeclaTecladoNegocio.Salva();
                }               
            }
            catch (DadosInvalidosException erro)
            {
                InformacoesLog informacao = new InformacoesLog();
                informacao.Codigo = teclaTeclado.Codigo;
                informacao.TagOuMensagem = "57514";
                // Unlike the layer entry, the first auxiliary value here is the exception message,
                // followed by the key and its keyboard.
                informacao.InfoAuxiliar = new string[] { erro.Message, ((TeclaTecladoTO)teclaTeclado).Tecla.ToString(), ((TeclaTecladoTO)teclaTeclado).CodTeclado.ToString() };
                informacao.TagInfoMensagem = Convert.ToInt32(erro.Message);
                LogErro.RegistraLog(informacao);
            }
            catch (Exception e)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("57501"), teclaTeclado.Codigo) + " " + e.Message);
            }
        }
        /// <summary>
        /// True when any of the eight fields in ValidaCamposTecla differs; for example, a change in
        /// Texto2 alone gives true and the key is saved.
        /// </summary>
        private bool TeclaAlterada(TeclaTecladoTO teclaCadastrada, TeclaTecladoTO teclaTecladoTO)
        {
            if (ValidaCamposTecla(teclaCadastrada, teclaTecladoTO))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when any of the six compared fields differs between the stored and imported
        /// layer.
        /// </summary>
        private bool ValidaCamposLayer(InfLayerTecladoTO layerCadastrada, InfLayerTecladoTO layerTecladoTO)
        {
            if (layerCadastrada.CodigoMidia != layerTecladoTO.CodigoMidia ||
                layerCadastrada.CodigoTeclado != layerTecladoTO.CodigoTeclado ||
                layerCadastrada.Descricao != layerTecladoTO.Descricao ||
                layerCadastrada.QtdeTeclas != layerTecladoTO.QtdeTeclas ||
                layerCadastrada.MaisVendidos != layerTecladoTO.MaisVendidos ||
                layerCadastrada.NumeroLayerTeclado != layerTecladoTO.NumeroLayerTeclado)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Strings are compared by value with !=, so a null Texto and an empty one count as
        /// different.
        /// </summary>
        private bool ValidaCamposTecla(TeclaTecladoTO teclaCadastrada, TeclaTecladoTO teclaTecladoTO)
        {
            if (teclaCadastrada.CodItem != teclaTecladoTO.CodItem ||
                teclaCadastrada.CodTeclado != teclaTecladoTO.CodTeclado ||
                teclaCadastrada.Texto1 != teclaTecladoTO.Texto1 ||
                teclaCadastrada.Texto2 != teclaTecladoTO.Texto2 ||
                teclaCadastrada.Texto3 != teclaTecladoTO.Texto3 ||
                teclaCadastrada.Tecla != teclaTecladoTO.Tecla ||
                teclaCadastrada.Opcao != teclaTecladoTO.Opcao ||
                teclaCadastrada.LayerTeclado != teclaTecladoTO.LayerTeclado )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns each key seen at least twice, once: its first sighting goes to listaSemRepeticao
        /// and its second to listaRepetida. Example: A, B, A, A returns only A, and B, seen once,
        /// is left out.
        /// </summary>
        private Dictionary<TeclaTecladoTO, int> ListaTeclasDuplicadas(List<AbstractTO> lista)
        {
            Dictionary<TeclaTecladoTO, int> listaSemRepeticao = new Dictionary<TeclaTecladoTO, int>();
            Dictionary<TeclaTecladoTO, int> listaRepetida = new Dictionary<TeclaTecladoTO, int>();
            foreach (TeclaTecladoTO item in lista)
            {
                if (!listaSemRepeticao.ContainsKey(item))
                {
                    listaSemRepeticao.Add(item, 0);
                }
                else if (!listaRepetida.ContainsKey(item))
                {
                    listaRepetida.Add(item, 0);
                }
            }
            return listaRepetida;
        }
    }
}
