/*
 * Holds the shared literal values the rest of the code reads by name. These are two-letter dosing
 * command codes and numeric states, connection-string and SQL templates filled with composite
 * format slots such as {0}, and table, column and parameter names. It also holds control bytes,
 * bit masks and character offsets for fixed-width device frames, plus file-name and video settings
 * for camera capture. Every member is const, so each use gets the value substituted at compile
 * time, and nothing here carries state or depends on call order.
 */
using System.Windows.Forms;

namespace Alnolor.Componentes
{
    /// <summary>
    /// With no access modifier the class is internal, so only its own assembly can reach these
    /// values, always as Constantes.Name.
    /// </summary>
    class Constantes
    {
        /// <summary>
        /// All eight codes are two uppercase characters and no two are equal, so a comparison
        /// against any one of them picks exactly one meaning.
        /// </summary>
        public const string ENVIA_FORMULA				= "LF";
        public const string INICIA_DOSAGEM				= "ID";
        public const string PARA_DOSAGEM				= "PD";
        public const string TERMINA_DOSAGEM				= "TD";
        public const string CANCELA_DOSAGEM				= "CD";
        public const string LE_PESO						= "LP";
        public const string ERRO_DE_BALANCA				= "ER";
        public const string VEICULO_FORA_POSICAO		= "CA";

        /// <summary>
        /// The success marker is -1, below the run 0 to 5 used by the states that follow, so a
        /// variable holding either kind of value can never confuse the two.
        /// </summary>
        public const int MSG_RECEBIDA_COM_SUCESSO		= -1;
        public const int ESTADO_INICIAL					=  0;
        public const int AGUARDA_TX_FORMULA				=  1;
        public const int TX_FORMULA_OK					=  2;
        public const int AGUARDANDO_ENVIO_FORMULA		=  3;
        public const int TX_INICIAR_OK					=  4;
        public const int TX_PARAR_OK					=  5;

        public const int FALHA_AO_ABRIR_CONEXAO_TCP		= 303509;
        
        //Constante para ADO connection string
        public const string ConexionStringADO = "Password={0};Persist Security Info=True;User ID={1};Initial Catalog={2};Data Source={3}";
        /// <summary>
        /// Takes two arguments, {0} the catalog and {1} the data source, while the SQL-login format
        /// above takes four in the order password, user, catalog, source. For example, Format(this,
        /// "Banco", "SERVIDOR") ends with "Initial Catalog=Banco;Data Source=SERVIDOR".
        /// </summary>
        public const string ConexionStringADOWindowsAutentication = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog={0};Data Source={1}";

        public const int AutenticacaoWindows = 0;
        public const int AutenticacaoAlnolor = 1;
        public const int AutenticacaoSQL = 2;

        public const string BaseMaster = "master";
        /// <summary>
        /// sysdatabases lives in master and returns one row per database with a name column, which
        /// is the text held by CMP_NOME_TABELA. sp_helpfile lists the files of whichever database
        /// the connection is currently using.
        /// </summary>
        public const string PesquisaTabelas = "select * from sysdatabases";
        public const string PesquisaDirMaster = "exec sp_helpfile";

        //Login e Senha default para comunicação com o banco de dados
        public const string LoginAlnolorBancoSQL = "sa";
        public const string SenhaAlnolorBancoSQL = "SENHA_BANCO_PLACEHOLDER";
        public const string SenhaAlnolorBancoSQL_Forte = "SENHA_BANCO_FORTE_PLACEHOLDER";

        //Instrução Dummy que aparece no ComboBox da opção de criação/reconfiguração de banco de dados
        public const string DefaultInstrucaoNovaBase = "Criar nova base de dados...";

        //Chave de criptografia de senha no banco de dados
        public const string ChaveCriptoCheckBanco = "CHAVE_CRIPTO_BANCO_PLACEHOLDER";

        //Messagem que aparece para tela de Login
        public const string MensagemDefaultErroBanco = "Não foi possível a leitura dos bancos de dados!!!";
        public const string MensagemCriacaoBaseDefault = "Criando banco de dados...";

        //Tamanho padrão do formulário
        public const int AlturaDefaultConfigBanco = 260;
        /// <summary>
        /// Both heights are in Windows Forms pixels; the create layout is 120 taller than the
        /// configuration layout.
        /// </summary>
        public const int AlturaDefaultCreateBanco = 380;
        /// <summary>
        /// GO is a batch separator understood by SQL Server tools, not by the server itself, and
        /// the leading caret is part of the stored value.
        /// </summary>
        public const string DivisorScript = "^GO";
        /// <summary>
        /// These bracketed tokens are not composite format slots, so string.Format leaves them
        /// untouched; they have to be replaced by plain text substitution in script text.
        /// </summary>
        public const string ParametroBanco = "[Nome_Base]";
        public const string ParametroPastaArqMDF = "[Pasta_Arq_MDF]";
        public const string ParametroPastaArqLDF = "[Pasta_Arq_LDF]";
        public const string ParametroPastaPrograma = "[Pasta_Programa]";
        public const string InformacaoPathInvalida = "file:\\";

