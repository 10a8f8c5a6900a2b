/*
 * Turns an encrypted configuration export into the application's saved configuration. Importa
 * decrypts the incoming stream line by line into a local INI file whose path it keeps in
 * _ArquivoINI, then, if no error was logged, calls ProcessaImportacao with null.
 * ProcessaImportacao opens that INI, loads the unit's current configuration, and lets five loaders
 * copy INI sections onto the configuration object before one Salva persists it. Many reads pass
 * the current value as the INI default, so a missing key keeps the existing setting, but several
 * keys default to a fixed "0" instead. Errors are collected in LogErro and raised once at the end
 * of Importa.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Concrete importer for the base template: it overrides Importa, ProcessaImportacao and
    /// DescricaoEntidade, and every other member here is a private helper called from
    /// ProcessaImportacao. Importa must run before ProcessaImportacao, because only Importa writes
    /// the INI file and sets the path the loaders read from.
    /// </summary>
    class ImportacaoConfiguracaoMGV5 : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Full path of the decrypted INI file. It is empty until Importa builds it, and
        /// ProcessaImportacao opens an IniFile on whatever value it holds at that moment.
        /// </summary>
        private string _ArquivoINI = string.Empty;

        #region Constantes
        /// <summary>
        /// Section and key names used to read the decrypted INI. Constants whose names start with
        /// SESSAO are sections and the rest are keys. The TX_ keys are read under two different
        /// sections by different methods, so one key name can carry two separate settings.
        /// </summary>
        public class CONSTANTES
        {
            /// <summary>
            /// Section read by CarregaDadosAbaArquivoTexto, which covers file patterns, import
            /// folders, the SOMENTE_ALTERA flags and the CENTRALIZA flags.
            /// </summary>
            public const string SESSAO_CONF_ARQUIVOS = "TConfArquivos";
            public const string LOCAL_ARQUIVO = "LocalArquivo";
            public const string LOCAL_IMAGEM = "DirImportImg";
            public const string LOCAL_SOM = "DirImportSom";
            public const string PADRAO_ITEM = "PadraoDeArquivoItens";
            public const string PADRAO_FORNECEDOR = "PadraoArqForn";
            public const string IMPORTA_NOME_VARIAVEL = "TipoNomeArqImport";
            public const string INIBE_PESQUISA_ARQUIVO = "InibePesquisaCaminho";
            /// <summary>
            /// The SOMENTE_ALTERA keys go through ObtemManutencaoArquivo. A value of exactly "1"
            /// gives SobreporExistentes, and any other present value gives NaoManterAlteracoes.
            /// </summary>
            public const string SOMENTE_ALTERA_ITENS = "SomenteAlteraItens";
            public const string SOMENTE_ALTERA_IN = "SomenteAlteraINs";
            public const string SOMENTE_ALTERA_IE = "SomenteAlteraIEs";
            public const string SOMENTE_ALTERA_FORN = "SomenteAlteraForns";
            public const string SOMENTE_ALTERA_TARA = "SomenteAlteraTaras";
            public const string SOMENTE_ALTERA_FRAC = "SomenteAlteraFrac";
            public const string SOMENTE_ALTERA_CONS = "SomenteAlteraConserv";
            public const string SOMENTE_ALTERA_CE1 = "SomenteAlteraCE1";
            public const string SOMENTE_ALTERA_CE2 = "SomenteAlteraCE2";
            public const string SOMENTE_ALTERA_DEPTO = "SomenteAlteraDepto";
            public const string SOMENTE_ALTERA_BAL = "SomenteAlteraBal";
            public const string SOMENTE_ALTERA_GLAC = "SomenteAlteraTeorAgua";
            public const string SOMENTE_ALTERA_OPER = "SomenteAlteraOperador";
            /// <summary>
            /// Boolean flags copied into ListaCentralizacao. CENTRALIZA_FLEX alone feeds four
            /// entries: CAMPO_EXTRA_1, CAMPO_EXTRA_2, CONSERVACAO and FRACIONADOR.
            /// </summary>
            public const string CENTRALIZA_DESCRITIVO = "CentralizaDescritivo";
            public const string CENTRALIZA_FORNECEDOR = "CentralizaFornecedor";
            public const string CENTRALIZA_IE = "CentralizaInfExtra";
            public const string CENTRALIZA_FLEX = "CentralizaDadosFlex";

            /// <summary>
            /// Section read by CarregaDadosAbaOpcoesCadastro. A SO_IMP key set to "1" switches its
            /// data type from manual entry to text-file entry.
            /// </summary>
            public const string SESSAO_OPCOES_CADASTRO = "TOpcoesDeCadastro";
            public const string SO_IMP_ITEM = "SoImpItem";
            public const string SO_IMP_DESCRICAO = "SoImpDescricao";
            public const string SO_IMP_LOTE = "SoImpLote";
            public const string SO_IMP_PRECO = "SoImpPreco";
            public const string SO_IMP_PROMOCAO = "SoImpPromocao";
            public const string SO_IMP_VALIDADE = "SoImpValidade";
            public const string SO_IMP_TIPO_VENDA = "SoImpTipoDeVenda";
            public const string SO_IMP_DATAS = "SoImpImprimirDatas";
            public const string SO_IMP_COD_ESPECIAL = "SoImpCodEspecial";
            public const string SO_IMP_IN = "SoImpInfNutri";
            public const string SO_IMP_FORN = "SoImpFornecedor";
            public const string SO_IMP_FRAC = "SoImpFracionador";
            public const string SO_IMP_CONS = "SoImpConservacao";
            public const string SO_IMP_CE1 = "SoImpCampoExtra1";
            public const string SO_IMP_CE2 = "SoImpCampoExtra2";
            public const string SO_IMP_DEPTO = "SoImpDepartamento";
            public const string SO_IMP_IE = "SoImpExtra";
            public const string SO_IMP_IMAGEM = "SoImpImagem";
            public const string SO_IMP_GLACI = "SoImpTeorAgua";
            public const string SO_IMP_TARA = "SoImpTara";
            public const string SO_IMP_OPER = "SoImpOperador";
            /// <summary>
            /// Read with default "0". Both "0" and a missing key give PRECO_PROMOCIONAL, and any
            /// other value gives PRECO_BASE.
            /// </summary>
            public const string PRECO_PROMOCIONAL = "PromoTransBarcode";

            /// <summary>
            /// Both keys in this section are booleans, but they are read by different loaders:
            /// duplicates by CarregaDadosAbaOpcoesCadastro, and receive-before-transmit by
            /// CarregaDadosAbaCargaRemotaMT1.
            /// </summary>
            public const string SESSAO_ATIVACAO = "TAtivacao";
            public const string PERMITE_ITENS_DUPLICADOS = "ImpItensDuplicados";
            public const string RECEBE_ANTES_TX = "RxAntesTx";

            /// <summary>
            /// Section for remote load. INIBIR_TX sets CargaRemotaInibida, the IMPORTA keys are
            /// counted by ObtemQuantidadeArquivosImportacao, and the TX keys below are counted here
            /// by the two ObtemQuantidadeTx methods.
            /// </summary>
            public const string SESSAO_MEXPRESS = "TConfMExpress";
            public const string INIBIR_TX = "InibeTx";
            public const string IMPORTA_ITEM = "ImpriItensMexp";
            public const string IMPORTA_IE = "ImpIEMexp";
            public const string IMPORTA_IN = "ImpINMexp";
            public const string IMPORTA_FORN = "ImpFornecMexp";
            public const string IMPORTA_TECLA = "ImpTeclaMexp";
            public const string IMPORTA_MSG = "ImpMsgMexp";
            public const string IMPORTA_FRAC = "ImpFracionadorMexp";
            public const string IMPORTA_CONS = "ImpConservacaoMexp";
            public const string IMPORTA_CE1 = "ImpCampoExtra1Mexp";
            public const string IMPORTA_CE2 = "ImpCampoExtra2Mexp";
            public const string IMPORTA_TARA = "ImpTaraMExp";
            /// <summary>
            /// Still counted like every other IMPORTA flag, so only the exact value "1" adds to the
            /// total.
            /// </summary>
            public const string IMPORTA_OPCOES_TRANSMISSAO = "UtilizaBalCarga"; // sim/nao
            public const string IMPORTA_EXLUSAO_ITEM = "ImpExclusaoItens";
            public const string IMPORTA_DEPTOS_BAL = "ImpDeptosBal";
            public const string IMPORTA_PROMOCAO = "ImpPromocao";
            public const string IMPORTA_DEPTOS = "ImpDeptos";
            public const string IMPORTA_BALS = "ImpBals";
            public const string IMPORTA_CONF_BALS = "ImpConfBals";
            public const string IMPORTA_REQ_STATUS = "ReqStatus";
            public const string IMPORTA_REQ_ACUM = "ReqAcum";
            public const string IMPORTA_GLACIADOS = "ImpTeorAgua";
            public const string IMPORTA_OPERADORES = "ImpOperador";

            /// <summary>
            /// Under TConfMExpress these keys are counted to choose complete or altered remote
            /// load. Under TConfCargaAuto the same names are read in pairs by
            /// ObtemOpcaoTxCargaAutomatica.
            /// </summary>
            public const string TX_TODOS_ITENS = "TxTodosItens";
            public const string TX_ALTERADOS_ITENS = "TxAlterados";
            public const string TX_TODOS_IE = "TxIETotal";
            public const string TX_ALTERADOS_IE = "TxIEAlterada";
            public const string TX_TODOS_IN = "TxINTotal";
            public const string TX_ALTERADOS_IN = "TxINAlterada";
            public const string TX_TODOS_FORN = "TxFornec";
            public const string TX_ALTERADOS_FORN = "TxFornecAlt";
            public const string TX_TODOS_FRAC = "TxFracionador";
            public const string TX_ALTERADOS_FRAC = "TxFracionadorAlterado";
            public const string TX_TODOS_CONS = "TxConservacao";
            public const string TX_ALTERADOS_CONS = "TxConservacaoAlterado";
            public const string TX_TODOS_CE1 = "TxCampoExtra1";
            public const string TX_ALTERADOS_CE1 = "TxCampoExtra1Alterado";
            public const string TX_TODOS_CE2 = "TxCampoExtra2";
            public const string TX_ALTERADOS_CE2 = "TxCampoExtra2Alterado";

            /// <summary>
            /// Holds intQtd plus one start/end key pair per schedule, numbered from 1.
            /// </summary>
            public const string SESSAO_HORARIO_MEXPRESS = "THorariosMExpress";
            public const string QTD_HORARIOS = "intQtd";
            /// <summary>
            /// Format templates for the numbered keys. With i = 2, TMI gives "tmInicio2" and TMF
            /// gives "tmTermino2".
            /// </summary>
            public const string TMI = "tmInicio{0}";
            public const string TMF = "tmTermino{0}";

            /// <summary>
            /// Section read by CarregaDadosAbaLoja. TENTATIVAS_CS is read from this same section by
            /// CarregaDadosAbaCargaAutomatica.
            /// </summary>
            public const string SESSAO_CFG = "PUTES";
            public const string NOME_CLIENTE = "NomedoCliente";
            public const string UTILIZA_LOGO = "UtilizaLogotipo";
            public const string ARQUIVO_LOGO = "CaminhoImagem";
            /// <summary>
            /// This flag is stored inverted relative to TrabalharCentavos. The loader passes the
            /// negated current value as the default and negates the result, so "1" gives
            /// TrabalharCentavos = false, "0" gives true, and a missing key leaves the current
            /// value unchanged.
            /// </summary>
            public const string TRABALHAR_CENTAVOS = "CasasDecimais";
            public const string UTILIZA_DV = "DigitoVerificador";
            public const string UNIDADE_MONETARIA = "UnidMonetaria";
            public const string TIPO_BARCODE = "TipoCodigoBarras";
            public const string IMPRIME_ULTIMO_DIGITO = "UltimoDigito";
            public const string UTILIZA_INDICADOR_USO = "UtilizaIU";
            /// <summary>
            /// Parsed with Convert.ToInt32, so a non-numeric value throws and ends up in
            /// ProcessaImportacao's generic catch.
            /// </summary>
            public const string DIGITOS_EAN = "QuantidadeDigitos";
            public const string PRECO_PESO = "PrecoPeso";

            public const string TENTATIVAS_CS = "TentativasControleSuper";

            /// <summary>
            /// Section read by CarregaDadosAbaCargaAutomatica. Apart from the item key, each data
            /// type takes its COMPLETO/ALTERADO/NENHUM option from here.
            /// </summary>
            public const string SESSAO_CARGA_AUTO = "TConfCargaAuto";
            public const string TEMPO_CHECAGEM = "TempoChecagem";
            public const string TX_ITEM_CA = "OpcaoTransmissaoItem";
            public const string TX_CONFIGURACAO = "TxConfig";
            public const string TX_TARA = "TxTara";
            public const string TX_TEXTO_GENERICO = "TxTextoGen";
            public const string TX_MENSAGEM = "TxMensagem";
            public const string TX_TECLADO = "TxTecla";
            public const string TX_LIMPA_IMAGEM = "TxLimparImagem";
            public const string TX_IMAGEM = "TxImagem";
            /// <summary>
            /// Used when a numbered start or end key is missing. That schedule then begins or ends
            /// at midnight of the current date.
            /// </summary>
            public const string DEFAULT_HORA = "00:00:00";
        }
        #endregion

        /// <summary>
        /// Sets the log file name and business unit number on LogErro before any import work, so
        /// every later error goes to this importer's log.
        /// </summary>
        public ImportacaoConfiguracaoMGV5(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoConfiguracaoMGV5.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// The stream carries the encrypted configuration, and qtdeLinhas only sizes the progress
        /// counters. Steps: decrypt every line into the INI file, close it, apply it through
        /// ProcessaImportacao if nothing has been logged, and in finally finish the progress bar
        /// and raise any logged errors.
        /// </summary>
        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            // Declared outside the try so the finally block can still close the writer if
            // decrypting or writing throws partway through the loop.
            StreamWriter cryptarWriter = null;
            try
            {
                // The total is two steps more than the line count. The loop adds one step per
                // line, and the stages after it add the rest. Keep this count and
                // incrementoProgresso in step if stages are added or removed.
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdeLinhas + 2, "116601");

                // The progress bar gets the same total as EstadoImportNegocio. Both counters are
                // then advanced together at each step.
                BarraProgresso.incrementoProgresso = qtdeLinhas + 2;
                // The INI file sits in the shared data area under a fixed name. The StreamWriter
                // constructor creates or truncates it, so each import replaces the previous file.
                _ArquivoINI = InfoProduto.AreaSalvacaoDadosComum() + ConstantesComuns.ARQUIVO_INI_CONFIGURACAO_MGV5;
                // A single Criptografia instance is reused for every line.
                Criptografia cryptar = new Criptografia();
                // Opened before the loop and kept open until every decrypted line is written.
                cryptarWriter = new StreamWriter(_ArquivoINI);
                string linha = string.Empty;
                // Realiza a leitura do arquivo, linha a linha
                while ((linha = stream.ReadLine()) != null)
                {
                    // Each line is decrypted on its own and written as one output line, so the INI
                    // has exactly as many lines as the input. An empty stream leaves an empty INI,
                    // and the loaders then fall back to their defaults.
                    cryptarWriter.WriteLine(cryptar.DescriptografaDado(linha));
                    BarraProgresso.IncrementaProgresso();
                    EstadoImportNegocio.IncrementaProcesso();
                }
                // The file must be closed and flushed before ProcessaImportacao opens it through
                // IniFile. Setting the field to null stops the finally block from closing it a
                // second time.
                cryptarWriter.Close();
                cryptarWriter = null;

                // Caso não tenha erro de leitura lógica, efetiva
                BarraProgresso.IncrementaProgresso();
                // Second step of the two extra ones reserved above the line count, taken once
                // reading is finished.
                EstadoImportNegocio.IncrementaProcesso();

                // ProcessaImportacao runs only if nothing was logged so far. It is always passed
                // null here, which selects its INI branch.
                if (!LogErro.ExisteErro)
                    ProcessaImportacao(null);
                // Runs even when ProcessaImportacao failed, because that method catches and logs
                // its own exceptions instead of throwing them back here.
                BarraProgresso.IncrementaProgresso();
                EstadoImportNegocio.IncrementaProcesso();
            }
            catch (SqlException)
            {
                // Database errors that reach this level are logged with a fixed message rather
                // than propagated. The finally block then raises them through LogErro.
                LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
            }
            catch (ImportarException ex)
            {
                // Import errors keep their message code and auxiliary info in the log.
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
            }
            finally
            {
                // The writer is non-null only if an exception skipped the explicit close after the
                // loop.
                if (cryptarWriter != null)
                    cryptarWriter.Close();

                // Runs on success and on failure alike, so the progress bar is always finished
                // before any error is raised.
                BarraProgresso.FinalizaProgresso();

                // Existindo uma mensagem de erro, o UIForm exibe.
                if (LogErro.ExisteErro)
                    LogErro.LancaErro();
            }
        }

        /// <summary>
        /// Accepts only a null list, which means "read the INI written by Importa". A non-null list
        /// throws ImportarException with code 111502, which the catch below logs. Every exception
        /// is caught and logged here, none is rethrown, and Importa reports them through LogErro
        /// afterwards.
        /// </summary>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            try
            {
                if (lista == null)
                {
                    // Opens the file that Importa wrote. _ArquivoINI is read here, so Importa must
                    // have run first.
                    IniFile ini = new IniFile(_ArquivoINI);
                    // The business object is disposed after Salva, or as soon as an exception
                    // leaves the block.
                    using (ConfiguracaoAplicacaoNegocio configuracaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                    {
                        // Reuses the import's open connection instead of opening a new one.
                        configuracaoNegocio.Conexao = ConexaoBD;
                        // Loads the current configuration first, because most INI reads below use
                        // the loaded value as their fallback.
                        configuracaoNegocio.CarregaConfiguracaoAtual();

                        // Each loader reads only the INI and writes its own set of fields, so
                        // their order does not change the result. If any loader throws, Salva is
                        // skipped and none of the changes are persisted.
                        CarregaDadosAbaArquivoTexto(configuracaoNegocio, ini);
                        CarregaDadosAbaOpcoesCadastro(configuracaoNegocio, ini);
                        CarregaDadosAbaCargaRemotaMT1(configuracaoNegocio, ini);
                        CarregaDadosAbaLoja(configuracaoNegocio, ini);
                        CarregaDadosAbaCargaAutomatica(configuracaoNegocio, ini);                      
                        // Persists every field the five loaders set, in one save.
                        configuracaoNegocio.Salva();
                    }
                }
                else
                {
                    // A non-null list is not supported here. The auxiliary value "1" goes into the
                    // log entry with the code.
                    throw new ImportarException("111502", (1).ToString());
                }
            }
            catch (SqlException)
            {
                LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
            }
            catch (DadosInvalidosException ex)
            {
                // The exception message is converted to an int and logged under code 111501 as the
                // second argument.
                LogErro.GravaLogErro("111501", Convert.ToInt32(ex.Message), false);
            }
            catch (Exception)
            {
                // Catches everything else, for example a FormatException from Convert.ToInt32 or
                // Convert.ToDateTime on a malformed INI value, and logs code 111500 with no
                // auxiliary info.
                LogErro.GravaLogErro("111500", string.Empty);
            }
        }
        /// <summary>
        /// Fills the automatic-load settings. The check interval and retry count fall back to their
        /// current values. TipoTxCargaAutomatica is always set to ITEM. The item entry uses its own
        /// key: "0" or missing gives COMPLETO and anything else gives ALTERADO, so the item entry
        /// is never NENHUM. Every other data type comes from a key pair passed to
        /// ObtemOpcaoTxCargaAutomatica.
        /// </summary>
        private void CarregaDadosAbaCargaAutomatica(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
        {
            // Loads tempo em minutos de checagem da carga automatica
            configuracaoNegocio.FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica = Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CARGA_AUTO, CONSTANTES.TEMPO_CHECAGEM, configuracaoNegocio.FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica.ToString()));
            // Tentativas
            configuracaoNegocio.FConfiguracaoAplicacaoTO.NumTentativasSuperPc = Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.TENTATIVAS_CS, configuracaoNegocio.FConfiguracaoAplicacaoTO.NumTentativasSuperPc.ToString()));
            // Set without reading the INI, so every import leaves this field as ITEM.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.ITEM;
            // Item - Carga automatica
            if (ini.ReadValue(CONSTANTES.SESSAO_CARGA_AUTO, CONSTANTES.TX_ITEM_CA, "0") == "0")
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.ITEM] = OpcoesComunicacaoEnum.COMPLETO;
            else
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.ITEM] = OpcoesComunicacaoEnum.ALTERADO;

            // Configuração - Carga automatica
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CONFIGURACAO] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_CONFIGURACAO, CONSTANTES.TX_CONFIGURACAO);

            // Fornecedor - Carga automatica
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.FORNECEDOR] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_FORN, CONSTANTES.TX_ALTERADOS_FORN);

            // Tara - Carga automatica
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.TARA] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TARA, CONSTANTES.TX_TARA);

            // Fracionador - Carga automatica
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.FRACIONADOR] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_FRAC, CONSTANTES.TX_ALTERADOS_FRAC);

            // Textos Genericos
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.TEXTOS_GENERICOS] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TEXTO_GENERICO, CONSTANTES.TX_TEXTO_GENERICO);

            // Mensagens
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.MENSAGENS] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_MENSAGEM, CONSTANTES.TX_MENSAGEM);

            // Tecla
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.TECLADO] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TECLADO, CONSTANTES.TX_TECLADO);

            // Informação Extra
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.INFORMACAO_EXTRA] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_IE, CONSTANTES.TX_ALTERADOS_IE);

            // Informação Nutricional
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.INFORMACAO_NUTRICIONAL] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_IN, CONSTANTES.TX_ALTERADOS_IN);

            // Conservação
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CONSERVACAO] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_CONS, CONSTANTES.TX_ALTERADOS_CONS);

            // Campo Extra 1
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CAMPO_EXTRA_1] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_CE1, CONSTANTES.TX_ALTERADOS_CE1);

            // Campo Extra 2
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CAMPO_EXTRA_2] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_CE2, CONSTANTES.TX_ALTERADOS_CE2);
           
            // Limpa Imagem
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.LIMPA_IMAGENS] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_LIMPA_IMAGEM, CONSTANTES.TX_LIMPA_IMAGEM);

            // Imagens
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.IMAGEM] = ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_IMAGEM, CONSTANTES.TX_IMAGEM);            
        }
        /// <summary>
        /// Turns a pair of flags in TConfCargaAuto into one option, with the altered flag taking
        /// priority. For complete 1 and altered 1 the result is ALTERADO, for 1 and 0 it is
        /// COMPLETO, and for 0 and 0 it is NENHUM. When one key is passed for both arguments, "1"
        /// gives ALTERADO and anything else gives NENHUM.
        /// </summary>
        private OpcoesComunicacaoEnum ObtemOpcaoTxCargaAutomatica(IniFile ini, string keyCompleto, string keyAlterado)
        {
            // Both flags default to "0", not to the current setting, so a missing key resets that
            // data type to NENHUM. Only the exact string "1" counts as set.
            string txCompleta = ini.ReadValue(CONSTANTES.SESSAO_CARGA_AUTO, keyCompleto, "0");
            string txAlterada = ini.ReadValue(CONSTANTES.SESSAO_CARGA_AUTO, keyAlterado, "0");
            OpcoesComunicacaoEnum txOption = OpcoesComunicacaoEnum.NENHUM;
            if (txAlterada == "1")
                txOption = OpcoesComunicacaoEnum.ALTERADO;
            else
            {
                if (txCompleta == "1")
                    txOption = OpcoesComunicacaoEnum.COMPLETO;
            }
            return txOption;
        }

        /// <summary>
        /// Fills the store settings: customer name, logo, cents, check digit and EAN-13 options.
        /// The logo path defaults to empty rather than to the current path, so a missing key always
        /// ends with the logo turned off.
        /// </summary>
        private void CarregaDadosAbaLoja(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
        {
            // Loads nome do cliente
            configuracaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente = ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.NOME_CLIENTE, configuracaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente);
            // Loads se deve utilizar logo
            configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.UTILIZA_LOGO, configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo);
            // Loads arquivo do logotipo a ser utilizado
            configuracaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo = ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.ARQUIVO_LOGO, string.Empty);

            // se existir arquivo de logo, atualiza
            if (File.Exists(configuracaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo))
                configuracaoNegocio.FConfiguracaoAplicacaoTO.Logotipo = Formatacao.ArquivoParaByte(configuracaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo);
            // senão, desativa utilização do logo
            else
            {
                // Reached when the path is empty or names no existing file, since File.Exists
                // returns false for an empty string. Both the flag and the path are cleared, so
                // the saved configuration never points to a missing logo.
                configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo = false;
                configuracaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo = string.Empty;
            }

            // Loads se trabalha com centavos
            configuracaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos = !PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.TRABALHAR_CENTAVOS, !configuracaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos);
            // Loads se deve utilizar DV nas etiquetas
            configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.UTILIZA_DV, configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv);
            // Loads Configuração da etiqueta EAN13
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 = (TipoCodigoBarrasEnum)Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.TIPO_BARCODE, ((int)configuracaoNegocio.FConfiguracaoAplicacaoTO.ConfiguracaoEan13).ToString()));
            // Loads se deve imprimir o ultimo digito na etiqueta Ean13
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13 = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.IMPRIME_ULTIMO_DIGITO, configuracaoNegocio.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13);
            // Loads se utiliza indicador de uso
            configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.UTILIZA_INDICADOR_USO, configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso);
            // Loads se quantidade de digitos é 5 ou 6 digitos
            configuracaoNegocio.FConfiguracaoAplicacaoTO.DigitosCodigoEan13 = Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.DIGITOS_EAN, configuracaoNegocio.FConfiguracaoAplicacaoTO.DigitosCodigoEan13.ToString()));

            // Defaults to "0", not to the current setting. A missing key or "0" gives INDIVIDUAL,
            // and any other value gives POR_KG.
            if (ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.PRECO_PESO, "0") == "0")
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 = ApresentacaoEAN13Enum.INDIVIDUAL;
            else
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13 = ApresentacaoEAN13Enum.POR_KG;
        }

        /// <summary>
        /// Fills the remote-load settings from TConfMExpress, TAtivacao and THorariosMExpress.
        /// CargaRemotaArqSinalizacao becomes true when more than one IMPORTA flag is set.
        /// CargaRemotaBalanca is decided by counting flags, and only when remote load is not
        /// inhibited. The schedule list is rebuilt from the numbered start/end keys.
        /// </summary>
        private void CarregaDadosAbaCargaRemotaMT1(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
        {
            // Loads se a carga remota está inibida
            configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.INIBIR_TX, configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida);
            // Loads se a carga remota pode receber dados
            configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_ATIVACAO, CONSTANTES.RECEBE_ANTES_TX, configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados);
            // Loads se a carga remota utiliza sinalizacao por arquivo
            configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao = (ObtemQuantidadeArquivosImportacao(ini) > 1);
            // Loads se carga remota completa ou alterada
            if (!configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida)
            {
                // Decided by comparing flag counts, where a tie goes to ALTERADO. For example, 5
                // complete against 2 altered gives COMPLETO, and 3 against 3 gives ALTERADO. When
                // remote load is inhibited this block is skipped and the loaded value stays.
                if (ObtemQuantidadeTxCompleto(ini) > ObtemQuantidadeTxAlterado(ini))
                    configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.COMPLETO;
                else configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.ALTERADO;
            }

            // Loads Quantidade de Horários Configurados
            int numHorarios = Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_HORARIO_MEXPRESS, CONSTANTES.QTD_HORARIOS, "0"));
            // The existing schedules are always discarded. A missing intQtd, zero, or a negative
            // count leaves the list empty.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Clear();
            // Laço para pegar a lista de horários, do inicio até o término configurado
            for (int i = 1; i <= numHorarios; i++)
            {
                // The index starts at 1, so schedule i reads the keys tmInicioi and tmTerminoi.
                string tmInicio = string.Format(CONSTANTES.TMI, i);
                string tmFim = string.Format(CONSTANTES.TMF, i);
                string horaInicio = ini.ReadValue(CONSTANTES.SESSAO_HORARIO_MEXPRESS, tmInicio, CONSTANTES.DEFAULT_HORA);
                string horaTermino = ini.ReadValue(CONSTANTES.SESSAO_HORARIO_MEXPRESS, tmFim, CONSTANTES.DEFAULT_HORA);

                // Each time string is combined with today's date and parsed with
                // Convert.ToDateTime. For example, "08:30:00" becomes today at 08:30, and an
                // unparsable time throws into the generic catch. Every imported schedule is marked
                // enabled.
                var horarioCargaRemota = new HorariosCargaRemotaTO() 
                { 
                    Habilitado = true,                    
                    HoraInicio = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + horaInicio), 
                    HoraTermino = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + horaTermino)
                };
                // Schedules are added in key order, 1 through intQtd.
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Add(horarioCargaRemota);
            }
            
        }

        /// <summary>
        /// Counts how many of the eight TX altered flags in TConfMExpress are exactly "1",
        /// returning 0 to 8. A missing key counts as not set.
        /// </summary>
        private int ObtemQuantidadeTxAlterado(IniFile ini)
        {
            int quantidade = 0;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_ITENS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_IE, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_IN, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_FORN, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_FRAC, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_CONS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_CE1, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_CE2, false))
                quantidade++;
            return quantidade;
        }

        /// <summary>
        /// Counts how many of the eight TX complete flags in TConfMExpress are exactly "1". The
        /// result is compared against the altered count to pick CargaRemotaBalanca.
        /// </summary>
        private int ObtemQuantidadeTxCompleto(IniFile ini)
        {
            int quantidade = 0;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_ITENS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_IE, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_IN, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_FORN, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_FRAC, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_CONS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_CE1, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_CE2, false))
                quantidade++;
            return quantidade;
        }

        /// <summary>
        /// Counts the 22 IMPORTA flags in TConfMExpress that are exactly "1". Its one caller only
        /// tests whether the count is greater than 1, so exactly one set flag gives the same result
        /// as none.
        /// </summary>
        private int ObtemQuantidadeArquivosImportacao(IniFile ini)
        {
            int quantidade = 0;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_ITEM, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_IE, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_IN, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_FORN, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_TECLA, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_MSG, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_FRAC, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_CONS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_CE1, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_CE2, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_TARA, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_OPCOES_TRANSMISSAO, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_EXLUSAO_ITEM, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_DEPTOS_BAL, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_PROMOCAO, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_DEPTOS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_BALS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_CONF_BALS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_REQ_STATUS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_REQ_ACUM, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_GLACIADOS, false))
                quantidade++;
            if (PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_OPERADORES, false))
                quantidade++;
            return quantidade;
        }

        /// <summary>
        /// Reads one SO_IMP key from TOpcoesDeCadastro. Only on "1" does it mark the type as
        /// text-file entry, clear its manual flag, and return true. Any other or missing value
        /// leaves both entries as loaded and returns false, so this method can enable text-file
        /// entry but never turn it off.
        /// </summary>
        private bool AtualizaListaArquivoTextoManual(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini, string keyINI, TipoDadoEnum tipoDado)
        {
            // Manual ou arquivo a partir de uma sessao de opcoes de cadastro
            bool sessaoHabilitada = false;
            // The default is "0", so a missing key is treated as not enabled.
            if (ini.ReadValue(CONSTANTES.SESSAO_OPCOES_CADASTRO, keyINI, "0") == "1")
            {
                // Both dictionaries are written through the indexer, so each one needs no prior
                // entry for tipoDado, or gets it added or replaced.
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado] = true;
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[tipoDado] = false;
                sessaoHabilitada = true;
            }
            return sessaoHabilitada;
        }

        /// <summary>
        /// Applies the entry-mode flags in TOpcoesDeCadastro. Each enabled item sub-option also
        /// clears ITEM's manual flag. For example, SoImpItem "0" with SoImpPreco "1" gives
        /// ITEM_PRECO file entry, and ITEM is no longer manual while its file flag keeps its loaded
        /// value. The same applies to the promotion and sale-type flags, whose data types differ
        /// from ITEM.
        /// </summary>
        private void CarregaDadosAbaOpcoesCadastro(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
        {
            // Manual ou arquivo a partir da Opcao itens
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_ITEM, TipoDadoEnum.ITEM);

            // Por opcao itens, updates outra chave correspondente da lista como false
            if (AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_DESCRICAO, TipoDadoEnum.ITEM_DESCRITIVO))
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.ITEM] = false;
            if (AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_LOTE, TipoDadoEnum.ITEM_INF_LOTE))
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.ITEM] = false;
            if (AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_PRECO, TipoDadoEnum.ITEM_PRECO))
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.ITEM] = false;
            if (AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_VALIDADE, TipoDadoEnum.ITEM_VALIDADE))
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.ITEM] = false;
            if (AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_DATAS, TipoDadoEnum.ITEM_DATA_PROD_VALIDADE))
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.ITEM] = false;
            if (AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_PROMOCAO, TipoDadoEnum.PROMOCAO))
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.ITEM] = false;
            if (AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_TIPO_VENDA, TipoDadoEnum.ITEM_PESO_UNIDADE))
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.ITEM] = false;

            // Manual ou arquivo a partir da Opcao Forn
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_FORN, TipoDadoEnum.FORNECEDOR);

            // Manual ou arquivo a partir da Opcao IMAGEM
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_IMAGEM, TipoDadoEnum.IMAGEM);

            // Manual ou arquivo a partir da Opcao FRAC
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_FRAC, TipoDadoEnum.FRACIONADOR);

            // Manual ou arquivo a partir da Opcao CE1
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_CE1, TipoDadoEnum.CAMPO_EXTRA_1);

            // Manual ou arquivo a partir da Opcao CE2
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_CE2, TipoDadoEnum.CAMPO_EXTRA_2);

            // Manual ou arquivo a partir da Opcao Extra
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_IE, TipoDadoEnum.INFORMACAO_EXTRA);

            // Manual ou arquivo a partir da Opcao Glaci
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_GLACI, TipoDadoEnum.TEOR_DE_AGUA);

            // Manual ou arquivo a partir da Opcao Cons
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_CONS, TipoDadoEnum.CONSERVACAO);

            // Manual ou arquivo a partir da Opcao Tara
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_TARA, TipoDadoEnum.TARA);

           // Manual ou arquivo a partir da Opcao Depto
            AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_DEPTO, TipoDadoEnum.DEPARTAMENTO);

            // Manual ou arquivo a partir da Opcao IN
             AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_IN, TipoDadoEnum.INFORMACAO_NUTRICIONAL);

            // Manual ou arquivo a partir da Opcao Oper
             AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_OPER, TipoDadoEnum.OPERADORES);

            // Preco Promoção
            if (ini.ReadValue(CONSTANTES.SESSAO_OPCOES_CADASTRO, CONSTANTES.PRECO_PROMOCIONAL, "0") == "0")
                configuracaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional = PrecoPromocionalEnum.PRECO_PROMOCIONAL;
            else
                configuracaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional = PrecoPromocionalEnum.PRECO_BASE;

            // Itens Duplicados
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PermiteItensDuplicados = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_ATIVACAO, CONSTANTES.PERMITE_ITENS_DUPLICADOS, configuracaoNegocio.FConfiguracaoAplicacaoTO.PermiteItensDuplicados);
        }

        /// <summary>
        /// Reads a flag, using the current boolean as the default turned into "1" or "0", so a
        /// missing key returns valorDefault unchanged. A present value counts as true only when it
        /// is exactly "1"; "true" or " 1" give false.
        /// </summary>
        private bool PassaValorIniBoolean(IniFile ini, string sessao, string key, bool valorDefault)
        {
            // Convert.ToInt32 on a bool gives 1 or 0, which matches the "1"/"0" convention of the
            // INI.
            string valorDefaultString = Convert.ToInt32(valorDefault).ToString();
            return (ini.ReadValue(sessao, key, valorDefaultString) == "1");
        }

        /// <summary>
        /// Normalizes a folder path: trims it, appends a trailing backslash to a non-empty value,
        /// and replaces a folder that does not exist with the shared data area. An empty path stays
        /// empty. For example, " Import " becomes "Import\" if that folder exists.
        /// </summary>
        private string TestaPasta(string pasta)
        {
            pasta = pasta.Trim();
            if (pasta.Length > 0 && (!pasta.EndsWith("\\")))
                pasta += "\\"; 
            if ((pasta.Length != 0) && (!Directory.Exists(pasta)))
            {
                // The fallback is used exactly as InfoProduto returns it, with no
                // trailing-backslash check.
                pasta = InfoProduto.AreaSalvacaoDadosComum();
            }

            return pasta;
        }

        /// <summary>
        /// Fills the text-file settings. Patterns, folders and flags fall back to their current
        /// values, and folders are normalized afterwards. Manutenção entries go through
        /// ObtemManutencaoArquivo, and centralização entries are booleans.
        /// </summary>
        private void CarregaDadosAbaArquivoTexto(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
        {
            // The INI integer is cast straight to the enum, so whatever number the file holds
            // becomes the stored pattern. A non-numeric value throws into the generic catch.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoItem = (TipoArquivoItemEnum)Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.PADRAO_ITEM, ((int)configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoItem).ToString()));
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor = (TipoArquivoFornecedorEnum)Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.PADRAO_FORNECEDOR, ((int)configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor).ToString()));
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.LOCAL_ARQUIVO, configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens = ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.LOCAL_IMAGEM, configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons = ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.LOCAL_SOM, configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons);

            // Normalization runs after reading, so a folder kept from the current configuration
            // because its key is missing is also checked and may be replaced.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = TestaPasta(configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens = TestaPasta(configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons = TestaPasta(configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons);

            // Both flags keep their current value when the key is missing.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.IMPORTA_NOME_VARIAVEL, configuracaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.INIBE_PESQUISA_ARQUIVO, configuracaoNegocio.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos);

            // Manutencao arquivo.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.ITEM] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_ITENS, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.ITEM]);
            // Every manutenção entry below passes its own current value as the fallback, so only
            // types whose keys are present in the INI change.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACAO_NUTRICIONAL] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_IN, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACAO_NUTRICIONAL]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TARA] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_TARA, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TARA]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.FRACIONADOR] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_FRAC, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.FRACIONADOR]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CAMPO_EXTRA_1] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_CE1, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CAMPO_EXTRA_1]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CAMPO_EXTRA_2] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_CE2, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CAMPO_EXTRA_2]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.DEPARTAMENTO] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_DEPTO, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.DEPARTAMENTO]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.BALANCA] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_BAL, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.BALANCA]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACAO_EXTRA] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_IE, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.INFORMACAO_EXTRA]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.FORNECEDOR] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_FORN, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.FORNECEDOR]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TEOR_DE_AGUA] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_GLAC, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TEOR_DE_AGUA]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CONSERVACAO] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_CONS, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CONSERVACAO]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.OPERADORES] = ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_OPER, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.OPERADORES]);

            // Centralizacao.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.ITEM_DESCRITIVO] = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_DESCRITIVO, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.ITEM_DESCRITIVO]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.FORNECEDOR] = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FORNECEDOR, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.FORNECEDOR]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.INFORMACAO_EXTRA] = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_IE, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.INFORMACAO_EXTRA]);
            // The same CENTRALIZA_FLEX key drives this entry and the next three. When the key is
            // present all four get the same value, and when it is missing each keeps its own
            // current value.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CAMPO_EXTRA_1] = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FLEX, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CAMPO_EXTRA_1]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CAMPO_EXTRA_2] = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FLEX, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CAMPO_EXTRA_2]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CONSERVACAO] = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FLEX, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CONSERVACAO]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.FRACIONADOR] = PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FLEX, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.FRACIONADOR]);
        }

        /// <summary>
        /// Maps a stored enum to a default string: SobreporExistentes becomes "1", and anything
        /// else becomes "0". Only the INI value "1" then gives SobreporExistentes, so a missing key
        /// keeps SobreporExistentes but turns any other current value into NaoManterAlteracoes.
        /// </summary>
        private ManutencaoArquivoEnum ObtemManutencaoArquivo(IniFile ini, string key, ManutencaoArquivoEnum valorDefault)
        {
            string defaultString = "0";
            if (valorDefault == ManutencaoArquivoEnum.SobreporExistentes)
                defaultString = "1";
            ManutencaoArquivoEnum manutencao = ManutencaoArquivoEnum.NaoManterAlteracoes;
            if (ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, key, defaultString) == "1")
                manutencao = ManutencaoArquivoEnum.SobreporExistentes;
            return manutencao;
        }

        /// <summary>
        /// Translated entity description for tag 110535. Importa passes it to EstadoImportNegocio
        /// as the label when it starts the file.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110535");
        }

    }

}
