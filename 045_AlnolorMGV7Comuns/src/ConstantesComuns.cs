using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Every public const here is copied into each calling assembly when that assembly is built, so
    /// a changed value only takes effect after the callers are rebuilt too. The public static
    /// fields are read at run time instead. They are static rather than const only because
    /// Path.DirectorySeparatorChar is not a compile-time constant. They are also writable, so an
    /// assignment anywhere in the process changes the value for every later reader.
    /// </summary>
    public static class ConstantesComuns
    {
        public const char CARACTER_TARA_COM_INTERVALO = 'T';

        /// <summary>
        /// This has the same value as INT_CENTO_E_SESSENTA_E_OITO but is a separate constant.
        /// Editing one does not change the other.
        /// </summary>
        public const int CENTO_E_SESSENTA_E_OITO = 168;
        /// <summary>
        /// Reception is attempted up to 3 times.
        /// </summary>
        public const int TENTATIVAS_RECEPCAO = 3;

        public const int TEMPO_CACHE_OBJETOS = 10;
        public const int TEMPO_VERIF_LOG = 2;
        public const int TEMPO_VERIF_BACKUP = 10000;
        /// <summary>
        /// The value is padded to at least two digits, so 5 gives "05". 123 stays "123" and is not
        /// cut to two bytes.
        /// </summary>
        public const string FORMATO_DOIS_BYTES = "{0:00}";

        public const string STR_SUGESTAO_BANCO = "MGV6";
        public const string STR_SUGESTAO_BANCO_CENTRAL = "MGV6_Global";

        public const int PERIODICIDADE_MANUTENCAO_LOG = 180;
        /// <summary>
        /// The log keeps at most 300000 records.
        /// </summary>
        public const int MAX_REGISTROS_LOG = 300000;

        public const int TIMEOUT_FTP = 7000;

        public const int TEMPO_VIDA_MAXIMO_ARQ_LOCK_AUTOMANAGER = 10;

        public const int TAMANHO_MAXIMO_ARQ_PARA_ZIP = 10000;

        public const int TEMPO_MAXIMO_MINUTOS_VIDEO_MIDIA = 5;

        /// <summary>
        /// 56 characters times 5 lines gives 280 characters of text, the same as
        /// INT_DUZENTOS_E_OITENTA.
        /// </summary>
        public const int QUANTIDADE_CARACTERES_POR_LINHA = 56;
        public const int QUANTIDADE_MAXIMA_DE_LINHAS = 5;

        public const int QTDE_MAXIMA_LINHAS_TXT_GEN = 6;

        public const int QUANTIDADE_CARACTERES_POR_LINHA_CAMPO_EXTRA = 56;

        /// <summary>
        /// Item lines are 25 characters wide and the alternative item lines are 35.
        /// </summary>
        public const int QUANTIDADE_CARACTERES_POR_LINHA_ITEM = 25;
        public const int QUANTIDADE_CARACTERES_POR_LINHA_ITEM2 = 35;

        public const int QUANTIDADE_MAXIMA_LINHAS_INF_EXTRA = 20;

        /// <summary>
        /// Fixed media codes take the range 1 to 500.
        /// </summary>
        public const int CODIGO_INICIAL_MIDIA_FIXA = 1;
        public const int CODIGO_FINAL_MIDIA_FIXA = 500;

        public const string STR_INSTANCIA_BD = "SQL_MGV6";
        /// <summary>
        /// Both instance names are kept so that the current name and the older one can each be
        /// found.
        /// </summary>
        public const string STR_INSTANCIA_BD_OLD = "SQL_ALNOLOR_MGV6";

        /// <summary>
        /// The leading separator lets this be appended to an installation folder that has no
        /// trailing separator.
        /// </summary>
        public static string STR_MATC = Path.DirectorySeparatorChar + "MATC.EXE";

        public const string NOMEAPLICACAO_MGV6 = "MGV6";
        public const string NOMEAPLICACAO_MGV6_CENTRAL = "MGV6_CENTRAL";

        /// <summary>
        /// 0 and -1 are reserved store identifiers meaning no store and the central base. A real
        /// store code equal to either would be taken for that special case.
        /// </summary>
        public const int SEM_LOJA = 0;
        public const int BASE_CENTRAL = -1;

        public const int TEMPO_EM_MINUTOS_PARA_VERIFICAR_VERSAO_DIFERENTE = 60;
        public const int TEMPO_EM_MINUTOS_PARA_VERIFICAR_IPS_IGUAIS_EM_BALANCAS = 60;

        #region TELE

        public const string UserFTPBalanca = "alnolor";
        public const string SenhaFTPBalanca = "<FTP_PASSWORD>";
        public const string SenhaCompactacaoFTPBalanca = "<ZIP_PASSWORD>";

        #endregion

        #region arquivos de comunicação

        /// <summary>
        /// Every communication file name starts with the separator and has no folder. Callers
        /// append it to a folder path that has no trailing separator, for example "C:\X" +
        /// "\ITEM.DAT" gives "C:\X\ITEM.DAT". Joining it to a folder that already ends in a
        /// separator would double the separator.
        /// </summary>
        public static string ArquivoDadosCompactadoFTPBalanca
            = Path.DirectorySeparatorChar + "DADOS.DAT";

        public static string ArquivoImportacaoItens
            = Path.DirectorySeparatorChar + "ITEM.DAT";


        public static string ArquivoImportacaoAltItens
            = Path.DirectorySeparatorChar + "ALT_ITEM.DAT";

        public static string ArquivoImportacaoExcItens
            = Path.DirectorySeparatorChar + "EXC_ITEM.DAT";

        public static string ArquivoImportacaoPrecos
            = Path.DirectorySeparatorChar + "PRECOS.DAT";

        public static string ArquivoImportacaoIE
            = Path.DirectorySeparatorChar + "IE.DAT";

        public static string ArquivoImportacaoAltIE
            = Path.DirectorySeparatorChar + "ALT_IE.DAT";

        public static string ArquivoImportacaoExcIE
            = Path.DirectorySeparatorChar + "EXC_IE.DAT";

        public static string ArquivoImportacaoIN
            = Path.DirectorySeparatorChar + "IN.DAT";

        public static string ArquivoImportacaoAltIN
            = Path.DirectorySeparatorChar + "ALT_IN.DAT";

        public static string ArquivoImportacaoExcIN
            = Path.DirectorySeparatorChar + "EXC_IN.DAT";

        public static string ArquivoImportacaoFrac
            = Path.DirectorySeparatorChar + "FRAC.DAT";

        public static string ArquivoImportacaoAltFrac
            = Path.DirectorySeparatorChar + "ALT_FRAC.DAT";

        public static string ArquivoImportacaoExcFrac
            = Path.DirectorySeparatorChar + "EXC_FRAC.DAT";

        public static string ArquivoImportacaoFRN
            = Path.DirectorySeparatorChar + "FRN.DAT";

        public static string ArquivoImportacaoAltFRN
            = Path.DirectorySeparatorChar + "ALT_FRN.DAT";

        public static string ArquivoImportacaoExcFRN
            = Path.DirectorySeparatorChar + "EXC_FRN.DAT";

        public static string ArquivoImportacaoCons
            = Path.DirectorySeparatorChar + "CONS.DAT";

        public static string ArquivoImportacaoAltCons
            = Path.DirectorySeparatorChar + "ALT_CONS.DAT";

        public static string ArquivoImportacaoExcCons
            = Path.DirectorySeparatorChar + "EXC_CONS.DAT";

        public static string ArquivoImportacaoCE1
            = Path.DirectorySeparatorChar + "CE1.DAT";

        public static string ArquivoImportacaoAltCE1
            = Path.DirectorySeparatorChar + "ALT_CE1.DAT";

        public static string ArquivoImportacaoExcCE1
            = Path.DirectorySeparatorChar + "EXC_CE1.DAT";

        public static string ArquivoImportacaoCE2
            = Path.DirectorySeparatorChar + "CE2.DAT";

        public static string ArquivoImportacaoAltCE2
            = Path.DirectorySeparatorChar + "ALT_CE2.DAT";

        public static string ArquivoImportacaoExcCE2
            = Path.DirectorySeparatorChar + "EXC_CE2.DAT";

        public static string ArquivoImportacaoCE3
            = Path.DirectorySeparatorChar + "CE3.DAT";

        public static string ArquivoImportacaoAltCE3
            = Path.DirectorySeparatorChar + "ALT_CE3.DAT";

        public static string ArquivoImportacaoExcCE3
            = Path.DirectorySeparatorChar + "EXC_CE3.DAT";

        public static string ArquivoImportacaoCE4
            = Path.DirectorySeparatorChar + "CE4.DAT";

        public static string ArquivoImportacaoAltCE4
            = Path.DirectorySeparatorChar + "ALT_CE4.DAT";

        public static string ArquivoImportacaoExcCE4
            = Path.DirectorySeparatorChar + "EXC_CE4.DAT";

        public static string ArquivoImportacaoCFG
            = Path.DirectorySeparatorChar + "CFG.DAT";

        public static string ArquivoImportacaoETQ
            = Path.DirectorySeparatorChar + "ETQ.DAT";

        public static string ArquivoImportacaoNCARGA
            = Path.DirectorySeparatorChar + "NCARGA.DAT";

        public static string ArquivoPedidoEstado
            = Path.DirectorySeparatorChar + "ESTADO.PED";

        public static string ArquivoPedidoAcumulados
            = Path.DirectorySeparatorChar + "ACUM.PED";

        public static string ArquivoRetornoAcumulados
            = Path.DirectorySeparatorChar + "ACUM.DAT";

        public static string ArquivoRetornoAcumuladosZIP
            = Path.DirectorySeparatorChar + "ACUM.ZIP";

        public static string ArquivoBalancaProcessando
            = Path.DirectorySeparatorChar + "PROCESSANDO.DAT";

        /// <summary>
        /// Sinal de processamento que a balança deixa na sua pasta FTP (o mesmo PROCESSANDO.DAT).
        /// </summary>
        public static string ArquivoSinalizaProcessandoFTP
            = ArquivoBalancaProcessando;

        public static string ArquivoRetornoSobrecarga
            = Path.DirectorySeparatorChar + "SOBRECARGA.DAT";

        public static string ArquivoRetornoZeroInicial
            = Path.DirectorySeparatorChar + "CAPTURA_ZERO.DAT";

        public static string ArquivoPedidoInfoGerencial
            = Path.DirectorySeparatorChar + "INFO_GER.PED";

        public static string ArquivoRetornoInfoGerencial
            = Path.DirectorySeparatorChar + "INFO_GER.DAT";

        public static string ArquivoRetornoEstado
            = Path.DirectorySeparatorChar + "RET_EST.DAT";

        public static string ArquivoImportacaoTextoGenerico
            = Path.DirectorySeparatorChar + "TXT_GEN.DAT";

        public static string ArquivoImportacaoMensagem
            = Path.DirectorySeparatorChar + "MSG.DAT";

        public static string ArquivoImportacaoTara
            = Path.DirectorySeparatorChar + "TARA.DAT";

        public static string ArquivoImportacaoImagem
            = Path.DirectorySeparatorChar + "IMG.DAT";

        public static string ArquivoTransferenciaImagem
            = Path.DirectorySeparatorChar + "IMG_INFO.DAT";

        public static string ArquivoLimpezaImagens
            = Path.DirectorySeparatorChar + "LIMP_IMG.DAT";

        public static string ArquivoImportacaoTeclado
            = Path.DirectorySeparatorChar + "TECLADO.DAT";

        /// <summary>Key code that asks the scale for all keys in a file load (the MGV6 twin sends "0").</summary>
        public const string ArquivoSolicitacaoTodasTeclas = "0";

        public static string ArquivoImportacaoMidias
            = Path.DirectorySeparatorChar + "MIDIA.DAT";

        public static string ArquivoImportacaoAltMidias
            = Path.DirectorySeparatorChar + "ALT_MIDIA.DAT";

        public static string ArquivoImportacaoExcMidias
            = Path.DirectorySeparatorChar + "EXC_MIDIA.DAT";

        public static string ArquivoImportacaoGlaciados
            = Path.DirectorySeparatorChar + "GLACIADOS.DAT";

        public static string ArquivoImportacaoDepartamento
            = Path.DirectorySeparatorChar + "DEPARTAMENTO.DAT";

        public static string ArquivoImportacaoUnidadeDeMedida
            = Path.DirectorySeparatorChar + "UNID_MED.DAT";

        public static string ArquivoRetornoTransacoes
            = Path.DirectorySeparatorChar + "Transacoes.CSV";

        public static string ArquivoRetornoDadosAdicionais
            = Path.DirectorySeparatorChar + "DadosAdicionais.CSV";

        /// <summary>
        /// These two characters are used as field and type separators in place of commas. They fall
        /// outside ASCII, so the files must be written and read with the same encoding, or the
        /// separators will not be found.
        /// </summary>
        public const char SEPARADOR_CSV = '▒';
        public const char TYPE_SEPARADOR_CSV = '▓';

        public static string PastaMidias = Path.DirectorySeparatorChar
                                            + "PastaMidias"
                                            + Path.DirectorySeparatorChar;

        public static string ArquivoBaixaTransacoesFTP
            = Path.DirectorySeparatorChar + "BAIXA_TRANSACOES.PED";

        public static string ArquivoBaixaDadosAdicionaisFTP
            = Path.DirectorySeparatorChar + "BAIXA_INFADD.PED";

        public static string ArquivoCancelarComunicacaoFTP
            = Path.DirectorySeparatorChar + "CANCELA_COM.TXT";

        public static string ArquivoBaixaTransacoesFTP_ZIP
            = Path.DirectorySeparatorChar + "BAIXA_TRANSACOES.ZIP";

        /// <summary>
        /// This is in milliseconds, so 7000 is 7 seconds.
        /// </summary>
        public const int TIMEOUT_EM_MS_AGUARDAR_ARQSOK_FTP = 7000;

        public const string NOME_TABELA_ACUMULADOSFTP = "tbAcumulados";

        public const string NOME_TABELA_DADOS_ADICIONAISFTP = "tbDadosAdicionais";

        #endregion

        public const string STR_ARQUIVO_SCRIPT = "MGV6.SQL";

        public const string STR_ARQUIVO_ATUALIZACAO_SCRIPT = "ATUALIZAR_LOJA.SQL";

        public const string STR_ARQUIVO_ATUALIZACAO_SCRIPT_GLOBAL = "ATUALIZAR_CENTRAL.SQL";

        public const string STR_ARQUIVO_SCRIPT_CENTRAL = "MGV6_Central.SQL";

        /// <summary>
        /// This fragment carries its own leading semicolon, so it can be appended directly to a
        /// connection string that does not end in one.
        /// </summary>
        public const string STR_SQL_POOL_FALSO = ";Pooling=false;";

        /// <summary>
        /// Like STR_SQL_POOL_FALSO, this begins with a semicolon so it can be appended directly to
        /// an existing connection string.
        /// </summary>
        public const string STR_SQL_ASYNC = ";async=true";

        public const string STR_PASTA_SCRIPT = "Scripts";

        /// <summary>
        /// This code and its text describe the local store as one pair and are meant to be used
        /// together.
        /// </summary>
        public const string STR_CODIGO_TEXTO_LOJA_LOCAL = "7";
        public const string STR_TEXTO_LOJA_LOCAL = "LOJA LOCAL";

        /// <summary>
        /// This is a carriage return only. Line breaks elsewhere use the full "\r\n" in
        /// STR_QUEBRA_LINHA.
        /// </summary>
        public const char CHR_ENTER = '\r';

        public const string STR_SPR_VERIFICA_USUARIO = "sprVerificaUsuario";
        public const string STR_RETORNO_SPR = "RETURN_VALUE";
        /// <summary>
        /// This is an int despite the STR prefix. It is compared with the RETURN_VALUE parameter of
        /// the stored procedure, where 1 means the login check passed.
        /// </summary>
        public const int STR_SUCESSO = 1;
        public const string PAR_LOGIN = "@USR_LOGIN";
        public const string PAR_SENHA = "@USR_SENHA";

        public static string STR_NOME_ARQUIVO = Path.DirectorySeparatorChar + "MGV6.exe";

        /// <summary>
        /// Unlike the communication file names, these folder names end with a backslash and have no
        /// leading one. They are meant to follow a path that already ends in a separator and to be
        /// followed directly by a file name.
        /// </summary>
        public const string STR_DIRETORIO_CFG_GRID = "GRIDCFG\\";

        public const string STR_DIRETORIO_SUPORTE = "SUPORTE_MGV6\\";

        public const string ARQ_SUPORTE_DAT = "SYS.DAT";

        public const string STR_DIRETORIO_TEMPORARIO = "TEMP\\";

        public const string STR_ARQUIVO_BACKUP_SUPORTE = "SUPORTE.ZIP";

        public const string STR_ARQUIVO_BACKUP_LOG = "LOG.ZIP";

        public const string STR_SENHA_ARQ_SUPORTE = "<SUPPORT_ARCHIVE_PASSWORD>";

        public const string STR_SENHA_SIMULADOR = "<SIMULATOR_PASSWORD>";

        public const string STR_DIRETORIO_HIST_IMP = "ARQHIST\\";

        public const string STR_DIRETORIO_IMPORTACAO = "IMPORTACAO\\";

        public const string STR_DIRETORIO_ARQ_ERRADO = "ARQUIVOS_COM_ERROS\\";

        public const string STR_ARQUIVO_BACKUP_ARQ_HIST = "ARQ_HIST.ZIP";

        public const string STR_XML_TRADUCAO = "Traducao.XML";

        public const string STR_ARQUIVO_LOJAS = "LOJAS.LST";

        public const string STR_CHAVE_CRIPTO = "<CRYPTO_KEY>";

        public const string STR_LOG_IOT = "LOG_IoT.TXT";

        public const string STR_LOG_IMP_AUT = "LOG_IMP_AUT.TXT";

        public const string STR_LOG_CONTINGENCIA_ANALITICO = "LOG_CONTINGENCIA_ANALITICO.TXT";

        public const string STR_LOG_CONTINGENCIA_RESUMIDO = "LOG_CONTINGENCIA_RESUMIDO.TXT";

        public const string STR_ARQ_STOP_UPDATE = "STOPUPDT.MGV6";

        public const string STR_ARQ_CFG_TELA = "CFGTELA.CFG";

        public const string STR_ARQ_SCRIPT_ETQ = "SCRIPT_ETQ.SQL";

        /// <summary>
        /// Nome do arquivo de idioma
        /// </summary>
        public const string STR_IDIOMA_MGV6 = "Language.MGV6";

        public const string IDM_PT_BR = "Portuguese (Brazil)";

        public const string IDM_ENGLISH = "English";

        public const string IDM_ESPANHOL = "Spanish";

        public const string STR_LOG_MGV6 = "MGV6.LOG";

        public const string STR_LOG_DEBUG = "LOG_DEBUG.TXT";

        public const string STR_LOG_GERENCIADOR_WEB = "LOG_GERENCIADOR_WEB.TXT";

        public const string STR_LOG_CARGA_REMOTA_TCP = "LOG_CARGA_REMOTA_TCP.TXT";

        /// <summary>
        /// These two files are signals. Their presence, not their content, asks the monitored
        /// program to close or to show itself.
        /// </summary>
        public const string ARQ_SINALIZADOR_FECHAR_APP = "Monitor.Fecha";

        public const string ARQ_SINALIZADOR_APRESENTAR_APP = "Monitor.Apresenta";

        /// <summary>
        /// The default and import/export media folders have the same value, so both names point to
        /// one folder.
        /// </summary>
        public const string STR_DIRETORIO_MIDIAS_DEFAULT = "MIDIAS\\";
        public const string STR_DIRETORIO_MIDIAS_IMPEXP = "MIDIAS\\";

        public const string STR_DIRETORIO_PRE_CONFIG = "PRE_CONFIG\\";

        /// <summary>
        /// Both subfolders sit under PRE_CONFIG, so that folder has to exist before these can be
        /// created.
        /// </summary>
        public const string STR_DIRETORIO_PRE_CONFIG_TMP = "PRE_CONFIG\\TEMP\\";

        public const string STR_DIRETORIO_PRE_CONFIG_ARQ_IMPORT = "PRE_CONFIG\\ARQ_IMPORT\\";

        public const string STR_ARQUIVO_XML_DADOS_CFG = "DADOSCFG.XML";
        /// <summary>
        /// {0} is filled with a distinguishing suffix. DADOSCFG.XML is the version without a
        /// suffix.
        /// </summary>
        public const string STR_ARQUIVO_XML_DADOS_CFG_WEB_SERVICE = "DADOSCFG{0}.XML";

        public const string STR_ARQUIVO_REL_TAXA_TRANSMISSAO = "Relatorios\\rptTaxaTransmissaoBalanca.rdlc";

        public const string STR_TAXA_TRANSMISSAO_TO = "TaxaTransmissaoBalancaTO";

        public const string STR_NOME_ARQ_LOGMGV6 = "LGMGV6.LOG";

        public const string STR_NOME_ARQ_LOG_OLD = "LGTOLEDO.LOG";

        public const string DESCRICAO_TO = "DescricaoTO";

        public const string DESCRICAO_COMBO = "DescricaoCombo";

        public const string CODIGO_TO = "Codigo";

        public const string DESCRICAO = "Descricao";

        public const string NOME_E_CODIGO = "NomeECodigo";

        /// <summary>
        /// These numbers are compared with the error numbers the database server reports. 2627 is
        /// the SQL Server number for a duplicate primary or unique key. 547 is a constraint
        /// conflict. 2601 is a duplicate row in a unique index. Changing any of them stops the
        /// matching branch from ever being taken.
        /// </summary>
        public const int ERRORCODE_CHAVE_PRIMARIA_DUPLICADA = 2627;

        public const int ERRORCODE_VIOLACAO_CHAVE_ESTRANGEIRA = 547;

        public const int ERRORCODE_ACESSO_AO_BANCO_DE_DADOS = 10054;

        public const int ERRORCODE_CONECTIVIDADE_LIMITADA = 1231;

        public const int ERRORCODE_SERVICO_SQL_PARADO = 17142;

        public const int ERRORCODE_VALOR_DUPLICADO_INDICE_SECUNDARIO = 2601;

        public const int ERRORCODE_PARAMETROS_INCOMPLETOS = 8178;

        /// <summary>
        /// These are translation tags kept as strings. They are separate from the numeric server
        /// error codes above and must not be mixed up with them.
        /// </summary>
        public const string ERRO_CHAVE_PRIMARIA_DUPLICADA = "500";

        public const string ERRO_VIOLACAO_CHAVE_ESTRANGEIRA = "501";

        public const string ERRO_ACESSO_AO_BANCO_DE_DADOS = "Não foi possível acessar o banco de dados. Detalhes do erro:  \r\n{0}";

        public const string ERRO_BANCO_INACESSIVEL = "Banco de dados inacessível.";

        public const string ERRO_PARAMETROS_INCOMPLETOS = "Um ou mais parametro obrigatório não foi informado.";

        public const string MENSAGEM_SEM_TRADUCAO_PADRAO = "Não foi possível traduzir a tag {0}.";

        public const string MENSAGEM_BANCO_INVALIDO = "Este banco de dados não é válido! Por favor, selecione outro banco de dados.";

        public const string ERRO_AO_FAZER_UPDATE = "58";

        public const string ERRO_CODIGO_JA_EXISTE = "70";

        public const string ErroFirewall = "A porta {0} não foi adicionada ao firewall. Verifique esta pendência para não acontecer problemas de comunicação";

        public const string ErroAppFirewall = "O programa {0} não foi adicionada ao firewall. Verifique esta pendência para não acontecer problemas de comunicação";

        public const string MSG_SIM = "56";
        public const string MSG_NAO = "57";

        /// <summary>
        /// new decimal(lo, mid, hi, negative, scale) gives lo / 10^scale. Here that is 0 / 10 =
        /// 0.0, which compares equal to 0 but keeps one decimal place when printed. It refers to
        /// the const INT_ZERO declared further down; that order is harmless because consts need no
        /// run-time initialisation.
        /// </summary>
        public static readonly decimal DECIMAL_ZERO = new decimal(INT_ZERO, 0, 0, false, 1);

        /// <summary>
        /// 10 with scale 1 gives 1.0, not 10. Changing INT_DEZ would silently change this value as
        /// well.
        /// </summary>
        public static readonly decimal DECIMAL_UM = new decimal(INT_DEZ, 0, 0, false, 1);

        /// <summary>
        /// 50 with scale 1 gives 5.0. This follows INT_CINQUENTA, so editing that constant changes
        /// this one too.
        /// </summary>
        public static readonly decimal DECIMAL_CINCO = new decimal(INT_CINQUENTA, 0, 0, false, 1);

        public const double DOUBLE_SLOT = 512;

        #region INTS

        public const int INT_UM_NEGATIVO = -1;

        public const int INT_DOIS_NEGATIVO = -2;

        public const int INT_TRES_NEGATIVO = -3;

        public const int INT_QUINZE_NEGATIVO = -15;

        public const int INT_ZERO = 0;

        public const int INT_UM = 1;

        public const int INT_DOIS = 2;

        public const int INT_TRES = 3;

        public const int INT_QUATRO = 4;

        public const int INT_CINCO = 5;

        public const int INT_SEIS = 6;

        public const int INT_SETE = 7;

        public const int INT_OITO = 8;

        public const int INT_NOVE = 9;

        public const int INT_DEZ = 10;

        public const int INT_ONZE = 11;

        public const int INT_DOZE = 12;

        public const int INT_TREZE = 13;

        public const int INT_QUATORZE = 14;

        public const int INT_QUINZE = 15;

        public const int INT_DEZESSEIS = 16;

        public const int INT_DEZESSETE = 17;

        public const int INT_DEZOITO = 18;

        public const int INT_DEZENOVE = 19;

        public const int INT_VINTE = 20;

        public const int INT_VINTE_E_UM = 21;

        public const int INT_VINTE_E_DOIS = 22;

        public const int INT_VINTE_E_TRES = 23;

        public const int INT_VINTE_E_QUATRO = 24;

        public const int INT_VINTE_E_CINCO = 25;

        public const int INT_VINTE_E_SEIS = 26;

        public const int INT_VINTE_E_SETE = 27;

        public const int INT_VINTE_E_OITO = 28;

        public const int INT_VINTE_E_NOVE = 29;

        public const int INT_TRINTA = 30;

        public const int INT_TRINTA_E_UM = 31;

        public const int INT_TRINTA_E_DOIS = 32;

        public const int INT_TRINTA_E_TRES = 33;

        public const int INT_TRINTA_E_QUATRO = 34;

        public const int INT_TRINTA_E_CINCO = 35;

        public const int INT_TRINTA_E_SEIS = 36;

        public const int INT_TRINTA_E_SETE = 37;

        public const int INT_TRINTA_E_OITO = 38;

        public const int INT_TRINTA_E_NOVE = 39;

        public const int INT_QUARENTA = 40;

        public const int INT_QUARENTA_E_UM = 41;

        public const int INT_QUARENTA_E_DOIS = 42;

        public const int INT_QUARENTA_E_TRES = 43;

        public const int INT_QUARENTA_E_QUATRO = 44;

        public const int INT_QUARENTA_E_CINCO = 45;

        public const int INT_QUARENTA_E_SETE = 47;

        public const int INT_QUARENTA_E_OITO = 48;

        public const int INT_CINQUENTA = 50;

        public const int INT_CINQUENTA_SEIS = 56;

        public const int INT_CINQUENTA_E_OITO = 58;

        public const int INT_CINQUENTA_E_NOVE = 59;

        public const int INT_SESSENTA = 60;

        public const int INT_SESSENTA_E_TRES = 63;

        public const int INT_SESSENTA_E_QUATRO = 64;

        public const int INT_SETENTA = 70;

        public const int INT_SETENTA_E_UM = 71;

        public const int INT_NOVENTA_E_CINCO = 95;

        public const int INT_NOVENTA_E_SEIS = 96;

        public const int INT_NOVENTA_E_NOVE = 99;

        public const int INT_CEM = 100;

        public const int INT_CENTO_E_UM = 101;

        public const int INT_CENTO_E_TRES = 103;

        public const int INT_CENTO_E_QUATRO = 104;

        public const int INT_CENTO_E_CINCO = 105;

        public const int INT_CENTO_E_SEIS = 106;

        public const int INT_CENTO_E_TREZE = 113;

        public const int INT_CENTO_E_DEZENOVE = 119;

        public const int INT_CENTO_E_QUARENTA_E_CINCO = 145;

        public const int INT_CENTO_E_QUARENTA_E_OITO = 148;

        public const int INT_CENTO_E_CINQUENTA = 150;

        public const int INT_CENTO_E_SESSENTA_E_OITO = 168;

        public const int INT_CENTO_E_NOVENTA = 190;

        public const int INT_DUZENTOS_E_DEZENOVE = 219;

        public const int INT_DUZENTOS_E_TRINTA_E_QUATRO = 234;

        public const int INT_DUZENTOS_E_TRINTA_E_CINCO = 235;

        public const int INT_DUZENTOS_E_CINQUENTA_E_CINCO = 255;

        public const int INT_DUZENTOS_E_SETENTA_E_UM = 271;

        public const int INT_DUZENTOS_E_SETENTA_E_DOIS = 272;

        public const int INT_DUZENTOS_E_OITENTA = 280;

        public const int INT_DUZENTOS_E_NOVENTA_E_UM = 291;

        public const int INT_QUATROCENTOS = 400;

        public const int INT_QUINHENTOS_E_QUARENTA_E_CINCO = 545;

        public const int INT_SEISSENTOS_E_QUATRO = 604;

        public const int INT_SETECENTOS_E_TRES = 703;

        public const int INT_OITOCENTOS_E_QUARENTA = 840;

        public const int INT_NOVECENTOS_E_QUARENTA_E_SEIS = 946;

        public const int INT_NOVECENTOS_NOVENTA = 990;

        public const int INT_NOVECENTOS_NOVENTA_NOVE = 999;

        public const int INT_MIL = 1000;

        public const int INT_DOIS_MIL = 2000;

        public const int INT_NOVE_MIL_NOVECENTOS_NOVENTA_NOVE = 9999;

        #endregion

        public const int DESATIVA_IMPRESSAO_VALIDADE_EMBALAGEM = 998;

        #region FLOAT

        public const float FLOAT_ZERO_VIRGULA_CINCO = 0.5f;

        public const float FLOAT_ZERO_VIRGULA_DOIS = 0.2f;

        #endregion

        #region STRINGS

        /// <summary>
        /// The group and decimal symbols come from the current culture. Under pt-BR, 1234.5 gives
        /// "1.234,50"; under the invariant culture it gives "1,234.50".
        /// </summary>
        public const string STR_FORMATACAO_NUMERO_DECIMAL = "###,##0.00";

        /// <summary>
        /// "#" prints nothing for a zero digit, so 0 formats as an empty string and 1234 as "1,234"
        /// (culture-dependent group symbol).
        /// </summary>
        public const string STR_FORMATACAO_NUMERO = "#,###";

        /// <summary>
        /// The load number is padded to four digits, so 42 gives "0042". Values of 10000 and above
        /// keep all their digits.
        /// </summary>
        public const string STR_FORMATACAO_NCARGA = "{0:0000}";

        public const string STR_QUEBRA_LINHA = "\r\n";

        public const string STR_TABULACAO = "\t";

        public const string STR_ESPACO = " ";

        public const string STR_DEZ_ESPACOS = "          ";

        public const char CHAR_ESPACO = ' ';

        public const char CHAR_VIRGULA = ',';

        public const char CHAR_PONTO_VIRGULA = ';';

        public const char CHAR_ZERO = '0';

        public const char CHAR_X = 'X';

        public const string STR_CARACTERE_S = "S";

        public const string STR_CARACTERE_W = "W";

        public const string STR_CARACTERE_N = "N";

        public const string STR_SENHA_PADRAO_BALANCA = "1234";

        public const string STR_SENHA_PADRAO_OPERADOR = "1234";

        public const string STR_ALNOLOR = "Alnolor do Brasil";

        public const string STR_REAL = "R$";

        public const string STR_NULO = "NULO";

        public const string STR_VIRGULA = ",";

        public const string STR_ABRE_PARENTESES = "(";

        public const string STR_FECHA_PARENTESES = ")";

        public const string STR_PONTO = ".";

        public const string TAG_LINHA_COM = "18075";

        public const string TAG_CARACTERE_CADA = "18076";

        public const string TAG_NAO_UTILIZADO = "18077";

        public const string STR_STRING = "String";

        public const string STR_TRACO = "-";

        public const string STR_DOIS_TRACOS = "--";

        public const string STR_DOIS_PONTOS = ":";

        public const string STR_ASTERISCO = "*";

        public const string STR_TRACO_BAIXO = "_";

        public const string STR_PONTO_INTERROGACAO = "?";

        public const string STR_CABECALHO_IMPORTACAO_ITEM_MGVIII = "MGVIII";

        public const string STR_TIPO_BALANCA_MGVIII_PRIX = "PrixII/PrixIII";

        public const string STR_TIPO_BALANCA_MGVIII_2000 = "2090/2124/2180";

        public const string TAG_BALANCA = "19076";

        public const string STR_OBS = "OBS";

        public const string STR_ARROBA = "@";

        public const string STR_CERQUILHA = "#";

        public const string STR_PROGRAMA_CONF_COMUNICACAO_MGV6 = "MGV6";

        public const string STR_PROGRAMA_CONF_COMUNICACAO_CARGA_REMOTA = "CARGA REMOTA";

        public const string STR_PROGRAMA_CONF_COMUNICACAO_CARGA_AUTOMATICA = "CARGA AUTOMATICA";

        public const string STR_PROGRAMA_CONF_COMUNICACAO_MACRO_MT1 = "MACRO MT1";

        public const string STR_PROGRAMA_CONF_COMUNICACAO_CONTROLE = "CONTROLE";

        public const string STR_VALUE = "Value";

        public const string STR_KEY = "Key";

        public const string STR_VAZIA = "";

        public const string STR_BMP = "BMP";

        public const string STR_ZERO = "0";

        public const string STR_UM = "1";

        public const string STR_DOIS = "2";

        /// <summary>
        /// ARQSOK.TXT and its ".HK" variant are status files exchanged over FTP. The wait on them
        /// is bounded by TIMEOUT_EM_MS_AGUARDAR_ARQSOK_FTP and TIMEOUT_ESPERA_STATUS_TXT.
        /// </summary>
        public const string ARQUIVO_ARQSOK_TXT = "ARQSOK.TXT";

        public const string ARQUIVO_ARQSOK_TXT_HK = "ARQSOK.TXT.HK";

        public const string ARQUIVO_RETORNO_FTP = "RETORNOPOK.TXT";

        public const string PASTA_ARQUIVOS_BINARIOS_FIRMWARE = "ARQBIN";

        public const string PASTA_ARQUIVOS_COMUNICACAO_FTP = "FTPDATA";

        public const string PASTA_ARQUIVOS_BKP_FTP = "FTPBKP";

        public const string STR_GRAMAS = "g";

        public const string STR_IGUALDADE = " = ";

        /// <summary>
        /// LIKE '%' matches every non-null value. Rows whose column is NULL are still excluded by
        /// this condition.
        /// </summary>
        public const string STR_CONDICAO_LIKE_TODOS = " like '%' ";

        /// <summary>
        /// This opens the list only. The caller must add the comma-separated values and the closing
        /// parenthesis itself.
        /// </summary>
        public const string STR_CONDICAO_IN = " in(";

        public const string STR_SIMBOLO_HORA = "h";

        public const string STR_REL = "Rel";

        /// <summary>
        /// This string shows as a check mark only when drawn in the Webdings font. In any other
        /// font it is just the letter "a".
        /// </summary>
        public const string STR_CHECK_MARK_WEBDINGS = "a";

        public const string STR_MASCARA_DOIS_INTEIROS_UM_DECIMAL = "00.0";

        public const string STR_MASCARA_TRES_INTEIROS_UM_DECIMAL = "000.0";

        public const string STR_MASCARA_QUATRO_INTEIROS_UM_DECIMAL = "0000.0";

        /// <summary>
        /// JPEG files carry "JFIF" in their APP0 segment or "Exif" in their APP1 segment near the
        /// start. These strings let a file be recognised as a JPEG by its content rather than its
        /// extension.
        /// </summary>
        public const string STR_JFIF = "JFIF";

        public const string STR_EXIF = "Exif";

        public const string STR_EXTENSAO_IMAGEM_BMP = ".bmp";

        public const string STR_EXTENSAO_IMAGEM_JPG = ".jpg";

        public const string STR_EXTENSAO_SOM_MP3 = ".mp3";

        public const string STR_NOME_IMAGEM_TECLA = "ImagemTecla";

        public const string STR_NOME_LOGOTIPO = "Logotipo";

        public const string STR_NOME_PLANO_FUNDO = "PlanodeFundo";

        public const string STR_FILTRO_SOM = "(*.mp3;*.wav;*.wma)|*.mp3;*.wav;*.wma";

        public const string STR_PORCENTAGEM = "%";

        public const string STR_LOGIN_ALNOLOR = "ALNOLOR";

        public const string STR_LOGIN_ADMING = "ADMING";

        public const string STR_PERFIL_ADM = "ADM01";

        public const string STR_FORMATACAO_DIA_MES_ANO = "ddMMyyyy";

        public const string STR_FORMATACAO_DIA_MES = "ddMM";

        public const string STR_FORMATACAO_DATA = "dd/MM/yyyy";

        public const string STR_FORMATACAO_MES_ANO = "MM/yyyy";

        /// <summary>
        /// 1753-01-01 is the earliest value the SQL Server datetime type can store. Anything
        /// earlier used as a bound would be rejected by the server.
        /// </summary>
        public const string STR_DATA_MINIMA = "1753-01-01";

        /// <summary>
        /// This is the latest calendar date SQL Server date types accept.
        /// </summary>
        public const string STR_DATA_MAXIMA = "9999-12-31";

        public const string STR_HH = "HH";

        public const string STR_HORA_PADRAO = "00:00";

        /// <summary>
        /// Several extensions are packed into one string, each with its leading dot. A check by
        /// substring also accepts fragments such as ".JP".
        /// </summary>
        public const string STR_EXTENSOES_PLANO_FUNDO = ".BMP.JPG.JPEG";

        public const string STR_EXTENSOES_LOGOTIPO = ".BMP";

        public const string STR_EXTENSAO_IMAGEM = ".BMP";

        public const string STR_EXTENSOES_SOM = ".MP3";

        public static string STR_DIRETORIO_LOG_VER_DADOS_ASSOC = Path.DirectorySeparatorChar + "LogErro" + Path.DirectorySeparatorChar;

        public const string STR_PREFIXO_ARQUIVO_LOG = "Verif_Dados_Assoc_";

        public const string STR_EXTENSAO_ARQUIVO_LOG = ".log";

        public const string STR_EXTENSAO_TEMP_PARA_CRIPTOGRAFIA = ".txt";

        public const string STR_EXTENSAO_TXT = ".txt";

        public const string STR_EXTENSAO_CAD = ".cad";

        public const string STR_EXTENSAO_MIM = ".mim";

        public const string COD_TECLADO = "codTeclado";

        public const string LAYER_TECLADO = "LayerTeclado";

        public const string TECLA = "tecla";

        public const string MODELO_TECLADO = "ModeloTeclado";

        /// <summary>
        /// "$#$" marks a line break inside descriptive text. Text that contains this sequence by
        /// chance will be split at that point.
        /// </summary>
        public const string STR_QUEBRA_LINHA_DESCRITIVO = "$#$";

        /// <summary>
        /// Three values become three lines joined by CRLF, with no trailing break.
        /// </summary>
        public const string MASCARA_DESCRICAO_TECLA = "{0}\r\n{1}\r\n{2}";


        public const string STR_SEPARADOR = "--";

        public const string STR_SEPARADOR_FIM = "-- FIM --";

        public const string STR_ITEM = "ITEM";

        public const string STR_DEPARTAMENTO = "DEPARTAMENTO";

        public const string STR_TIPO = "TIPO";

        public const string STR_PRECO = "PREÇO";

        public const string STR_VALIDADE = "VALIDADE";

        public const string STR_IMPR_EMBALAGEM = "IMP. EMBALAGEM";

        public const string STR_IMPR_VALIDADE = "IMP. VALIDADE";

        public const string STR_DESCRICAO_LINHA_1 = "DESCRIÇÃO LINHA 1";

        public const string STR_DESCRICAO_LINHA_2 = "DESCRIÇÃO LINHA 2";

        public const string STR_CODIGO_INF_EXTRA = "COD. INF. EXTRA";

        public const string STR_LINHAS_INFO_EXTRA = "LINHA {0} DA IE";

        public const string STR_CODIGO_IMAGEM = "COD. IMAGEM";

        public const string STR_CAMINHO_IMAGEM = "CAMINHO DA IMAGEM";

        public const string STR_CODIGO_FORNECEDOR = "COD. FORNECEDOR";

        public const string STR_LINHA_FORNECEDOR = "LINHA {0} DO FORN.";

        public const string STR_CODIGO_TARA = "COD. TARA";

        public const string STR_VALOR_TARA = "VALOR DA TARA";

        public const string STR_CODIGO_SOM = "COD. SOM";

        public const string STR_ARQUIVO_SOM = "ARQUIVO DE SOM";

        public const string STR_CODIGO_FRACIONADOR = "COD. FRACIONADOR";
        
        public const string STR_LINHA_FRACIONADOR = "LINHA {0} DO FRAC.";

        public const string STR_CODIGO_CONSERVACAO = "COD. CONSERVACAO";

        public const string STR_LINHA_CONSERVACAO = "LINHA {0} CONSERV.";

        public const string STR_CODIGO_CE1 = "COD. CAMPOEXTRA1";

        public const string STR_LINHA_CE1 = "LINHA {0} CE1";

        public const string STR_CODIGO_CE2 = "COD. CAMPOEXTRA2";

        public const string STR_LINHA_CE2 = "LINHA {0} CE2";

        public const string STR_CODIGO_INFO_NUTRICIONAL = "COD. INF. NUTRI.";

        public const string STR_PORCAO_INFO_NUTRICIONAL = "PORÇÃO";

        public const string STR_MEDIDA_CASEIRA_INFO_NUTRICIONAL = "MEDIDA CASEIRA";

        public const string STR_VALOR_ENERGETICO_INFO_NUTRICIONAL = "VALOR ENERGÉTICO";

        public const string STR_CARBOIDRATOS_INFO_NUTRICIONAL = "CARBOIDRATOS";

        public const string STR_PROTEINAS_INFO_NUTRICIONAL = "PROTEINAS";

        public const string STR_GORDURAS_TOTAIS_INFO_NUTRICIONAL = "GORDURAS TOTAIS";

        public const string STR_SATURADAS_INFO_NUTRICIONAL = "SATURADAS";

        public const string STR_GORDURA_TRANS_INFO_NUTRICIONAL = "GORDURA TRANS";

        public const string STR_FIBRA_ALIMENTAR_INFO_NUTRICIONAL = "FIBRA ALIMENTAR";

        public const string STR_SODIO_INFO_NUTRICIONAL = "SÓDIO";

        public const string STR_MQ5 = "MQ5";

        public const string STR_MQ1 = "MQ1";

        public const string STR_QNS = "QNS";

        public const string DIRETORIO_RELATORIOS = "Relatorios\\";

        public const string STR_RELATORIO_TABULAR = "Tabular.rdlc";

        public const string STR_RELATORIO_GRAFICO = "Grafico.rdlc";

        public const string STR_RELATORIO_GRAFICO_PESO = "GraficoPeso.rdlc";

        public const string STR_RELATORIO_GRAFICO_PRECO = "GraficoPreco.rdlc";

        public const string STR_RELATORIO_GRAFICO_QTD = "GraficoQuantidade.rdlc";

        public const string STR_DATA_SOURCE = "dataSource";

        public const string STR_COLUNA_PRECO = "Preco";

        public const string STR_COLUNA_PESO = "PesoAcumulado";

        /// <summary>
        /// There are 24 hourly column names. The last one wraps around to midnight as Hora_23_00,
        /// so 24 hours are covered with no hour 24.
        /// </summary>
        public const string STR_Hora_00_01 = "Hora_00_01";

        public const string STR_Hora_01_02 = "Hora_01_02";

        public const string STR_Hora_02_03 = "Hora_02_03";

        public const string STR_Hora_03_04 = "Hora_03_04";

        public const string STR_Hora_04_05 = "Hora_04_05";

        public const string STR_Hora_05_06 = "Hora_05_06";

        public const string STR_Hora_06_07 = "Hora_06_07";

        public const string STR_Hora_07_08 = "Hora_07_08";

        public const string STR_Hora_08_09 = "Hora_08_09";

        public const string STR_Hora_09_10 = "Hora_09_10";

        public const string STR_Hora_10_11 = "Hora_10_11";

        public const string STR_Hora_11_12 = "Hora_11_12";

        public const string STR_Hora_12_13 = "Hora_12_13";

        public const string STR_Hora_13_14 = "Hora_13_14";

        public const string STR_Hora_14_15 = "Hora_14_15";

        public const string STR_Hora_15_16 = "Hora_15_16";

        public const string STR_Hora_16_17 = "Hora_16_17";

        public const string STR_Hora_17_18 = "Hora_17_18";

        public const string STR_Hora_18_19 = "Hora_18_19";

        public const string STR_Hora_19_20 = "Hora_19_20";

        public const string STR_Hora_20_21 = "Hora_20_21";

        public const string STR_Hora_21_22 = "Hora_21_22";

        public const string STR_Hora_22_23 = "Hora_22_23";

        public const string STR_Hora_23_00 = "Hora_23_00";

        public const string STR_DATA_RELATORIO_TRANSACAO = "Data";

        #endregion

        #region Regex

        /// <summary>
        /// The value must be one or more ASCII-range digits and nothing else. An empty string
        /// fails, and so do a sign or a separator.
        /// </summary>
        public const string REGEX_INTEIROS = "^[0-9]+$";

        /// <summary>
        /// This pattern has no anchors, so Regex.IsMatch accepts any text that contains a non-zero
        /// digit somewhere. "abc10x" and "100" match. "0" and "" do not.
        /// </summary>
        public const string REGEX_INTEIROS_SEM_ZERO = "0?[1-9][0-9]*";

        /// <summary>
        /// A comma is the only decimal separator accepted. At least one digit is required before
        /// the comma and at least one after it, so "12,5" passes and "12," and ",5" fail.
        /// </summary>
        public const string REGEX_DECIMAL = @"^\d*[0-9]\d*(,\d+)?$";

        /// <summary>
        /// This differs from REGEX_DECIMAL only in allowing nothing after the comma, so "12,"
        /// passes. A digit before the comma is still required.
        /// </summary>
        public const string REGEX_DECIMAL_CUSTOM = @"^\d*[0-9]\d*(,\d*)?$";

        public const string REGEX_IP_OR_EMPTY = @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$";

        /// <summary>
        /// This is the same octet rule as REGEX_IP_OR_EMPTY, but the address is required, so an
        /// empty string fails.
        /// </summary>
        public const string REGEX_IP = @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)$";

        /// <summary>
        /// The pattern accepts exactly three or six hex digits after "#", as in "#abc" or
        /// "#aabbcc". Four- or eight-digit forms with alpha are rejected.
        /// </summary>
        public const string REGEX_COR_HEXADECIMAL = "^#(?:[0-9a-fA-F]{3}){1,2}$";

        #endregion

        #region XML

        public const string LISTA_TEXTO = "Texto";

        public const string LISTA_VALOR = "Valor";

        public const string LISTA_CAMINHO = "Arquivo";

        public const string LISTA_NOME = "Nome";

        public const string GRUPO_QUERY = "queries";

        public const string QUERY = "query";

        public const string APELIDO_QUERY = "queryAlias";

        public const string EXTENSAO_XML = ".XML";

        public const string EXTENSAO_BAK = ".BAK";

        public const string DIRETORIO_XML = "XML";

        public const string DIRETORIO_TEMPORARIO = "Temp";

        public const string DIRETORIO_LOG_ERRO = "Log";

        public const string ARQUIVO_PADRAO_LOG_ERRO_IMPORTACAO = "ErroImportacao.log";

        public const string ARQUIVO_PADRAO_LOG_ERRO_EXPORTACAO = "ErroExportacao.log";

        //IMPORTACAO!
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CONFIGURACAO = "ErroImportacaoConfiguracao.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITENS = "ErroImportacaoItens.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITENS_MGVIII = "ErroImportacaoItensMGVIII.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CAMPO_EXTRA1 = "ErroImportacaoCampoExtra1.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CAMPO_EXTRA2 = "ErroImportacaoCampoExtra2.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CAMPO_EXTRA3 = "ErroImportacaoCampoExtra3.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CAMPO_EXTRA4 = "ErroImportacaoCampoExtra4.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_INFORMACAO_EXTRA = "ErroImportacaoInformacaoExtra.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_PRECO_PROMOCIONAL = "ErroImportacaoPrecoPromocao.log";
        public const string ARQUIVO_LOG_ERRO_VERIFICACAO_DADOS_ASSOCIADOS = "ErroVerificacaoDadosAssociados";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_INFORMACAO_NUTRICIONAL = "ErroImportacaoInformacaoNutricional.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_TECLA = "ErroImportacaoTecla.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_MENSAGENS = "ErroImportacaoMensagens.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_FORNECEDOR = "ErroImportacaoFornecedor.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_DEPARTAMENTO = "ErroImportacaoDepartamento.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_FRACIONADOR = "ErroImportacaoFracionador.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CONSERVACAO = "ErroImportacaoConservacao.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_BALANCA = "ErroImportacaoBalanca.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_TARA = "ErroImportacaoTara.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_PARAMENTROS_BALANCA = "ErroImportacaoParamentrosBalanca.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_OPERADOR = "ErroImportacaoOperador.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_GLACIAMENTO = "ErroImportacaoGlaciamento.log";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_DEPTOSBALANCA = "ErroImportacaoDeptosBalanca.log";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CONFIGURACAO_MGV5 = "ErroImportacaoConfiguracaoMGV5.log";
        /// <summary>
        /// {0} must be filled before use. Without string.Format the braces end up in the file name.
        /// </summary>
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_TRANSACAO_COMERCIALIZADA = "ErroImportacaoComercializados_{0}.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_CARGABALANCA = "ErroImportacaoCargaBalanca.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_REQSTATUS = "ErroImportacaoRequStatus.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_MIDIAS = "ErroImportacaoMidia.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_EXCLUSAO_ITEMS = "ErroImportacaoExclusaoItems.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ORG_INSP_ESTADUAL = "ErroImportacaoOrgaoInspecaoEstadual.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_FAM_PROD = "ErroImportacaoFamiliaProduto.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_TRANSACAO_GW = "ErroImportacaoTransacoesGW.log";

        //EXPORTACAO!
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITEM_TXITENS = "ErroExportacaoItemTXITENS.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITEM_ITENSMGV = "ErroExportacaoItemITENSMGV.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITEM_CADASTRO = "ErroExportacaoItemCADASTRO.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITEM_ACLAS = "ErroExportacaoItemACL.log";

        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITEM_TXITENS = "ErroImportacaoItemTXITENS.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITEM_ITENSMGV = "ErroImportacaoItemITENSMGV.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITEM_CADASTRO = "ErroImportacaoItemCADASTRO.log";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_ITEM_QUANEREX = "ErroImportacaoItemQuaneRex.log";

        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_STATUS = "ErroExportacaoStatus.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_TARA = "ErroExportacaoTara.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_DEPTOS_BALANCA = "ErroExportacaoDeptosBalanca.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_BALANCA = "ErroExportacaoBalanca.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CAMPO_EXTRA1 = "ErroExportacaoCampoExtra1.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CAMPO_EXTRA2 = "ErroExportacaoCampoExtra2.log";
        /// <summary>
        /// The log name has no extension, unlike the other log names here. Callers add whatever
        /// suffix they need.
        /// </summary>
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CAMPO_EXTRA3 = "ErroExportacaoCampoExtra3.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CAMPO_EXTRA4 = "ErroExportacaoCampoExtra4.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CONSERVACAO = "ErroExportacaoConservacao.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_FRACIONADOR = "ErroExportacaoFracionador.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_FORNECEDOR = "ErroExportacaoFornecedor.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_INFORMACAO_EXTRA = "ErroExportacaoInformacaoExtra.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_INFORMACAO_NUTRICIONAL = "ErroExportacaoInformacaoNutricional.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_PRECO_PROMOCIONAL = "ErroExportacaoPrecoPromocional.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_DEPARTAMENTO = "ErroExportacaoDepartamento.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_DEPARTAMENTO_ACLAS = "ErroExportacaoDepartamentoAclas.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_MENSAGEM = "ErroExportacaoMensagem.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_CONFIGURACAO = "ErroExportacaoConfiguracao.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_PARAMETROS_BALANCAS = "ErroExportacaoParametrosBalancas.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ITENS_MGVIII = "ErroExportacaoItensMgv3.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_TECLAS = "ErroExportacaoTeclas.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_GERAL = "ErroExportacaoGeral.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ACUMULADOS = "ErroExportacaoAcumulados.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_GLACIAMENTO = "ErroExportacaoGlaciamento.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_OPERADOR = "ErroExportacaoOperador.log";

        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_TRANSACOES = "ErroExportacaoTransacoes.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_MIDIAS = "ErroExportacaoMidias.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_EXCLUSAO_ITEMS = "ErroExportacaoExclusaoItens.log";
        public const string ARQUIVO_LOG_ERRO_EXPORTACAO_ORG_INSP_ESTADUAL = "ErroExportacaoOrgInspEstadual.log";

        /// <summary>
        /// The empty-string prefix changes nothing. The result is the separator followed by
        /// MGV5.INI.
        /// </summary>
        public static string ARQUIVO_INI_CONFIGURACAO_MGV5 = "" + Path.DirectorySeparatorChar + "MGV5.INI";

        public const string SEPARACAO_DIRETORIO = "\\";
        public const string ARQUIVO_LOG_ERRO_IMPORTACAO_PRECO_MGV = "ErroImportacaoPrecoMgv.log";

        #endregion

        #region PARAMETROS TOLERANCIA

        public const int TAG_ERRO_XML_INVALIDO = 993;

        public const int TAG_ERRO_ARQUIVO_NAO_ENCONTRADO = 110534;

        public const int TAG_PRODUTO_NAO_ATIVADO_WARN = 130502;

        public const int TAG_PRODUTO_NAO_ATIVADO = 130501;

        public const int TAG_MSG_CONFIRMACAO_EXCLUSAO_PRECO_FUTURO = 35009;
        public const int TAG_MSG_ALERTA_ALTERACAO_PRECO_FUTURO = 35011;
        public const int TAG_MSG_VIGENCIA_PRECO_FUTURO_MAIOR_DATA_ATUAL = 35012;
        public const int TAG_MSG_VIGENCIA_PRECO_FUTURO_CADASTRADA_ITEM = 35013;

        #endregion

        /// <summary>
        /// Máscara de concatenação de pasta com o arquivo
        /// </summary>
        public static string MASCARA_CONCATENACAO_DIRETORIO = "{0}" + Path.DirectorySeparatorChar + "{1}";

        /// <summary>
        /// string.Format(mask, "C:\A", "B", 7) gives "C:\A\B\0007". The third argument is
        /// zero-padded to four digits, but it is not cut when it has more digits.
        /// </summary>
        public static string MASCARA_CONCATENACAO_DIRETORIO_COM_UNIDADE = "{0}" + Path.DirectorySeparatorChar + "{1}" + Path.DirectorySeparatorChar + "{2:0000}";
        /// <summary>
        /// Mascara de concatenação de caminhos de arquivos
        /// </summary>
        public const string MASCARA_CONCATENACAO = "{0}{1}";

        public const string MASCARA_ETIQUETA_LINHAS_CARACTERES = "{0} {1} {2} {3}";

        public const string MASCARA_ETIQUETA_COMBO = "{0} - {1}";

        /// <summary>
        /// Máscara para formatação decimal com três zeros após a casa decimal para tara
        /// </summary>
        public const string MASCARA_DECIMAL_TARA = "{0},000";

        /// <summary>
        /// Máscara para formatação decimal com dois zeros após a casa decimal para tara
        /// </summary>
        public const string MASCARA_DECIMAL_DOIS_ZEROS_TARA = "{0}00";

        /// <summary>
        /// Máscara para formatação decimal com um zero após a casa decimal para tara
        /// </summary>
        public const string MASCARA_DECIMAL_UM_ZERO_TARA = "{0}0";

        /// <summary>
        /// Máscara para formatação decimal com um zero após a casa decimal para informações nutricionais
        /// </summary>
        public const string MASCARA_DECIMAL_INFO_NUTRI = "{0},0";

        /// <summary>
        /// Máscaras para preenchimento de código a esquerda (zeros a esquerda)
        /// </summary>
        public const string MASCARA_CODIGO_DOZE_BYTES = "000000000000";

        public const string MASCARA_CODIGO_ONZE_BYTES = "00000000000";

        public const string MASCARA_CODIGO_SEIS_BYTES = "000000";

        public const string MASCARA_CODIGO_SETE_BYTES = "0000000";

        public const string MASCARA_CODIGO_CINCO_BYTES = "00000";

        public const string MASCARA_CODIGO_QUATRO_BYTES = "0000";

        public const string MASCARA_CODIGO_TRES_BYTES = "000";

        public const string MASCARA_CODIGO_DOIS_BYTES = "00";

        public const string MASCARA_CODIGO_UM_BYTE = "0";

        /// <summary>
        /// 12.5 gives "0012.50". The decimal symbol still follows the current culture.
        /// </summary>
        public const string MASCARA_CODIGO_SEIS_BYTES_DEC = "0000.00";

        /// <summary>
        ///  Máscara para informar plu na Descrição do Par PRIRALIX.MGVIII.parBalancaTO.vchrDescricao;
        /// </summary>
        public const string TAG_MASCARA_DESCRICAO_PAR_BALANCA = "61001";
        /// <summary>
        /// Máscara para formatação de Hora
        /// </summary>
        public const string MASCARA_FORMATO_HORA = "{0}:{1}";

        /// <summary>
        /// Máscara para formatação de data
        /// </summary>
        public const string MASCARA_FORMATO_DATA_BD = "yyyy-MM-dd";

        /// <summary>
        /// Máscara para formatação de data e hora
        /// </summary>
        public const string MASCARA_FORMATO_DATA_HORA_BD = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Máscara para formatação de texto
        /// </summary>
        public const string MASCARA_GERAL = "{0}: {1}";

        /// <summary>
        /// Máscara para valor diario em porcentagem
        /// </summary>
        public const string MASCARA_PERCENTAGEM_VD = "VD(%):  {0}";

        /// <summary>
        /// Máscara para percentagem e valor diario
        /// </summary>
        public const string MASCARA_VALOR_DIARIO = "{0}: {1}(g)       {2}";

        /// <summary>
        /// Máscara para valor energético e percentual
        /// </summary>
        public const string MASCARA_VALOR_ENERGETICO = "{0}: {1}(kcal) = {2}(kJ)       {3}";
        
        /// <summary>
        /// Máscara para formatação de valores em moedas sem centagem
        /// </summary>
        public const string MASCARA_FORMATO_MOEDA_SEM_CENTAVOS = "{0} {1:0}";

        /// <summary>
        /// Máscara para formatação de valores em moedas
        /// </summary>
        public const string MASCARA_FORMATO_MOEDA = "{0} {1:0.00}";

        /// <summary>
        /// Máscara para formatação de valores em peso Unidade Monetária
        /// </summary>
        public const string MASCARA_FORMATO_PESO_UNMONETARIA = "{0:0.000} {1}";

        /// <summary>
        /// Máscara para formatação de valores em peso
        /// </summary>
        public const string MASCARA_FORMATO_PESO = "{0:0.000}";

        /// <summary>
        /// Máscara para formatação de valores em percentual
        /// </summary>
        public const string MASCARA_FORMATO_PERCENTUAL = "{0:0.0}";

        #region CONSTANTES PARA O MP3

        public const string MP3_STEREO = "Stereo";

        public const string MP3_JOINT_STEREO = "Joint Stereo";

        public const string MP3_DUAL_CHANNEL = "Dual Channel";

        public const string MP3_SINGLE_CHANNEL = "Single Channel";


        /// <summary>
        /// "ID3" starts an ID3v2 header at the front of the file. "3DI" marks an ID3v2 footer. Both
        /// sit outside the audio frames.
        /// </summary>
        public const string MP3_ID3 = "ID3";

        public const string MP3_3DI = "3DI";

        public const string MP3_TAG = "TAG";

        public const string MP3_DLL = "fmod.dll";

        /// <summary>
        /// 44100 samples per second is the standard CD-audio sample rate, used here as the playback
        /// mix rate.
        /// </summary>
        public const int MP3_MIX_RATE = 44100;

        public const int MP3_QUANTIDADE_CANAIS = 32;

        /// <summary>
        /// An ID3v1 tag occupies the last 128 bytes of an MP3 file and begins with "TAG". That
        /// block must be excluded when working out the audio length.
        /// </summary>
        public const int MP3_TAMANHO_TAG_ID3V1 = 128;

        /// <summary>
        /// These are kbps bounds covering the MPEG audio bit-rate tables. A frame header whose rate
        /// falls outside this range is not treated as valid.
        /// </summary>
        public const int MP3_MIN_MPEG_BIT_RATE = 8;

        public const int MP3_MAX_MPEG_BIT_RATE = 448;

        public const int MP3_MIN_DURACAO_S = 1;

        public const int MP3_MIN_DURACAO_MS = 100;

        #endregion

        #region TAGS

        public const string TAG_FILTRO_DIALOGO_LOGO = "1180";

        public const string TAG_FILTRO_DIALOGO_PLANO_FUNDO = "1181";

        public const string TAG_FILTRO_DIALOGO_SOM = "7022";

        public const string TAG_UC20_FILTRO_DIALOGO_IMG = "20027";

        public const string TAG_UC20_TITULO_DIALOGO_IMG = "20028";

        public const string TAG_UC06_FILTRO_DIALOGO_IMG = "6015";

        public const string TAG_UC06_TITULO_DIALOGO_IMG = "6016";

        #endregion

        #region CONSTANTES ÚTEIS DA CRIPTOGRAFIA

        /// <summary>
        /// Extensao para identificar os arquivos criptografados
        /// </summary>
        public const string EXTENSAO_CRIPTOGRAFADO_SYVITIX = "TXT";

        /// <summary>
        /// Extensao para identificar os arquivos decriptografados para gerar os SYVITIX's
        /// </summary>
        public const string EXTENSAO_DESCRIPTOGRAFADO = "TXT";

        /// <summary>
        /// quantidade de caracteres que a extensão do arquivo é formada
        /// </summary>
        internal const int QUANTIDADE_CARACTERES_EXTENSAO = 3;

        /// <summary>
        /// Caracter que faz quebra de diretorio
        /// </summary>
        internal const char SLASH = '\\';

        /// <summary>
        /// Retorno de sucesso para as funções Seguranca.CriptografaArquivoBaseInstalacao e 
        /// Seguranca.DecriptografaArquivoBaseInstalacao
        /// </summary>
        internal const int SUCESSO_CRIPTOGRAFIA_DESCRIPTOGRAFIA = 1;

        #endregion

        #region O QUE VIRÁ DO BANCO

        /// <summary>
        /// TAG que indica erro ao criptografar
        /// </summary>
        public const string ERRO_CRIPTOGRAFANDO = "50";

        /// <summary>
        /// TAG que indica erro ao descriptografar
        /// </summary>
        public const string ERRO_DESCRIPTOGRAFANDO = "51";


        #endregion

        #region OUTRAS CONSTANTES

        /// <summary>
        /// Constantes para formatação do campo data e hora
        /// </summary>
        public const string DATA_HORA_FORMATO = "dd/MM/yyyy - HH:mm";

        /// <summary>
        /// Constantes para formatação do campo data
        /// </summary>
        public const string DATA_FORMATO = "dd/MM/yyyy";

        /// <summary>
        /// Constantes para formatação do campo hora
        /// </summary>
        public const string HORA_FORMATO = "HH:mm:ss";

        #endregion

        public const int CAMPOCODIGODEBARRAS = 0;

        public const int CAMPOLINHA = 60;

        public const int CAMPOTEXTODOPESO = 48;

        public const int CAMPOTEXTOFIXOFINAL = 58;

        public const int CAMPOTEXTO = 59;

        public const int DADOS_FLEXIVEIS = 121;

        public const int MSG_TITULO_LOG_APLICACAO = 116501;
        public const int MSG_LOG_APLICACAO = 116502;

        public const string MSG_RETAURACAO_SUPORTE = "Restauração feita pelo suporte";

        public const int MSG_SUCESSO_COMUNICACAO = 2002013;

        public const int MSG_FALHA_COMUNICACAO = 2002014;

        public const int MSG_SUCESSO_RECEPCAO = 2002034;

        public const int MSG_FALHA_RECEPCAO = 2002035;

        public const int MSG_SUCESSO_VERIFICACAO_ESTADO = 2002036;

        public const int MSG_FALHA_VERIFICACAO_ESTADO = 2002037;

        public const int MSG_COMUNICACAO_CANCELADA = 2002022;

        public const int MSG_EMAIL_TOLERANCIA = 2002016;

        public const int MSG_EMAIL_SUCESSO = 2002017;

        public const int MSG_EMAIL_FALHA = 2002018;

        public const int MSG_EMAIL_SOBRECARGA = 2002019;

        public const int MSG_EMAIL_DESATIVADA = 2002020; //Balanca Desativada

        public const int MSG_EMAIL_COMUNICACAO_BALANCA_CANCELADA = 2002021;

        public const int MSG_EMAIL_SUCESSO_RECEPCAO = 2002038; //Envio de E-mail para Sucesso Recepcao

        public const int MSG_EMAIL_FALHA_RECEPCAO = 2002039; //Envio de E-mail para Falha Recepcao

        public const int MSG_EMAIL_SUCESSO_VERIFICACAO_ESTADO = 2002040; //Envio de E-mail para Sucesso Verificação de Estado

        public const int MSG_EMAIL_FALHA_VERIFICACAO_ESTADO = 2002041; //Envio de E-mail para Falha Verificação de Estado

        public const int TAG_TITULO_ALERTA = 44;

        public const int TAG_TITULO_ERRO = 45;

        public const int TAG_TITULO_EXCLAMACAO = 48;

        public const int TAG_TITULO_CONFIRMACAO = 49;

        public const int TAG_CAMPO_OBRIGATORIO = 101;

        public const int TAG_CAMPO_REQUERIDO = 20000;

        public const int TAG_LOGIN_JA_EXISTE = 115252; //Login informado já existe na loja.

        public const int MSG_CONFIRMACAO = 3;

        /// <summary>
        /// Titulo de alerta que já é usado na aplicação
        /// </summary>
        public const string TITULO_ALERTA_ERRO_CONEXAO = "Mensagem de erro";

        /// <summary>
        /// número de id da hard key do Alnolor para ser gravada
        /// </summary>
        public const uint NUMERO_UID_HARDKEY_GENERICA = 0x3770863D; 

        /// <summary>
        /// Nome do programa que irão gravar na memória hard_key
        /// </summary>
        public const string SOFTWARE_MGV6 = "MGV6";

        /// <summary>
        /// Id da versão que fica gravado na memória da hardKey
        /// </summary>
        public const string VERSAO_MGV6 = "ED";

        /// <summary>
        /// Nome do programa que fica gravado na memória da hardKey
        /// </summary>
        public const string SOFTWARE_MGV5 = "MGV5";

        /// <summary>
        /// Id da versão que fica gravado na memória da hardKey
        /// </summary>
        public const string VERSAO_GRAVACAO_HARDKEY = "08";

        /// <summary>
        /// Variável que indica que o retorno do código foi ok para a hardKey
        /// </summary>
        public const int RETORNO_OK_HARDKEY = 1;

        public const string BALANCA_PRECISA_LOADER = "A versão da balança {0} depende de um loader antes da atualização. O loader será transmitido e em seguida a versão deverá ser retransmitida.";
        public const string PROBLEMAS_ARQUIVO = "Problemas no arquivo: {0}";

        /// <summary>
        /// Intervalo de verificação de agendamentos de transmissão.
        /// </summary>
        public const int INTERVALO_VERIFICACAO_AGENDAMENTO = 10;
        /// <summary>
        /// Intervalo de verificação do estado das balanças, em minutos.
        /// </summary>
        public const int INTERVALO_VERIFICACAO_ESTADO_BALANCA_EM_MINUTOS = 1;

        public const string tbSupervisaoItens = "tbSupervisaoItens";
        public const string tbSupervisaoBalanca = "tbSupervisaoBalanca";
        public const string tbBalanca = "tbBalanca";
        public const string PIPE = "|";
        public const int TAG_ASSOCIACAO_MANUAL_NAO_HABILITADA = 106030;
        public const int TAG_ASSOCIACAO_BALANCA_NAO_CADASTRADA = 106031;

        #region Nomes de servicos e executaveis Windows

        /// <summary>
        /// Nome do serviço de Carga Remota.
        /// </summary>
        public const string NOME_SERVICO_CARGA_REMOTA = "srvCargaRemota";
        /// <summary>
        /// Nome do serviço de Controle.
        /// </summary>
        public const string NOME_SERVICO_CONTROLE = "srvControle";
        /// <summary>
        /// Nome do serviço do Gerenciador Web.
        /// </summary>
        public const string NOME_SERVICO_GERENCIADOR_WEB = "srvGerenciadorWeb";
        /// <summary>
        /// Nome do serviço de Contingencia
        /// </summary>
        public const string NOME_SERVICO_CONTINGENCIA = "MGVOperationService";

        /// <summary>
        /// Nome do arquivo executavel do MGV6(Aplicação principal).
        /// </summary>
        public const string NOME_ARQ_MGV6 = "MGV6.EXE";

        /// <summary>
        /// Nome do arquivo executavel da MGV6CENTRAL
        /// utilizado no serviço MonitorBackup.
        /// </summary>
        public const string NOME_ARQ_MGV6CENTRAL = "MGV6CENTRAL.EXE";

        /// <summary>
        /// Nome do arquivo executavel do PAINEL DE CONTROLE.
        /// </summary>
        public const string NOME_ARQ_PAINELCONTROLE = "PAINELCONTROLE.EXE";

        /// <summary>
        /// Nome do arquivo executavel do servico de Controle.
        /// </summary>
        public const string NOME_ARQ_CONTROLE = "CONTROLE.EXE";

        /// <summary>
        /// Nome do arquivo executavel do serviço para o Gerenciador Web.
        /// </summary>
        public const string NOME_ARQ_GERWEB = "GERENCIADORWEB.EXE";

        /// <summary>
        /// Nome do arquivo executavel do Serviço de Carga Remota.
        /// </summary>
        public const string NOME_ARQ_CARGAREMOTA = "CARGAREMOTA.EXE";

        /// <summary>
        /// Nome do arquivo executavel do Serviço de contingencia.
        /// </summary>
        public const string NOME_ARQ_CONTINGENCIA = "CONTINGENCIA.EXE";

        /// <summary>
        /// Nome do arquivo executável que monitor o MGV6
        /// </summary>
        public const string NOME_MONITOR_MGV6_EXE = "MGV6MONITOR.EXE";

        /// <summary>
        /// Nome do arquivo que inclui as etiquetas a serem exportadas pelo usuário.
        /// </summary>
        public const string NOME_ARQ_ETIQUETAS_EXPORTAR = "ETIQUETAS_MGV6_{0}";

        /// <summary>
        /// Nome do arquivo que inclui a versão e a revisão das etiquetas cadastradas no banco do cliente.
        /// </summary>
        public const string NOME_ARQ_VERSAO_ETQ = "ETIQUETAS_MGV6_VERSAO.xml";
        #endregion

        #region Registros do Windows

        public const string STR_CHAVE_ULTIMA_PORTA_SQL_REGISTRADA = "UltimaPortaSQLUsada";
        /// <summary>
        /// This is the standard Windows uninstall key under which installed programs register their
        /// details. It is opened as a subkey path, so there is no leading backslash.
        /// </summary>
        public const string STR_CHAVE_DADOS_INSTALACAO_MGV = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        public const string STR_CHAVE_IDIOMA_ATUALIZADO = "LanguageUpdated";
        public const string STR_CHAVE_IDIOMA_REGISTRO = "Language";
        public const string STR_CHAVE_JA_PERGUNTOU_SOBRE_NETSH = "PerguntouSeQuerRodarNetsh";
        public const string STR_CHAVE_LOJA_LOGADA = "LojaLogada";

        /// <summary>
        /// In a Windows service key, the ImagePath value holds the command line of the service
        /// executable, which can include quotes and arguments.
        /// </summary>
        public const string STR_CHAVE_DIRETORIO_SQLBROWSER = @"SYSTEM\CurrentControlSet\services\SQLBrowser";
        public const string STR_CHAVE_DIRETORIO_SQLBROWSER_KEY = "ImagePath";
        #endregion

        #region Utilizadas pelo serviço de backup automático

        /// <summary>
        /// Nome do arquivo de configuração do serviço de Backup Automático
        /// </summary>
        public const string ArquivoConfiguracao = "ConfiguracaoContingencia.xml";
        /// <summary>
        /// Intervalo da thread que executa o backup automático
        /// </summary>
        public const int IntervaloThread = 5000;

        /// <summary>
        /// Tempo em segundos usado no timeout do backup e restore do banco de dados
        /// </summary>
        public const int TimeOutBackup = 60;

        /// <summary>
        /// String usada para formatar o arquivo de backup da aplicação
        /// </summary>
        public const string StringFormatacaoArquivoBackup = "{0}_{1}.BAK";

        /// <summary>
        /// Formato da data usado na formatação do nome do arquivo de backup
        /// </summary>
        public const string StringFormatacaoDataBackup = "ddMMyy_HHmm";

        /// <summary>
        /// Nome do arquivo de trava para impedir operações de IO no backup
        /// </summary>
        public const string ArquivoFlagRestauracao = "RESTAURANDO.TXT";

        /// <summary>
        /// Flag para indicar que o backup está ok
        /// </summary>
        public const string ArquivoFlagBackup = "BACKUPOK.TXT";

        /// <summary>
        /// Nome do Banco de Dados Master
        /// </summary>
        public const string BancoMaster = "master";

        /// <summary>
        /// Mensagem de log de backup realizado com sucesso
        /// </summary>
        public const string MensagemBackup = "Backup realizado!";

        /// <summary>
        /// Mensagem de log de restore realizado com sucesso
        /// </summary>
        public const string MensagemRestore = "Restore realizado!";

        /// <summary>
        /// Mensagem de erro de modo de comunicação inválido
        /// </summary>
        public const string ModoComInvalido = "Modo de comunicação inválido!";

        /// <summary>
        /// Nome do serviço de Monitoramento do MGV
        /// </summary>
        public const string NomeServico = "MGVOperationService";

        /// <summary>
        /// Prefixo do arquivo de backup
        /// </summary>
        public const string PrefixoArquivoBackup = "Backup_";

        /// <summary>
        /// Usado para informar que o usuário foi alterado
        /// </summary>
        public const string MensagemUsuarioAlterado = "Usuário alterado com sucesso!";

        /// <summary>
        /// Usado quando o login é inválido
        /// </summary>
        public const string MensagemUsuarioInvalido = "Usuário inválido";

        /// <summary>
        /// Título da Aplicação de agendador de informações
        /// </summary>
        public const string TituloAplicacao = "MGV 6 Central";

        /// <summary>
        /// Mensagem alterado com sucesso
        /// </summary>
        public const string MensagemAlteradoSucesso = "Configurações alteradas com sucesso!";

        #endregion

        /// <summary>
        /// Código máximo de operadores.
        /// </summary>
        public const int CODIGO_MAXIMO_OPERADORES = 500;

        /// <summary>
        /// Código mínimo de operadores.
        /// </summary>
        public const int CODIGO_MINIMO_OPERADORES = 1;

        /// <summary>
        /// Tempo de espera de alteração de status arqsok.txt
        /// </summary>
        public const int TIMEOUT_ESPERA_STATUS_TXT = 60;

        public const string BD_VERIFICA_BANCO_DADOS_LOJA = "VerificaBD";

        public const string BD_VERIFICA_BANCO_DADOS_GLOBAL = "VerificaBDGlobal";

        /// <summary>
        /// These colours are six hex digits without "#", so they do not pass REGEX_COR_HEXADECIMAL
        /// until a "#" is added in front.
        /// </summary>
        public const string COR_FONTE_PADRAO = "FFFFFF";
        public const string COR_FUNDO_PADRAO = "000000";

        /// <summary>
        /// These are the supported key counts for that keyboard: 16, 20 and 40.
        /// </summary>
        public const int TECLADO_PRIX6TOUCH_20_TECLAS = 20;
        public const int TECLADO_PRIX6TOUCH_40_TECLAS = 40;
        public const int TECLADO_PRIX6TOUCH_16_TECLAS = 16;

        /// <summary>
        /// These are defaults. Any port actually used must match on both the listening and the
        /// connecting side.
        /// </summary>
        public const int PORTA_DEFAULT_GER_WEB = 9000;
        public const int PORTA_DEFAULT_TCP_SERVER_PRIX5_PLUS = 9010;

        /// <summary>
        /// This is four characters of "0" and acts as a placeholder default when no key is
        /// configured.
        /// </summary>
        public const string CHAVE_CRIPTO_DEFAULT = "0000";

        /// <summary>
        /// Tempo de timeout do cliente com a MGV6Central
        /// </summary>
        public const int TIMEOUT_COMUNICACAO_EM_MINUTOS = 90;

        public const int PORTA_DEFAULT_SERVICO = 9300;

        public const string CHAVE_CRIPTO_OPERADOR = "<OPERATOR_CRYPTO_KEY>";

        /// <summary>
        /// Base 16 is passed to number conversions to parse or print hexadecimal text.
        /// </summary>
        public const int BASE_HEXA = 16;

        public const int TAG_CANCELARCARGA = 119710;

        /// <summary>
        /// Keyboard layers run from 1 to 20.
        /// </summary>
        public const int MIN_LAYER_TECLADO = 1;

        public const int MAX_LAYER_TECLADO = 20;

        /// <summary>
        /// Intervalo de registro de serviço em minutos.
        /// </summary>
        public const int REGISTRO_SERVICO_EM_MINUTOS = 1;

        /// <summary>
        /// Intervalo de monitoramento de serviço em segundos.
        /// </summary>
        public const int MONITORAMENTO_SERVICO_EM_SEGUNDOS = 10;

        /// <summary>
        /// Tempo sem registro de serviço em minutos
        /// após o qual o sistema considera que o serviço está com estado desconhecido.
        /// </summary>
        public const int TEMPO_PARA_CONSIDERAR_SERVICO_DESCONHECIDO_EM_MIN = 10;

        /// <summary>
        /// Tag que verifica se o serviço está parado.
        /// </summary>
        public const int TAG_SERVICO_PARADO = 120023;

        #region Link do help
        public const string DOCUMENTACAO_WS_MGV6 = "Documentacao_WS_MGV6.htm";
        /// <summary>
        /// {0} is the page name, such as DOCUMENTACAO_WS_MGV6 or ARQ_HELP_ALERTAS.
        /// </summary>
        public const string URI_HELP_PT = "http://www.help-portal.example/help/mgv6/{0}";
        /// <summary>
        /// The help page address is passed unencoded as the u= parameter of a translation URL.
        /// Whatever goes into {0} must not contain "&amp;" or "#", or it breaks that parameter.
        /// </summary>
        public const string URI_HELP_EN = "http://translate.google.com/translate?sl=pt&tl=en&u=http://www.help-portal.example/help/mgv6/{0}";
        public const string URI_HELP_ES = "http://translate.google.com/translate?sl=pt&tl=es&u=http://www.help-portal.example/help/mgv6/{0}";
        #endregion

        public const string CONFIGURACAO_APLICACAO = "ConfiguracaoAplicacao";


        /// <summary>
        /// TAG definida para o usuário alterando uma midia de estado para estado
        /// </summary>
        public const int SISTEMA_NAO_PERMITE_ALTERACAO_DE_MIDIA = 14622;

        /// <summary>
        /// Tag que determina que a tara é fixa
        /// </summary>
        public const int TARA_FIXA = 116755;

        /// <summary>
        /// Tag que determina que a tara é variavel
        /// </summary>
        public const int TARA_VARIAVEL = 116757;

        /// <summary>
        /// Erro de Integridade de código, quando o código é diferente do que está no banco 
        /// </summary>
        public const int TAG_SITUACAO_INVALIDA = 46035;

        /// <summary>
        /// Quantidade de caracteres permitidos para o número de lote
        /// </summary>
        public const int QTD_CHAR_LOTE = 12;

        /// <summary>
        /// Valor do Byte padrão do nunero do código
        /// </summary>
        public const char VALOR_BYTE_CODIGO_DEFAULT = '0';

        /// <summary>
        /// Mensagem indicando que o usuario deve selecionar pelo menos um idioma para remover.
        /// </summary>
        public const string MSG_SELECIONAR_PELO_MENOS_UM_IDIOMA = "116826";

        public const string IMP_TIPO_DE_DADO_INVALIDO = "116890";
        public const string IMP_OPCOES_DE_COMUNICACAO_INVALIDO = "116891";
        public const string IMP_OPCOES_DE_COMUNICACAO_OBRIGATORIA = "116892";
        public const string IMP_OPCOES_DE_COMUNICACAO_INVALIDAS = "116949";

        public const string PASTA_HELP = "Help";
        public const string ARQ_HELP_ALERTAS = "carga_e_transmissao_configuracao_alerta.html";

        /// <summary>
        /// Número de tentativas dos serviços de sincronização.
        /// </summary>
        public const int NUM_TENTATIVAS_SINCRONIZACAO = 5;


        /// <summary>
        /// Porta para WS do Módulo Integração com Terceiros.
        /// </summary>
        public const string PORTA_MIT = "9050";

        public const string WS_TCP_ADDRESS = "net.tcp://{0}:{1}/tcp";
        public const string WS_HTTP_ADDRESS_SOAP = "http://{0}:{1}/MGV6_WCF/soap";

        //A confirmação de recepção (ACK) não foi recebida pela balança
        public const int TAG_NAO_FOI_POSSIVEL_ESTABELECER_CONEXAO = 119712;

        /// <summary>
        /// These are the ASCII start-of-text and end-of-text control bytes that frame a message.
        /// They are bytes, not chars, so they go straight into the byte buffer.
        /// </summary>
        public const byte STX = 0x02;
        public const byte ETX = 0x03;

        /// <summary>
        /// número máximo de dias antes de apagar mensagens uni-direcionais
        /// </summary>
        public const int MAXIMO_DIAS_MSG_IOT_ANTES_APAGAR = 3;
    }
}
