/*
 * Holds shared constants for the form controls: SQL operators and masks for building comparison
 * text, input-shape patterns, clipboard control characters, numeric tags and the string names used
 * by advanced search. Every member is const, so its value is copied into each calling assembly at
 * compile time, and changing one needs those assemblies rebuilt. Several entries share a value,
 * such as PESQUISA_AVANCADA_TAG and PESQUISA_AVANCADA_ATRIBUTO_TAG, yet they stay independent when
 * edited.
 */
namespace Alnolor.MGV6.Formularios.Controles
{
	public static class Constantes
	{
		public const string PARAMETRO_PROVEDOR_VALIDACAO_TIPO = "validationProviderType";

		/// <summary>
		/// Eleven bare digits with no punctuation, so this text does not itself match REGEX_CPF,
		/// which expects the dotted 000.000.000-00 layout.
		/// </summary>
		public const string CPF_INVALIDO_NUMEROS_ASCENDENTES = "12345678909";

		public const string SEPARADOR_DATA = "/";

		public const string TEXTO_QUEBRA_DE_LINHA = "\r\n";

		public const char CARACTERE_QUEBRA_DE_LINHA = '\n';

		public const char CARACTERE_RETURN = '\r';

		/// <summary>
		/// % is the SQL LIKE wildcard for any run of characters; "abc" plus this, wrapped by
		/// MASCARA_LIKE, gives 'abc%'.
		/// </summary>
		public const string CARACTERE_APROXIMACAO = "%";

		/// <summary>
		/// These four are the ASCII control codes that Ctrl+C, Ctrl+V, Ctrl+X and Ctrl+Z produce as
		/// typed characters.
		/// </summary>
		public const char CARACTERE_COPIAR = '\u0003';

		public const char CARACTERE_COLAR = '\u0016';

		public const char CARACTERE_RECORTAR = '\u0018';

		public const char CARACTERE_DESFAZER = '\u001A';

		public const string CODIGO_TO = "Codigo";

		public const int ERRO_TAG_CAMPO_REQUERIDO = 20000;

		public const int ERRO_TAG_CNPJ_INVALIDO = 20001;

		public const int ERRO_TAG_REGEX_INVALIDO = 20002;

		public const int ERRO_TAG_O_TIPO_NAO_E_PROVEDOR_DE_VALIDACAO = 20003;

		public const int ERRO_TAG_CODIGO_NAO_EXISTE = 20004;

		public const int ERRO_TAG_ERRO_CONTAGEM_REGISTROS = 20005;

		public const int ERRO_TAG_APELIDO_CONSULTA_OBRIGATORIO = 20006;

		public const int ERRO_TAG_CAMPO_INVALIDO = 20007;

		public const int ERRO_TAG_ATIVACAO = 130516;

		public const string ERRO_ACESSO_BANCO_STRING = "Não foi possível acessar o banco de dados.";

		public const string ERRO_MENSAGEM_ERRO_STRING = "Mensagem de erro";

		/// <summary>
		/// The {0} placeholder is filled by string formatting, the same as in ERRRO_PARAR_SERVICO
		/// below.
		/// </summary>
		public const string ERRRO_INICIAR_SERVICO = "Não foi possível iniciar o serviço {0}";

		public const string ERRRO_PARAR_SERVICO = "Não foi possível parar o serviço {0}";

		public const string ERRO_FECHAR_APP = "Feche todas as aplicações ALNOLOR antes de desinstalar o produto.";

		public const int ERRO_TAG_INTERVALO_INVALIDO = 20029;

		public const int ERRO_VALOR_INVALIDO_PARA_PORTAS = 115683;

		public const int LOCAL_IMPORTACAO_ARQUIVO_DIA = 115682;

		public const int LOCAL_IMPORTACAO_ARQUIVO_DEFAULT = 115226;

		/// <summary>
		/// Each pattern is anchored by ^ and $ except REGEX_ETIQUETA.
		/// </summary>
		public const string REGEX_CPF = "^\\d{3}\\.\\d{3}\\.\\d{3}\\-\\d{2}$";

		public const string REGEX_CEP = "^\\d{5}\\-\\d{3}$";

		/// <summary>
		/// Digits only, in the 00.000.000/0000-00 layout.
		/// </summary>
		public const string REGEX_CNPJ = "^\\d{2}\\.\\d{3}\\.\\d{3}/\\d{4}\\-\\d{2}$";

		public const string REGEX_INTEIROS = "^[0-9]+$";