        //Interface
        public const string ArquivoTabelaIdioma = "\\idioma.xml";
        /// <summary>
        /// Unlike idioma.xml above, this name has no leading backslash, so joining it to a folder
        /// path needs a separator that the other name already carries.
        /// </summary>
        public const string ArquivoTabelaTextoIdioma = "texto_idioma.xml";

        //Mensagens
        public const string MensagemConfirmacaoSobrescreverBancoDefault = "Já existe um banco de dados com este nome. Ele será apagado. Deseja prosseguir?";
        public const string MensagemErroProcesso = "Ocorreu um erro durante o processo.";

        //Configuração do Banco de Dados
        public const string NomeDoArquivoXMLDeConfiguracaoDoBanco = "BD.XML";
        public const string NomeDoArquivoINIDeConfiguracaoDoBanco = "CFGBD.INI";

        //Formatação de Datas
        public const string FORMATO_DATA_DD_MM_AAAA_HH_MM_SS = "dd/MM/yyyy HH:mm:ss";
        /// <summary>
        /// In .NET custom formats the '/' and ':' characters are replaced by the current culture's
        /// date and time separators. Both formats put the day first and use a 24-hour clock, and
        /// the longer one adds seconds.
        /// </summary>
        public const string FORMATO_DATA_HORA = "dd/MM/yyyy HH:mm";

        #region TB_LOG_APLICACAO (NOVO MÉTODO DE RECUPERAÇÃO DE DADOS)

        #region CONSULTA AO BANCO DE DADOS

        #region NOMES CAMPOS

        /// <summary>
        /// Go by the value: the constant named with CODIGO holds the column LAP_SEQUENCIAL, so any
        /// code that reads it gets that column.
        /// </summary>
        public const string TB_LOG_APLICACAO_LAP_CODIGO = "LAP_SEQUENCIAL";
        public const string TB_LOG_APLICACAO_LAP_DATA = "LAP_DATA";
        public const string TB_LOG_APLICACAO_LAP_INFO = "LAP_INFO";
        public const string TB_LOG_APLICACAO_CLG_SEQUENCIAL = "CLG_SEQUENCIAL";
        public const string TB_LOG_APLICACAO_LAP_USER = "LAP_USER";
        public const string TB_LOG_APLICACAO_LAP_REFERENCIA = "LAP_REFERENCIA";
        public const string TB_LOG_APLICACAO_LAP_PERIFERICO = "LAP_PERIFERICO";
        public const string TB_LOG_APLICACAO_CATEG_DESCRICAO_TRADUZIDA = "CATEG_DESCRICAO_TRADUZIDA";
        public const string TB_LOG_APLICACAO_PERIF_DESCRICAO = "PERIF_DESCRICAO";
        public const string TB_LOG_APLICACAO_LOGIN_USER = "LOGIN_USER";

        #endregion

        public const string TABELA_LOG_APLICACAO = "tbLogAplicacao";
        /// <summary>
        /// The view name is kept apart from the table name, so reads can use the view while the
        /// table name stays available for other statements.
        /// </summary>
        public const string VIEW_LOG_APLICACAO = "vw_InternacionalizacaoLogAplicacao";

        #endregion

        #endregion

        #region MIE

        public const string NomeServicoMIE = "ExecutaTarefaMIE";

        #endregion

        public const string Reservado = "0";
        public const string Vazio = "";
        public const string SemIndice = "";

        public const int IndiceNovo = 0;
        public const int DivisorCriptografia = 8;

        public const int PortaControleServidorGeoVision = 10000;
        public const int PlacaGeoVision = 303462;
        public const string UsuarioServidorGeoVision = "admin";
        public const string SenhaServidorGeoVision = "admin";

