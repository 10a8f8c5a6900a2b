namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Column names of the tables that the weather, city and log category records read.
    /// </summary>
    public static class BD
    {
        public struct tbCidade
        {
            public const string CID_CODIGO = BD_SQL.Tabela.tbCidade.CAMPOS.CID_CODIGO;
            public const string CID_NOME = BD_SQL.Tabela.tbCidade.CAMPOS.CID_NOME;
            public const string CID_UF_CODIGO = BD_SQL.Tabela.tbCidade.CAMPOS.CID_UF_CODIGO;
            public const string CID_COD_INMET = BD_SQL.Tabela.tbCidade.CAMPOS.CID_COD_INMET;
            public const string CID_COD_CPTEC = BD_SQL.Tabela.tbCidade.CAMPOS.CID_COD_CPTEC;
        }

        public struct tbCondicaoTempo
        {
            public const string CPT_SEQUENCIAL = BD_SQL.Tabela.tbCondicaoTempo.CAMPOS.CPT_SEQUENCIAL;
            public const string CPT_SIGLA_CONDICAO = BD_SQL.Tabela.tbCondicaoTempo.CAMPOS.CPT_SIGLA_CONDICAO;
            public const string CPT_SIGLA_DESCRICAO = BD_SQL.Tabela.tbCondicaoTempo.CAMPOS.CPT_SIGLA_DESCRICAO;
            public const string CPT_IMAGEM = BD_SQL.Tabela.tbCondicaoTempo.CAMPOS.CPT_IMAGEM;
            public const string CPT_DATA = BD_SQL.Tabela.tbCondicaoTempo.CAMPOS.CPT_DATA;
            public const string CPT_CODIGO_CLOUD = BD_SQL.Tabela.tbCondicaoTempo.CAMPOS.CPT_CODIGO_CLOUD;
        }

        public struct tbCategoriaLog
        {
            public const string CLG_SEQUENCIAL = BD_SQL.Tabela.tbCategoriaLog.CAMPOS.CLG_SEQUENCIAL;
            public const string CLG_COD_TRAD_DESCRICAO = BD_SQL.Tabela.tbCategoriaLog.CAMPOS.CLG_COD_TRAD_DESCRICAO;
            public const string CLG_DESCRICAO = BD_SQL.Tabela.tbCategoriaLog.CAMPOS.CLG_DESCRICAO;
            public const string CLG_EXIBE_MSG = BD_SQL.Tabela.tbCategoriaLog.CAMPOS.CLG_EXIBE_MSG;
            public const string CLG_QTDE_DIAS_ANTES_APAGAR = BD_SQL.Tabela.tbCategoriaLog.CAMPOS.CLG_QTDE_DIAS_ANTES_APAGAR;
        }
    }
}
