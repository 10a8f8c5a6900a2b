/*
 * Describes tbOperador for TabelaBase, keyed by OPE_CODIGO with XMLOperador.xml as search
 * definition. It holds the operator column names twice: as P_ constants at class level and in
 * CAMPOS, which also has OPE_COD_BARRA. The SQL texts delete all operators, fill in default
 * passwords, list the other operators of a type, look one up by login, and release operators from
 * scales. Most take named parameters; the password text uses {0} and {1} placeholders.
 */
using System;
using System.Linq;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbOperador
    /// </summary>
    /// <remarks>Tabela do cadastro de operadores.</remarks>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbOperador
            /// </summary>
            public class tbOperador : TabelaBase
            {
                // Column names as OperadorNegocio (047) reads them.
                public const string P_BALANCA = "OPE_BALANCA";
                public const string P_BLOQUEADO = "OPE_BLOQUEADO";
                public const string P_CODIGO = "OPE_CODIGO";
                public const string P_DATA = "OPE_DATA";
                public const string P_ESTADO = "OPE_ESTADO";
                public const string P_LOGOFF = "OPE_LOGOFF";
                public const string P_NOME = "OPE_NOME";
                public const string P_OPERADOR = "OPE_OPERADOR";
                public const string P_SENHA = "OPE_SENHA";
                public const string P_TEMPO_LOGOFF = "OPE_TEMPO_LOGOFF";
                public const string P_TIPO_USUARIO = "OPE_TIPO_USUARIO";

                #region Querys

                public const string QUERY_EXCLUI_TODOS_REGISTROS = "delete from tbOperador";

                /// <summary>
                /// {0} is the new password and {1} an old value to replace. ISNULL with LEN makes
                /// NULL and empty passwords both count as length 0, and LEN ignores trailing
                /// spaces, so an all-blank password matches too. Both placeholders sit inside
                /// quotes, so the formatted values become string literals.
                /// </summary>
                public const string QUERY_PREENCHE_SENHA = "UPDATE tboperador SET OPE_SENHA= '{0}' WHERE LEN(ISNULL(OPE_SENHA, '')) = 0 or \r\n                                                             ope_Senha= '{1}' ";

                public const string QUERY_SELECIONA_OPERADOR_CONTIGENCIA = "SELECT * FROM tbOperador WHERE OPE_TIPO_USUARIO = @OPE_TIPO_USUARIO AND OPE_CODIGO <> @OPE_CODIGO";
                /// <summary>
                /// The parameter name, including its @, for binding QUERY_CONSULTA_OPERADOR_EXISTE.
                /// </summary>
                public const string PAR_OPE_OPERADOR = "@OPE_OPERADOR";
                #endregion

                public const string QUERY_CONSULTA_OPERADOR_EXISTE = "SELECT * FROM tbOperador WHERE OPE_OPERADOR = @OPE_OPERADOR";

                /// <summary>
                /// There is no WHERE clause, so every operator gets ope_balanca 0 and ope_estado 1
                /// at once.
                /// </summary>
                public const string QUERY_LIMPA_BALANCA = "update tboperador set ope_balanca= 0, ope_estado = 1 ";

                public tbOperador()
                {
                    this.Nome = "tbOperador";
                    this.Identity = "OPE_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "XMLOperador.xml";
                }
                public partial struct CAMPOS
                {
                    public const String OPE_CODIGO = "OPE_CODIGO";
                    public const String OPE_OPERADOR = "OPE_OPERADOR";
                    public const String OPE_NOME = "OPE_NOME";
                    public const String OPE_SENHA = "OPE_SENHA";
                    public const String OPE_TIPO_USUARIO = "OPE_TIPO_USUARIO";
                    public const String OPE_TEMPO_LOGOFF = "OPE_TEMPO_LOGOFF";
                    public const String OPE_LOGOFF = "OPE_LOGOFF";
                    public const String OPE_BLOQUEADO = "OPE_BLOQUEADO";
                    public const String OPE_ESTADO = "OPE_ESTADO";
                    public const String OPE_BALANCA = "OPE_BALANCA";
                    public const String OPE_DATA = "OPE_DATA";
                    public const String OPE_COD_BARRA = "OPE_COD_BARRA";
                }
            }
        }
    }
}