        public const string TodosOsCampos = "*";
        /// <summary>
        /// For example, Format(this, "*", "tbIdioma", "IDM_CODIGO", 3) gives "select top 1 * from
        /// tbIdioma where IDM_CODIGO = 3". This form inserts {3} bare for numeric keys, and the
        /// String variants below wrap it in single quotes for text keys.
        /// </summary>
        public const string QueryPesquisa = "select top 1 {0} from {1} where {2} = {3}";
        /// <summary>
        /// The filter {4} goes in as raw SQL inside its own parentheses, and the key test is also
        /// parenthesised, so an OR inside the filter cannot escape the AND.
        /// </summary>
        public const string QueryPesquisaFiltro = "select top 1 {0} from {1} where ({2} = {3}) and ({4})";
        public const string QueryPesquisaString = "select top 1 {0} from {1} where {2} = '{3}'";
        public const string QueryPesquisaStringFiltro = "select top 1 {0} from {1} where ({2} = '{3}') and ({4})";
        /// <summary>
        /// With no direction given, order by is ascending, so top 1 returns the row with the
        /// smallest {2}.
        /// </summary>
        public const string QueryPrimeiro = "select top 1 {0} from {1} order by {2}";
        public const string QueryPrimeiroFiltro = "select top 1 {0} from {1} where {2} order by {3}";
        /// <summary>
        /// The table and the key each appear twice, as {1}/{4} and {2}/{3}, so the caller must pass
        /// the same values in both places to get the last row of one table. On an empty table max
        /// returns NULL, the equality never holds, and no row comes back.
        /// </summary>
        public const string QueryUltimo = "select top 1 {0} from {1} where {2} = (select max({3}) from {4})";
        /// <summary>
        /// The filter {5} only limits the rows that max looks at; the outer select matches on the
        /// key value that max returned.
        /// </summary>
        public const string QueryUltimoFiltro = "select top 1 {0} from {1} where {2} = (select max({3}) from {4} where {5})";
        /// <summary>
        /// This takes the nearest smaller key, because "&lt;" combined with a descending order
        /// makes top 1 the closest value below {3}. The value is quoted, so for numeric columns SQL
        /// Server converts the literal before comparing.
        /// </summary>
        public const string QueryAnterior = "select top 1 {0} from {1} where {2} < '{3}' order by {4} DESC";
        public const string QueryAnteriorFiltro = "select top 1 {0} from {1} where ({2} < '{3}') and ({4}) order by {5} DESC";
        /// <summary>
        /// Mirrors QueryAnterior: "&gt;" with ascending order gives the nearest larger key, which
        /// makes it the next-record step.
        /// </summary>
        public const string QueryProximo = "select top 1 {0} from {1} where {2} > '{3}' order by {4}";
        public const string QueryProximoFiltro = "select top 1 {0} from {1} where ({2} > '{3}') and ({4})order by {5}";
        /// <summary>
        /// The text is identical to QueryPesquisa and takes the same four arguments in the same
        /// order.
        /// </summary>
        public const string QueryValida = "select top 1 {0} from {1} where {2} = {3}";
        public const string QueryTraducao = "select * from tbTextoIdioma where TID_NUM = {0} and IDM_CODIGO = {1}";
        public const string QueryIdiomaDefault = "select IDM_CODIGO from tbIdioma where IDM_DEFAULT = 1";
        /// <summary>
        /// Merges QueryTraducao with QueryIdiomaDefault in one round trip. Because the subquery is
        /// used with =, it needs exactly one row with IDM_DEFAULT = 1: none returns no text, and
        /// more than one makes SQL Server raise an error.
        /// </summary>
        public const string QueryTraducaoDefault = "select * from tbTextoIdioma where TID_NUM = {0} and IDM_CODIGO = (select IDM_CODIGO from tbIdioma where IDM_DEFAULT = 1)";
        /// <summary>
        /// T-SQL allows delete without FROM. The key {2} is quoted, and every row whose column
        /// equals it is removed, not only the first.
        /// </summary>
        public const string ComandoDelete = "delete {0} where {1} = '{2}'";
        public const string ComandoDeleteTextoIdioma = "delete from tbTextoIdioma where IDM_CODIGO = {0} and TID_NUM = {1}";
        public const string SelectRegistros = "select {0} from {1} order by {2}";
        public const string SelectRegistrosFiltro = "select {0} from {1} where {2} order by {3}";
        public const string SelectTextos = "select * from tbTextoIdioma where IDM_CODIGO = {0} order by TID_REF,TID_NUM";
        /// <summary>
        /// ISNULL turns the NULL max of an empty language into 0, so the suggestion starts at 1. If
        /// the highest TID_NUM is 7, the result is 8.
        /// </summary>
        public const string SelectSugestaoNumTexto = "select ISNULL(MAX(TID_NUM),0)+1 AS TID_SUGESTAO from tbTextoIdioma where IDM_CODIGO = {0}";
        /// <summary>
        /// Applies the same rule to any table: Format(this, "COL", "tbX") returns 1 when tbX is
        /// empty, otherwise its largest COL plus one, under the alias CMP_PROXIMO.
        /// </summary>
        public const string SelectProximoCodigo = "select ISNULL(MAX({0}),0)+1 AS CMP_PROXIMO from {1}";
        public const string SelectQuantidadeRegistros = "select COUNT({0}) AS CMP_QTD_REGISTROS from {1}";
        public const string SelectQuantidadeRegistrosFiltro = "select COUNT({0}) AS CMP_QTD_REGISTROS from {1} where {2}";
        /// <summary>
        /// Takes a single task code {0}. It goes from task to steps, from steps to CIE_CODIGO, then
        /// to amarracoes, and returns each filter joined to its field's name and type.
        /// </summary>
        public const string SelectParametrosTarefaMIE = "select tbFiltros.FIL_CODIGO,tbFiltros.FIL_LABEL_CAPTION, " +
                                                         "tbFiltros.FIL_OPERADOR,tbFiltros.FIL_VALOR_PESQUISA, " +
                                                         "tbCampo.CAM_NOME,tbCampo.CAM_TIPO_CAMPO from tbFiltros inner join tbAmarracao on " +
                                                         "(tbFiltros.AMA_CODIGO = tbAmarracao.AMA_CODIGO) inner join tbCampo on " +
                                                         "(tbAmarracao.CAM_CODIGO = tbCampo.CAM_CODIGO) where tbAmarracao.AMA_CODIGO in ( " +
                                                         "select AMA_CODIGO from tbAmarracao where CIE_CODIGO in (select " +
                                                         "CIE_CODIGO from tbSteps where TAR_CODIGO = {0}))";
        /// <summary>
        /// The insert supplies only TAR_CODIGO, and SelectTarefaMIE reads rows back by that same
        /// code.
        /// </summary>
        public const string InsertNovaTarefaMIE = "insert tbExecucoes (TAR_CODIGO) values({0})";
        public const string SelectTarefaMIE = "select * from tbExecucoes where TAR_CODIGO = {0}";
        /// <summary>
        /// Returns only the newest matching row, the highest LOG_CODIGO, whose file column contains
        /// "erro". Whether that match ignores case depends on the column collation.
        /// </summary>
        public const string SelectLogMIE = "select top 1 * from tbLog where LOG_DESCRICAO = '{0}' and " +
                                            "LOG_ARQUIVO like '%erro%' order by LOG_CODIGO DESC";
        public const string DeleteLogMIE = "delete from tbLog where LOG_DESCRICAO = '{0}'";
        /// <summary>
        /// Argument order is value first ({0}, quoted), then filter code ({1}, bare).
        /// </summary>
        public const string UpdateFiltroMIE = "update tbFiltros set FIL_VALOR_PESQUISA = '{0}' " +
                                              "where FIL_CODIGO = {1}";
        /// <summary>
        /// Writes the same path {0} to every import/export configuration reached through the steps
        /// of task {1}. SelectCaminhoMIE below reads those paths through the same subquery.
        /// </summary>
        public const string UpdateCaminhoMIE = "update tbCfgImpExp set CIE_DIRETORIO_LOCALIZACAO = " +
                                               "'{0}' where CIE_CODIGO in (select CIE_CODIGO from tbSteps " +
                                               "where TAR_CODIGO = {1})";
        public const string SelectCaminhoMIE = "select CIE_DIRETORIO_LOCALIZACAO from tbCfgImpExp where" +
                                                " CIE_CODIGO in (select CIE_CODIGO from tbSteps where TAR_CODIGO = {0})";

