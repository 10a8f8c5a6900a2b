/*
 * Holds the shared settings for the program family: file and folder names, composite format
 * strings, SQL filter templates, regular expressions, ports, intervals, limits and user-facing
 * text. Almost every member is a const, which C# copies into each calling assembly at compile
 * time, so a changed value here only takes effect in callers once they are rebuilt. The two static
 * fields in the log settings are the exceptions: they are evaluated once, when the class is first
 * used, and they can be reassigned at run time. Several groups must stay in step, such as a
 * format's digit count and its matching length constant.
 */
namespace cloud.zalvivik.MGV.Shared
{
    using System;
    using cloud.zalvivik.comuns;


    public static class ConstantesMIT
    {
        
        #region "Constantes"

        public const int TEMPO_OCIOSIDADE_MAXIMA_PLAYERW_SEGUNDOS = 10; // Segundos

        public const uint IDProgramaHardkey = 1460687892;
        public const string ProgramaHardkey = "MITM";
        public const string VersaoProgramaHardkey = "01";
        public const string KEY_HMACSHA256 = "<HMACSHA256_KEY>";

        /// <summary>
        /// ProgramaHardkeyLoja and ProgramaHardkeyGlobal share the one identifier and the one
        /// version string declared just below, unlike the single program above, which has its own.
        /// </summary>
        public const string ProgramaHardkeyLoja  = "MITL";
        public const string ProgramaHardkeyGlobal = "MITG";
        public const uint IDProgramaHardkeyLojaEGlobal = 3296155125;
        public const string VersaoProgramaHardkeyLojaEGlobal = "16";

        public const string STR_PERFIL_ADM = "ADM01";

        public const string SEM_INFORMACAO = "---";

        /// <summary>
        /// FormatoPreco renders this bound as 9999.99, with the decimal mark taken from the current
        /// culture.
        /// </summary>
        public const float MaiorPreco = 9999.99f;

        /// <summary>
        /// Composite formats for string.Format: "0.00" always gives two decimals, so 3.5 becomes
        /// "3.50", and the zero-filled ones pad to a minimum width, so 7 under FormatoCodigo
        /// becomes "000007". Padding never truncates: 123 under a two-digit format still prints
        /// "123".
        /// </summary>
        public const string FormatoPreco = "{0:0.00}";
        public const string FormatoDepartamento = "{0:00}";
        /// <summary>
        /// The two-digit width here matches QTDE_CARACTERES_CODIGO_BALANCA, FormatoDepartamento
        /// matches QTDE_CARACTERES_CODIGO_DEPTO and FormatoCodigo's six digits match
        /// QTDE_CARACTERES_CODIGO, so each pair must change together.
        /// </summary>
        public const string FormatoCodBalanca = "{0:00}";
        public const string FormatoCodigo = "{0:000000}";
        public const string FormatoConteudoWeb = "{0:00000}";

        public const int SistemaMIT = 2009;
        /// <summary>
        /// ArquivoUpdatePlayer, and ArquivoUpdatePlayerW below, both end with
        /// ArquivoUpdatePlayerExt; changing the extension alone breaks that match.
        /// </summary>
        public const string ArquivoUpdatePlayer   = "UPDT.MIT";
        public const string PastaUpdatePlayer     = "MITPLAYER_UPDT";
        public const string ArquivoUpdatePlayerExt = ".MIT";
        public const string ArquivoUpdatePlayerStatus = "ARQ_UPDT_OK.txt";

        public const string ArquivoUpdatePlayerW   = "UPDTW.MIT";
        /// <summary>
        /// Relative Windows paths with backslash separators; the temporary folder sits inside the
        /// update folder.
        /// </summary>
        public const string PastaUpdatePlayerW     = @"WEB_SITES\wwwroot\update";
        public const string PastaTempUpdatePlayerW = @"WEB_SITES\wwwroot\update\_Temp";

        public const string SenhaDescompactacao = "<UNZIP_PASSWORD>"; 
            
