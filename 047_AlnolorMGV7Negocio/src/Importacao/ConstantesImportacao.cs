namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Values the importers share; the numbers are translation tags, as the importers pass them elsewhere.
    /// </summary>
    internal static class Constantes
    {
        public const string TAG_MENSAGEM_IMPORTACAO = "116601";
        public const string TAG_IMPORTANDO = "0054";
        public const string TAG_CODIGO_REPETIDO = "48505";
        public const string DEFAULT_NEWLINE = "\r\n";
        public const int NORMALIZA_UNIDADENEGOCIO = -1;
        public const string NOME_TABELA_DEPARTAMENTO = "tbDepartamento";
        public const string NOME_COLUNA_CODIGO_DEPARTAMENTO = "DPT_CODIGO";
        public const string NOME_TABELA_CONSERVACAO = "tbConservacao";
        public const string NOME_COLUNA_CODIGO_CONSERVACAO = "CNS_CODIGO";
        public const string APPFILE_DEPARTAMENTO_ERRO_IMPORTACAO = "ErroImportacaoDepartamento.log";
        public const string APPFILE_CONSERVACAO_ERRO_IMPORTACAO = "ErroImportacaoConservacao.log";
        public const string APPFILE_CFGERR_IMPORTACAO = "ErroImportacaoConfiguracao.log";
    }

    /// <summary>
    /// Translation tags of the importers' messages.
    /// </summary>
    internal static class ConstantesTags
    {
        public const string TAG_ARQ_VAZIO_EXCLAMACAO = "110533";
        public const string TAG_DEPARTAMENTO = "110011";
        public const string TAG_DEPARTAMENTO_NAO_IMPORTADO = "59503";
        public const string TAG_CONSERVACAO = "110004";
        public const string TAG_CONSERVACAO_COM_ERRO = "48501";
        public const string TAG_CONFIGURACAO = "110018";
    }

    /// <summary>
    /// Translation tags of the media layout's line errors.
    /// </summary>
    internal static class CodMensagem
    {
        public const string ARQUIVO_LINHA_VAZIA = "117204";
        public const string MIDIA_TAMANHO_COD_INVALIDO = "117205";
        public const string MIDIA_CODIGO_INVALIDO = "117206";
        public const string MIDIA_GRUPO_CODIGO_RESERVADO = "117212";
        public const string MIDIA_TAMANHO_TIPO_INVALIDO = "117207";
        public const string MIDIA_TIPO_INVALIDO = "117215";
        public const string MIDIA_TIPO_INVALIDO_LISTA = "117216";
        public const string MIDIA_TAMANHO_DESCRICAO_INVALIDO = "117208";
        public const string MIDIA_DATA_SELLIN_NULO = "116782";
    }

    /// <summary>
    /// Translation tags of the configuration layout's messages (MSGnnnnnn is tag nnnnnn).
    /// </summary>
    internal static class MensagemID
    {
        public const string MSG111502 = "111502";
        public const string MSG111503 = "111503";
        public const string MSG111504 = "111504";
        public const string MSG111505 = "111505";
        public const string MSG111506 = "111506";
        public const string MSG111507 = "111507";
        public const string MSG111508 = "111508";
        public const string MSG111509 = "111509";
        public const string MSG111510 = "111510";
        public const string MSG111511 = "111511";
        public const string MSG111512 = "111512";
        public const string MSG111513 = "111513";
        public const string MSG111514 = "111514";
        public const string MSG111515 = "111515";
        public const string MSG111519 = "111519";
        public const string MSG111520 = "111520";
        public const string MSG111521 = "111521";
        public const string MSG111522 = "111522";
        public const string MSG111523 = "111523";
        public const string MSG111524 = "111524";
        public const string MSG111525 = "111525";
        public const string MSG111526 = "111526";
        public const string MSG111527 = "111527";
        public const string MSG111528 = "111528";
        public const string MSG111529 = "111529";
        public const string MSG111530 = "111530";
        public const string MSG111531 = "111531";
        public const string MSG111532 = "111532";
        public const string MSG111533 = "111533";
        public const string MSG111534 = "111534";
        public const string MSG111535 = "111535";
        public const string MSG111536 = "111536";
        public const string MSG111537 = "111537";
        public const string MSG111538 = "111538";
    }

    /// <summary>
    /// Field separator of the semicolon accumulated-sales layouts.
    /// </summary>
    internal static class Delimitador
    {
        public const char PontoEVirgula = ';';
    }

    /// <summary>
    /// Padding character of the fixed-width layouts.
    /// </summary>
    internal static class Caracter_Especial
    {
        public const char ESPACO = ' ';
    }
}