        //Stored procedures
        public const string spSalvaIdioma = "spSalvaIdioma";
        public const string spSalvaTextoIdioma = "spSalvaTextoIdioma";
        public const string spApagaTextoIdioma = "spApagaTextoIdioma";

        //Tabelas
        public const string tbIdioma = "tbIdioma";
        public const string tbTarefaMIE = "tbTarefa";
        public const string tbUpdConfigura = "tbUpdConfigura";

        //Campos de SELECT e retorno de stored procedures
        public const string CMP_IDM_CODIGO = "IDM_CODIGO";
        public const string CMP_IDM_DESCRICAO = "IDM_DESCRICAO";
        public const string CMP_IDM_DEFAULT = "IDM_DEFAULT";
        public const string CMP_TID_NUM = "TID_NUM";
        public const string CMP_TID_TEXTO = "TID_TEXTO";
        public const string CMP_TID_REF = "TID_REF";
        public const string CMP_TID_SUGESTAO = "TID_SUGESTAO";
        public const string CMP_NOME_TABELA = "name";
        /// <summary>
        /// CMP_TID_SUGESTAO, CMP_PROXIMO and CMP_QTD_REGISTROS repeat the AS aliases written inside
        /// SelectSugestaoNumTexto, SelectProximoCodigo and the count queries. If an alias is
        /// renamed on one side and not the other, result columns are looked up under a name that no
        /// longer exists.
        /// </summary>
        public const string CMP_PROXIMO = "CMP_PROXIMO";
        public const string CMP_QTD_REGISTROS = "CMP_QTD_REGISTROS";
        public const string CMP_TAR_CODIGO = "TAR_CODIGO";
        public const string CMP_TAR_NOME = "TAR_NOME";
        public const string CMP_CFU_TIPO = "cfu_Tipo";
        public const string CMP_CFU_VERSAO = "cfu_Versao";
        public const string CMP_CIE_DIRETORIO_LOCALIZACAO = "CIE_DIRETORIO_LOCALIZACAO";