		/// <summary>
		/// Checks shape only: the month is limited to 01-12, but the day is any first digit 0-3
		/// followed by any digit, so "39/12/2024" matches.
		/// </summary>
		public const string REGEX_DATA = "^[0-3][0-9]/(0[1-9]|1[0-2])/[0-9][0-9][0-9][0-9]$";

		/// <summary>
		/// Shape only as well, so "29:59" matches.
		/// </summary>
		public const string REGEX_HORA = "^[0-2][0-9]:[0-5][0-9]$";

		public const string REGEX_DECIMAIS = "^\\d*[0-9]\\d*(,\\d+)?$";

		/// <summary>
		/// The first alternative is unanchored and matches any non-whitespace run anywhere: " a "
		/// and "" pass, "   " does not.
		/// </summary>
		public const string REGEX_ETIQUETA = "[^\\s]+|^$";

		public const string REGEX_EMAIL = "^(([^<>()[\\]\\\\.,;:\\s@\\\"\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"\"]+)*)|(\\\"\".+\\\"\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";

		/// <summary>
		/// The same operator texts as the ComparadorSql values on ComparadoresEnum.
		/// </summary>
		public const string IGUAL = "=";

		public const string MENOR_QUE = "<";

		public const string MAIOR_QUE = ">";

		public const string MAIOR_OU_IGUAL = ">=";

		public const string MENOR_OU_IGUAL = "<=";

		public const string LIKE = "LIKE";

		public const string BETWEEN = "BETWEEN";

		/// <summary>
		/// With NULL through MASCARA_COMPARACAO this can give "CAMPO IS NULL".
		/// </summary>
		public const string IS = "IS";

		public const string PASTA_XML = "XML";

		public const string MASCARA_CONCATENACAO = "{0}{1}";

		public const string MASCARA_CONCATENACAO_COM_ESPACO = "{0} {1}";

		public const string MASCARA_CONCATENACAO_PASTA = "{0}\\{1}";

		public const string MASCARA_ENTRADA = "{0}{1}{2}";

		public const string PESQUISA_AVANCADA_ELEMENTO_RAIZ = "tabela";

		public const string PESQUISA_AVANCADA_ELEMENTO_CAMPOS = "campos";

		public const string PESQUISA_AVANCADA_ELEMENTO_CAMPO = "campo";

		public const string PESQUISA_AVANCADA_ELEMENTO_CONSULTAS = "consultas";

		public const string PESQUISA_AVANCADA_ELEMENTO_CONSULTA = "consulta";

		public const string PESQUISA_AVANCADA_DESCRICAO = "descricao";

		public const string PESQUISA_AVANCADA_PESQUISA_MOSTRA = "pesquisaMostra";

		public const string PESQUISA_AVANCADA_CAMPO_OBRIGATORIO = "campoObrigatorio";

		public const string PESQUISA_AVANCADA_TECLA_ATALHO = "teclaAtalho";

		public const string PESQUISA_AVANCADA_TAG = "tag";

		public const string PESQUISA_AVANCADA_TAG_ERRO = "tagErro";

		public const string PESQUISA_AVANCADA_NOME_CAMPO = "nomeCampo";

		public const string PESQUISA_AVANCADA_NOME_CAMPO_VALOR = "nomeCampoValor";

		public const string PESQUISA_AVANCADA_PRESET = "preset";

		public const string PESQUISA_AVANCADA_EXPRESSAO_REGULAR = "expressaoRegular";

		public const string PESQUISA_AVANCADA_PROVEDOR_VALIDACAO = "provedorValidacao";

		public const string PESQUISA_AVANCADA_COMPARACAO = "comparacao";

		public const string PESQUISA_AVANCADA_TAMANHO_MAXIMO = "tamanhoMaximo";

		public const string PESQUISA_AVANCADA_TIPO_DE_CAMPO = "tipoDeCampo";

		public const string PESQUISA_AVANCADA_VALOR = "valor";

		public const string PESQUISA_AVANCADA_ATRIBUTO_TAG = "tag";

		public const string PESQUISA_AVANCADA_ATRIBUTO_VALOR_REAL = "valorReal";

		public const string PESQUISA_AVANCADA_ATRIBUTO_QUERY = "query";

		public const string PESQUISA_AVANCADA_ATRIBUTO_QUERY_CAMPO_CODIGO = "CODIGO";

		public const string PESQUISA_AVANCADA_ATRIBUTO_QUERY_CAMPO_DESCRICAO = "DESCRICAO";

		public const string PESQUISA_AVANCADA_ATRIBUTO_TIPO = "tipo";

		public const string PESQUISA_AVANCADA_ATRIBUTO_APELIDO_CONSULTA = "apelidoConsulta";

