namespace Alnolor.Componentes {
    
    
    /// <summary>
    ///Contém todas as constantes usadas por esta DLL.
    /// </summary>
    public class AlnolorConstantes {

        #region Tags
        ///<summary>
        ///Título que aparece na caixa de mensagem de alerta.
        ///</summary>
        public const string TITULO_ALERTA_ERRO_CONEXAO = "Mensagem de erro";
        #endregion

        /// <summary>
        /// Message tags for dialog titles; each number is a key into the database translation
        /// table, so changing one changes which row is read.
        /// </summary>
        public const int TAG_TITULO_ALERTA = 44;
        public const int TAG_TITULO_ERRO = 45;
        public const int TAG_TITULO_EXCLAMACAO = 48;
        public const int TAG_TITULO_CONFIRMACAO = 49;

        ///<summary>
        ///Código de retorno da stored procedure do Sql Server quando ocorre erro de chave primária
        ///duplicada.
        ///</summary>
        public const string ERRO_CHAVE_PRIMARIA_DUPLICADA = "500";
        ///<summary>
        ///Código de retorno da stored procedure do Sql Server quando ocorre erro de violação de
        ///chave estrangeira.
        ///</summary>
        public const string ERRO_VIOLACAO_CHAVE_ESTRANGEIRA = "501";
        ///<summary>
        ///Mensagem de erro padrão da camada de aplicação ao acessar uma stored procedure no banco
        ///de dados.
        ///</summary>
        public const string ERRO_ACESSO_AO_BANCO_DE_DADOS = 
            "Não foi possível acessar o banco de dados. Detalhes do erro:  \r\n{0}";
        ///<summary>
        ///Mensagem de erro para ser apresentada quando houver falha de acesso ao banco de dados.
        ///</summary>
        public const string ERRO_BANCO_INACESSIVEL = "Banco de dados inacessível.";
        /// <summary>
        /// TraduzTag compares the start of a returned message against this text, formatted with the
        /// tag, to decide whether to cache it; editing the wording changes that check.
        /// </summary>
        public const string MENSAGEM_SEM_TRADUCAO_PADRAO = "Não foi possível traduzir a tag {0}.";
        /// <summary>
        /// Returned as the message text whenever reading a translation throws, so callers get it in
        /// place of a translation.
        /// </summary>
        public const string MENSAGEM_BANCO_INVALIDO = 
            "Este banco de dados não é válido! Por favor, selecione outro banco de dados.";
        #region Códigos de Validação
        /// <summary>
        /// Validation codes are kept as strings, so comparisons against them are string
        /// comparisons, not numeric ones.
        /// </summary>
        public const string ERRO_AO_FAZER_UPDATE = "58";
        public const string ERRO_CODIGO_JA_EXISTE = "70";
        #endregion Códigos de Validação

        #region Tags de validação
        ///<summary>
        ///Tag para mensagem de erro para campo requerido não preenchido
        ///</summary>
        public const int ERRO_TAG_CAMPO_REQUERIDO = 20000;

        ///<summary>
        ///Tag para mensagem de erro CNPJ inválido
        ///</summary>
        public const int ERRO_TAG_CNPJ_INVALIDO = 20001;

        ///<summary>
        ///Tag para mensagem de erro de Expressão Regular inválida
        ///</summary>
        public const int ERRO_TAG_REGEX_INVALIDO = 20002;

        ///<summary>
        ///Tag para mensagem de erro de tipo de validação não suportado.
        ///</summary>
        public const int ERRO_TAG_O_TIPO_NAO_E_PROVEDOR_DE_VALIDACAO = 20003;

        ///<summary>
        ///Tag para mensagem de erro do código não existe
        ///</summary>
        public const int ERRO_TAG_CODIGO_NAO_EXISTE = 20004;

        ///<summary>
        ///Tag para mensagem de erro quando o count(*) volta diferente de 1
        ///</summary>
        public const int ERRO_TAG_ERRO_CONTAGEM_REGISTROS = 20005;

        ///<summary>
        ///Tag para mensagem de erro quando o apelido da consulta não tem preenchimento obrigatório
        ///</summary>
        public const int ERRO_TAG_APELIDO_CONSULTA_OBRIGATORIO = 20006;