        //Parâmetros de stored procedures
        public const string PAR_IDM_CODIGO = "@IDM_CODIGO";
        /// <summary>
        /// Each PAR_ value is the matching CMP_ column name with a leading @, the form SQL Server
        /// uses for parameter names.
        /// </summary>
        public const string PAR_IDM_DESCRICAO = "@IDM_DESCRICAO";
        public const string PAR_IDM_DEFAULT = "@IDM_DEFAULT";
        public const string PAR_TID_TEXTO = "@TID_TEXTO";
        public const string PAR_TID_NUM = "@TID_NUM";
        public const string PAR_TID_REF = "@TID_REF";

        public const string CMP_DESCRICAO = "DESCRICAO";
        public const string CMP_NOME_CAMPO = "NOME_CAMPO";
        public const string CMP_TAG = "TAG";

        /// <summary>
        /// 0x201 is 513 bytes and 0x1000 is 4096 bytes.
        /// </summary>
        public const int BytesLeituraHardkey = 0x201;
        public const int MaximoBytes = 0x1000;
        /// <summary>
        /// SOH through LF hold the standard ASCII control-code values used to frame serial and
        /// socket messages.
        /// </summary>
        public const byte SOH = 0x01;
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte ENQ = 0x05;
        public const byte ACK = 0x06;
        public const byte DLE = 0x10;
        public const byte CR = 0x0D;
        public const byte LF = 0x0A;
        public const byte NAK = 0x0F;

        public const int tamanhoMaximoDadosTag = 20;

        #region GERENCIADOR INDICADORES - SERVIDOR HARDKEY

        /// <summary>
        /// Outgoing opcodes take two bytes, which is why the request opcodes below are
        /// two-character strings. The two arrival opcodes are kept as ints.
        /// </summary>
        public const int NumeroBytesOpcodeServidorHardkey = 2;
        public const string ChaveCriptoServidorHardKey = "CHAVE_CRIPTO_SERVIDOR_PLACEHOLDER";

        public const string OpcodePedidoServerValidaSistema = "96";         //Opcode Mostrado nos Logs
        public const string OpcodePedidoServerLiberaSistema = "97";         //Opcode Mostrado nos Logs

        public const int OpcodeChegadaSistema             = 98;             //Novo Opcode de flg de ativação (Protocolo 12 - Antes 0 para ativado, 1 para desativado)
        public const int OpcodeChegadaVersaoServidor      = 89;             //Opcode de chegada da versao do Servidor

        /// <summary>
        /// 0xFF is 255, the largest value a single byte can hold.
        /// </summary>
        public const int LimiteValorBytes = 0xFF;
        public const int ValorRetiradaPadrao = 200;
        public const int DelayComunicacaoServidor = 5; //Milisegundos
        /// <summary>
        /// Sending to the hardkey server is attempted at most three times.
        /// </summary>
        public const int NumTentativasEnvioServidorHardkey = 3;

        public const char PedidoValidacao = '0';
        public const char PedidoLiberacao = '1';        
        /// <summary>
        /// Several character codes share a value: PedidoLiberacao and OKValidaLibera are both '1',
        /// and PedidoValidacao and NOKValidaLibera are both '0'. A received character only means
        /// something once it is known which field it came from.
        /// </summary>
        public const char OKValidaLibera = '1';
        public const char NOKValidaLibera = '0';
        public const char NOKLicensas = '2';            //Menos para aplicações Web (MWS e MGV) 
        public const char NOKSoftware = '3';
        public const char NOKVersao = '4';
        public const char NOKTerminalInv = '5';
        public const char VersaoServidorOK = '1';       //Menos para aplicações Desktop (Weightm) : Serviço responsável pela a conexão Python é o MVS.Server

        /// <summary>
        /// The numbering skips 11, so any mapping over these results has no entry for that value.
        /// </summary>
        public const int ResultadoNOK = 0;
        public const int ResultadoOK                      = 1;
        public const int ResultadoConexaoFechada          = 2;
        public const int ResultadoErroNumeroConexoes      = 3;
        public const int ResultadoConexaoAberta           = 4;
        public const int ResultadoOverFlow                = 5;
        public const int ResultadoEstabilizando           = 6;
        public const int ResultadoBalOcupada              = 7;
        public const int ResultadoBalDesligada            = 8;
        public const int ResultadoVazioListaSGI           = 9;
        public const int ResultadoVazioListaMGV           = 10;
        public const int ResultadoServidorHKDesligado     = 12;
        public const int ResultadoSoftwareInvalido        = 13;         //Usada pelo MVS.Server (Aplicações Desktop)
        public const int ResultadoVersaoInvalida          = 14;         //Usada pelo MVS.Server (Aplicações Desktop)
        public const int ResultadoTerminalInvalido        = 15;         //Usada pelo MVS.Server (Aplicações Desktop)
        public const int ResultadoPesoInvalido            = 16;

        #endregion

