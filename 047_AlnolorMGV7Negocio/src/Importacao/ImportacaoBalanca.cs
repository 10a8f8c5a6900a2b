/*
 * Imports scale records from a parsed file into the database for one business unit.
 * ProcessaImportacao first drops every code that ListaCodigosDuplicados reports as repeated. It
 * then runs each remaining BalancaTO through a chain of Verifica* checks. A check either clears an
 * optional reference and lets the scale go on, or adds the scale's code to a shared problem list
 * that keeps it from being saved. Lookup data is read lazily into dictionaries keyed by code
 * string and cached on the instance. Header and footer images found as BMP files during validation
 * wait in two per-scale dictionaries until SalvaBalanca persists the scale and makes its image and
 * media associations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Fills the template base class by overriding ProcessaImportacao and DescricaoEntidade. An
    /// instance keeps its lookup caches, pending images and saved-image set in fields that nothing
    /// in this class clears, so they live as long as the instance does.
    /// </summary>
    public class ImportacaoBalanca : ImportacaoTemplateAbstract
    {
        #region Variáveis privadas

        /// <summary>
        /// Cache for the translated entity description; an empty string means DescricaoEntidade has
        /// not translated it yet.
        /// </summary>
        private string FDescricaoEntidade = string.Empty;

        /// <summary>
        /// Business objects created on first use by the matching properties below, each bound to
        /// ConexaoBD. The single Balanca instance is shared: ProcessaImportacao sets its Codigo
        /// before each Exclui call, and SalvaBalanca reuses it for every scale it saves.
        /// </summary>
        private BalancaNegocio FBalancaNegocio;
        private TransceptoresNegocio FTransceptoresNegocio;
        private DepartamentoNegocio FDepartamentoNegocio;
        private TipoBalancaNegocio FTipoBalancaNegocio;
        private MeioComunicacaoNegocio FMeioComunicacaoNegocio;
        private ParametroBalancaNegocio FParametroBalancaNegocio;
        private RAMsTipoBalancaNegocio FRamsTipoBalancaNegocio;
        private EtiquetaNegocio FEtiquetaNegocio;
        private EtiquetaLojaNegocio FEtiquetaLojaNegocio;
        private TextoGenericoNegocio FTextoGenericoNegocio;

        /// <summary>
        /// Lookup caches keyed by the entity code as a string. Each stays null until its property
        /// is first read, then holds that one query result. The public setters let a caller hand in
        /// a prebuilt dictionary so the query is skipped; assigning null makes the next read query
        /// again.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaBalancasCadastradas;
        private IDictionary<string, AbstractTO> FDicTransceptores;
        private IDictionary<string, AbstractTO> FDicDepartamentos;
        private IDictionary<string, AbstractTO> FDicTipoBalanca;
        private IDictionary<string, AbstractTO> FDicMeioComunicacao;
        private IDictionary<string, AbstractTO> FDicParametroBalanca;
        private IDictionary<string, AbstractTO> FDicTextoGenerico;
        private IDictionary<string, AbstractTO> FDicImagem;
        private IDictionary<string, AbstractTO> FDicMsgPublicitaria;
        private IDictionary<string, AbstractTO> FDicTeclado;
        private IDictionary<string, AbstractTO> FDicCartaoSom;
        /// <summary>
        /// Unsaved images keyed by scale code, filled by VerificaImagemCabecalho and
        /// VerificaImagemRodape when an image code is not registered but a readable bitmap file
        /// exists, and written later in SalvaBalanca. Dictionary.Add would throw on a second entry
        /// for the same scale; codes are unique here because duplicates are removed before
        /// validation.
        /// </summary>
        private Dictionary<string, ImagemNegocio> FImagemCabecalho = new Dictionary<string, ImagemNegocio>();
        private Dictionary<string, ImagemNegocio> FImagemRodape = new Dictionary<string, ImagemNegocio>();
        /// <summary>
        /// Codes of images already written in this run. HashSet.Add returns false for a code it
        /// already holds, so when two scales point to the same new image file it is saved only
        /// once.
        /// </summary>
        private HashSet<string> FImagensSalvas = new HashSet<string>();

        #endregion

        #region Construtor

        /// <summary>
        /// Points LogErro at this entity's log file and business unit before anything can log, so
        /// every message from the validation and save steps lands there.
        /// </summary>
        public ImportacaoBalanca(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoBalanca.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Negócios

        /// <summary>
        /// Lazily creates the shared BalancaNegocio on the inherited connection; later calls return
        /// the same object, so fields set on it in one step are still there in the next.
        /// </summary>
        private BalancaNegocio Balanca
        {
            get
            {
                if (FBalancaNegocio == null)
                {
                    FBalancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
                    FBalancaNegocio.Conexao = ConexaoBD;
                }

                return FBalancaNegocio;
            }
        }

        /// <summary>
        /// Used only to fill DicTransceptores, whose keys VerificaTransceptores compares against
        /// scale codes.
        /// </summary>
        private TransceptoresNegocio Transceptores
        {
            get
            {
                if (FTransceptoresNegocio == null)
                {
                    FTransceptoresNegocio = new TransceptoresNegocio(NumeroUnidadeNegocio);
                    FTransceptoresNegocio.Conexao = ConexaoBD;
                }

                return FTransceptoresNegocio;
            }
        }

        /// <summary>
        /// Source of DicDepartamentos for VerificaDepartamento.
        /// </summary>
        private DepartamentoNegocio Departamento
        {
            get
            {
                if (FDepartamentoNegocio == null)
                {
                    FDepartamentoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio);
                    FDepartamentoNegocio.Conexao = ConexaoBD;
                }

                return FDepartamentoNegocio;
            }
        }

        /// <summary>
        /// Besides filling DicTipoBalanca, this object answers RAM-code and memory-compatibility
        /// questions for a scale type.
        /// </summary>
        private TipoBalancaNegocio TipoBalanca
        {
            get
            {
                if (FTipoBalancaNegocio == null)
                {
                    FTipoBalancaNegocio = new TipoBalancaNegocio(NumeroUnidadeNegocio);
                    FTipoBalancaNegocio.Conexao = ConexaoBD;
                }

                return FTipoBalancaNegocio;
            }
        }

        /// <summary>
        /// Provides both the DicMeioComunicacao lookup and the per-type compatibility check used in
        /// VerificaMeioComunicacao.
        /// </summary>
        private MeioComunicacaoNegocio MeioComunicacao
        {
            get
            {
                if (FMeioComunicacaoNegocio == null)
                {
                    FMeioComunicacaoNegocio = new MeioComunicacaoNegocio(NumeroUnidadeNegocio);
                    FMeioComunicacaoNegocio.Conexao = ConexaoBD;
                }

                return FMeioComunicacaoNegocio;
            }
        }

        /// <summary>
        /// Source of DicParametroBalanca, the only lookup VerificaParametroBalanca needs.
        /// </summary>
        private ParametroBalancaNegocio ParametroBalanca
        {
            get
            {
                if (FParametroBalancaNegocio == null)
                {
                    FParametroBalancaNegocio = new ParametroBalancaNegocio(NumeroUnidadeNegocio);
                    FParametroBalancaNegocio.Conexao = ConexaoBD;
                }

                return FParametroBalancaNegocio;
            }
        }

        /// <summary>
        /// Lists the RAM entries allowed for a scale type; read only by VerificaMemoria.
        /// </summary>
        private RAMsTipoBalancaNegocio RamsTipoBalanca
        {
            get
            {
                if (FRamsTipoBalancaNegocio == null)
                {
                    FRamsTipoBalancaNegocio = new RAMsTipoBalancaNegocio(NumeroUnidadeNegocio);
                    FRamsTipoBalancaNegocio.Conexao = ConexaoBD;
                }

                return FRamsTipoBalancaNegocio;
            }
        }

        /// <summary>
        /// Resolves labels by number or by code and checks label compatibility with a scale type in
        /// VerificaCompatibilidadeEtiquetaECodEtiquetaLoja.
        /// </summary>
        private EtiquetaNegocio EtiquetaNegocio
        {
            get
            {
                if (FEtiquetaNegocio == null)
                {
                    FEtiquetaNegocio = new EtiquetaNegocio(NumeroUnidadeNegocio);
                    FEtiquetaNegocio.Conexao = ConexaoBD;
                }

                return FEtiquetaNegocio;
            }
        }

        /// <summary>
        /// Resolves the store-label record that belongs to a label code; a null result there makes
        /// the label unusable for the scale.
        /// </summary>
        public EtiquetaLojaNegocio EtiquetaLoja
        {
            get
            {
                if (FEtiquetaLojaNegocio == null)
                {
                    FEtiquetaLojaNegocio = new EtiquetaLojaNegocio(NumeroUnidadeNegocio);
                    FEtiquetaLojaNegocio.Conexao = ConexaoBD;
                }

                return FEtiquetaLojaNegocio;
            }
        }

        /// <summary>
        /// Source of DicTextoGenerico for VerificaTexto.
        /// </summary>
        public TextoGenericoNegocio TextoGenerico
        {
            get
            {
                if (FTextoGenericoNegocio == null)
                {
                    FTextoGenericoNegocio = new TextoGenericoNegocio(NumeroUnidadeNegocio);
                    FTextoGenericoNegocio.Conexao = ConexaoBD;
                }

                return FTextoGenericoNegocio;
            }
        }

        #endregion

        #region Listas de objetos de negócios

        private IDictionary<string, AbstractTO> ListaBalancasCadastrados
        {
            get
            {
                if (FListaBalancasCadastradas == null)
                {
                    var negocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
                    negocio.Conexao = ConexaoBD;

                    FListaBalancasCadastradas = negocio.SelecionaDicionarioTOs();
                }

                return FListaBalancasCadastradas;
            }
        }

        /// <summary>
        /// Retorna a lista de transceptores já cadastrados
        /// </summary>
        public IDictionary<string, AbstractTO> DicTransceptores
        {
            get
            {
                if (FDicTransceptores == null)
                {
                    // Keyed by transceiver code, which VerificaTransceptores compares directly
                    // with scale codes.
                    FDicTransceptores = Transceptores.SelecionaDicionarioTOs();
                }

                return FDicTransceptores;
            }
            set { FDicTransceptores = value; }
        }

        /// <summary>
        /// Retorna a lista de departamentos já cadastrados na associação de departamento
        /// </summary>
        public IDictionary<string, AbstractTO> DicDepartamentos
        {
            get
            {
                if (FDicDepartamentos == null)
                {
                    // Keys are department codes as strings, matched against
                    // CodDepartamento.ToString().
                    FDicDepartamentos = Departamento.SelecionaDicionarioTOs();
                }

                return FDicDepartamentos;
            }
            set { FDicDepartamentos = value; }
        }

        public IDictionary<string, AbstractTO> DicTipoBalanca
        {
            get
            {
                if (FDicTipoBalanca == null)
                {
                    // Loaded with the argument false; the resulting TOs are cast to TipoBalancaTO
                    // by the type and memory checks.
                    FDicTipoBalanca = TipoBalanca.SelecionaDicionarioTOs(false);
                }

                return FDicTipoBalanca;
            }
            set { FDicTipoBalanca = value; }
        }

        public IDictionary<string, AbstractTO> DicMeioComunicacao
        {
            get
            {
                if (FDicMeioComunicacao == null)
                {
                    // Keys are compared with the scale's MeioComunicacao rendered as a string.
                    FDicMeioComunicacao = MeioComunicacao.SelecionaDicionarioTOs();
                }

                return FDicMeioComunicacao;
            }
            set { FDicMeioComunicacao = value; }
        }

        public IDictionary<string, AbstractTO> DicParametroBalanca
        {
            get
            {
                if (FDicParametroBalanca == null)
                {
                    // Keys are compared with CodParametro.ToString(); a missing key makes the
                    // scale fail validation.
                    FDicParametroBalanca = ParametroBalanca.SelecionaDicionarioTOs();
                }

                return FDicParametroBalanca;
            }
            set { FDicParametroBalanca = value; }
        }

        public IDictionary<string, AbstractTO> DicTextoGenerico
        {
            get
            {
                if (FDicTextoGenerico == null)
                {
                    // Only positive text codes are looked up in this dictionary.
                    FDicTextoGenerico = TextoGenerico.SelecionaDicionarioTOs();
                }

                return FDicTextoGenerico;
            }
            set { FDicTextoGenerico = value; }
        }

        public IDictionary<string, AbstractTO> DicImagem
        {
            get
            {
                if (FDicImagem == null)
                {
                    // Built on a local ImagemNegocio so the per-scale image objects created later
                    // stay separate from this query. Images found on disk during this run are not
                    // added here, so a second scale with the same new image code also goes to the
                    // file branch.
                    var ImagemNegocioDB = new ImagemNegocio(this.NumeroUnidadeNegocio);
                    ImagemNegocioDB.Conexao = ConexaoBD;

                    FDicImagem = ImagemNegocioDB.SelecionaDicionarioTOs();
                }
                return FDicImagem;
            }
            set { FDicImagem = value; }
        }

        public IDictionary<string, AbstractTO> DicMsgPublicitaria
        {
            get
            {
                if (FDicMsgPublicitaria == null)
                {
                    // Local business object used only for this one query; only positive message
                    // codes are looked up.
                    var MensagemPublicitariaNegocioDB = new MensagemPublicitariaNegocio(this.NumeroUnidadeNegocio);
                    MensagemPublicitariaNegocioDB.Conexao = ConexaoBD;

                    FDicMsgPublicitaria = MensagemPublicitariaNegocioDB.SelecionaDicionarioTOs();
                }
                return FDicMsgPublicitaria;
            }
            set { FDicMsgPublicitaria = value; }
        }

        public IDictionary<string, AbstractTO> DicTeclado
        {
            get
            {
                if (FDicTeclado == null)
                {
                    // Local business object used only for this one query; only positive keyboard
                    // codes are looked up.
                    var TecladoNegocioDB = new TecladoNegocio(this.NumeroUnidadeNegocio);
                    TecladoNegocioDB.Conexao = ConexaoBD;

                    FDicTeclado = TecladoNegocioDB.SelecionaDicionarioTOs();
                }
                return FDicTeclado;
            }
            set { FDicTeclado = value; }
        }

        public IDictionary<string, AbstractTO> DicCartaoSom
        {
            get
            {
                if (FDicCartaoSom == null)
                {
                    // Local business object used only for this one query; any non-null sound card
                    // code, zero included, is looked up.
                    var NegocioDB = new CartaoSomNegocio(this.NumeroUnidadeNegocio);
                    NegocioDB.Conexao = ConexaoBD;

                    FDicCartaoSom = NegocioDB.SelecionaDicionarioTOs();
                }
                return FDicCartaoSom;
            }
            set { FDicCartaoSom = value; }
        }

        #endregion

        #region Métodos


        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // The progress total is the raw list count, duplicates included, so the bar reaches
            // its end even when records are dropped.
            EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);
            var balancas = new Dictionary<string, AbstractTO>();
            var BalCodigosDuplicados = this.ListaCodigosDuplicados(lista);
            var balancasDuplicadasAuxiliar = new Dictionary<string, int>();

            foreach (var itemlista in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                // Every occurrence of a repeated code is skipped, including the first, so none of
                // them is imported. balancasDuplicadasAuxiliar only makes sure the duplicate
                // message is logged once per code.
                if (BalCodigosDuplicados.ContainsKey(itemlista.Codigo))
                {
                    if (!balancasDuplicadasAuxiliar.ContainsKey(itemlista.Codigo))
                    {
                        balancasDuplicadasAuxiliar.Add(itemlista.Codigo, 0);
                        LogErro.RegistraLog(new InformacoesLog()
                        {
                            Codigo = itemlista.Codigo,
                            TagOuMensagem = "60505",
                            InfoAuxiliar = new string[] 
                            { 
                                itemlista.Codigo
                            }
                        });
                    }
                }
                else
                {
                    // Dictionary.Add throws on a repeated key, so this relies on
                    // ListaCodigosDuplicados reporting every code that occurs more than once.
                    balancas.Add(itemlista.Codigo, itemlista);
                }
            }

            // The bar is closed here; the validation and deletion phases that follow report no
            // progress.
            BarraProgresso.FinalizaProgresso(null);
            var listaCodigosBalancasComProblema = new List<string>();
            var listaDBalancas = new List<AbstractTO>(balancas.Values);

            // The foreach cast turns each value back into a BalancaTO and throws if the list holds
            // any other TO type. Check order matters: VerificaTipoBalanca can null the message and
            // keyboard codes before their own checks run, and VerificaEtiqueta produces the flags
            // passed on to the image checks.
            foreach (BalancaTO itemBalanca in listaDBalancas)
            {
                this.VerificaTransceptores(itemBalanca, listaCodigosBalancasComProblema);
                this.VerificaDepartamento(itemBalanca, listaCodigosBalancasComProblema);
                this.VerificaTipoBalanca(itemBalanca, listaCodigosBalancasComProblema);
                this.VerificaMeioComunicacao(itemBalanca, listaCodigosBalancasComProblema);
                this.VerificaParametroBalanca(itemBalanca, listaCodigosBalancasComProblema);

                // The RAM code comes from the scale type and is set even when VerificaTipoBalanca
                // has just flagged that type as unknown.
                itemBalanca.CodQtdMemoriaRAM = TipoBalanca.RetornaCodigoMemoriaRam(itemBalanca.CodTipoBalanca);
                // These initial values are always replaced, because VerificaEtiqueta assigns both
                // out parameters.
                bool permiteImagemRodape = true;
                bool permiteImagemCabecalho = true;
                // Runs before VerificaTexto and the image checks so the label codes are already
                // normalised when the scale is saved.
                this.VerificaEtiqueta(itemBalanca, listaCodigosBalancasComProblema, out permiteImagemRodape, out permiteImagemCabecalho);
                this.VerificaTexto(itemBalanca, listaCodigosBalancasComProblema);

                // Compares the IP only against scales already in the database, not against other
                // scales in the same file.
                this.VerificaEnderecoIP(itemBalanca, listaCodigosBalancasComProblema);

                // Image checks come after the label check; both may remove a stored image
                // association right away when the code is -1.
                this.VerificaImagemCabecalho(itemBalanca, listaCodigosBalancasComProblema, permiteImagemCabecalho);
                this.VerificaImagemRodape(itemBalanca, listaCodigosBalancasComProblema);
                this.VerificaMsgPublicitaria(itemBalanca, listaCodigosBalancasComProblema);
                this.VerificaTeclado(itemBalanca, listaCodigosBalancasComProblema);
                this.VerificaCartaoSom(itemBalanca, listaCodigosBalancasComProblema);
                // Last check; it can clear the media list but never rejects the scale.
                this.VerificaCompatibilidadeMidia(itemBalanca, listaCodigosBalancasComProblema);
            }


            // In complete upkeep (TODOS), any registered scale whose code is not a key of balancas
            // is deleted. That includes codes present in the file but dropped as duplicates.
            // Scales that only failed validation are still keys, so they are kept. Deletion runs
            // before any save, so it happens even if every save below fails.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Balanca] == ManutencaoArquivoEnum.TODOS)
            {
                // Runs over the database snapshot, and each deletion goes through the shared
                // Balanca object with its Codigo set to the registered scale's code.
                foreach (var itemlista in this.ListaBalancasCadastrados.Values)
                {
                    if (!balancas.ContainsKey(itemlista.Codigo))
                    {
                        this.Balanca.Codigo = itemlista.Codigo;
                        this.Balanca.Exclui();
                    }
                }
            }

            // Keeps the order of balancas.Values and leaves out every code any check flagged;
            // cleared optional fields do not exclude a scale.
            var listaSalva = new List<AbstractTO>();
            foreach (var itemlista in listaDBalancas)
            {
                if (!listaCodigosBalancasComProblema.Contains(itemlista.Codigo))
                {
                    listaSalva.Add(itemlista);
                }
            }

            // Skipping the call for an empty list avoids opening a second progress phase with
            // nothing to save.
            if (listaSalva.Count > 0)
            {
                Salva(listaSalva);
            }
        }

        /// <summary>
        /// Only a scale that carries a media list is checked. When no data-limit row exists for
        /// MidiaMGV7x and the scale's type, the problem is logged and MidiasInt is cleared. The
        /// scale is still saved, just without media, because the code is never added to the problem
        /// list.
        /// </summary>
        private void VerificaCompatibilidadeMidia(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            if (balancaTO.MidiasInt != null)
            {
                using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(NumeroUnidadeNegocio))
                {
                    var listaLimiteDado = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.MidiaMGV7x, balancaTO.CodTipoBalanca);

                    // A null result and an empty list are treated alike as no media support for
                    // the type.
                    if (listaLimiteDado == null || listaLimiteDado.Count <= 0)
                    {
                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = balancaTO.Codigo;
                        infoLog.TagOuMensagem = "106528";
                        infoLog.InfoAuxiliar = new string[]{balancaTO.Codigo, "Mídias"};
                        LogErro.RegistraLog(infoLog);
                        balancaTO.MidiasInt = null;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the message, keyboard and text checks there is no positive-value guard, so a code
        /// of 0 is also looked up and cleared when absent. A missing card only drops the reference;
        /// the scale stays importable.
        /// </summary>
        private void VerificaCartaoSom(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            if (balancaTO.CodCartaoSom != null)
            {
                if (!this.DicCartaoSom.ContainsKey(balancaTO.CodCartaoSom.ToString()))
                {
                    LogErro.RegistraLog(new InformacoesLog()
                    {
                        Codigo = balancaTO.Codigo,
                        TagOuMensagem = "60553",
                        InfoAuxiliar = new string[] 
                            { 
                                balancaTO.Codigo, 
                                balancaTO.CodCartaoSom.ToString()
                            }
                    });
                    // Clearing the code lets SalvaBalanca skip its sound card compatibility step,
                    // which runs only for a non-null code.
                    balancaTO.CodCartaoSom = null;
                }
            }
        }

        /// <summary>
        /// Only positive codes are checked; null, zero or negative values pass through unchanged.
        /// The code may already be null here if VerificaTipoBalanca found the type has no message
        /// support.
        /// </summary>
        private void VerificaMsgPublicitaria(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            if (balancaTO.CodMsgPublicitaria != null)
            {
                if (balancaTO.CodMsgPublicitaria > 0)
                {
                    if (!this.DicMsgPublicitaria.ContainsKey(balancaTO.CodMsgPublicitaria.ToString()))
                    {
                        LogErro.RegistraLog(new InformacoesLog()
                        {
                            Codigo = balancaTO.Codigo,
                            TagOuMensagem = "60551",
                            InfoAuxiliar = new string[] 
                            { 
                                balancaTO.Codigo, 
                                balancaTO.CodMsgPublicitaria.ToString()
                            }
                        });
                        // Dropping the reference keeps the scale in the import instead of
                        // rejecting it.
                        balancaTO.CodMsgPublicitaria = null;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the message check: positive codes not in DicTeclado are logged and set to null,
        /// and the scale is still saved.
        /// </summary>
        private void VerificaTeclado(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            if (balancaTO.CodTeclado != null)
            {
                if (balancaTO.CodTeclado > 0)
                {
                    if (!this.DicTeclado.ContainsKey(balancaTO.CodTeclado.ToString()))
                    {
                        LogErro.RegistraLog(new InformacoesLog()
                        {
                            Codigo = balancaTO.Codigo,
                            TagOuMensagem = "60552",
                            InfoAuxiliar = new string[] 
                            { 
                                balancaTO.Codigo, 
                                balancaTO.CodTeclado.ToString()
                            }
                        });
                        balancaTO.CodTeclado = null;
                    }
                }
            }
        }

        /// <summary>
        /// Footer image rules: -1 removes the footer association from the database at once, during
        /// validation and before it is known whether the scale will be saved; 0 or null means no
        /// image; a registered code is accepted unless it points to a header image; an unregistered
        /// code is looked for as a BMP file.
        /// </summary>
        private void VerificaImagemRodape(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            new ErrosAssociacaoNegocio(NumeroUnidadeNegocio);

            if (balancaTO.CodImagemRodape != null)
            {
                if (balancaTO.CodImagemRodape == -1)
                {
                    using (BalancaImagemNegocio associacaoBalancaImagem = new BalancaImagemNegocio(NumeroUnidadeNegocio))
                    {
                        // Convert.ToInt32 needs a numeric scale code and throws otherwise. Because
                        // this runs outside SalvaBalanca's try block, such an exception leaves
                        // ProcessaImportacao.
                        associacaoBalancaImagem.DesassociaImagem(Convert.ToInt32(balancaTO.Codigo), PosicionamentoImagemEnum.Rodape);
                        balancaTO.CodImagemRodape = null;
                    }
                }
            }

            // After the -1 case the code is null, so this block handles only real image codes.
            if (balancaTO.CodImagemRodape != null && balancaTO.CodImagemRodape != 0)
            {

                ImagemTO itemImagem = null;

                // DicImagem is keyed by image code as a string, so CodImagemRodape 17 is looked up
                // as "17".
                if (this.DicImagem.ContainsKey(balancaTO.CodImagemRodape.ToString()))
                {
                    itemImagem = (ImagemTO)this.DicImagem[balancaTO.CodImagemRodape.ToString()];
                }

                if (itemImagem != null)
                {
                    // A registered image meant for messages is silently removed from the footer
                    // slot; the scale itself stays valid.
                    if (itemImagem.Posicionamento == PosicionamentoImagemEnum.Mensagem)
                    {
                        balancaTO.CodImagemRodape = null;
                        return;
                    }
                    else if (itemImagem.Posicionamento == PosicionamentoImagemEnum.Cabecalho)
                    {
                        // A header image used as footer is logged and the whole scale is excluded
                        // from saving. A registered footer image falls through with its code
                        // unchanged.
                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = balancaTO.Codigo;
                        infoLog.TagOuMensagem = "60550";
                        infoLog.InfoAuxiliar = new string[]
                        {
                            balancaTO.Codigo, 
                            balancaTO.CodImagemRodape.ToString()
                        };

                        LogErro.RegistraLog(infoLog);
                        ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                        return;
                    }
                }
                else
                {
                    // The file path is <import folder><separator><code>.BMP when the configured
                    // folder exists, otherwise the application base directory is used. For
                    // example, code 17 with an existing folder gives that folder, the separator
                    // and "17.BMP".
                    string nomeArquivoCompletoBMP;
                    string codigoImagem = balancaTO.CodImagemRodape.ToString();
                    if (Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
                    {
                        nomeArquivoCompletoBMP = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + Path.DirectorySeparatorChar + codigoImagem + ".BMP";
                    }
                    else
                    {
                        nomeArquivoCompletoBMP = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + codigoImagem + ".BMP";
                    }

                    // The file must exist and decode as a Bitmap through VerificaImagem; the bytes
                    // are read again below for the image record.
                    if (File.Exists(nomeArquivoCompletoBMP) && VerificaImagem(File.ReadAllBytes(nomeArquivoCompletoBMP)))
                    {
                        // Only builds the image record; it is not written here but queued in
                        // FImagemRodape and saved in SalvaBalanca after the scale.
                        var ImagemNegocioDB = new ImagemNegocio(NumeroUnidadeNegocio);
                        {
                            ImagemNegocioDB.Conexao = ConexaoBD;
                            // The record gets the default DateTime value, not the current time.
                            ImagemNegocioDB.Data = new DateTime();
                            ImagemNegocioDB.Codigo = balancaTO.CodImagemRodape.ToString();
                            ImagemNegocioDB.Nome = balancaTO.CodImagemRodape.ToString() + ".BMP";
                            ImagemNegocioDB.Posicionamento = PosicionamentoImagemEnum.Rodape;
                            ImagemNegocioDB.Imagem = File.ReadAllBytes(nomeArquivoCompletoBMP);
                            ImagemNegocioDB.NovoRegistro = true;

                            FImagemRodape.Add(balancaTO.Codigo, ImagemNegocioDB);
                        }
                    }
                    else
                    {
                        // A missing or undecodable file drops the footer reference without
                        // logging, and the scale still imports.
                        balancaTO.CodImagemRodape = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as VerificaImagemRodape with the positions swapped: -1 removes the stored
        /// header association at once, a footer image used as header excludes the scale, and a
        /// message image is dropped. An unregistered code is loaded from &lt;code&gt;.BMP into
        /// FImagemCabecalho.
        /// </summary>
        private void VerificaImagemCabecalho(BalancaTO balancaTO, List<string> balancasComProblemas, bool permiteCabecalho)
        {
            new ErrosAssociacaoNegocio(NumeroUnidadeNegocio);

            if (balancaTO.CodImagemCabecalho != null)
            {
                if (balancaTO.CodImagemCabecalho == -1)
                {
                    using (BalancaImagemNegocio associacaoBalancaImagem = new BalancaImagemNegocio(NumeroUnidadeNegocio))
                    {
                        // Same numeric-code requirement as the footer case; the association is
                        // removed even if the scale later fails another check.
                        associacaoBalancaImagem.DesassociaImagem(Convert.ToInt32(balancaTO.Codigo), PosicionamentoImagemEnum.Cabecalho);
                        balancaTO.CodImagemCabecalho = null;
                    }
                }
            }

            if (balancaTO.CodImagemCabecalho != null && balancaTO.CodImagemCabecalho != 0)
            {

                ImagemTO itemImagem = null;

                if (this.DicImagem.ContainsKey(balancaTO.CodImagemCabecalho.ToString()))
                {
                    itemImagem = (ImagemTO)this.DicImagem[balancaTO.CodImagemCabecalho.ToString()];
                }

                if (itemImagem != null)
                {
                    // A message image in the header slot is dropped silently and the scale stays
                    // valid.
                    if (itemImagem.Posicionamento == PosicionamentoImagemEnum.Mensagem)
                    {
                        balancaTO.CodImagemCabecalho = null;
                        return;
                    }
                    else if (itemImagem.Posicionamento == PosicionamentoImagemEnum.Rodape)
                    {
                        // A footer image placed in the header slot is logged and the scale is
                        // excluded; a registered header image keeps its code.
                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = balancaTO.Codigo;
                        infoLog.TagOuMensagem = "60549";
                        infoLog.InfoAuxiliar = new string[]
                        {
                            balancaTO.Codigo,
                            balancaTO.CodImagemCabecalho.ToString()
                        };

                        LogErro.RegistraLog(infoLog);
                        ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                        return;
                    }
                }
                else
                {
                    // Same path choice as for footer images: the configured import folder if it
                    // exists, otherwise the base directory.
                    string nomeArquivoCompletoBMP;
                    string codigoImagem = balancaTO.CodImagemCabecalho.ToString();
                    if (Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
                    {
                        nomeArquivoCompletoBMP = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + Path.DirectorySeparatorChar + codigoImagem + ".BMP";
                    }
                    else
                    {
                        nomeArquivoCompletoBMP = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + codigoImagem + ".BMP";
                    }

                    // Only a file that decodes as a Bitmap is queued; otherwise the header
                    // reference is cleared without a log entry.
                    if (File.Exists(nomeArquivoCompletoBMP) && VerificaImagem(File.ReadAllBytes(nomeArquivoCompletoBMP)))
                    {
                        var ImagemNegocioDB = new ImagemNegocio(NumeroUnidadeNegocio);
                        {
                            ImagemNegocioDB.Conexao = ConexaoBD;
                            // As with the footer image, Data receives the default DateTime value.
                            ImagemNegocioDB.Data = new DateTime();
                            ImagemNegocioDB.Codigo = balancaTO.CodImagemCabecalho.ToString();
                            ImagemNegocioDB.Nome = balancaTO.CodImagemCabecalho.ToString() + ".BMP";
                            ImagemNegocioDB.Posicionamento = PosicionamentoImagemEnum.Cabecalho;
                            ImagemNegocioDB.Imagem = File.ReadAllBytes(nomeArquivoCompletoBMP);
                            ImagemNegocioDB.NovoRegistro = true;

                            FImagemCabecalho.Add(balancaTO.Codigo, ImagemNegocioDB);
                        }
                    }
                    else
                    {
                        balancaTO.CodImagemCabecalho = null;
                    }
                }
            }
        }

        /// <summary>
        /// The check runs only for a non-empty IP. SelecionaPorEnderecoIP's result -1 is treated as
        /// no scale using that IP. Example: importing scale 5 with an IP the database already gives
        /// to scale 5 passes; if it belongs to scale 8, the clash is logged and scale 5 is
        /// excluded. Convert.ToInt32 requires a numeric scale code.
        /// </summary>
        private void VerificaEnderecoIP(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            if (!string.IsNullOrEmpty(balancaTO.EnderecoIP))
            {
                int codigoBalanca = Balanca.SelecionaPorEnderecoIP(balancaTO.EnderecoIP);
                if (codigoBalanca != -1 && codigoBalanca != Convert.ToInt32(balancaTO.Codigo))
                {
                    LogErro.RegistraLog(new InformacoesLog()
                    {
                        Codigo = balancaTO.Codigo,
                        TagOuMensagem = "60522",
                        InfoAuxiliar = new string[] 
                            { 
                                balancaTO.Codigo, 
                                balancaTO.EnderecoIP 
                            }
                    });
                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                }
            }
        }

        /// <summary>
        /// Only positive text codes are looked up; an unknown one is logged and cleared, and the
        /// scale is still imported.
        /// </summary>
        private void VerificaTexto(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            if (balancaTO.CodTexto != null)
            {
                if (balancaTO.CodTexto > 0)
                {
                    if (!this.DicTextoGenerico.ContainsKey(balancaTO.CodTexto.ToString()))
                    {
                        LogErro.RegistraLog(new InformacoesLog()
                        {
                            Codigo = balancaTO.Codigo,
                            TagOuMensagem = "60547",
                            InfoAuxiliar = new string[] 
                            { 
                                balancaTO.Codigo, 
                                balancaTO.CodTexto.ToString()
                            }
                        });
                        balancaTO.CodTexto = null;
                    }
                }
            }
        }

        /// <summary>
        /// The first label is mandatory: any failure excludes the scale. The second and third
        /// labels are optional, and their failures are only logged. Both out flags start false and
        /// are OR-ed across all checked labels, so a single label that prints a header or footer
        /// image enables it. Each check may replace the stored code with the resolved store-label
        /// code through the ref argument.
        /// </summary>
        private void VerificaEtiqueta(BalancaTO balancaTO, List<string> balancasComProblemas, out bool permiteRodape, out bool permiteCabecalho)
        {
            permiteRodape = false;
            permiteCabecalho = false;

            int? codEtiquetLoja = balancaTO.CodEtiquetLoja;
            // The first label is given by NumeroEtiqueta, falling back to CodEtiquetLoja when the
            // number is not positive; the resolved code is written back.
            VerificaCompatibilidadeEtiquetaECodEtiquetaLoja(balancaTO, balancasComProblemas, ref permiteRodape, ref permiteCabecalho, balancaTO.NumeroEtiqueta, ref codEtiquetLoja, true);
            balancaTO.CodEtiquetLoja = codEtiquetLoja;
            // The lifted comparison is false for null, so null, zero and negative second-label
            // codes all end up as null.
            if (balancaTO.CodEtiqueta2 > 0)
            {
                int? codEtiqueta2 = balancaTO.CodEtiqueta2;
                VerificaCompatibilidadeEtiquetaECodEtiquetaLoja(balancaTO, balancasComProblemas, ref permiteRodape, ref permiteCabecalho, balancaTO.NumeroEtiqueta2, ref codEtiqueta2);
                balancaTO.CodEtiqueta2 = codEtiqueta2;
            }
            else
            {
                balancaTO.CodEtiqueta2 = null;
            }

            // A third label is accepted only alongside a second one. Example: CodEtiqueta2 = 0 is
            // set to null above, then CodEtiqueta3 = 4 stays positive after its own check, so the
            // rule is logged and the scale excluded.
            if (balancaTO.CodEtiqueta3 > 0)
            {
                int? codEtiqueta3 = balancaTO.CodEtiqueta3;
                VerificaCompatibilidadeEtiquetaECodEtiquetaLoja(balancaTO, balancasComProblemas, ref permiteRodape, ref permiteCabecalho, balancaTO.NumeroEtiqueta3, ref codEtiqueta3);
                if ((balancaTO.CodEtiqueta2 == null || balancaTO.CodEtiqueta2 <= 0) && codEtiqueta3 > 0)
                {
                    var infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = string.Format("122120", balancaTO.Codigo);
                    infoLog.InfoAuxiliar = new string[]
                    {
                        balancaTO.Codigo
                    };
                    LogErro.RegistraLog(infoLog);
                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                    // Returning here leaves CodEtiqueta3 at its imported value; the scale is
                    // already excluded, so that value is never saved.
                    return;
                }
                balancaTO.CodEtiqueta3 = codEtiqueta3;
            }
            else
            {
                // Non-positive or null third-label codes are normalised to null, as for the second
                // label.
                balancaTO.CodEtiqueta3 = null;
            }
        }

        /// <summary>
        /// Resolves a label and its store-label entry. A positive numeroEtiqueta wins: the label is
        /// found by number, then the store label by that label's code. Otherwise codEtiquetLoja is
        /// used as the label code for both lookups. When obrigatorio is true, every failure also
        /// excludes the scale.
        /// </summary>
        private void VerificaCompatibilidadeEtiquetaECodEtiquetaLoja(BalancaTO balancaTO, List<string> balancasComProblemas, 
            ref bool permiteRodape, ref bool permiteCabecalho, int numeroEtiqueta, ref int? codEtiquetLoja, bool obrigatorio = false)
        {
            EtiquetaLojaTO etiquetaLoja = null;
            EtiquetaTO etiqueta = null;

            // With neither a positive number nor a positive code, no lookup runs and the label
            // counts as not found.
            if (numeroEtiqueta > 0)
            {
                etiqueta = EtiquetaNegocio.SelecionaEtqPorNumero(numeroEtiqueta, false);
                if (etiqueta != null)
                {
                    etiquetaLoja = EtiquetaLoja.SelecionaEtiquetaLojaPorEtiqueta(Convert.ToInt32(etiqueta.Codigo));
                }
            }
            else if (codEtiquetLoja != null && codEtiquetLoja > 0)
            {
                etiquetaLoja = EtiquetaLoja.SelecionaEtiquetaLojaPorEtiqueta(codEtiquetLoja.Value);
                etiqueta = EtiquetaNegocio.SelecionaPorCodigo(codEtiquetLoja.Value, true);
            }


            if (etiqueta == null)
            {
                var infoLog = new InformacoesLog();
                infoLog.Codigo = balancaTO.Codigo;
                // Optional labels are logged as imported, since their failure does not stop the
                // scale.
                infoLog.Importado = !obrigatorio;
                infoLog.TagOuMensagem = string.Format("60520", balancaTO.Codigo, numeroEtiqueta);
                infoLog.InfoAuxiliar = new string[]
                {
                    balancaTO.Codigo, 
                    numeroEtiqueta.ToString()
                };
                LogErro.RegistraLog(infoLog);

                if (obrigatorio)
                {
                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                }
            }
            else
            {
                // Flags already set by an earlier label stay true; a label only adds permission,
                // it never removes it.
                if (!permiteRodape)
                {
                    permiteRodape = etiqueta.OpcImpImgRodape != OpcaoImpressaoImagemEnum.nao_utilizar;
                }

                if (!permiteCabecalho)
                {
                    permiteCabecalho = etiqueta.OpcImpImgCabecalho != OpcaoImpressaoImagemEnum.nao_utilizar;
                }

                // A label without a store-label entry is reported both through GravaLogErro and as
                // an InformacoesLog entry, and for the mandatory label the scale is excluded.
                if (etiquetaLoja == null)
                {
                    LogErro.GravaLogErro("60554", new string[]{balancaTO.Codigo, etiqueta.Codigo.ToString()});

                    InformacoesLog infoLog1 = new InformacoesLog();
                    infoLog1.Codigo = balancaTO.Codigo;
                    infoLog1.Importado = !obrigatorio;
                    infoLog1.TagOuMensagem = string.Format("60554", balancaTO.Codigo, etiqueta.Codigo);

                    infoLog1.InfoAuxiliar = new string[]
                    {
                        balancaTO.Codigo, 
                        etiqueta.Codigo.ToString()
                    };
                    LogErro.RegistraLog(infoLog1);

                    if (obrigatorio)
                    {
                        ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                    }
                }
                else
                {

                    bool etiquetaCompativelComBalanca = EtiquetaNegocio.ExisteCompatibilidadeModeloBalanca(balancaTO.CodTipoBalanca, Convert.ToInt32(etiqueta.Codigo));
                    // The ref code is replaced with the store-label code before compatibility is
                    // known. Example: label number 3 resolving to a label whose store-label code
                    // is 9 sets the code to 9, even if the label then turns out incompatible with
                    // the scale type.
                    codEtiquetLoja = Convert.ToInt32(etiquetaLoja.Codigo);

                    // Incompatibility with the scale type is logged with the label number; for the
                    // mandatory label the scale is excluded.
                    if (!etiquetaCompativelComBalanca)
                    {
                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = balancaTO.Codigo;
                        infoLog.Importado = !obrigatorio;
                        infoLog.TagOuMensagem = string.Format("60521", balancaTO.Codigo, etiqueta.Numero);
                        infoLog.InfoAuxiliar = new string[]
                        {
                            balancaTO.Codigo, 
                            etiqueta.Numero.ToString()
                        };
                        LogErro.RegistraLog(infoLog);

                        if (obrigatorio)
                        {
                            ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a scale already in the database, the stored RAM code replaces the imported one. The
        /// RAM list for the scale type is then scanned: compativelMemoria ends true only when no
        /// entry's CodRam equals the scale's code. In that case, with a non-empty list, tag 60518
        /// is logged and the scale excluded. Otherwise a non-null RAM code is also checked with
        /// ExisteCompatibilidadeMemoria.
        /// </summary>
        private void VerificaMemoria(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            //Verifica compatibilidade da memoria
            if (ListaBalancasCadastrados.ContainsKey(balancaTO.Codigo))
            {
                var balancaExistente = new BalancaTO();
                balancaExistente = (BalancaTO)ListaBalancasCadastrados[balancaTO.Codigo];
                balancaTO.CodQtdMemoriaRAM = balancaExistente.CodQtdMemoriaRAM;
            }

            var listaTipoBalanca = RamsTipoBalanca.SelecionaPorCodTipoBalanca(balancaTO.CodTipoBalanca);
            TipoBalancaTO tipoBalanca = null;

            if (DicTipoBalanca.ContainsKey(balancaTO.CodTipoBalanca.ToString()))
            {
                tipoBalanca = (TipoBalancaTO)DicTipoBalanca[balancaTO.CodTipoBalanca.ToString()];
            }

            bool compativelMemoria = true;
            foreach (var tipoBalancaTO in listaTipoBalanca)
            {
                if (tipoBalancaTO.CodRam == balancaTO.CodQtdMemoriaRAM)
                {
                    compativelMemoria = false;
                    break;
                }
            }

            // An empty RAM list for the type skips this rejection, so types without RAM entries
            // are not limited here.
            if (compativelMemoria && listaTipoBalanca.Count > 0)
            {
                LogErro.GravaLogErro("60518", new string[]{balancaTO.Codigo});
                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                return;
            }


            if (balancaTO.CodQtdMemoriaRAM != null && tipoBalanca != null)
            {
                // The int cast is safe because CodQtdMemoriaRAM was checked for null just above.
                if (!TipoBalanca.ExisteCompatibilidadeMemoria(tipoBalanca.Codigo, (int)balancaTO.CodQtdMemoriaRAM))
                {
                    LogErro.GravaLogErro("60519", new string[] { balancaTO.Codigo });
                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                    return;
                }
            }
        }

        /// <summary>
        /// An unknown parameter code makes the scale fail validation; there is no optional case.
        /// </summary>
        private void VerificaParametroBalanca(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            ParametroBalancaTO itemtos = null;
            if (DicParametroBalanca.ContainsKey(balancaTO.CodParametro.ToString()))
            {
                itemtos = (ParametroBalancaTO)DicParametroBalanca[balancaTO.CodParametro.ToString()];
            }

            if (itemtos == null)
            {
                LogErro.RegistraLog(new InformacoesLog()
                {
                    Codigo = balancaTO.Codigo,
                    TagOuMensagem = "60516",
                    InfoAuxiliar = new string[] 
                    { 
                        balancaTO.Codigo, 
                        balancaTO.CodParametro.ToString()}
                });
                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
        }

        /// <summary>
        /// The communication medium must exist in the lookup and be compatible with the scale type;
        /// a failure of either test logs its own tag and excludes the scale.
        /// </summary>
        private void VerificaMeioComunicacao(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            MeioComunicacaoTO itemtos = null;
            if (DicMeioComunicacao.ContainsKey(balancaTO.MeioComunicacao.ToString()))
            {
                itemtos = (MeioComunicacaoTO)DicMeioComunicacao[balancaTO.MeioComunicacao.ToString()];
            }

            if (itemtos == null)
            {
                LogErro.RegistraLog(new InformacoesLog()
                {
                    Codigo = balancaTO.Codigo,
                    TagOuMensagem = "60514",
                    InfoAuxiliar = new string[] 
                    { 
                        balancaTO.Codigo, 
                        balancaTO.MeioComunicacao.ToString()}
                });
                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
            else
            {
                // Compatibility is checked against the scale type code, so this result also
                // depends on CodTipoBalanca being valid.
                if (!MeioComunicacao.ExisteCompatibilidadeModeloBalanca(balancaTO.CodTipoBalanca, itemtos.Codigo))
                {
                    LogErro.RegistraLog(new InformacoesLog()
                    {
                        Codigo = balancaTO.Codigo,
                        TagOuMensagem = "60515",
                        InfoAuxiliar = new string[] 
                        { 
                            balancaTO.Codigo, 
                            balancaTO.MeioComunicacao.ToString()}
                    });
                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                }
            }
        }

        /// <summary>
        /// An unknown scale type excludes the scale. A known type removes the message and keyboard
        /// codes when it has no support for them, and types 12, 13 and 14 are rejected unless
        /// ConfiguracaoApp.UtilizaBalancaEntradaSaida is on.
        /// </summary>
        private void VerificaTipoBalanca(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            TipoBalancaTO tipoBalanca = null;
            if (DicTipoBalanca.ContainsKey(balancaTO.CodTipoBalanca.ToString()))
            {
                tipoBalanca = (TipoBalancaTO)DicTipoBalanca[balancaTO.CodTipoBalanca.ToString()];
            }

            if (tipoBalanca == null)
            {
                LogErro.RegistraLog(new InformacoesLog()
                {
                    Codigo = balancaTO.Codigo,
                    TagOuMensagem = "60512",
                    InfoAuxiliar = new string[] 
                    { 
                        balancaTO.Codigo
                    }
                });
                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
            else
            {
                // Clearing here, before VerificaMsgPublicitaria and VerificaTeclado run, means
                // those checks skip the cleared codes instead of logging them.
                if (!tipoBalanca.PossuiMensagem)
                {
                    balancaTO.CodMsgPublicitaria = null;
                }

                if (!tipoBalanca.PossuiTeclado)
                {
                    balancaTO.CodTeclado = null;
                }

                if (!ConfiguracaoApp.UtilizaBalancaEntradaSaida)
                {
                    if (balancaTO.CodTipoBalanca == 12 || balancaTO.CodTipoBalanca == 13 || balancaTO.CodTipoBalanca == 14)
                    {
                        LogErro.RegistraLog(new InformacoesLog()
                        {
                            Codigo = balancaTO.Codigo,
                            TagOuMensagem = "60513",
                            InfoAuxiliar = new string[] 
                            { 
                                balancaTO.Codigo
                            }
                        });
                        ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                    }
                }
            }
        }

        /// <summary>
        /// The department code must exist in the lookup; otherwise the scale is excluded.
        /// </summary>
        private void VerificaDepartamento(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            DepartamentoTO itemtos = null;
            if (DicDepartamentos.ContainsKey(balancaTO.CodDepartamento.ToString()))
            {
                itemtos = (DepartamentoTO)DicDepartamentos[balancaTO.CodDepartamento.ToString()];
            }

            if (itemtos == null)
            {
                LogErro.RegistraLog(new InformacoesLog()
                {
                    Codigo = balancaTO.Codigo,
                    TagOuMensagem = "60511",
                    InfoAuxiliar = new string[] 
                    { 
                        balancaTO.Codigo, 
                        balancaTO.CodDepartamento.ToString()}
                });
                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
        }

        /// <summary>
        /// Here finding an entry is the error: a scale whose code equals a registered transceiver
        /// code is logged and excluded.
        /// </summary>
        private void VerificaTransceptores(BalancaTO balancaTO, List<string> balancasComProblemas)
        {
            TransceptoresTO itemtos = null;
            if (DicTransceptores.ContainsKey(balancaTO.Codigo))
            {
                itemtos = (TransceptoresTO)DicTransceptores[balancaTO.Codigo];
            }

            if (itemtos != null)
            {
                LogErro.RegistraLog(new InformacoesLog()
                {
                    Codigo = balancaTO.Codigo,
                    TagOuMensagem = "60510",
                    InfoAuxiliar = new string[] 
                    {
                        balancaTO.Codigo                         
                    }
                });
                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
        }

        /// <summary>
        /// Keeps each code at most once even when several checks fail for the same scale;
        /// List.Contains is a linear scan.
        /// </summary>
        private void ArmazenaBalancaComErro(List<string> balancasComProblemas, string codigo)
        {
            if (!balancasComProblemas.Contains(codigo))
            {
                balancasComProblemas.Add(codigo);
            }
        }

        /// <summary>
        /// Returns true only when the bytes decode as an image whose runtime type is Bitmap. Any
        /// decode or stream error returns false instead of throwing. Only the decoded type is
        /// tested, so any raster format that System.Drawing decodes into a Bitmap is accepted, not
        /// only BMP data.
        /// </summary>
        private bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(imagemBytes))
                using (Image imagem = Image.FromStream(stream))
                {
                    return imagem is Bitmap;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Salva as balanças que passaram pelas validações da importação.
        /// </summary>
        /// <param name="lista">Relaçao de balanças contendo apenas aquelas que foram validas pelo processo parcial da importação.</param>
        private void Salva(List<AbstractTO> lista)
        {
            // The progress phase is opened only for a non-empty list, which ProcessaImportacao
            // already guarantees.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "60523");
                BarraProgresso.ExibeProgresso("60523");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (var itemtos in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                // SalvaBalanca catches its own exceptions, so one failing scale does not stop the
                // remaining saves.
                SalvaBalanca(itemtos);
            }
        }

        /// <summary>
        /// Salva a balança e associa suas mídias e imagens
        /// </summary>
        /// <param name="balancaTO"></param>
        private void SalvaBalanca(AbstractTO balancaTO)
        {
            // Steps run in order: language check, insert or update decision, copy into the shared
            // BalancaNegocio, default department, sound card compatibility, save, program load
            // number, media, and then image saves and associations. Any exception other than the
            // caught association errors stops the remaining steps for this scale and is only
            // logged.
            try
            {
                EntidadeAssociavelTO entidadeAssociavel;
                BalancaTO BalancaTO;
                var negociodb = this.Balanca;
                var balanca = (BalancaTO)balancaTO;
                var devealterarNumeroCargaPrograma = false;

                // Throws DadosInvalidosException before anything is written, so a scale without
                // support for the current language is skipped and logged below.
                VerificaSeBalancaPossueSuporteParaOIdiomaAtual(negociodb, balanca);
                
                // The shared object must be reset for every scale; otherwise the flag from a
                // previous update would carry over.
                negociodb.NovoRegistro = true;

                if (this.ListaBalancasCadastrados.ContainsKey(balancaTO.Codigo))
                {
                    negociodb.NovoRegistro = false;

                    BalancaTO = (BalancaTO)this.ListaBalancasCadastrados[balanca.Codigo];
                    // The database load numbers are kept so an import does not reset them.
                    balanca.NumeroCargaBalanca = BalancaTO.NumeroCargaBalanca;
                    balanca.NumeroCargaPrograma = BalancaTO.NumeroCargaPrograma;
                    // Example: if the imported IP differs from the stored one, the status becomes
                    // Desatualizada; with the same IP the stored status is kept.
                    balanca.EstadoUltimaCom = (balanca.EnderecoIP != BalancaTO.EnderecoIP ? EstadoBalancaControleEnum.Desatualizada : BalancaTO.EstadoUltimaCom);

                    // Compares the stored TO with the imported one before AtualizaDados copies the
                    // import into the business object.
                    devealterarNumeroCargaPrograma = BalancaNegocio.VerificaSeDeveAlterarNumeroCargaPrograma(BalancaTO, balanca);
                }

                negociodb.AtualizaDados(balanca);

                // When the copied data brings no department associations, the scale is linked to
                // its own CodDepartamento so it has at least one.
                if (negociodb.ListaDeptosAssociados.Count == 0)
                {
                    DeptosBalancaTO deptoBalancaTO = new DeptosBalancaTO();
                    deptoBalancaTO.CodigoBalanca = Convert.ToInt32(negociodb.Codigo);
                    deptoBalancaTO.CodigoDepto = negociodb.CodDepartamento;
                    negociodb.ListaDeptosAssociados.Add(deptoBalancaTO);
                }

                if (negociodb.CodCartaoSom != null)
                {
                    TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(NumeroUnidadeNegocio);
                    tipoBalancaNegocio.Conexao = ConexaoBD;
                    // An existing sound card that does not fit the scale type is dropped silently;
                    // the scale is still saved.
                    if (!tipoBalancaNegocio.ExisteCompatibilidadeCartaoSom((int)negociodb.CodCartaoSom, negociodb.CodTipoBalanca))
                    {
                        negociodb.CodCartaoSom = null;
                    }
                }

                negociodb.Salva();
                // Runs only after Salva so the program load number is updated on the row just
                // written.
                if (devealterarNumeroCargaPrograma)
                {
                    negociodb.AtualizaNumeroCargaPrograma(negociodb.CodBalanca);
                }

                // Media are associated after the save, when the scale row exists.
                AssociaMidiasBalanca(negociodb, balanca);

                // Verifica se a imagem foi associada
                if (FImagemCabecalho.ContainsKey(balancaTO.Codigo) && FImagensSalvas.Add(FImagemCabecalho[balancaTO.Codigo].Codigo))
                {
                    // Only scales whose header came from a file have an entry. The
                    // FImagensSalvas.Add in the condition makes sure an image shared by several
                    // scales is saved once.
                    FImagemCabecalho[balancaTO.Codigo].Salva();
                }

                // Verifica se a imagem foi associada
                if (FImagemRodape.ContainsKey(balancaTO.Codigo) && FImagensSalvas.Add(FImagemRodape[balancaTO.Codigo].Codigo))
                {
                    FImagemRodape[balancaTO.Codigo].Salva();
                }

                // Runs for both registered header images and those just saved from a file, since
                // both keep a non-null code on the TO. Association errors are logged and do not
                // undo the scale save.
                if (((BalancaTO)balancaTO).CodImagemCabecalho != null)
                {
                    entidadeAssociavel = new EntidadeAssociavelTO();
                    entidadeAssociavel.CodBalanca = Convert.ToInt32(negociodb.Codigo);
                    entidadeAssociavel.CodEntidade = (int)((BalancaTO)balancaTO).CodImagemCabecalho;
                    entidadeAssociavel.Manual = true;

                    try
                    {
                        BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                        balancaImagemNegocio.Conexao = ConexaoBD;
                        balancaImagemNegocio.AssociaBalanca(entidadeAssociavel);

                    }
                    catch (ErroAssociacaoException exc)
                    {
                        LogErro.GravaLogErro(exc.Message, new string[] { entidadeAssociavel.CodEntidade.ToString(), entidadeAssociavel.CodBalanca.ToString() });
                    }
                    catch (SemEspacoAssociacaoException exc)
                    {
                        // The space-shortage message gets the translated text for tag 106505 as
                        // its first argument, followed by the image and scale codes.
                        var MSG = TraducaoAlnolor.TraduzTagCache("106505");
                        LogErro.GravaLogErro(exc.Message, new string[] { MSG, entidadeAssociavel.CodEntidade.ToString(), entidadeAssociavel.CodBalanca.ToString() });
                    }
                }

                // Same association step for the footer image, with the same handling of the two
                // association exceptions.
                if (((BalancaTO)balancaTO).CodImagemRodape != null)
                {
                    entidadeAssociavel = new EntidadeAssociavelTO();
                    entidadeAssociavel.CodBalanca = Convert.ToInt32(negociodb.Codigo);
                    entidadeAssociavel.CodEntidade = (int)((BalancaTO)balancaTO).CodImagemRodape;
                    entidadeAssociavel.Manual = true;

                    try
                    {
                        BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                        balancaImagemNegocio.Conexao = ConexaoBD;
                        balancaImagemNegocio.AssociaBalanca(entidadeAssociavel);
                    }
                    catch (ErroAssociacaoException exc)
                    {
                        LogErro.GravaLogErro(exc.Message, new string[] {entidadeAssociavel.CodEntidade.ToString(), entidadeAssociavel.CodBalanca.ToString() });
                    }
                    catch (SemEspacoAssociacaoException exc)
                    {
                        var MSG = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("106505"));
                        LogErro.GravaLogErro(exc.Message, new string[] { MSG, entidadeAssociavel.CodEntidade.ToString(), entidadeAssociavel.CodBalanca.ToString() });
                    }
                }
            }
            catch (DadosInvalidosException e)
            {
                // Validation errors are logged with their translated message only; the scale code
                // is not put into this entry.
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.TagOuMensagem = e.MensagemTraduzida;
                LogErro.RegistraLog(infoLog);
            }
            catch (Exception e)
            {
                // Any other failure is logged with the translated tag 60501 formatted with the
                // scale code, then the exception message.
                LogErro.GravaLogErro(String.Format(TraducaoAlnolor.TraduzTagCache("60501"), balancaTO.Codigo) + " " + e.Message);
            }
        }

        /// <summary>
        /// Reads the default language for CodigoLojaOuMatriz and asks BalancaNegocio whether the
        /// imported scale supports it. If it does not, the DadosInvalidosException carries the
        /// scale code and the language description and is caught in SalvaBalanca.
        /// </summary>
        private static void VerificaSeBalancaPossueSuporteParaOIdiomaAtual(BalancaNegocio balancaNegocio, BalancaTO balancaImportada)
        {
            IdiomaTO idiomaAtual;
            using (IdiomaNegocio idiomaNegocio = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                idiomaAtual = idiomaNegocio.SelecionaDefault();
            }
            if (!balancaNegocio.VerificaSeBalancaPossueSuporteParaOIdiomaAtual(Convert.ToInt32(idiomaAtual.Codigo), balancaImportada))
            {
                throw new DadosInvalidosException("116830",
                    new object[] { balancaImportada.Codigo, idiomaAtual.Descricao });
            }
        }

        /// <summary>
        /// Works only when the saved business object has associated media. It reloads the scale and
        /// builds a list holding just the imported TO, with an empty family list. It removes every
        /// media item now associated with the scale in the database, then associates the media list
        /// taken from the reloaded object. Finally it updates the program load number for the
        /// scale.
        /// </summary>
        private void AssociaMidiasBalanca(BalancaNegocio balancaNegocio, BalancaTO balancaImportada)
        {
            if (balancaNegocio.ListaMidiasAssociadas != null && balancaNegocio.ListaMidiasAssociadas.Count > 0)
            {
                List<BalancaTO> listaBalancas = new List<BalancaTO>();
                List<FamiliaBalancaMGV3Enum> listaFamilias = new List<FamiliaBalancaMGV3Enum>();
                balancaNegocio.SelecionaPorCodigo(Convert.ToInt32(balancaNegocio.Codigo), true);

                if (balancaImportada != null)
                {
                    listaBalancas.Add(balancaImportada);
                }

                // The association list is read after SelecionaPorCodigo, so it reflects the
                // reloaded object.
                List<AbstractTO> listaDadosAssociacao = balancaNegocio.ListaMidiasAssociadas.Cast<AbstractTO>().ToList();
                List<int> codigosBalancas = listaBalancas.Select(x => Convert.ToInt32(x.Codigo)).ToList();
                List<int> dadosDesassociacao = null;

                // The null passed in is returned unchanged when the scale has no media in the
                // database, which skips the removal step.
                dadosDesassociacao = ObtemMidiasASeremDesassociadas(balancaNegocio, dadosDesassociacao);

                if (dadosDesassociacao != null && dadosDesassociacao.Any())
                {
                    balancaNegocio.DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.Nao, dadosDesassociacao,
                        TipoDadoEnum.MidiaMGV7x, codigosBalancas, listaFamilias);
                }

                // Associations are made even when nothing was removed, with automatic association
                // turned off.
                balancaNegocio.AssociaDadosBalancas(listaDadosAssociacao, TipoDadoEnum.MidiaMGV7x, listaBalancas, listaFamilias,
                    AssociacaoAutomaticaEnum.Nao);

                foreach (var balanca in listaBalancas)
                {
                    balancaNegocio.AtualizaNumeroCargaPrograma(balanca);
                }
            }
        }

        /// <summary>
        /// Returns the codes of every media item the database currently associates with the scale,
        /// or the incoming list (null here) when there are none.
        /// </summary>
        private List<int> ObtemMidiasASeremDesassociadas(BalancaNegocio balancaNegocio, List<int> dadosDesassociacao)
        {
            using (MidiaNegocio midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
            {
                List<MidiaTO> listaMidiasAssociadas = midiaNegocio.ConsultaMidiasAssociadasBalanca(Convert.ToInt32(balancaNegocio.Codigo));

                if (listaMidiasAssociadas != null && listaMidiasAssociadas.Any())
                {
                    dadosDesassociacao = listaMidiasAssociadas.Select(p => Convert.ToInt32(p.Codigo)).ToList();
                }
            }

            return dadosDesassociacao;
        }

        /// <summary>
        /// Retorna a descrição da entidade que esta sendo preenchida no arquivo importado
        /// </summary>
        /// <returns>A descrição da entidade que esta sendo preenchida no arquivo importado</returns>
        protected override string DescricaoEntidade()
        {
            // Translates tag 110013 once and caches it; every later call, including those from the
            // progress setup, returns the cached text.
            if (string.IsNullOrEmpty(FDescricaoEntidade))
            {
                TraducaoAlnolor traducaoCultura = TraducaoAlnolor.ObtemInstancia();
                FDescricaoEntidade = traducaoCultura.TraduzTag(Convert.ToInt32("110013"));
            }

            return FDescricaoEntidade;
        }

        /// <summary>
        /// Retorna a descrição da entidade que esta sendo preenchida no arquivo importado
        /// </summary>
        /// <returns>A descrição da entidade que esta sendo preenchida no arquivo importado</returns>
        public string DescricaoEntidadeBalanca()
        {
            return DescricaoEntidade();
        }

        #endregion
    }
}