        ///<summary>
        ///Tag para mensagem quando um campo da pesquisa avançada é inválido
        ///</summary>
        public const int ERRO_TAG_CAMPO_INVALIDO = 20007;

        // Tag para mensagem quando a ativação é inválida
        public const int ERRO_TAG_ATIVACAO = 130516;

        ///<summary>
        ///Mensagem de erro padrão ao tentar acessar o banco de dados.
        ///</summary>
        public const string ERRO_ACESSO_BANCO_STRING = "Não foi possível acessar o banco de dados.";
        ///<summary>
        ///Mensagem de erro padrão non utilizada.
        ///</summary>
        public const string ERRO_MENSAGEM_ERRO_STRING = "Mensagem de erro";
        
        ///<summary>
        ///Mensagens de erro ao iniciar ou parar um serviço.
        ///</summary>
        public const string ERRRO_INICIAR_SERVICO = "Não foi possível iniciar o serviço {0}";
        /// <summary>
        /// Both service messages take the service name through {0}.
        /// </summary>
        public const string ERRRO_PARAR_SERVICO = "Não foi possível parar o serviço {0}";
        /// <summary>
        /// Shown before uninstalling while product applications are still running.
        /// </summary>
        public const string ERRO_FECHAR_APP = "Feche todas as aplicações ALNOLOR antes de desinstalar o produto.";
        ///<summary>
        ///Tag para mensagem de intervalo inválido na pesquisa avançada
        ///</summary>
        public const int ERRO_TAG_INTERVALO_INVALIDO = 20029;
        #endregion

        #region Pesquisa Avançada
        ///<summary>
        ///Operador de Comparacao de Igual
        ///</summary>
        public const string IGUAL = " = ";
        ///<summary>
        ///Operador de Comparacao de Menor Que
        ///</summary>
        public const string MENOR_QUE = " < ";
        ///<summary>
        ///Operador de Comparacao de Maior Que
        ///</summary>
        public const string MAIOR_QUE = " > ";
        ///<summary>
        ///Operador de Comparacao de Maior ou Igual
        ///</summary>
        public const string MAIOR_OU_IGUAL = " >= ";
        ///<summary>
        ///Operador de Comparacao de Menor ou Igual
        ///</summary>
        public const string MENOR_OU_IGUAL = " <= ";
        ///<summary>
        ///Operador de Comparacao para similaridade
        ///</summary>
        public const string LIKE = " LIKE ";
        ///<summary>
        ///Operador de Comparacao para intervalo
        ///</summary>
        public const string BETWEEN = " BETWEEN ";
        /// <summary>
        /// Operador de Comparação para IS
        /// </summary>
        public const string IS = " IS ";
        /// <summary>
        /// Used with the other operators when building advanced search SQL; the surrounding spaces
        /// let it be concatenated straight between a column and its values.
        /// </summary>
        public const string IN = " IN ";

        ///<summary>
        ///XML que representa uma pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_ELEMENTO_RAIZ = "tabela";
        ///<summary>
        ///XML que representa os campos de uma pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_ELEMENTO_CAMPOS = "campos";
        ///<summary>
        ///XML que representa os campos de uma pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_ELEMENTO_CAMPO = "campo";