        /// <summary>
        /// Gives uppercase hexadecimal with no padding, so 255 becomes "FF" and 10 becomes "A", a
        /// single digit for any value under 16.
        /// </summary>
        public const string FormatoHexadecimal = "{0:X}";
        public const int BlocoTrabalhoRockey2 = 3;
        public const string ChaveCriptoHK = "CHAVE_CRIPTO_HK_PLACEHOLDER";
        public const char Nulo = '\0';
        public const byte TipoHardkeyServidor = 0x10;
        /// <summary>
        /// BytesDisplay 0x07 keeps the low three bits, and every Display value from 0x03 to 0x07
        /// lies inside that mask.
        /// </summary>
        public const byte BytesDisplay = 0x07;
        public const byte DisplayUmaCasa = 0x03;
        public const byte DisplayDuasCasas = 0x04;
        public const byte DisplayTresCasas = 0x05;
        public const byte DisplayQuatroCasas = 0x06;
        public const byte DisplayCincoCasas = 0x07;
        /// <summary>
        /// BytesIncremento 0x18 keeps bits 3 and 4, which hold the increment codes 0x08, 0x10 and
        /// 0x18. For example, 0x1B &amp; 0x18 gives 0x18 (CincoIncrementos), and 0x1B &amp; 0x07
        /// gives 0x03 (DisplayUmaCasa).
        /// </summary>
        public const byte BytesIncremento = 0x18;
        public const byte UmIncremento = 0x08;
        public const byte DoisIncrementos = 0x10;
        public const byte CincoIncrementos = 0x18;
        /// <summary>
        /// Each flag is a single bit, tested with &amp;, so several can be set at once: 0x03 means
        /// both FlagPesoLiquido and FlagPesoNegativo.
        /// </summary>
        public const byte FlagPesoLiquido = 0x01;
        public const byte FlagPesoNegativo = 0x02;
        public const byte FlagEmSobrecarga = 0x04;
        public const byte FlagPesoEmMovimento = 0x08;
        public const byte FlagCapturaZero = 0x40;
        /// <summary>
        /// This group reuses bit values from the group above (0x08 and 0x40). A byte tested against
        /// both groups could not tell, for example, FlagTeclaImprimir from FlagPesoEmMovimento.
        /// </summary>
        public const byte FlagTeclaImprimir = 0x08;
        public const byte FlagExpandido = 0x10;
        public const byte FlagTaraManual = 0x40;
        /// <summary>
        /// 547 is the SQL Server error number for a statement that conflicts with a constraint,
        /// which SqlException.Number reports.
        /// </summary>
        public const int ErroConstraint = 547;

        public const string StoredProcedureApp           = "spNomeAplicacao";
        /// <summary>
        /// This is the parameter name of the stored procedure named just above, with the same @
        /// prefix used by the other PAR_ names.
        /// </summary>
        public const string PAR_NOM_APLICACAO            = "@NOM_APLICACAO";
        public const string NomeAppMWS                   = "MWS";
        public const string NomeAppMGV                   = "MGV";
        public const string NomeAppGuardian              = "GUARDIAN";
        public const string NomeAppMitManager            = "MIT_MANAGER";
        public const string NomeAppMGV6                  = "MGV6";

        public const char PortDesligado = '0';
        public const char PortLigado = '1';

        public const string ZeroString = "0";
        public const string IpLoopBack = "0.0.0.0";
        public const int TimeoutConexaoServerMinimo = 30000;

        public const int UmByteOpcode = 1;

        /// <summary>
        /// Each opcode is one character, matching UmByteOpcode. OpcodeSolicitacaoAcesso and
        /// OpcodeCancelamentoOperacao are both "N", so an incoming "N" cannot be told apart by its
        /// opcode alone.
        /// </summary>
        public const string OpcodeAutenticacaoMCA          = "A";
        public const string OpcodeSinoticoMCA              = "T";
        public const string OpcodeIdentificacaoVeiculo     = "V";
        public const string OpcodeSolicitacaoPesagem       = "O";
        public const string OpcodeSolicitacaoAcesso        = "N";
        public const string OpcodeRetornoSucesso           = "S";
        public const string OpcodeRetornoFalha             = "F";
        public const string OpcodeConfiguracaoMCA          = "C";
        public const string OpcodeEscritaDisplay           = "D";
        public const string OpcodeEnviaImpressao           = "I";
        public const string OpcodePedidoMensagem           = "M";
        public const string OpcodePesagemRealizada         = "P";
        public const string OpcodeAcessoRealizado          = "Q";
        public const string OpcodeLog                      = "L";
        public const string OpcodeCancelamentoOperacao     = "N";
        public const string OpcodeTesteMCA                 = "U";
        public const string OpcodeRelogioMCA               = "R";

        public const int PosicaoTipoRetorno = 1;