        public const string ArquivoScriptAtualizacao = "ATUALIZAR.SQL";

        public const Int32 RetornoOK = 1;
        public const int ZeroNumero = 0;
        public const int UmNumero = 1;

        /// <summary>
        /// In .NET custom date formats '/' and ':' are replaced by the current culture's date and
        /// time separators; the file-name pattern below uses neither, since Windows does not allow
        /// either character in file names.
        /// </summary>
        public const string FormatoDataHora = "dd/MM/yyyy - HH:mm:ss";
        public const string FormatoDataHoraParaArquivo = "yyyy-MM-dd-HHmmss";

        public const string UsuarioFTP = "alnolor";
        public const string SenhaTabelaFTP = "<FTP_PASSWORD>";

        public const String ArquivoStatusTabelaMIT = "STATUS.STS";
        public const String ArquivoListaMidias = "MIDIAS.LST";
        public const String ArquivoListaMidiasOrigem = "MIDIAS_ORI.LST";
        public const String ArquivoListaMidiasMusica = "MIDIAS_MUSICA.LST";
        public const String ArquivoProgramacao = "PROGRAMACAO.LST";

        /// <summary>
        /// Each .DAT name shares its base name with a .LST name above, except
        /// ArquivoListaMidiasOrigem, which has no .DAT partner.
        /// </summary>
        public const String ArquivoDadosListaMidias = "MIDIAS.DAT";
        public const String ArquivoDadoMidiasMusica = "MIDIAS_MUSICA.DAT";
        public const String ArquivoDadosProgramacao = "PROGRAMACAO.DAT";

        public const string ArquivoConfiguracaoSistema = "CFG.SIS";

        public const string ArquivoNoticias = "NOTICIAS.NOT";
        public const string ArquivoDadosNoticias = "NOTICIAS.DAT";

        /// <summary>
        /// ArquivoItens ends with ExtensaoTabela and ArquivoNoticias with ExtensaoNoticia, both
        /// declared further down, so the names and the extensions must be kept in agreement.
        /// </summary>
        public const string ArquivoTabelaPreco = "CONF_TABELA.CONF";
        public const string ArquivoItens = "ITENS_TABELA.TAB";
        /// <summary>
        /// Same base name as ArquivoItens, with .DAT in place of .TAB.
        /// </summary>
        public const string ArquivoItensZip = "ITENS_TABELA.DAT";

        public const string ArquivoLojas = "LOJAS.LST";

        /// <summary>
        /// Column names whose values equal their constant names; FILTRO_DEPTO builds its filter on
        /// the same DPT_SEQUENCIAL column.
        /// </summary>
        public const string DPT_CODIGO = "DPT_CODIGO";
        public const string DPT_NOME = "DPT_NOME";
        public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
        public const string GRD_SEQUENCIAL = "GRD_SEQUENCIAL";
        public const string GRD_CODIGO = "GRD_CODIGO";
        public const string GRD_DESCRICAO = "GRD_DESCRICAO";

        public const char CARACTERE_COPIAR = '\u0003';
        public const char CARACTERE_COLAR = '\u0016';

        public const int PERIODICIDADE_MANUTENCAO_LOG = 60;
        public const int PERIODICIDADE_MANUTENCAO_BD = 60;

        public const int MAX_REGISTROS_LOG = 300000;

        public const string ArquivoSinalizacaoImportacao    = "ITENS.OK";
        public const string ArquivoImportacaoItem           = "ITENS.MIT";
        public const string ArquivoPedidoImportacao         = "ITENS.GERA";

        public const string ArquivoImportacaoBalancas           = "BALANCAS.MIT";
        public const string ArquivoImportacaoBalancasError      = "BALANCAS.ERROR";

        public const string PASTA_CONTEUDO_WEB  = "ConteudoWEB";

        public const int AlinhamentoTextoCentralizado    = 1;
        public const int AlinhamentoTextoEsquerda        = 2;