        ///<summary>
        ///XML que representa as pesquisas de uma pesquisa avançada: descrição, colunas, etc.
        ///</summary>
        public const string PESQUISA_AVANCADA_ELEMENTO_CONSULTAS = "consultas";
        ///<summary>
        ///XML que representa uma pesquisa de uma pesquisa avançada: descrição, colunas, etc.
        ///</summary>
        public const string PESQUISA_AVANCADA_ELEMENTO_CONSULTA = "consulta";
        ///<summary>
        ///XML que representa uma descricao da pesquisa de uma pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_DESCRICAO = "descricao";
        ///<summary>
        ///XML que representa as colunas da pesquisa a serem mostradas
        ///</summary>
        public const string PESQUISA_AVANCADA_PESQUISA_MOSTRA = "pesquisaMostra";
        ///<summary>
        ///XML que representa se o campo na pesquisa avançada é obrigatório ou não
        ///</summary>
        public const string PESQUISA_AVANCADA_CAMPO_OBRIGATORIO = "campoObrigatorio";
        ///<summary>
        ///XML que representa a tecla de atalho para o campo de pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_TECLA_ATALHO = "teclaAtalho";
        ///<summary>
        ///XML que recupera o nome da tag de um campo da pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_TAG = "tag";
        ///<summary>
        ///XML que recupera o nome da tag de erro se o campo for inválido
        ///</summary>
        public const string PESQUISA_AVANCADA_TAG_ERRO = "tagErro";
        ///<summary>
        ///XML que recupera o nome do campo no banco de dados que o campo de pesquisa avançada se
        ///refere
        ///</summary>
        public const string PESQUISA_AVANCADA_NOME_CAMPO = "nomeCampo";
        ///<summary>
        ///XML que recupera o nome do campo do valor no banco de dados que o campo de pesquisa
        ///avançada se refere
        ///</summary>
        public const string PESQUISA_AVANCADA_NOME_CAMPO_VALOR = "nomeCampoValor";
        ///<summary>
        ///XML que recupera o nome do campo preset para o campo de pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_PRESET = "preset";
        ///<summary>
        ///XML que recupera o nome do campo regex para o campo de pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_EXPRESSAO_REGULAR = "expressaoRegular";
        ///<summary>
        ///XML que recupera o nome do campo validationProvider para o campo de pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_PROVEDOR_VALIDACAO = "provedorValidacao";
        ///<summary>
        ///XML que recupera o nome do campo comparacao para o campo de pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_COMPARACAO = "comparacao";
        ///<summary>
        ///XML que recupera o nome do campo tamanhoMaximo para o campo de pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_TAMANHO_MAXIMO = "tamanhoMaximo";
        ///<summary>
        ///XML que recupera o nome do campo tipoDeCampo para o campo de pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_TIPO_DE_CAMPO = "tipoDeCampo";
        ///<summary>
        ///XML que recupera o nome do campo valor para o campo de pesquisa avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_VALOR = "valor";
        ///<summary>
        ///Atributo do campo valor do xml que representa uma pesquisa avançada: campo que recupera o valor a ser inserido no lugar ou tag do no campo na pesquisa
        ///</summary>
        public const string PESQUISA_AVANCADA_ATRIBUTO_TAG = "tag";
        ///<summary>
        ///Atributo do campo valor do xml que representa uma pesquisa avançada: campo que recupera o valor a ser inserido no lugar do no campo na pesquisa
        ///</summary>
        public const string PESQUISA_AVANCADA_ATRIBUTO_VALOR_REAL = "valorReal";
        #region Metodo e tag query
        ///<summary>
        ///Atributo do campo valor do xml que representa uma pesquisa avançada: campo que recupera o valor a ser inserido no lugar ou tag do no campo na pesquisa
        ///</summary>
        public const string PESQUISA_AVANCADA_ATRIBUTO_QUERY = "query"; //TPS13
        ///<summary>
        ///Atributo do campo valor do xml que representa a pesquisa avançada: campo que recupera o valor a ser inserido no lugar do no campo na pesquisa. 
        ///Representa a coluna código da consulta, que ela usa para preencher o trim
        ///</summary>
        public const string PESQUISA_AVANCADA_ATRIBUTO_QUERY_CAMPO_CODIGO = "CODIGO"; //TPS13
        ///<summary>
        ///Atributo do campo valor do xml que representa a pesquisa avançada: campo que recupera o valor a ser inserido no lugar do no campo na pesquisa. 
        ///Representa a coluna descricao da consulta, que ela usa para preencher o trim
        ///</summary>
        public const string PESQUISA_AVANCADA_ATRIBUTO_QUERY_CAMPO_DESCRICAO = "DESCRICAO"; //TPS13
        #endregion
        #region serviço de nuvem
        ///<summary>
        ///Atributo do XML que define a tag no resultado do webservice que informa se o resultado da rotina é 'sucesso' ou 'erro' 
        ///</summary>
        public const string PESQUISA_AVANCADA_ATRIBUTO_TIPO = "tipo";
        #endregion
        /// <summary>
        /// Attribute naming the query alias; the alias has a required-field message of its own
        /// under tag 20006.
        /// </summary>
        public const string PESQUISA_AVANCADA_ATRIBUTO_APELIDO_CONSULTA = "apelidoConsulta";