        public const int QtdCharsPeso = 8;
        public const int QtdCharsTara = 8;
        public const int QtdCharsMensagem = 40;
        public const int QtdCharsPlaca = 20;
        public const int QtdCharsSequencial = 30;
        public const int QtdCharsCodigoEtiqueta = 3;
        public const int QtdCharsDadoTempo = 3;
        public const int QtdCharsVersao = 6;
        public const int QtdCharsNumCtrlCfg = 20;
        public const int QtdCharsCodigo = 50;
        public const int QtdCharsUltimoEvento = 2;

        /// <summary>
        /// Weights occupy 8 characters each (QtdCharsPeso), so gross, tare and net start at 0, 8
        /// and 16. Single-character status fields then run from 24 to 34.
        /// </summary>
        public const int ixBrutoSinotico = 0;
        public const int ixTaraSinotico = 8;
        public const int ixLiquidoSinotico = 16;
        public const int IxBalancaSinotico = 24;
        public const int IxoSensorCabeceiraSinotico = 25;
        public const int IxSensorLateralSinotico = 26;
        public const int IxCancelaA = 27;
        public const int IxCancelaB = 28;
        public const int IxSemaforoInternoA = 29;
        public const int IxSemaforoInternoB = 30;
        public const int IxSemaforoExternoA = 31;
        public const int IxSemaforoExternoB = 32;
        public const int IxPainelPainelA = 33;
        public const int IxPainelPainelB = 34;
        public const int IxMensagemA = 35;
        public const int IxMensagemB = 76;
        public const int IxImpressor = 117;
        public const int IxUltimoEventoOcorrido = 119;
        /// <summary>
        /// Offsets follow from the widths: 120 plus QtdCharsVersao 6 gives 126, and 126 plus
        /// QtdCharsNumCtrlCfg 20 gives 146.
        /// </summary>
        public const int IxVersao = 120;
        public const int IxNumCtrlCfg = 126;
        public const int IxTimeoutSensores = 146;
        public const int IxPesoProntoPesar = 147;
        public const int IxModoTeste = 148;
        public const int IxVeiculoIdentificado = 149;
        /// <summary>
        /// The trailer plate starts at 150 and is 20 wide (QtdCharsPlaca), giving 170 for the
        /// vehicle plate. That plus 20 gives 190 for the ticket, and 190 plus QtdCharsSequencial 30
        /// gives 220.
        /// </summary>
        public const int IxPlacaCarretaSinotico = 150;
        public const int IxPlacaVeiculoSinotico = 170;
        public const int IxSequencialTicket = 190;
        public const int IxPFSensorTransversal = 220;
        public const int IxPFSensorLongitudinal = 221;

        /// <summary>
        /// The last field, at 221, is one character, so the synoptic frame is 222 characters long.
        /// </summary>
        public const int QtdCaracteresSinotico = 222;

        public const int IxEquipamentoIdVeiculo = 0;
        public const int IxCodeBarIdVeiculo = 1;

        public const int IxEtiqueta = 0;

        public const int IxPlacaCarreta = 0;
        /// <summary>
        /// Plates are 20 wide, so the vehicle plate follows the trailer plate at 20 and the access
        /// ticket starts at 40.
        /// </summary>
        public const int IxPlacaVeiculo = 20;
        public const int IxSequencialTicketAcesso = 40;

        /// <summary>
        /// The weight at 40 plus QtdCharsPeso 8 gives 48, which is the tare offset.
        /// </summary>
        public const int IxPesoColetado = 40;
        public const int IxTaraColetado = 48;
        public const int IxSequencialTicketPesagem = 48;

        public const int IxLadoMensagem = 0;
        public const int IxTextoMensagem = 1;
        public const int IxTempoMensagem = 42;
        /// <summary>
        /// The time field at 42 is QtdCharsDadoTempo (3) wide, so the action after the message
        /// starts at 45.
        /// </summary>
        public const int IxAcaoPosMensagem = 45;

        public const int IxCategoriaLog = 0;
        public const int QtdBytesCategoriaLog = 2;
        /// <summary>
        /// The category takes QtdBytesCategoriaLog (2) characters, so the text starts at 2 and a
        /// full log frame of QtdCharsLog is 102 characters long.
        /// </summary>
        public const int IxLog = 2;
        public const int QtdCharsLog = 100;

        public const char Virgula = ',';
        public const char Ponto = '.';
        public const char Espaco = ' ';

        public const char VersaoProtocoloMCA = '0';
        public const int TimeoutAberturaSocket = 3;

        /// <summary>
        /// 0x30 is the ASCII character '0', so adding a digit turns it into its character: 0x30 + 5
        /// gives 0x35, which is '5'.
        /// </summary>
        public const int HEXA_TRINTA = 0x30;
        public const int QUANTIDADE_EVENTOS_MCA = 24;
        /// <summary>
        /// Test-mode indexes run from 0 to 11, which is exactly the 12 positions set by
        /// QtdBytesMsgModoTeste.
        /// </summary>
        public const int QtdBytesMsgModoTeste = 12;

