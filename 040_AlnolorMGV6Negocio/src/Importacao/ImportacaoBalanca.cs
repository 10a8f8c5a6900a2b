/*
 * Imports scale records into the database for one business unit, validating each against stored
 * reference data and saving only those that pass every blocking check. ProcessaImportacao drives
 * the run: it drops codes repeated in the file, runs the Verifica* checks on each remaining scale,
 * optionally deletes stored scales absent from the file, and then calls Salva/SalvaBalanca for the
 * scales left. The checks share a list of failing scale codes and two per-scale maps of new header
 * and footer images, which SalvaBalanca later uses to save images and links. Reference tables are
 * loaded lazily once per instance into dictionaries keyed by code string, so every lookup in one
 * run sees the same snapshot. Problems are written to the import error log through LogErro rather
 * than thrown, so one bad scale does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Works as a step of ImportacaoTemplateAbstract: the base supplies NumeroUnidadeNegocio,
    /// ConexaoBD, LogErro, the progress objects and ListaCodigosDuplicados, and calls the
    /// overridden ProcessaImportacao and DescricaoEntidade.
    /// </summary>
    public class ImportacaoBalanca : ImportacaoTemplateAbstract
    {
        #region Declarações privadas

        /// <summary>
        /// Backing fields for the lazily built business objects below; each is created once, on
        /// first use, and then reused for every scale in the run.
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
        /// New header images found as BMP files during validation, keyed by the scale code that
        /// references them and saved in SalvaBalanca only if that scale is saved. Keys are unique
        /// because the import dictionary already holds each scale code once.
        /// </summary>
        private Dictionary<String, ImagemNegocio> FImagemCabecalho = new Dictionary<String, ImagemNegocio>();
        /// <summary>
        /// New footer images, keyed by scale code like FImagemCabecalho.
        /// </summary>
        private Dictionary<String, ImagemNegocio> FImagemRodape = new Dictionary<String, ImagemNegocio>();
        /// <summary>
        /// Codes of images already saved in this run, so an image shared by several scales is
        /// written once; e.g. scales 3 and 4 both pointing to new image 7 save image 7 only while
        /// saving scale 3.
        /// </summary>
        private HashSet<String> FImagensSalvas = new HashSet<String>();

        /// <summary>
        /// Lookup tables keyed by code string, filled on first read from the database; a null field
        /// means "not loaded yet".
        /// </summary>
        private IDictionary<String, AbstractTO> FListaBalancasCadastradas;
        private IDictionary<String, AbstractTO> FDicTransceptores;
        private IDictionary<String, AbstractTO> FDicDepartamentos;
        private IDictionary<String, AbstractTO> FDicTipoBalanca;
        private IDictionary<String, AbstractTO> FDicMeioComunicacao;
        private IDictionary<String, AbstractTO> FDicParametroBalanca;
        private IDictionary<String, AbstractTO> FDicTextoGenerico;
        private IDictionary<String, AbstractTO> FDicImagem;
        private IDictionary<String, AbstractTO> FDicMsgPublicitaria;
        private IDictionary<String, AbstractTO> FDicTeclado;
        private IDictionary<String, AbstractTO> FDicCartaoSom;
        /// <summary>
        /// Cached translated entity name; filled by DescricaoEntidade.
        /// </summary>
        private String FDescricaoEntidade = String.Empty;

        #endregion

        #region Propriedades

        /// <summary>
        /// Shared business object for scales; SalvaBalanca and the delete step in
        /// ProcessaImportacao both reuse it, resetting Codigo or NovoRegistro before each use.
        /// </summary>
        private BalancaNegocio Balanca
        {
            get
            {
                if (FBalancaNegocio == null)
                {
                    // Binding the connection right after construction lets every call through this
                    // object run on the importer's ConexaoBD; a later change to ConexaoBD does not
                    // reach an instance already built.
                    FBalancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
                    FBalancaNegocio.Conexao = ConexaoBD;
                }
                return FBalancaNegocio;
            }
        }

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

        public TextoGenericoNegocio TextoGenerico
        {
            get
            {
                if (FTextoGenericoNegocio == null)
                {
                    FTextoGenericoNegocio = new TextoGenericoNegocio(this.NumeroUnidadeNegocio);
                    FTextoGenericoNegocio.Conexao = ConexaoBD;
                }
                return FTextoGenericoNegocio;
            }
        }

        /// <summary>
        /// Snapshot of the scales stored before the import, loaded once through its own
        /// BalancaNegocio instance. It is not refreshed after deletes or saves, so SalvaBalanca's
        /// new-or-update decision always reflects the state at first read.
        /// </summary>
        private IDictionary<String, AbstractTO> ListaBalancasCadastrados
        {
            get
            {
                if (FListaBalancasCadastradas == null)
                {
                    FListaBalancasCadastradas = new BalancaNegocio(NumeroUnidadeNegocio)
                    {
                        Conexao = ConexaoBD
                    }.SelecionaDicionarioTOs();
                }
                return FListaBalancasCadastradas;
            }
        }

        /// <summary>
        /// The public setters let a caller supply a preloaded table; assigning null makes the next
        /// read query the database again.
        /// </summary>
        public IDictionary<String, AbstractTO> DicTransceptores
        {
            get
            {
                // Keyed by transceiver code; VerificaTransceptores looks up scale codes in it.
                if (FDicTransceptores == null)
                    FDicTransceptores = Transceptores.SelecionaDicionarioTOs();

                return FDicTransceptores;
            }
            set { FDicTransceptores = value; }
        }

        public IDictionary<String, AbstractTO> DicDepartamentos
        {
            get
            {
                if (FDicDepartamentos == null)
                    FDicDepartamentos = Departamento.SelecionaDicionarioTOs();

                return FDicDepartamentos;
            }
            set { FDicDepartamentos = value; }
        }

        public IDictionary<String, AbstractTO> DicTipoBalanca
        {
            get
            {
                if (FDicTipoBalanca == null)
                    FDicTipoBalanca = TipoBalanca.SelecionaDicionarioTOs(false);

                return FDicTipoBalanca;
            }
            set { FDicTipoBalanca = value; }
        }

        public IDictionary<String, AbstractTO> DicMeioComunicacao
        {
            get
            {
                if (FDicMeioComunicacao == null)
                    FDicMeioComunicacao = MeioComunicacao.SelecionaDicionarioTOs();

                return FDicMeioComunicacao;
            }
            set { FDicMeioComunicacao = value; }
        }

        public IDictionary<String, AbstractTO> DicParametroBalanca
        {
            get
            {
                if (FDicParametroBalanca == null)
                    FDicParametroBalanca = ParametroBalanca.SelecionaDicionarioTOs();

                return FDicParametroBalanca;
            }
            set { FDicParametroBalanca = value; }
        }

        public IDictionary<String, AbstractTO> DicTextoGenerico
        {
            get
            {
                if (FDicTextoGenerico == null)
                    FDicTextoGenerico = TextoGenerico.SelecionaDicionarioTOs();

                return FDicTextoGenerico;
            }
            set { FDicTextoGenerico = value; }
        }


        public IDictionary<String, AbstractTO> DicImagem
        {
            get
            {
                if (FDicImagem == null)
                {
                    // Image, advertising message, keyboard and sound card tables use a throwaway
                    // business object, since only the dictionary is kept.
                    ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    imagemNegocio.Conexao = ConexaoBD;
                    FDicImagem = imagemNegocio.SelecionaDicionarioTOs();
                }
                return FDicImagem;
            }
            set { FDicImagem = value; }
        }

        public IDictionary<String, AbstractTO> DicMsgPublicitaria
        {
            get
            {
                if (FDicMsgPublicitaria == null)
                {
                    MensagemPublicitariaNegocio msgPublicitariaNegocio = new MensagemPublicitariaNegocio(NumeroUnidadeNegocio);
                    msgPublicitariaNegocio.Conexao = ConexaoBD;
                    FDicMsgPublicitaria = msgPublicitariaNegocio.SelecionaDicionarioTOs();
                }
                return FDicMsgPublicitaria;
            }
            set { FDicMsgPublicitaria = value; }
        }

        public IDictionary<String, AbstractTO> DicTeclado
        {
            get
            {
                if (FDicTeclado == null)
                {
                    TecladoNegocio tecladoNegocio = new TecladoNegocio(NumeroUnidadeNegocio);
                    tecladoNegocio.Conexao = ConexaoBD;
                    FDicTeclado = tecladoNegocio.SelecionaDicionarioTOs();
                }
                return FDicTeclado;
            }
            set { FDicTeclado = value; }
        }

        public IDictionary<String, AbstractTO> DicCartaoSom
        {
            get
            {
                if (FDicCartaoSom == null)
                {
                    CartaoSomNegocio cartaoSomNegocio = new CartaoSomNegocio(NumeroUnidadeNegocio);
                    cartaoSomNegocio.Conexao = ConexaoBD;
                    FDicCartaoSom = cartaoSomNegocio.SelecionaDicionarioTOs();
                }
                return FDicCartaoSom;
            }
            set { FDicCartaoSom = value; }
        }
        #endregion

        /// <summary>
        /// Sends this importer's errors to a log file of its own and tags them with the business
        /// unit.
        /// </summary>
        public ImportacaoBalanca(ILayoutArquivo layoutArquivo, Int32 unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoBalanca.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Runs in three phases: a pass over the file that removes repeated codes, a validation
        /// pass that builds the list of failing codes, and a save pass over the codes that passed.
        /// Between validation and saving, Substituir mode deletes stored scales that are not in the
        /// import.
        /// </summary>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // The entity name from DescricaoEntidade and the count feed the import status;
            // "116601" is the message tag passed to both status and progress bar.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            Dictionary<String, AbstractTO> dicBalancaImportada = new Dictionary<String, AbstractTO>();
            // Codes the base class reports as repeated in the list; any scale with such a code is
            // left out of the import entirely, not just its later copies.
            Dictionary<String, Int32> dicCodigosDuplicados = ListaCodigosDuplicados(lista);
            // Remembers which repeated codes were already logged, so each repeated code produces
            // one log entry however many times it occurs.
            Dictionary<string, int> dicCodigosDuplicadosProcessados = new Dictionary<string, int>();
            Dictionary<String, BalancaTO> dicEnderecoIpDuplicados = new Dictionary<String, BalancaTO>();

            foreach (AbstractTO balancaTO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                // Example: codes 1, 2, 2 with "2" reported as repeated give one "60505" entry for
                // 2 and a dictionary holding only scale 1.
                if (dicCodigosDuplicados.ContainsKey(balancaTO.Codigo))
                {
                    if (!dicCodigosDuplicadosProcessados.ContainsKey(balancaTO.Codigo))
                    {
                        dicCodigosDuplicadosProcessados.Add(balancaTO.Codigo, 0);

                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = balancaTO.Codigo;
                        infoLog.TagOuMensagem = "60505";
                        infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo };
                        LogErro.RegistraLog(infoLog);
                    }
                }
                else
                {
                    // Unique codes only reach this point, so Add cannot meet an existing key.
                    dicBalancaImportada.Add(balancaTO.Codigo, balancaTO);
                }

                // Every item is cast to BalancaTO, so the list must contain only scale records.
                BalancaTO balanca = (BalancaTO)balancaTO;
                if (!dicEnderecoIpDuplicados.ContainsKey(balanca.EnderecoIP))
                {
                    dicEnderecoIpDuplicados.Add(balanca.EnderecoIP, balanca);
                }
            }
            BarraProgresso.FinalizaProgresso();

            List<String> balancasComProblemas = new List<string>();

            List<AbstractTO> balancasParaSalvar = new List<AbstractTO>(dicBalancaImportada.Values);

            // The order of checks matters: VerificaTipoBalanca clears the message and keyboard
            // codes when the type lacks them, so the later VerificaMsgPublicitaria and
            // VerificaTeclado skip those nulls. Checks that only clear an optional code let the
            // scale through; checks that call ArmazenaBalancaComErro block it.
            foreach (BalancaTO balancaTO in balancasParaSalvar)
            {
                VerificaTransceptores(balancaTO, balancasComProblemas);
                VerificaDepartamento(balancaTO, balancasComProblemas);
                VerificaTipoBalanca(balancaTO, balancasComProblemas);
                VerificaMeioComunicacao(balancaTO, balancasComProblemas);
                VerificaParametroBalanca(balancaTO, balancasComProblemas);

                // The RAM code is taken from the scale type before VerificaEtiqueta runs,
                // replacing whatever the file carried.
                balancaTO.CodQtdMemoriaRAM = TipoBalanca.RetornaCodigoMemoriaRam(balancaTO.CodTipoBalanca);
                VerificaEtiqueta(balancaTO, balancasComProblemas);
                VerificaTexto(balancaTO, balancasComProblemas);
                VerificaEnderecoIP(balancaTO, balancasComProblemas);
                VerificaImagemCabecalho(balancaTO, balancasComProblemas);
                VerificaImagemRodape(balancaTO, balancasComProblemas);
                VerificaMsgPublicitaria(balancaTO, balancasComProblemas);
                VerificaTeclado(balancaTO, balancasComProblemas);
                VerificaCartaoSom(balancaTO, balancasComProblemas);
            }

            // Substituir mode makes the file the full list of scales: every stored scale whose
            // code is not a key of the import dictionary is deleted. Scales that failed validation
            // are still keys, so they are neither deleted nor saved; a stored code that appeared
            // only as a repeat in the file is not a key and is deleted.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Balanca] == ManutencaoArquivoEnum.Substituir)
            {
                foreach (AbstractTO balanca in ListaBalancasCadastrados.Values)
                {
                    if (!dicBalancaImportada.ContainsKey(balanca.Codigo))
                    {
                        // The shared Balanca object is pointed at each code in turn before Exclui,
                        // so the delete acts on that code.
                        Balanca.Codigo = balanca.Codigo;
                        Balanca.Exclui();
                    }
                }
            }

            // Keeps the file order of the surviving scales while dropping every code that any
            // check marked as failing.
            List<AbstractTO> balancasParaSalvarSelecionadas = new List<AbstractTO>();
            foreach (AbstractTO balanca in balancasParaSalvar)
            {
                if (!balancasComProblemas.Contains(balanca.Codigo))
                {
                    balancasParaSalvarSelecionadas.Add(balanca);
                }
            }

            if (balancasParaSalvarSelecionadas.Count > 0)
            {
                Salva(balancasParaSalvarSelecionadas);
            }
        }

        /// <summary>
        /// Optional sound card check: an unknown code is logged with tag "60553" and cleared, and
        /// the scale is still imported. SalvaBalanca later also clears a known code that is
        /// incompatible with the scale type.
        /// </summary>
        private void VerificaCartaoSom(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            if (balancaTO.CodCartaoSom != null)
            {
                // Nullable codes are matched via ToString against the string keys of the lookup
                // tables.
                if (!DicCartaoSom.ContainsKey(balancaTO.CodCartaoSom.ToString()))
                {
                    InformacoesLog infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = "60553";
                    infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodCartaoSom.ToString() };
                    LogErro.RegistraLog(infoLog);

                    balancaTO.CodCartaoSom = null;
                }
            }
        }

        /// <summary>
        /// Optional advertising message check: an unknown code is logged and cleared without
        /// blocking the scale.
        /// </summary>
        private void VerificaMsgPublicitaria(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            if (balancaTO.CodMsgPublicitaria != null)
            {
                if (!DicMsgPublicitaria.ContainsKey(balancaTO.CodMsgPublicitaria.ToString()))
                {
                    InformacoesLog infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = "60551";
                    infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodMsgPublicitaria.ToString() };
                    LogErro.RegistraLog(infoLog);

                    balancaTO.CodMsgPublicitaria = null;
                }
            }
        }

        /// <summary>
        /// Optional keyboard check: an unknown code is logged and cleared without blocking the
        /// scale.
        /// </summary>
        private void VerificaTeclado(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            if (balancaTO.CodTeclado != null)
            {
                if (!DicTeclado.ContainsKey(balancaTO.CodTeclado.ToString()))
                {
                    InformacoesLog infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = "60552";
                    infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodTeclado.ToString() };
                    LogErro.RegistraLog(infoLog);

                    balancaTO.CodTeclado = null;
                }
            }

        }

        /// <summary>
        /// Decides the footer image link for one scale. -1 removes the stored footer link and
        /// leaves no code; null or 0 means nothing to do; an image already in DicImagem is accepted
        /// as a footer, dropped when positioned for both ends, or rejected when it is a header
        /// image; an unknown code is looked up as a BMP file to be created as a new image.
        /// </summary>
        private void VerificaImagemRodape(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            if (balancaTO.CodImagemRodape == -1)
            {
                // Converting Codigo with Convert.ToInt32 means the scale code must be numeric
                // here.
                using (BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio))
                {
                    balancaImagemNegocio.DesassociaImagem(Convert.ToInt32(balancaTO.Codigo), PosicionamentoImagemEnum.Rodape);
                    // After the code is cleared, the check below sees null and stops.
                    balancaTO.CodImagemRodape = null;
                }
            }

            if (balancaTO.CodImagemRodape != null && balancaTO.CodImagemRodape != 0)
            {
                ImagemTO imagemTO = null;
                if (DicImagem.ContainsKey(balancaTO.CodImagemRodape.ToString()))
                    imagemTO = (ImagemTO)DicImagem[balancaTO.CodImagemRodape.ToString()];

                if (imagemTO != null)
                {
                    // An image positioned for both ends is not linked as a footer; clearing the
                    // code also keeps SalvaBalanca from creating a footer link.
                    if (imagemTO.Posicionamento == PosicionamentoImagemEnum.Todos)
                    {
                        balancaTO.CodImagemRodape = null;
                    }
                    else if (imagemTO.Posicionamento == PosicionamentoImagemEnum.Cabecalho)
                    {
                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = balancaTO.Codigo;
                        infoLog.TagOuMensagem = "60550";
                        infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodImagemRodape.ToString() };
                        LogErro.RegistraLog(infoLog);

                        ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                    }
                }
                else
                {
                    // The image code doubles as the file name: code 7 becomes "7.BMP" in the
                    // configured import images folder, or in the application base directory when
                    // that folder does not exist.
                    String nomeImagem = balancaTO.CodImagemRodape.ToString();
                    String caminhoImagemCompletoBMP = (Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens) ?
                        ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + Path.DirectorySeparatorChar + nomeImagem + ".BMP" :
                        AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + nomeImagem + ".BMP");

                    // The file must exist and decode to a bitmap; the bytes are read again below
                    // to fill the new image.
                    if (File.Exists(caminhoImagemCompletoBMP) && VerificaImagem(File.ReadAllBytes(caminhoImagemCompletoBMP)))
                    {
                        ImagemNegocio imagemNovo = new ImagemNegocio(this.NumeroUnidadeNegocio)
                        {
                            Conexao = ConexaoBD,
                            Data = new DateTime(),
                            Codigo = balancaTO.CodImagemRodape.ToString(),
                            Nome = balancaTO.CodImagemRodape.ToString() + ".BMP",
                            Posicionamento = PosicionamentoImagemEnum.Rodape,
                            Imagem = File.ReadAllBytes(caminhoImagemCompletoBMP),
                            NovoRegistro = true
                        };
                        {
                            // Only queued here; the image is written in SalvaBalanca after the
                            // scale itself is saved, and never if the scale is blocked.
                            this.FImagemRodape.Add(balancaTO.Codigo, imagemNovo);
                        }
                    }
                    else
                    {
                        // A missing or undecodable file drops the footer reference without
                        // blocking the scale.
                        balancaTO.CodImagemRodape = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as VerificaImagemRodape for the header slot: -1 unlinks, an image for both
        /// ends is dropped, a footer-only image blocks the scale, and an unknown code is read from
        /// "&lt;code&gt;.BMP".
        /// </summary>
        private void VerificaImagemCabecalho(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            if (balancaTO.CodImagemCabecalho == -1)
            {
                using (BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio))
                {
                    balancaImagemNegocio.DesassociaImagem(Convert.ToInt32(balancaTO.Codigo), PosicionamentoImagemEnum.Cabecalho);
                    balancaTO.CodImagemCabecalho = null;
                }
            }

            if (balancaTO.CodImagemCabecalho != null && balancaTO.CodImagemCabecalho != 0)
            {
                ImagemTO imagemTO = null;
                if (DicImagem.ContainsKey(balancaTO.CodImagemCabecalho.ToString()))
                    imagemTO = (ImagemTO)DicImagem[balancaTO.CodImagemCabecalho.ToString()];

                if (imagemTO != null)
                {
                    if (imagemTO.Posicionamento == PosicionamentoImagemEnum.Todos)
                    {
                        balancaTO.CodImagemCabecalho = null;
                    }
                    else if (imagemTO.Posicionamento == PosicionamentoImagemEnum.Rodape)
                    {
                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = balancaTO.Codigo;
                        infoLog.TagOuMensagem = "60549";
                        infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodImagemCabecalho.ToString() };
                        LogErro.RegistraLog(infoLog);

                        ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                    }
                }
                else
                {
                    String nomeImagem = balancaTO.CodImagemCabecalho.ToString();
                    String caminhoImagemCompletoBMP = (Directory.Exists(ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens) ?
                        ConfiguracaoApp.FConfiguracaoAplicacaoTO.PastaImportacaoImagens + Path.DirectorySeparatorChar + nomeImagem + ".BMP" :
                        AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + nomeImagem + ".BMP");

                    if (File.Exists(caminhoImagemCompletoBMP) && VerificaImagem(File.ReadAllBytes(caminhoImagemCompletoBMP)))
                    {
                        ImagemNegocio imagemNovo = new ImagemNegocio(this.NumeroUnidadeNegocio)
                        {
                            Conexao = ConexaoBD,
                            Data = new DateTime(),
                            Codigo = balancaTO.CodImagemCabecalho.ToString(),
                            Nome = balancaTO.CodImagemCabecalho.ToString() + ".BMP",
                            Posicionamento = PosicionamentoImagemEnum.Cabecalho,
                            Imagem = File.ReadAllBytes(caminhoImagemCompletoBMP),
                            NovoRegistro = true
                        };
                        {
                            this.FImagemCabecalho.Add(balancaTO.Codigo, imagemNovo);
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
        /// Blocks a scale whose IP address is already stored for a different scale code.
        /// SelecionaPorEnderecoIP gives -1 when no scale has that IP; e.g. stored scale 5 holding
        /// the IP blocks an imported scale 8 with it, but not a reimport of scale 5. An empty or
        /// null IP skips the check.
        /// </summary>
        private void VerificaEnderecoIP(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            if (!String.IsNullOrEmpty(balancaTO.EnderecoIP))
            {
                Int32 codBalancaComMesmoIP = Balanca.SelecionaPorEnderecoIP(balancaTO.EnderecoIP);
                if (codBalancaComMesmoIP != -1 && codBalancaComMesmoIP != Convert.ToInt32(balancaTO.Codigo))
                {
                    InformacoesLog infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = "60522";
                    infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.EnderecoIP };
                    LogErro.RegistraLog(infoLog);

                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                }
            }
        }

        /// <summary>
        /// Optional text check: an unknown generic text code is logged with "60547" and cleared,
        /// without blocking.
        /// </summary>
        private void VerificaTexto(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            if (balancaTO.CodTexto != null)
            {
                if (!DicTextoGenerico.ContainsKey(balancaTO.CodTexto.ToString()))
                {
                    InformacoesLog infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = "60547";
                    infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodTexto.ToString() };
                    LogErro.RegistraLog(infoLog);

                    balancaTO.CodTexto = null;
                }
            }
        }

        /// <summary>
        /// Requires a label. With a null label code, or one the label lookup does not find, the
        /// scale is blocked with "60520". For non network-MGVIII types the label must also have a
        /// store label record, whose Codigo then replaces the label code, and must be compatible
        /// with the scale type. For network-MGVIII types the label code is cleared instead.
        /// </summary>
        private void VerificaEtiqueta(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            EtiquetaLojaTO etiquetaLoja = null;
            EtiquetaTO etiquetaSelecionada = null;

            if (balancaTO.CodEtiquetLoja != null)
            {
                // The store label is looked up by the label code; it may be null even when the
                // label exists.
                etiquetaLoja = EtiquetaLoja.SelecionaEtiquetaLojaPorEtiqueta((int)balancaTO.CodEtiquetLoja);
                etiquetaSelecionada = EtiquetaNegocio.SelecionaPorCodigo(balancaTO.CodEtiquetLoja.Value, true);
            }

            if (etiquetaSelecionada == null)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = balancaTO.Codigo;
                infoLog.TagOuMensagem = "60520";
                infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodEtiquetLoja.ToString() };
                LogErro.RegistraLog(infoLog);

                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
            else
            {
                // A missing store label blocks only non network-MGVIII scales; a network-MGVIII
                // scale with no store label falls to the final else and has its label cleared.
                if (etiquetaLoja == null && !BalancaRedeMGVIII(balancaTO.CodTipoBalanca))
                {
                    // This case is written both through GravaLogErro and as a RegistraLog entry.
                    LogErro.GravaLogErro("60554", new String[] { balancaTO.Codigo, balancaTO.CodEtiquetLoja.ToString() });

                    InformacoesLog infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = "60554";
                    infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodEtiquetLoja.ToString() };
                    LogErro.RegistraLog(infoLog);

                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                }
                else if (!BalancaRedeMGVIII(balancaTO.CodTipoBalanca))
                {
                    bool compativel = EtiquetaNegocio.ExisteCompatibilidadeModeloBalanca(balancaTO.CodTipoBalanca, etiquetaLoja.CodigoEtiqueta);
                    // From here on CodEtiquetLoja holds the store label record's code, not the
                    // label code read from the file.
                    balancaTO.CodEtiquetLoja = Convert.ToInt32(etiquetaLoja.Codigo);

                    if (!compativel)
                    {
                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = balancaTO.Codigo;
                        infoLog.TagOuMensagem = "60521";
                        infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, etiquetaLoja.CodigoEtiqueta.ToString() };
                        LogErro.RegistraLog(infoLog);

                        ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                    }
                }
                else
                {
                    balancaTO.CodEtiquetLoja = null;
                }
            }
        }

        /// <summary>
        /// RAM check for an existing scale: the stored RAM code overrides the imported one, then
        /// must match one of the RAM codes listed for the scale type. An empty list skips that
        /// match; otherwise, when a RAM code is set and the type is known, network-MGVIII types
        /// accept any RAM and clear it while other types go through ExisteCompatibilidadeMemoria.
        /// Failures are logged via GravaLogErro and block the scale.
        /// </summary>
        private void VerificaMemoria(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            if (ListaBalancasCadastrados.ContainsKey(balancaTO.Codigo))
            {
                BalancaTO balancaBanco = new BalancaTO();
                balancaBanco = (BalancaTO)ListaBalancasCadastrados[balancaTO.Codigo];
                balancaTO.CodQtdMemoriaRAM = balancaBanco.CodQtdMemoriaRAM;
            }
            List<RamTipoBalancaTO> listaMemorias = RamsTipoBalanca.SelecionaPorCodTipoBalanca(balancaTO.CodTipoBalanca);

            TipoBalancaTO tipoBalancaTO = null;
            if (DicTipoBalanca.ContainsKey(balancaTO.CodTipoBalanca.ToString()))
            {
                tipoBalancaTO = (TipoBalancaTO)DicTipoBalanca[balancaTO.CodTipoBalanca.ToString()];
            }

            bool memoriaNaoCompativel = true;

            foreach (RamTipoBalancaTO ram in listaMemorias)
            {
                if (ram.CodRam == balancaTO.CodQtdMemoriaRAM)
                {
                    memoriaNaoCompativel = false;
                    break;
                }
            }
            // The mismatch only counts when the type lists RAM options; a type with no listed
            // options passes to the next test.
            if (memoriaNaoCompativel && listaMemorias.Count > 0)
            {
                LogErro.GravaLogErro("60518", new String[] { balancaTO.Codigo });
                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
            else if (balancaTO.CodQtdMemoriaRAM != null && tipoBalancaTO != null)
            {
                bool compativelMemoria;
                if (BalancaRedeMGVIII(Convert.ToInt32(tipoBalancaTO.Codigo)))
                {
                    compativelMemoria = true;
                    balancaTO.CodQtdMemoriaRAM = null;
                }
                else
                    compativelMemoria = TipoBalanca.ExisteCompatibilidadeMemoria(tipoBalancaTO.Codigo, (int)balancaTO.CodQtdMemoriaRAM);

                if (!compativelMemoria)
                {
                    LogErro.GravaLogErro("60519", new String[] { balancaTO.Codigo });
                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                }
            }
        }

        /// <summary>
        /// The parameter set code must exist in DicParametroBalanca; otherwise the scale is blocked
        /// with "60516".
        /// </summary>
        private void VerificaParametroBalanca(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            ParametroBalancaTO parametroBalanca = null;
            if (DicParametroBalanca.ContainsKey(balancaTO.CodParametro.ToString()))
            {
                parametroBalanca = (ParametroBalancaTO)DicParametroBalanca[balancaTO.CodParametro.ToString()];
            }

            if (parametroBalanca == null)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = balancaTO.Codigo;
                infoLog.TagOuMensagem = "60516";
                infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodParametro.ToString() };
                LogErro.RegistraLog(infoLog);

                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
        }

        /// <summary>
        /// The communication medium must exist ("60514" otherwise) and be compatible with the scale
        /// type ("60515" otherwise); either failure blocks the scale.
        /// </summary>
        private void VerificaMeioComunicacao(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            MeioComunicacaoTO meioComunicacao = null;
            if (DicMeioComunicacao.ContainsKey(balancaTO.MeioComunicacao.ToString()))
            {
                meioComunicacao = (MeioComunicacaoTO)DicMeioComunicacao[balancaTO.MeioComunicacao.ToString()];
            }

            if (meioComunicacao == null)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = balancaTO.Codigo;
                infoLog.TagOuMensagem = "60514";
                infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.MeioComunicacao.ToString() };
                LogErro.RegistraLog(infoLog);

                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
            else
            {
                Boolean compativel = MeioComunicacao.ExisteCompatibilidadeModeloBalanca(balancaTO.CodTipoBalanca, meioComunicacao.Codigo);
                if (!compativel)
                {

                    InformacoesLog infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = "60515";
                    infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.MeioComunicacao.ToString() };
                    LogErro.RegistraLog(infoLog);

                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                }
            }
        }

        /// <summary>
        /// An unknown scale type blocks the scale with "60512". For a known type, message and
        /// keyboard codes are cleared when the type has no message or keyboard support.
        /// </summary>
        private void VerificaTipoBalanca(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            TipoBalancaTO tipoBalanca = null;
            if (DicTipoBalanca.ContainsKey(balancaTO.CodTipoBalanca.ToString()))
            {
                tipoBalanca = (TipoBalancaTO)DicTipoBalanca[balancaTO.CodTipoBalanca.ToString()];
            }

            if (tipoBalanca == null)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = balancaTO.Codigo;
                infoLog.TagOuMensagem = "60512";
                infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo };
                LogErro.RegistraLog(infoLog);

                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
            else
            {
                if (!tipoBalanca.PossuiMensagem)
                {
                    balancaTO.CodMsgPublicitaria = null;
                }
                if (!tipoBalanca.PossuiTeclado)
                {
                    balancaTO.CodTeclado = null;
                }
                // Type codes 12, 13 and 14 are blocked with "60513" unless the configuration
                // enables UtilizaBalancaEntradaSaida.
                if (!ConfiguracaoApp.UtilizaBalancaEntradaSaida && (balancaTO.CodTipoBalanca == 12 || balancaTO.CodTipoBalanca == 13 || balancaTO.CodTipoBalanca == 14))
                {
                    InformacoesLog infoLog = new InformacoesLog();
                    infoLog.Codigo = balancaTO.Codigo;
                    infoLog.TagOuMensagem = "60513";
                    infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo };
                    LogErro.RegistraLog(infoLog);

                    ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
                }
            }
        }

        /// <summary>
        /// The department code must exist in DicDepartamentos; otherwise the scale is blocked with
        /// "60511".
        /// </summary>
        private void VerificaDepartamento(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            DepartamentoTO departamento = null;
            if (DicDepartamentos.ContainsKey(balancaTO.CodDepartamento.ToString()))
            {
                departamento = (DepartamentoTO)DicDepartamentos[balancaTO.CodDepartamento.ToString()];
            }

            if (departamento == null)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = balancaTO.Codigo;
                infoLog.TagOuMensagem = "60511";
                infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo, balancaTO.CodDepartamento.ToString() };
                LogErro.RegistraLog(infoLog);

                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
        }

        /// <summary>
        /// Blocks a scale whose code is already a key in the transceiver table, so a scale and a
        /// transceiver never share a code in this import.
        /// </summary>
        private void VerificaTransceptores(BalancaTO balancaTO, List<String> balancasComProblemas)
        {
            TransceptoresTO transceptore = null;
            if (DicTransceptores.ContainsKey(balancaTO.Codigo))
            {
                transceptore = (TransceptoresTO)DicTransceptores[balancaTO.Codigo];
            }

            if (transceptore != null)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = balancaTO.Codigo;
                infoLog.TagOuMensagem = "60510";
                infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo };
                LogErro.RegistraLog(infoLog);

                ArmazenaBalancaComErro(balancasComProblemas, balancaTO.Codigo);
            }
        }

        /// <summary>
        /// Adds a code at most once, so a scale that fails several checks appears once in the list.
        /// </summary>
        private void ArmazenaBalancaComErro(List<string> balancasComProblemas, string codigo)
        {
            if (!balancasComProblemas.Contains(codigo))
            {
                balancasComProblemas.Add(codigo);
            }
        }

        /// <summary>
        /// Returns true only when the bytes decode through System.Drawing to a Bitmap; any decode
        /// exception, such as for non-image data, yields false instead of propagating.
        /// </summary>
        private bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                MemoryStream ms = new MemoryStream(imagemBytes);
                using (System.Drawing.Image imagem = System.Drawing.Image.FromStream(ms))
                {
                    return imagem is System.Drawing.Bitmap;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets up a second progress phase with tag "60523", then saves the scales one at a time;
        /// SalvaBalanca catches its own errors, so one failing scale does not stop the loop.
        /// </summary>
        private void Salva(List<AbstractTO> lista)
        {
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "60523");
                BarraProgresso.ExibeProgresso("60523");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (AbstractTO balanca in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaBalanca(balanca);
            }
        }

        /// <summary>
        /// Saves one validated scale and its related data in a fixed order: language check, record
        /// insert or update, default department, sound card compatibility, the scale record itself,
        /// media links, pending images, then header and footer links. A DadosInvalidosException
        /// logs its translated message; any other exception logs "60501" with the scale code. Steps
        /// finished before the failure are not undone here.
        /// </summary>
        private void SalvaBalanca(AbstractTO balancaTO)
        {
            try
            {
                BalancaNegocio balancaNegocio = Balanca;
                BalancaTO balanca = (BalancaTO)balancaTO;

                // Throws DadosInvalidosException when the scale cannot handle the default
                // language, which the handler below catches, so nothing for this scale is saved.
                VerificaSeBalancaPossueSuporteParaOIdiomaAtual(balancaNegocio, balanca);
                // The shared business object keeps state from the previous scale, so the
                // new-record flag is reset every time and cleared only for codes in the stored
                // snapshot.
                balancaNegocio.NovoRegistro = true;

                if (ListaBalancasCadastrados.ContainsKey(balancaTO.Codigo))
                {
                    balancaNegocio.NovoRegistro = false;
                    BalancaTO balancaCadastrada = (BalancaTO)ListaBalancasCadastrados[balanca.Codigo];
                    // Changing the IP sets the last communication state to ProntaParaProcessar;
                    // otherwise the stored state is kept. New scales keep whatever state the
                    // import carried.
                    balanca.EstadoUltimaCom = balanca.EnderecoIP != balancaCadastrada.EnderecoIP ? EstadoBalancaControleEnum.ProntaParaProcessar : balancaCadastrada.EstadoUltimaCom;
                }

                // The fields read below come from balancaNegocio, so they have to follow
                // AtualizaDados.
                balancaNegocio.AtualizaDados(balanca);

                // A scale with no department links gets one, linking it to its own department.
                if (balancaNegocio.ListaDeptosAssociados.Count == 0)
                {
                    DeptosBalancaTO deptoBalancaTO = new DeptosBalancaTO();
                    deptoBalancaTO.CodigoBalanca = Convert.ToInt32(balancaNegocio.Codigo);
                    deptoBalancaTO.CodigoDepto = balancaNegocio.CodDepartamento;
                    balancaNegocio.ListaDeptosAssociados.Add(deptoBalancaTO);
                }
                if (balancaNegocio.CodCartaoSom != null)
                {
                    // Sound card compatibility is checked against the scale type here; an
                    // incompatible card is cleared instead of blocking the save.
                    TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(NumeroUnidadeNegocio) { Conexao = ConexaoBD };
                    if (!tipoBalancaNegocio.ExisteCompatibilidadeCartaoSom((int)balancaNegocio.CodCartaoSom, balancaNegocio.CodTipoBalanca))
                    {
                        balancaNegocio.CodCartaoSom = null;
                    }
                }

                balancaNegocio.Salva();

                // Media links need the scale stored first, so this follows Salva.
                AssociaMidiasBalanca(balancaNegocio, balanca);

                // Saves a queued new image only the first time its image code is seen in this run;
                // later scales that use the same code just get the link below.
                if (this.FImagemCabecalho.ContainsKey(balancaTO.Codigo) && !FImagensSalvas.Contains(this.FImagemCabecalho[balancaTO.Codigo].Codigo))
                {
                    this.FImagemCabecalho[balancaTO.Codigo].Salva();
                    FImagensSalvas.Add(this.FImagemCabecalho[balancaTO.Codigo].Codigo);
                }
                if (this.FImagemRodape.ContainsKey(balancaTO.Codigo) && !FImagensSalvas.Contains(this.FImagemRodape[balancaTO.Codigo].Codigo))
                {
                    this.FImagemRodape[balancaTO.Codigo].Salva();
                    FImagensSalvas.Add(this.FImagemRodape[balancaTO.Codigo].Codigo);
                }

                // Any remaining header code is linked manually, whether it came from DicImagem or
                // from a newly saved BMP.
                if (((BalancaTO)balancaTO).CodImagemCabecalho != null)
                {
                    EntidadeAssociavelTO entidadeAssociavelTO = new EntidadeAssociavelTO();
                    entidadeAssociavelTO.CodBalanca = Convert.ToInt32(balancaNegocio.Codigo);
                    entidadeAssociavelTO.CodEntidade = ((BalancaTO)balancaTO).CodImagemCabecalho.Value;
                    entidadeAssociavelTO.Manual = true;
                    // Link failures are logged and do not undo the scale save.
                    try
                    {
                        BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                        balancaImagemNegocio.Conexao = ConexaoBD;
                        balancaImagemNegocio.AssociaBalanca(entidadeAssociavelTO);
                    }
                    catch (ErroAssociacaoException erroAssociacaoException)
                    {
                        LogErro.GravaLogErro(erroAssociacaoException.Message, new String[] { entidadeAssociavelTO.CodEntidade.ToString(), entidadeAssociavelTO.CodBalanca.ToString() });
                    }
                    catch(SemEspacoAssociacaoException semEspacoAssociacaoException)
                    {
                        // The out-of-space case adds the translated text of tag "106505" ahead of
                        // the image and scale codes in the log parameters.
                        string mensagemTraduzida = Comuns.Utils.TraducaoAlnolor.TraduzTagCache("106505");
                        string[] parametros = new string[] { mensagemTraduzida, entidadeAssociavelTO.CodEntidade.ToString(), entidadeAssociavelTO.CodBalanca.ToString() };
                        LogErro.GravaLogErro(semEspacoAssociacaoException.Message, parametros);
                    }
                   
                }

                if (((BalancaTO)balancaTO).CodImagemRodape != null)
                {
                    EntidadeAssociavelTO entidadeAssociavelTO = new EntidadeAssociavelTO();
                    entidadeAssociavelTO.CodBalanca = Convert.ToInt32(balancaNegocio.Codigo);
                    entidadeAssociavelTO.CodEntidade = ((BalancaTO)balancaTO).CodImagemRodape.Value;
                    entidadeAssociavelTO.Manual = true;
                    try
                    {
                        BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                        balancaImagemNegocio.Conexao = ConexaoBD;
                        balancaImagemNegocio.AssociaBalanca(entidadeAssociavelTO);
                    }
                    catch (ErroAssociacaoException erroAssociacaoException)
                    {
                        LogErro.GravaLogErro(erroAssociacaoException.Message, new String[] { entidadeAssociavelTO.CodEntidade.ToString(), entidadeAssociavelTO.CodBalanca.ToString() });
                    }
                    catch (SemEspacoAssociacaoException semEspacoAssociacaoException)
                    {
                        // Same log parameters as the header case, with tag "106505" translated
                        // through the TraducaoAlnolor instance.
                        var traducaoAlnolor = Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
                        string mensagemTraduzida = traducaoAlnolor.TraduzTag(Convert.ToInt32("106505"));
                        string[] parametros = new string[] { mensagemTraduzida, entidadeAssociavelTO.CodEntidade.ToString(), entidadeAssociavelTO.CodBalanca.ToString() };
                        LogErro.GravaLogErro(semEspacoAssociacaoException.Message, parametros);
                    }
                }
            }
            catch (DadosInvalidosException exc)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.TagOuMensagem = exc.MensagemTraduzida;
                LogErro.RegistraLog(infoLog);

            }
            catch (Exception)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = balancaTO.Codigo;
                infoLog.TagOuMensagem = "60501";
                infoLog.InfoAuxiliar = new String[] { balancaTO.Codigo };
                LogErro.RegistraLog(infoLog);
            }
        }

        /// <summary>
        /// Reads the default language for the store or head office and throws
        /// DadosInvalidosException "116830", with the scale code and the language description, when
        /// the scale does not support it.
        /// </summary>
        private static void VerificaSeBalancaPossueSuporteParaOIdiomaAtual(BalancaNegocio balancaNegocio, BalancaTO balancaImportada)
        {
            IdiomaTO idiomaTO;

            using (Alnolor.MGV6.Negocio.Persistencia.IdiomaNegocio idiomaNegocio = new Alnolor.MGV6.Negocio.Persistencia.IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                idiomaTO = idiomaNegocio.SelecionaDefault();
            }

            if (!balancaNegocio.VerificaSeBalancaPossueSuporteParaOIdiomaAtual(Convert.ToInt32(idiomaTO.Codigo), balancaImportada))
                throw new DadosInvalidosException("116830", new Object[] { balancaImportada.Codigo, idiomaTO.Descricao });
        }

        /// <summary>
        /// When the scale has media in ListaMidiasAssociadas, first unlinks every medium currently
        /// linked to it in the database, then links the listed media to this one scale, then
        /// updates its program load number. The scale family list is passed empty.
        /// </summary>
        private void AssociaMidiasBalanca(BalancaNegocio balancaNegocio, BalancaTO balancaImportada)
        {
            if (balancaNegocio.ListaMidiasAssociadas != null && balancaNegocio.ListaMidiasAssociadas.Count > 0)
            {
                List<BalancaTO> balancasImportadas = new List<BalancaTO>();
                List<FamiliaBalancaMGV3Enum> familiaBalancas = new List<FamiliaBalancaMGV3Enum>();

                BalancaTO balancaTONasMidiasCarregadas = balancaNegocio.SelecionaPorCodigo(Convert.ToInt32(balancaNegocio.Codigo), true);

                if (balancaImportada != null)
                    balancasImportadas.Add(balancaImportada);

                List<AbstractTO> midiasAssociadas = balancaNegocio.ListaMidiasAssociadas.Cast<AbstractTO>().ToList();

                // Both the unlink and link calls target just the imported scale, by its numeric
                // code.
                List<int> dadosAssociacao = balancasImportadas.Select(x => Convert.ToInt32(x.Codigo)).ToList();
                List<int> dadosDesassociacao = null;

                dadosDesassociacao = ObtemMidiasASeremDesassociadas(balancaNegocio, dadosDesassociacao);
                if (dadosDesassociacao != null && dadosDesassociacao.Any())
                    balancaNegocio.DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.ExecutaDesassociacaoEAssociacao, dadosDesassociacao, TipoDadoEnum.Midia, dadosAssociacao, familiaBalancas);

                balancaNegocio.AssociaDadosBalancas(midiasAssociadas, TipoDadoEnum.Midia, balancasImportadas, familiaBalancas, AssociacaoAutomaticaEnum.ExecutaDesassociacaoEAssociacao);
                foreach (var balancaImportadaTNMC in balancasImportadas)
                {
                    balancaNegocio.AtualizaNumeroCargaPrograma(balancaImportadaTNMC);
                }
            }
        }

        /// <summary>
        /// Returns the codes of the media currently linked to the scale, or the passed-in value
        /// (null from AssociaMidiasBalanca) when there are none.
        /// </summary>
        private List<int> ObtemMidiasASeremDesassociadas(BalancaNegocio balancaNegocio, List<int> dadosDesassociacao)
        {
            List<MidiaTO> midiasJaAssociadas;
            using (var midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
            {
                midiasJaAssociadas = midiaNegocio.ConsultaMidiasAssociadasBalanca(Convert.ToInt32(balancaNegocio.Codigo));

                if (midiasJaAssociadas != null && midiasJaAssociadas.Any())
                    dadosDesassociacao = midiasJaAssociadas.Select(p => Convert.ToInt32(p.Codigo)).ToList();
                return dadosDesassociacao;
            }
        }

        #region Métodos Protegidos 
        /// <summary>
        /// Translates tag "110013" once and reuses it; the status and progress setup in
        /// ProcessaImportacao and Salva use this name.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            if (String.IsNullOrEmpty(FDescricaoEntidade))
            {
                Comuns.Utils.TraducaoAlnolor traducaoAlnolor = Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
                FDescricaoEntidade = traducaoAlnolor.TraduzTag(Convert.ToInt32("110013"));
            }

            return FDescricaoEntidade;
        }
        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Public access to the same cached entity name.
        /// </summary>
        public String DescricaoEntidadeBalanca()
        {
            return DescricaoEntidade();
        }
        #endregion

        #region TNMC

        /// <summary>
        /// True only for the five network-MGVIII scale types listed in TipoBalancaEnum;
        /// VerificaEtiqueta and VerificaMemoria treat these types differently for labels and RAM.
        /// </summary>
        private Boolean BalancaRedeMGVIII(int codigoTipoBalanca)
        {
            if (codigoTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaRedeMGVIIIBalancaSemBalanca) ||
                codigoTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaRedeMgVIII) ||
                codigoTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaRedeMGVIIIMonitor) ||
                codigoTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaRedeMgVIIISemMonitor) ||
                codigoTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaRedeMgVIIIEntradaSaida))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