        ///<summary>
        ///Máscara de pesquisa do tipo 'like' para pesquisa avançada
        ///</summary>
        public const string MASCARA_LIKE = "'{0}'";
        ///<summary>
        ///Máscara de pesquisa do tipo 'between' para pesquisa avançada
        ///</summary>
        public const string MASCARA_BETWEEN = "BETWEEN CONVERT(DateTime, \'{0}\', 120) AND CONVERT(DateTime, \'{1}\', 120) ";
       
        /// <summary>
        /// Style 103 reads dates as dd/MM/yyyy, which matches MASCARA_DATA_FORMATADA; values in any
        /// other order will be misread or rejected by the server.
        /// </summary>
        public const string MASCARA_BETWEEN_DATA = "BETWEEN CONVERT(DateTime, \'{0}\', 103) AND CONVERT(DateTime, \'{1}\', 103) ";

        /// <summary>
        /// Style 108 reads HH:mm:ss, so both arguments must be times only.
        /// </summary>
        public const string MASCARA_BETWEEN_HORA = "BETWEEN CONVERT(DateTime, \'{0}\', 108) AND CONVERT(DateTime, \'{1}\', 108) ";
        
        /// <summary>
        /// Matches SQL Server style 120 used by MASCARA_BETWEEN; for example, 2 March 2024 at 14:05
        /// gives 2024-03-02 14:05:00.
        /// </summary>
        public const string MASCARA_CONVERSAO_DATA = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Day comes first; for example, 2 March 2024 at 14:05 shows as 02/03/2024 14:05.
        /// </summary>
        public const string MASCARA_DATA_COMPLETA = "dd/MM/yyyy HH:mm"; //TS-1182

        /// <summary>
        /// Same day-first order that style 103 in MASCARA_BETWEEN_DATA expects.
        /// </summary>
        public const string MASCARA_DATA_FORMATADA = "dd/MM/yyyy";
        
        /// <summary>
        /// 24-hour format, so 2:05 PM gives 14:05, which also fits REGEX_HORA.
        /// </summary>
        public const string MASCARA_HORA = "HH:mm";
        
        ///<summary>
        ///Máscara para montar o campo de pesquisa avançada quando a comparação for igual, maior que etc.
        ///</summary>
        public const string MASCARA_COMPARACAO = "{0} {1} {2}";
        ///<summary>
        ///Máscara para prevenir contra ataques SQL Injection
        ///</summary>
        public const string SQL_INJECTION_ASPA_SIMPLES = "'";
        /// <summary>
        /// A single quote is replaced by two so that a value placed between quotes in SQL stays a
        /// literal; for example, D'Ávila becomes D''Ávila.
        /// </summary>
        public const string SQL_INJECTION_DUAS_ASPAS_SIMPLES = "''";
        #region XML Pesquisa Avançada
        #region Elementos XML
        ///<summary>
        ///Elementos do XML da Pesquisa Avançada
        ///</summary>
        public const string PESQUISA_AVANCADA_TRADUCAO_CAMPOS = "CAMPOS";
        /// <summary>
        /// Upper-case element names used in the search translation XML; XML names are
        /// case-sensitive, so these do not match the lower-case elements above.
        /// </summary>
        public const string PESQUISA_AVANCADA_TRADUCAO_CAMPO = "CAMPO";
        public const string PESQUISA_AVANCADA_TRADUCAO_TAG = "TAG";
        public const string PESQUISA_AVANCADA_TRADUCAO_NOME_CAMPO = "NOME_CAMPO";
        public const string PESQUISA_AVANCADA_TRADUCAO_DESCRICAO = "DESCRICAO";
        #endregion Elementos XML
        #endregion XML Pesquisa Avançada
        /// <summary>
        /// TraduzMensagem treats an Arg1 with this exact text as having no tag and keeps the
        /// default text.
        /// </summary>
        public const string NULL = "NULL";
        /// <summary>
        /// Written as a char, so it is used as a separator character rather than inside a format
        /// string.
        /// </summary>
        public const char PONTO = '.';
        #endregion
        #region Tags de hora
        ///<summary>
        ///Tag para mensagem quando a hora é inválida
        ///</summary>
        public const int HORA_INICIAL = 20030;
        /// <summary>
        /// Tags for the start and end time messages, next to 20029, the invalid range tag.
        /// </summary>
        public const int HORA_FINAL = 20031;
        #endregion