        public const int NumeroLinhasTabelaDefault      = 17;
        public const int NumeroLinhasTabelaWDefault     = 12;

        public const int NumeroColunasUm = 1;
        public const int NumeroColunasDois = 2;

        public const int TEMPO_DE_APRESENTACAO_PADRAO = 5;

        /// <summary>
        /// Folder templates: {0} takes a base path, so "BASE" under PastaPreparacao yields
        /// "BASE\DATA_TX\". PastaLoja pads to four digits (12 gives "0012\") and PastaMIT to six.
        /// Each ends with a backslash, so a file name can be appended directly.
        /// </summary>
        public const string PastaPreparacao             = @"{0}\DATA_TX\";
        public const string PastaRecepcao               = @"{0}\DATA_RX\";
        public const string PastaScripts                = @"SCRIPTS";
        public const string PastaLoja                   = @"{0:0000}\";
        public const string PastaMIT                    = @"{0:000000}\";
  
        public const string DEFAULT_ARQ_ITENS_SMART     = "CADTXT.TXT";
        public const string DEFAULT_ARQ_SETOR_SMART     = "SETORTXT.TXT";

        public const String DEFAULT_CHAVE_CRIPTO        = "0000"; // CHAVE DEFAULT MIT 7
        public const int  DEFAULT_PORTA_TCP            = 9050;

        public const string NUMERO_CUSTOMIZADO_REGISTROS = "TOP({0}) {1}";
        public const string ArquivoCfgComunicacaoMitManager = "CFG_COM_MIT_MAN.DAT";

        /// <summary>
        /// REGEX IP que pode ser nulo ou vazio
        /// </summary>
        public const string REGEX_IP_OR_EMPTY = @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$";
        /// <summary>
        /// Unlike the consts, this static field is built once, when the class is initialized, with
        /// DateTime.Now formatted as ddMMyyyy in the name. The file therefore keeps that first
        /// day's date for as long as the process runs, and the field can be reassigned.
        /// </summary>
        public static string ARQUIVO_LOG_SINOTICO = @"\LOG\SINOTICO\MIT_SYNOTIC_" + DateTime.Now.ToString("ddMMyyyy") + ".log";
        /// <summary>
        /// Also static and writable, unlike the const ports around it, so code can change it at run
        /// time.
        /// </summary>
        public static int PORTA_SINOTICO = 10000;

        /// <summary>
        /// Same pattern as REGEX_IP_OR_EMPTY but without the trailing '?' on the group, so an empty
        /// string fails here and matches there. Each octet accepts 250-255, 200-249, or up to three
        /// digits starting with 0 or 1, so an octet of 256 fails and a leading-zero octet such as
        /// 010 passes.
        /// </summary>
        public const string REGEX_IP = @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)$";
        /// <summary>
        /// 547 is the error number SQL Server reports when a statement conflicts with a constraint.
        /// </summary>
        public const int ErroConstraint = 547;
        /// <summary>
        /// {0} takes a port number; ErroAppFirewall below takes a program name instead.
        /// </summary>
        public const string ErroFirewall = "A porta {0} não foi adicionada ao firewall. Verifique esta pendência para não acontecer problemas de comunicação";
        public const string ErroAppFirewall = "O programa {0} não foi adicionada ao firewall. Verifique esta pendência para não acontecer problemas de comunicação";
        public const bool   DEFAULT_UTILIZA_ICMP = false;
        public const int DEFAULT_PORTA_MIT_W = 5000;
        public const int DEFAULT_PORTA_TCP_WCF = 6015;
        public const int DEFAULT_PORTA_HTTP_WCF = 6010;
        public const  bool   DEFAULT_USA_TCP = true;
        public const  bool   DEFAULT_PERMITE_IP_REPETIDO = true;
        public const string LEGENDA_TECLADO = "Teclado";
        public const string LEGENDA_BALANCA = "Balança";
        public const string spFazBackup = "spFazBackupBD";
        public const string INSTANCIA_SQL = "SQL_MIT";
        public const string INSTANCIA_SQL_OLD = "SQL_ALNOLOR_MIT";
        public const string STR_DESCRICAO = "Descricao";
        public const string STR_SEQUENCIAL = "Sequencial";
        public const string PastaImportacao         = @"IMPORTACAO";
        public const string STR_MATC = "MATC.EXE";
        public const string NOME_SERVICO_MIT = "MitService7";
        public const string NOME_SERVICO_MONITOR = "MitServiceMonitor";
        public const string NOME_SERVICO_WCF = "MitServiceWCF";
        public const string NOME_SERVICO_WEB = "MitServiceWebHoster";
        public const int QTD_DIGITOS_SENHA_FTP = 6;
        public const int QTD_DIGITOS_SENHA = 4;
        /// <summary>
        /// ZONA_NAO_INFORMADA and ZONA_TOCA_SOM share the value 0, so a comparison with either one
        /// also matches the other; ZONA_PREVISAO_TEMPO is 999.
        /// </summary>
        public const int ZONA_NAO_INFORMADA = 0;
        public const int ZONA_PREVISAO_TEMPO = 999;
        public const int ZONA_TOCA_SOM = 0;

