namespace Alnolor.Componentes
{
    /// <summary>
    /// Modelos de SQL (SQL Server) usados por AcessoBanco e Cadastro.
    /// </summary>
    public static class Consts
    {
        public const string CAMPOS_LISTA_REGISTRO = "*";
        /// <summary>{0} campos já montados, {1} título da coluna, {2} campo.</summary>
        public const string CAMPOS_LISTA_REGISTRO_PADRAO = "{0}{2} AS [{1}]";
        public const string QUERY_SELECT_ORDER_BY = "SELECT {0} FROM {1} WHERE {2} ORDER BY {3}";
        public const string QUERY_SELECT_ALL_ORDER_BY = "SELECT {0} FROM {1} ORDER BY {2}";
        /// <summary>{0} campos, {1} ordem, {2} tabela, {3} filtro, {4} e {5} primeira e última linha.</summary>
        public const string QUERY_SELECT_PAGINACAO = "SELECT * FROM (SELECT {0}, ROW_NUMBER() OVER(ORDER BY {1}) AS RowNumber FROM {2} WHERE {3}) AS Registros WHERE Registros.RowNumber BETWEEN {4} AND {5}";
        /// <summary>{0} campos, {1} tabela, {2} join, {3} filtro, {4} agrupamento, {5} ordem.</summary>
        public const string QUERY_SELECT_ALL_GROUPBY_ORDER_BY = "SELECT {0} FROM {1} {2} WHERE {3} GROUP BY {4} ORDER BY {5}";
        public const string PROCEDURE_OU_COMANDO = "{0} {1}";
        public const string DATA_E_HORA_SERVIDOR = "SELECT GETDATE()";
    }
}