        #region ItensChecagem

        /// <summary>
        /// Message tags for the three LIKE positions: starts with, contains and ends with, which
        /// correspond to value%, %value% and %value.
        /// </summary>
        public const int PESQUISA_INICIADA_POR = 31;
        public const int PESQUISA_POR_QUALQUER_POSICAO = 32;
        public const int PESQUISA_FINALIZADA_POR = 33;

        #endregion ItensChecagem

        #region Validação

        #region Máscaras Regex
        /// <summary>
        /// Accepts only the punctuated form, so 123.456.789-09 matches and 12345678909 does not.
        /// </summary>
        public const string REGEX_CPF = @"^\d{3}\.\d{3}\.\d{3}\-\d{2}$";
        /// <summary>
        /// Requires the hyphen, so 01310-100 matches and 01310100 does not.
        /// </summary>
        public const string REGEX_CEP = @"^\d{5}\-\d{3}$";
        /// <summary>
        /// Accepts only the punctuated form, with the two check digits after the hyphen.
        /// </summary>
        public const string REGEX_CNPJ = @"^\d{2}\.\d{3}\.\d{3}/\d{4}\-\d{2}$";
        /// <summary>
        /// Requires at least one digit, so an empty string does not match.
        /// </summary>
        public const string REGEX_INTEIROS = @"^[0-9]+$";
        /// <summary>
        /// Checks shape only: day 39 passes, and so do days that do not exist in the month, such as
        /// 31/02.
        /// </summary>
        public const string REGEX_DATA = @"^[0-3][0-9]/(0[1-9]|1[0-2])/[0-9][0-9][0-9][0-9]$";
        /// <summary>
        /// Checks shape only, so 29:00 passes because the first digit may be 0 to 2.
        /// </summary>
        public const string REGEX_HORA = @"^[0-2][0-9]:[0-5][0-9]$";
        /// <summary>
        /// The decimal separator is a comma, with no thousands separator; for example, 10,5 matches
        /// and 10.5 does not.
        /// </summary>
        public const string REGEX_DECIMAIS = @"^\d*[0-9]\d*(,\d+)?$";
        /// <summary>
        /// There is no ^ on the first branch, so any input holding at least one non-blank character
        /// matches.
        /// </summary>
        public const string REGEX_ETIQUETA = @"[^\s]+|^$";
        /// <summary>
        /// Doubled quotes come from escaping inside a regular string; the domain part takes either
        /// a bracketed IPv4 address or labels ending in two or more letters.
        /// </summary>
        public const string REGEX_EMAIL = "^(([^<>()[\\]\\\\.,;:\\s@\\\"\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"\"]+)*)|(\\\"\".+\\\"\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";

        #endregion Máscaras Regex

        /// <summary>
        /// Name of the parameter that holds the validation provider type.
        /// </summary>
        public const string PARAMETRO_PROVEDOR_VALIDACAO_TIPO = "validationProviderType";

        ///<summary>
        ///CPF inválido por números ascendentes.
        ///</summary>
        public const string CPF_INVALIDO_NUMEROS_ASCENDENTES = "12345678909";

        /// <summary>
        /// Day, month and year separator, in line with REGEX_DATA and the dd/MM/yyyy masks.
        /// </summary>
        public const string SEPARADOR_DATA = "/";

        #endregion Validação
        #region Constantes para formatação de texto
        ///<summary>
        ///Caracter para quebra de linha
        ///</summary>
        public const string TEXTO_QUEBRA_DE_LINHA = "\r\n";
        ///<summary>
        ///Caracter para quebra de linha no caso da tecla ENTER do numerico ser pressionado, 
        ///pois com esta tecla ele retorna o caracter correspondente a '\n' conforme tabela ASCII
        ///. Desta forma, o efeito que acontece não eh a quebra de linha/carriage return
        ///</summary>
        public const char CARACTERE_QUEBRA_DE_LINHA = '\n';
        /// <summary>
        /// Caracter para carriage return
        /// </summary>
        public const char CARACTERE_RETURN = '\r';
        /// <summary>
        /// Caracter para aproximação via comando LIKE da SQL
        /// </summary>
        public const string CARACTERE_APROXIMACAO = "%";