        public const string PASTA_IMAGENS = @"IMAGENS";
        public const string PASTA_IMAGENS_PREVISAO_TEMPO = "PrevisaoDoTempo";

        public const string PLAYER_OPERANTE = "Operante";
        public const string PLAYER_INOPERANTE = "Inoperante";

        public const double INTERVALO_VERIFICACAO_STATUS_PLAYER = 20;

        public const string FORMATO_CELULA_TEMPO = "00:00:00";

        /// <summary>
        /// The same folder, with the same leading backslash, begins ARQUIVO_LOG_SINOTICO.
        /// </summary>
        public const string PASTA_LOG_SINOTICO = @"\LOG\SINOTICO\";
        public const string PASTA_LOG = "LOG";
        /// <summary>
        /// Five digits, one fewer than PastaMIT's six-digit folder padding, so the same number
        /// renders differently in the two.
        /// </summary>
        public const string FORMATO_CODIGO_MIT = "{0:00000}";
        public const string FORMATO_OPCODE = "{0:00}";

        /// <summary>
        /// The largest 2-, 3- and 4-digit values; the last agrees with QTD_DIGITOS_SENHA of 4.
        /// </summary>
        public const int VALOR_MAXIMO_SENHA_2_DIGITOS = 99;
        public const int VALOR_MAXIMO_SENHA_3_DIGITOS = 999;
        public const int VALOR_MAXIMO_SENHA_PADRAO = 9999;

        public const string PASTA_MGV6_MIT = @"MIT\";
        public const char TIPO_BALANCA = 'B';
        public const char TIPO_TECLADO = 'T';

        /// <summary>
        /// PISCA_INFORMACAO and SIM are both "S", and NAO_PISCA_INFORMACAO and NAO are both "N", so
        /// text comparisons cannot tell them apart.
        /// </summary>
        public const string PISCA_INFORMACAO = "S";
        public const string NAO_PISCA_INFORMACAO = "N";
        public const string SIM = "S";

        public const string NAO = "N";
        public const string PASTA_IMAGEM_MODELOS = "MODELOS";
        /// <summary>
        /// {0} takes the model number, so 3 gives "modelo_3.jpg"; the extension matches
        /// EXTENSAO_JPG.
        /// </summary>
        public const string FORMATO_NOME_ARQUIVO_MODELO = @"modelo_{0}.jpg";

        public const string FORMATO_ARQ_EXPORTACAO_GRADE = "Exportacao_Grade_{0}";
        public const string PASTA_EXPORTACAO = "EXPORTACAO";

        public const string STR_CHAVE_JA_PERGUNTOU_SOBRE_NETSH = "PerguntouSeQuerRodarNetsh";