        public const int IxMT = 0; 
        public const int IxMTCancelaA = 1; 
        public const int IxMTCancelaB = 2; 
        public const int IxMTSemaforoInternoA = 3; 
        public const int IxMTSemaforoInternoB = 4; 
        public const int IxMTSemaforoExternoA = 5; 
        public const int IxMTSemaforoExternoB = 6; 
        public const int IxMTPainelA = 7; 
        public const int IxMTPainelB = 8; 
        public const int IxMTDisplayA = 9; 
        public const int IxMTDisplayB = 10; 
        public const int IxMTImpressor = 11;

        public const int TagCount = 4;

        /// <summary>
        /// Command characters are only meaningful per field: '1' means Ativa, Abre, Vermelho,
        /// AcendeTudo or Imprime depending on the position it is written to.
        /// </summary>
        public const char NaoFazNada = '0';
        public const char Desativa = '0';
        public const char Ativa = '1';
        public const char Abre = '1';
        public const char Fecha = '2';
        public const char Vermelho = '1';
        public const char Verde = '2';
        public const char AcendeTudo = '1';
        public const char ApagaTudo = '2';
        public const char Imprime = '1';
        public const char AguardarSaida = 'A';
        public const char NaoAguardarSaida= 'N';

        public const int QtdBytesLicencaHardkey = 16;

        /// <summary>
        /// {1} is the separator and is written twice, after the base {0} and after the date folder
        /// {2}. Format(this, "base", "\\", d) gives "base\" followed by d as yyyy_MM_dd and a final
        /// "\".
        /// </summary>
        public const string FORMATO_CAMINHO_ARQUIVO        = "{0}{1}{2:yyyy_MM_dd}{1}";
        /// <summary>
        /// Date and time are joined with underscores and contain no colon, which Windows file names
        /// do not allow. Format(this, "cam", d, "jpg") gives "cam_" followed by d as
        /// yyyy_MM_dd_HH_mm_ss and ".jpg".
        /// </summary>
        public const string FORMATO_NOME_ARQUIVO           = "{0}_{1:yyyy_MM_dd_HH_mm_ss}.{2}";
        public const string EXTENSAO_ARQUIVO_JPG           = "jpg";
        public const string EXTENSAO_ARQUIVO_AVI           = "avi";
        public const string CODEC_XVID_VIDEO               = "XVID";
        public const string CAMERA_ID_PADRAO               = "0";
        /// <summary>
        /// multipart/x-mixed-replace is the content type of a stream where each part replaces the
        /// previous one. The separator between parts is read from the text following "boundary=" in
        /// that header.
        /// </summary>
        public const string CONTENT_TYPE_VIDEO             = "multipart/x-mixed-replace";
        public const string BOUNDARY_VIDEO                 = "boundary=";
        /// <summary>
        /// AVI four-character codes must be exactly four characters, so the trailing space belongs
        /// to this code. "vids" is the AVI stream type for video.
        /// </summary>
        public const string CODEC_VIDEO_SEM_COMPRESSAO     = "DIB ";
        public const string CODEC_VIDS_VIDEO               = "vids";
        public const string DLL_AVIFIL32                   = "avifil32.dll";
        public const string DLL_NTDLL                      = "ntdll.dll";
        public const string XVID_SUB_KEY                   = "Software\\GNU\\XviD";
        public const string XVID_STATUS_SUB_KEY            = "display_status";
        public const string CAMINHO_ARQUIVO_PADRAO         = @"C:\";
        public const string ERRO_VALIDAR_CONFIGURACAO      = "Erro validando configuração da câmera.";
        public const string ERRO_OBTER_CAMERA              = "Erro na tentativa de obter objeto câmera.";
        public const string ERRO_GRAVAR_IMAGEM             = "Erro ao gravar arquivo de imagem.";
        public const string ERRO_GRAVAR_VIDEO              = "Erro ao gravar arquivo de vídeo.";
        public const string ERRO_OBTER_IMAGEM              = "Erro ao obter imagem.";
        public const string ERRO_OBTER_VIDEO               = "Erro ao obter vídeo.";
        public const string ERRO_CAPTURA_VIDEO             = "Erro na captura, erro ao gravar arquivo.";
        public const string ERRO_CAPTURA_NOVO_FRAME        = "Erro na captura, erro ao gravar novo frame.";
        public const string ERRO_CAPTURA                   = "Erro na captura.";
        public const string ERRO_CAPTURA_STREAM_INVALIDO   = "Erro na captura, ContentType do stream inválido.";
        public const string ERRO_URL_NAO_FONECIDA          = "Erro na captura, url não foi fornecida.";
        /// <summary>
        /// A comma as a char, the same value as Virgula.
        /// </summary>
        public const char SEPARADOR_VIRGULA                = ',';
    }
}