        /// <summary>
        /// Control characters that a KeyPress produces for Ctrl+C, Ctrl+V, Ctrl+X and Ctrl+Z; they
        /// are listed so filters can let them pass.
        /// </summary>
        public const char CARACTERE_COPIAR = '\x03'; // Ctrl+C
        public const char CARACTERE_COLAR = '\x16'; // Ctrl+V
        public const char CARACTERE_RECORTAR = '\x18'; // Ctrl+X
        public const char CARACTERE_DESFAZER = '\x1a'; // Ctrl+Z

        /// <summary>
        /// A property or column name, so it must match the spelling of the member it refers to.
        /// </summary>
        public const string CODIGO_TO = "Codigo";

        /// <summary>
        /// Marks a sequential field that has no value yet; valid sequence numbers are taken to be
        /// non-negative.
        /// </summary>
        public const int CAMPO_SEQUENCIAL_NULO = -1;

        /// <summary>
        /// Máscara para concatenação de valores com espaço no meio.
        /// </summary>
        public const string MASCARA_CONCATENACAO_COM_ESPACO = "{0} {1}";

        /// <summary>
        /// Máscara para concatenação de valores no impresso GE013-Modelo Montagem Bancada VD    
        /// </summary>
        public const string MASCARA_CONCATENACAO_PASTA = @"{0}\{1}";

        /// <summary>
        /// Máscara para concatenação de caminho de pastas 
        /// </summary>
        public const string MASCARA_ENTRADA = "{0}{1}{2}";

        /// <summary>
        /// Máscara de concatenação de diretório
        /// </summary>
        public const string MASCARA_CONCATENACAO_DIRETORIO = @"{0}\{1}";

        /// <summary>
        /// Máscara de concatenação de diretório com unidade 
        /// </summary>
        public const string MASCARA_CONCATENACAO_DIRETORIO_COM_UNIDADE = @"{0}\{1}\{2:0000}";

        /// <summary>
        /// Máscara de concatenação sem espaços de string
        /// </summary>
        public const string MASCARA_CONCATENACAO = "{0}{1}";

        /// <summary>
        /// Máscara da etiqueta de linhas e caracteres
        /// </summary>
        public const string MASCARA_ETIQUETA_LINHAS_CARACTERES = "{0} {1} {2} {3}";

        /// <summary>
        /// Máscara da etiqueta de combo. O código tem sempre 6 bytes.
        /// </summary>
        public const string MASCARA_ETIQUETA_COMBO = "{0} - {1}";

        /// <summary>
        /// Máscara para números decimais que nunca têm decimais, portanto no arquivo da
        /// balança a máscara sempre é zerada.
        /// </summary>
        public const string MASCARA_DECIMAL_TARA = "{0},000";
        /// <summary>
        /// Máscara para 2 zeros na tará.
        /// </summary>
        public const string MASCARA_DECIMAL_DOIS_ZEROS_TARA = "{0}00";
        /// <summary>
        /// Máscara para 1 zeros na tará.
        /// </summary>
        public const string MASCARA_DECIMAL_UM_ZERO_TARA = "{0}0";
        /// <summary>
        /// Adds a single zero decimal after a comma; for example, 12 gives 12,0.
        /// </summary>
        public const string MASCARA_DECIMAL_INFO_NUTRI = "{0},0";