        /// <summary>
        /// Path of the Windows Uninstall registry key, under which installed programs list their
        /// details.
        /// </summary>
        public const string STR_CHAVE_DADOS_INSTALACAO_MIT = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        public const string SenhaFTPAlterada = "Senha do FTP foi alterada";
        public const string IP_ALTERADO = "Alterada para o IP {0}";
        public const string DESATIVADA = "Desativada";
        public const string ATIVADA = "Ativada";

        /// <summary>
        /// {0:0000} pads to four digits, so 25 gives the suggested database name "MIT_7_0025".
        /// </summary>
        public const string STR_SUGESTAO_BANCO = "MIT_7_{0:0000}";

        public const String STR_PASTA_SCRIPT = "Scripts";
        public const String STR_NM_ARQ_CRIACAO_BD = "MITMANAGER.sql";

        public const int QtdeDiasSemana = 7;

        /// <summary>
        /// The numeric update codes run from 1 to 3, with -1 for SemAtualizacao, so 0 is none of
        /// them.
        /// </summary>
        public const int AtualizacaoIntegral    = 3;
        public const int AtualizacaoNoticia     = 2;
        public const int AtualizacaoItem        = 1;
        public const int SemAtualizacao         = -1;

        public const string TipoAtualizacaoIntegral = "I";
        public const string TipoAtualizacaoParcial  = "P";

        public const String ExtensaoTabela = @".TAB";
        public const string ExtensaoNoticia = @".NOT";

        public const string Senha_ZIP = "<ZIP_PASSWORD>";

        public const string SEPARADOR_PONTO = @".";
        public const string SEPARADOR_VIRGULA = @",";

        public const string SEPARADOR_PONTO_VIRGULA = @";";

        /// <summary>
        /// One digit per day, 0 to 6, seven in all, matching QtdeDiasSemana.
        /// </summary>
        public const string TODOS_DIAS_SEMANA = "0123456";
        
        public const string BALANCAS = "Balanças: ";
        public const string ZERO_ZERO = "00";
        /// <summary>
        /// Row-filter templates: {0} takes a sequence number, so 5 under FILTRO_MIT gives
        /// "MIT_SEQUENCIAL = 5".
        /// </summary>
        public const string FILTRO_MIT = "MIT_SEQUENCIAL = {0}";
        public const string FILTRO_MIT_PLAYER_LIGHT = "MPL_SEQUENCIAL = {0}";
        public const string FILTRO_DEPTO = "DPT_SEQUENCIAL = {0}";
        public const string FILTRO_CONTROLE_SENHA = "CDS_SEQUENCIAL = {0}";
        public const string FILTRO_LISTA_SENHA = "LIS_SEQUENCIAL = {0}";

        public const string TODOS_REGISTROS = "*";

        public const int    NULO_INT                = -1;

        /// <summary>
        /// COLUNA_TITULO (0) and COLUNA_TEXTO (1) are both valid indices below this width of 2.
        /// </summary>
        public const int COLUNAS_ARRAYS_RSS = 2;

        public const int COLUNA_TITULO = 0;

        public const int COLUNA_TEXTO = 1;

        public const string EXTENSAO_JPG = ".jpg";

        public const int QTDE_CARACTERES_CODIGO_DEPTO = 2;

        public const int QTDE_CARACTERES_CODIGO = 6;

        public const int QTDE_CARACTERES_CODIGO_BALANCA = 2;

        public const int    INICIO_BARRAS_PROGRESSO = 0;

        public const string EXP_INCOMPATIBILIDADE_NAVEGADOR = "Este aplicativo não pode ser ativado pelo Administrador Interno";

        public const string MSG_INCOMPATIBILIDADE_NAVEGADOR = "Este aplicativo não pode ser ativado pelo Administrador Interno. Defina outro navegador padrão, ou utilize outro usuário do sistema";

        public const int PORTA_TSCAN = 8880;

        public const string NOME_ARQ_CFG_BKP = @"ConfigbkpMIT.DAT";