		/// <summary>
		/// Only wraps the value in single quotes; a quote inside the value stays as it is unless it
		/// was replaced beforehand.
		/// </summary>
		public const string MASCARA_LIKE = "'{0}'";

		/// <summary>
		/// Style 120 reads the yyyy-mm-dd hh:mi:ss text that MASCARA_CONVERSAO_DATA produces; {0}
		/// and {1} are the range ends, and the trailing space lets more SQL follow.
		/// </summary>
		public const string MASCARA_BETWEEN = "BETWEEN CONVERT(DateTime, '{0}', 120) AND CONVERT(DateTime, '{1}', 120) ";

		/// <summary>
		/// Style 103 reads dd/mm/yyyy, the layout of MASCARA_DATA_FORMATADA and REGEX_DATA.
		/// </summary>
		public const string MASCARA_BETWEEN_DATA = "BETWEEN CONVERT(DateTime, '{0}', 103) AND CONVERT(DateTime, '{1}', 103) ";

		/// <summary>
		/// Style 108 is the SQL Server hh:mi:ss time layout.
		/// </summary>
		public const string MASCARA_BETWEEN_HORA = "BETWEEN CONVERT(DateTime, '{0}', 108) AND CONVERT(DateTime, '{1}', 108) ";

		public const string MASCARA_CONVERSAO_DATA = "yyyy-MM-dd HH:mm:ss";

		public const string MASCARA_DATA_COMPLETA = "dd/MM/yyyy HH:mm";

		public const string MASCARA_DATA_FORMATADA = "dd/MM/yyyy";

		public const string MASCARA_HORA = "HH:mm";

		/// <summary>
		/// Joins field, operator and value with single spaces: PRECO, &gt;= and 10 give "PRECO
		/// &gt;= 10".
		/// </summary>
		public const string MASCARA_COMPARACAO = "{0} {1} {2}";

		/// <summary>
		/// Doubling a single quote escapes it inside a T-SQL string literal: O'Brien becomes
		/// O''Brien, then 'O''Brien' once wrapped by MASCARA_LIKE.
		/// </summary>
		public const string SQL_INJECTION_ASPA_SIMPLES = "'";

		public const string SQL_INJECTION_DUAS_ASPAS_SIMPLES = "''";

		public const string PESQUISA_AVANCADA_TRADUCAO_CAMPOS = "CAMPOS";

		public const string PESQUISA_AVANCADA_TRADUCAO_CAMPO = "CAMPO";

		public const string PESQUISA_AVANCADA_TRADUCAO_TAG = "TAG";

		public const string PESQUISA_AVANCADA_TRADUCAO_NOME_CAMPO = "NOME_CAMPO";

		public const string PESQUISA_AVANCADA_TRADUCAO_DESCRICAO = "DESCRICAO";

		public const string NULL = "NULL";

		public const char PONTO = '.';

		public const int HORA_INICIAL = 20030;

		public const int HORA_FINAL = 20031;

		public const int TCL_LARGURA_LABEL_NUMERACAO = 17;

		public const int TCL_ALTURA_LABEL_NUMERACAO = 12;

		public const int TCL_TAG_TECLA_SEGUNDA_FUNCAO = 17017;

		public const int TCL_TAG_TECLA_SELECAO_TECLADO = 17018;

		public const int TCL_TAG_TECLA_FIXA = 17019;

		public const int TCL_TAG_TECLA_MODO_PROG = 17020;

		public const int TCL_TAG_TECLA_NAO_DISPONIVEL = 17021;

		public const int DSP_VELOCIDADE_ANIMACAO = 250;

		public const string DSP_PREFIXO_PRIX4 = " 0000 ";

		/// <summary>
		/// Same text as ERRO_MENSAGEM_ERRO_STRING, but a separate constant, so editing one leaves
		/// the other unchanged.
		/// </summary>
		public const string TITULO_ALERTA_ERRO_CONEXAO = "Mensagem de erro";

		public const int TAG_TITULO_ALERTA = 44;

		public const int TAG_TITULO_ERRO = 45;

		public const int TAG_TITULO_EXCLAMACAO = 48;

		public const int TAG_TITULO_CONFIRMACAO = 49;

		/// <summary>
		/// Starts with a backslash, so it appends directly to a folder path without
		/// MASCARA_CONCATENACAO_PASTA.
		/// </summary>
		public const string NOME_ARQUIVO_DADOS_TELA_IMPORTACAO = "\\imp.dat";

		public const int ARVORE_TODAS_LOJAS = 0;

		public const int ARVORE_LOJA_ESPECIFICA = 1;

		public const int ARVORE_BALANCA_ESPECIFICA_LOJA = 2;
	}
}