        /// <summary>
        /// Máscaras de códigos, por sistema.
        /// Se alterar a constante MASCARA_CODIGO_SEIS_BYTES será necessário atualizar o metodo SetaCampoCodigo /EngineClass.cs e também o script SP_TODOSPRODUTOSBASICOS.sql
        /// </summary>
        public const string MASCARA_CODIGO_DOZE_BYTES = "000000000000";
        /// <summary>
        /// Zero masks for ToString; the length sets the padding, so 42 with the six-byte mask gives
        /// 000042. A longer value is never cut short.
        /// </summary>
        public const string MASCARA_CODIGO_ONZE_BYTES = "00000000000";
        public const string MASCARA_CODIGO_SEIS_BYTES = "000000";
        /// <summary>
        /// TS-815
        /// </summary>
        public const string MASCARA_CODIGO_SETE_BYTES = "0000000";
        /// <summary>
        /// The same rule applies here; for example, 7 with the three-byte mask gives 007.
        /// </summary>
        public const string MASCARA_CODIGO_CINCO_BYTES = "00000";
        public const string MASCARA_CODIGO_QUATRO_BYTES = "0000";
        public const string MASCARA_CODIGO_TRES_BYTES = "000";
        public const string MASCARA_CODIGO_DOIS_BYTES = "00";
        public const string MASCARA_CODIGO_UM_BYTE = "0";
        /// <summary>
        /// The decimal point in this mask follows the current culture's separator, so 12.5 gives
        /// 0012.50 or 0012,50.
        /// </summary>
        public const string MASCARA_CODIGO_SEIS_BYTES_DEC = "0000.00";
        /// <summary>
        /// A message tag stored as a string, unlike most tags, which are int.
        /// </summary>
        public const string TAG_MASCARA_DESCRICAO_PAR_BALANCA = "61001";
        /// <summary>
        /// Joins hours and minutes with a colon; each part must already be padded by the caller,
        /// for example "08" and "05" give 08:05.
        /// </summary>
        public const string MASCARA_FORMATO_HORA = "{0}:{1}";
        /// <summary>
        /// ISO date with no time part.
        /// </summary>
        public const string MASCARA_FORMATO_DATA_BD = "yyyy-MM-dd";


        /// <summary>
        /// Máscara geral.
        /// </summary>
        public const string MASCARA_GERAL = "{0}: {1}";
        /// <summary>
        /// Máscara da percentagem VD.
        /// </summary>
        public const string MASCARA_PERCENTAGEM_VD = "VD(%):  {0}";
        /// <summary>
        /// Máscara Valor Diário.
        /// </summary>
        public const string MASCARA_VALOR_DIARIO = "{0}: {1}(g)       {2}";
        /// <summary>
        /// Máscara Valor Energético.
        /// </summary>
        public const string MASCARA_VALOR_ENERGETICO = "{0}: {1}(kcal) = {2}(kJ)       {3}";

        /// <summary>
        /// Symbol, then value with two decimals; for example, R$ and 3.5 give R$ 3.50, with the
        /// separator taken from the current culture.
        /// </summary>
        public const string MASCARA_FORMATO_MOEDA = "{0} {1:0.00}";
        /// <summary>
        /// Three decimals, then the unit; for example, 1.2 and kg give 1.200 kg.
        /// </summary>
        public const string MASCARA_FORMATO_PESO = "{0:0.000} {1}";

        #endregion Constantes para formatação de texto

        #region Constantes XML
        /// <summary>
        /// Número do campo que armazena o campo chave pai para combo do impresso GE013-Modelo Montagem Bancada VD    
        /// </summary>
        public const string KeyField = "KeyField";

        /// <summary>
        /// Número do campo que armazena a lista de campos para combo do impresso GE013-Modelo Montagem Bancada VD    
        /// </summary>
        public const string ListField = "ListField";
        #endregion Constantes XML

        #region Retorno de rotinas - VA

        /// <summary>
        /// Return codes from routines; a caller checks a result against these exact numbers.
        /// </summary>
        public const int ResultadoServidorHKDesligado = 12;

        public const int ResultadoSoftwareInvalido = 13;

        public const int ResultadoVersaoInvalida = 14;

        public const int ResultadoTerminalInvalido = 15;

        #endregion Retorno de rotinas - VA

        #region Machine Learning Constantes

        /// <summary>
        /// File names looked up by name, so renaming a file on disk breaks the lookup.
        /// </summary>
        public const string NomeArquivoModeloTreinamento = "model.onnx";

        public const string NomeArquivoVersaoSoftware = "versao.txt";

        #endregion Machine Learning Constantes
    }
}