        /// <summary>
        /// Starts with ';' so it can follow an existing key=value pair.
        /// </summary>
        public const string STR_SQL_ASYNC = ";async=true";

		/// <summary>
		/// {0} and {1} are joined by '_' and given the .BAK extension; the date pattern below gives
		/// two-digit day, month, year, hour and minute.
		/// </summary>
		public const string StringFormatacaoArquivoBackup = "{0}_{1}.BAK";

		public const string StringFormatacaoDataBackup = "ddMMyy_HHmm";

		public const string PrefixoArquivoBackup = "Backup_";

		public const string BancoMaster = "master";

		public const int TEMPO_VERIF_BACKUP = 10000;

        public const int TEMPO_VERIF_BACKUP_LOG_MIT_W = 60000;

        public const string ARQ_SYS_INFO = "SYS.TXT";

        public const string ARQ_SYS_INFO_BACKUP = "InfoBackup.TXT";

        public const int INT_VALOR_MAXIMO_ENDERECO_BALANCA = 64;

        /// <summary>
        /// Address templates: {0} is the host and {1} the port; the HTTP one ends with '/' and the
        /// net.tcp one does not.
        /// </summary>
        public const string WS_MIT_HTTP_ADDRESS_SOAP = @"http://{0}:{1}/MIT_WCF/";
        public const string WS_MIT_HTTP_ADDRESS_TCP = @"net.tcp://{0}:{1}/MITWCF/MITWCF";

		public const double LimiteAvisoBanco = 90;

        /// <summary>
        /// 512 * 1024 * 1024 is 536,870,912 bytes (512 MiB), within int's 2,147,483,647; the 300
        /// MiB below is 314,572,800. A product over the int limit would be rejected at compile time
        /// as a constant overflow.
        /// </summary>
        public const int TAMANHO_MAXIMO_CONTEUDO_MIDIA = 512 * 1024 * 1024;

        public const int ESPACO_RESERVADO_BD_EM_BYTES = 300 * 1024 * 1024;

        public const string NOME_ARQUIVO_EXPORTACAO_GRADE = "DadosExportacao.xml";

        //Legendas
        public const String LegendaDefaultCodigo = "Código";
        public const String LegendaDefaultDescricao = "Descrição";
        public const String LegendaDefaultDe = "De(R$/kg)";
        public const String LegendaDefaultPor = "Por(R$/kg)";
        public const String LegendaDefaultPreco = "R$/kg";

        public const String LegendaDefaultDescricaoComposto = "Descrição";
        public const String LegendaDefaultColuna01 = "Peça(R$/kg)";
        public const String LegendaDefaultColuna02 = "Pedaço(R$/kg)";
        public const String LegendaDefaultColuna03 = "Bife(R$/kg)";
        public const String LegendaDefaultColuna04 = "Moída(R$/kg)";

        /// <summary>
        /// Numbered 1 to 4 to line up with the captions LegendaDefaultColuna01 to
        /// LegendaDefaultColuna04 above.
        /// </summary>
        public const Int32 Coluna01ItemComposto = 1;
        public const Int32 Coluna02ItemComposto = 2;
        public const Int32 Coluna03ItemComposto = 3;
        public const Int32 Coluna04ItemComposto = 4;

        //PortaDefaultLMP
        public const String PortaDefaultLMP = "4000";
        public const String IpLoopBack = "127.0.0.1";

        /// <summary>
        /// 9999 is also the largest year a DateTime can hold.
        /// </summary>
        public const int AnoLimite = 9999;
        /// <summary>
        /// The not-detected interval is the shorter one: 2000 against 1800000, a factor of 900.
        /// </summary>
        public const int TempoVerificacaoHKNaoDetectada = 2000;
        public const int TempoVerificacaoHKDetectada = 1800000;

        public const string ERRO_ASSINATURA_LOJA = "Assinatura ou loja inválida!";
        public const string ERRO_SESSAO = "Sessão inválida!";
        #endregion

    }
}
