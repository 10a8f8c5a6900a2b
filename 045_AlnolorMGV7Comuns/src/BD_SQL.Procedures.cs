/*
 * Holds compile-time string constants that name SQL stored procedures, the "@"-prefixed parameters
 * they take, and the column names of some of their result sets. Each nested struct groups one
 * procedure's name with its parameter or column names and has no instance state. Callers can write
 * the constant instead of a raw string, so a spelling that must match the database lives in one
 * place. These are const fields, so their values are copied into each calling assembly at compile
 * time, and a change here only takes effect in other assemblies after they are rebuilt.
 */
using cloud.zalvivik.comuns;
using System;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Comuns
{
    public partial class BD_SQL
    {
        public partial struct Procedure
        {
            /// <summary>
            /// Groups the procedure name with its twenty parameter names. Every parameter value
            /// carries the "@" prefix used by SQL parameters.
            /// </summary>
            public struct spAdicionaTransacao
            {
                #region [ NomeString SPROC ]

                public const string Nome = "spAdicionaTransacao";

                #endregion

                #region [ Parametros ]
                /// <summary>
                /// Each value must match the parameter name declared by the stored procedure,
                /// because that is the text the call passes.
                /// </summary>
                public const string PAR_OPERADOR = "@OPERADOR";
                public const string PAR_BALANCA = "@BALANCA";
                public const string PAR_CODIGO_ITEM = "@CODIGO_ITEM";
                public const string PAR_DESCRICAO_ITEM = "@DESCRICAO_ITEM";
                public const string PAR_DATA = "@DATA";
                public const string PAR_PESO = "@PESO";
                public const string PAR_QUANTIDADE = "@QUANTIDADE";
                public const string PAR_PRECO = "@PRECO";
                public const string PAR_PRECO_TOTAL = "@PRECO_TOTAL";
                public const string PAR_DATA_VALIDADE = "@DATA_VALIDADE";
                public const string PAR_SEQUENCIA_BALANCA = "@SEQUENCIA_BALANCA";
                public const string PAR_LOTE = "@LOTE";
                public const string PAR_TARA = "@TARA";
                public const string PAR_CKOUT_EXPERT = "@CKOUT_EXPERT";
                public const string PAR_MODO_QUEBRA = "@MODO_QUEBRA";
                public const string PAR_INT_TIPO = "@ITN_TIPO";
                public const string PAR_TAG_SITUACAO = "@SITUACAO";
                public const string PAR_COMANDA_MGV = "@COMANDA_MGV";
                public const string PAR_COMANDA_BAL = "@COMANDA_BAL";
                public const string PAR_GERA_ACUMULADOS = "@GERA_ACUMULADOS";
                #endregion
            }

            /// <summary>
            /// This struct and the canceled, detailed and summary structs below each declare the
            /// same three parameter strings, one copy per struct.
            /// </summary>
            public struct spConsultaTransacoesAnalitica
            {
                #region [ NomeString SPROC ]

                public const string Nome = "spConsultaTransacoesAnalitica";

                #endregion

                #region [ Parametros ]
                public const string PAR_OPERADORES = "@Operadores";
                public const string PAR_DATAINI = "@dataIni";
                public const string PAR_DATAFIM = "@dataFim";

                #endregion
            }

            /// <summary>
            /// Has the same parameter values as spConsultaTransacoesAnalitica but a different
            /// procedure name.
            /// </summary>
            public struct spConsultaTransacoesCanceladas
            {
                #region NomeString SPROC 

                public const string Nome = "spConsultaTransacoesCanceladas";

                #endregion

                #region [ Parametros ]
                public const string PAR_OPERADORES = "@Operadores";
                public const string PAR_DATAINI = "@dataIni";
                public const string PAR_DATAFIM = "@dataFim";

                #endregion
            }

            /// <summary>
            /// Has the same three parameter values as the other operator and date-range query
            /// structs.
            /// </summary>
            public struct spConsultaTransacoesDetalhado
            {
                #region NomeString SPROC 

                public const string Nome = "spConsultaTransacoesDetalhado";

                #endregion

                #region [ Parametros ]
                public const string PAR_OPERADORES = "@Operadores";
                public const string PAR_DATAINI = "@dataIni";
                public const string PAR_DATAFIM = "@dataFim";
                #endregion
            }

            /// <summary>
            /// Unlike the other query structs, this one has no region around Nome and takes a lot
            /// parameter instead of operators.
            /// </summary>
            public struct spConsultaTransacoesModoQuebra
            {
                public const string Nome = "spConsultaTransacoesModoQuebra";

                #region [ Parametros ]
                public const string PAR_DATA_INI = "@DATA_INI";
                public const string PAR_DATA_FIM = "@DATA_FIM";
                public const string PAR_LOTE = "@LOTE";
                #endregion
            }

            /// <summary>
            /// Has the same three parameter values as the analytic, canceled and detailed structs.
            /// </summary>
            public struct spConsultaTransacoesResumido
            {
                #region NomeString SPROC 

                public const string Nome = "spConsultaTransacoesResumido";

                #endregion

                #region [ Parametros ]
                public const string PAR_OPERADORES = "@Operadores";
                public const string PAR_DATAINI = "@dataIni";
                public const string PAR_DATAFIM = "@dataFim";

                #endregion
            }

            /// <summary>
            /// Declares no parameter constants. Its CAMPOS struct names result columns instead.
            /// </summary>
            public struct spConsultaUltimaAlteracaoCadastros
            {
                public const string Nome = "spConsultaUltimaAlteracaoCadastros";

                /// <summary>
                /// These values have no "@" prefix because they name result columns, not
                /// parameters.
                /// </summary>
                public struct CAMPOS
                {
                    public const string DT_ULTIMA_ALTERACAO = "DT_ULTIMA_ALTERACAO";
                    public const string TPD_DADO = "TPD_DADO";
                }
            }

            /// <summary>
            /// Has only one column constant, unlike spConsultaUltimaAlteracaoCadastros, which has
            /// two.
            /// </summary>
            public struct spConsultaUltimaAlteracaoConfiguracao
            {
                public const string Nome = "spConsultaUltimaAlteracaoConfiguracao";

                public struct CAMPOS
                {
                    public const string DT_ULTIMA_ALTERACAO = "DT_ULTIMA_ALTERACAO";
                }
            }

            /// <summary>
            /// Keeps its three parameter constants outside any region, directly after the name.
            /// </summary>
            public struct spFazBackupBD
            {
                #region [ NomeString SPROC ]

                public const string Nome = "spFazBackupBD";

                #endregion

                /// <summary>
                /// Each value is a parameter name only. The database name, folder and file name are
                /// supplied as values by the caller.
                /// </summary>
                public const string PAR_NOME_BD = "@NOME_BD";
                public const string PAR_PASTA_PARA_SALVAR = "@PASTA_PARA_SALVAR";
                public const string PAR_NOME_ARQUIVO = "@NOME_ARQUIVO";
            }

            /// <summary>
            /// The procedure name here is the lowercase member nome, not Nome as in most structs
            /// above. C# is case-sensitive, so code written against the other structs will not
            /// compile against this one without changing the member name.
            /// </summary>
            public struct spMoveBalMidia
            {
                #region Fields

                /// <summary>
                /// Lowercase like the spNomeAplicacao and spSpaceUsed structs that follow.
                /// </summary>
                public const string nome = "spMoveBalMidia";

                /// <summary>
                /// These parameter constants lack the PAR_ prefix that the other structs use.
                /// </summary>
                public const string BalCodigoA = "@BalCodigoA";
                public const string BalCodigoB = "@BalCodigoB";

                #endregion
            }

            /// <summary>
            /// Also exposes its name as lowercase nome, next to a PAR_-prefixed parameter constant.
            /// </summary>
            public struct spNomeAplicacao
            {
                /// <summary>
                /// Read as spNomeAplicacao.nome. The member spNomeAplicacao.Nome does not exist.
                /// </summary>
                public const string nome = "spNomeAplicacao";
                public const string PAR_NOM_APLICACAO = "@NOM_APLICACAO";
            }

            /// <summary>
            /// Informações da procedure spSpaceUsed_DB
            /// </summary>
            public struct spSpaceUsed_DB
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string nome = "spSpaceUsed_DB";

                /// <summary>
                ///  Campo FileSizeMB do dataset do resultado da execução da procedure
                /// </summary>
                public const string CMP_FILE_SIZE_MB = "FileSizeMB";

                /// <summary>
                ///  Campo UsedSpaceMB do dataset do resultado da execução da procedure
                /// </summary>
                public const string CMP_USED_SPACE_MB = "UsedSpaceMB";

                /// <summary>
                ///  Campo UnusedSpaceMB do dataset do resultado da execução da procedure
                /// </summary>
                public const string CMP_UNUSED_SPACE_MB = "UnusedSpaceMB";

                /// <summary>
                /// Campo Type do dataset do resultado da execução da procedure
                /// </summary>
                public const string CMP_TYPE = "Type";

                /// <summary>
                /// Campo DBFileName do dataset do resultado da execução da procedure
                /// </summary>
                public const string CMP_DB_FILE_NAME = "DBFileName";
            }

            /// <summary>
            /// Informações da procedure spSpaceUsed_Tables
            /// </summary>
            public struct spSpaceUsed_Tables
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string nome = "spSpaceUsed_Tables";

                /// <summary>
                ///  Campo TABLE_NAME do dataset do resultado da execução da procedure
                /// </summary>
                public const string CMP_TABLE_NAME = "TABLE_NAME";

                /// <summary>
                /// Campo TABLE_ROWS do dataset do resultado da execução da procedure
                /// </summary>
                public const string CMP_TABLE_ROWS = "TABLE_ROWS";

                /// <summary>
                ///  Campo USED_MB do dataset do resultado da execução da procedure
                /// </summary>
                public const string CMP_USED_MB = "USED_MB";
            }
        }
    }
}
