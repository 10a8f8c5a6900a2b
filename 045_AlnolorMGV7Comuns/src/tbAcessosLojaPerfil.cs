/*
 * Holds the tbAcessosLojaPerfil metadata and the SQL texts that link profiles (PRF_SEQUENCIAL) to
 * stores (LOJ_CODIGO). The queries read links by profile or by user and delete them by profile or
 * by store. Each text expects the caller to bind its named parameter.
 */
using System.Linq;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbAcessosLojaPerfil
    /// </summary>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbAcessosLojaPerfil
            /// </summary>
            public class tbAcessosLojaPerfil : TabelaBase
            {
                public tbAcessosLojaPerfil()
                {
                    this.Nome = "tbAcessosLojaPerfil";
                    this.Identity = "ALP_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public static string QueryConsultaPorPerfil {
                    get { return "Select * from tbAcessosLojaPerfil where PRF_SEQUENCIAL = @PRF_SEQUENCIAL"; }
                }

                /// <summary>
                /// Deletes every link of the profile, not a single link; deletion by store is done
                /// by QueryExcluirPorCodigoLoja.
                /// </summary>
                public static string QueryExcluirPorCodigoPerfil {
                    get { return "DELETE FROM tbAcessosLojaPerfil WHERE PRF_SEQUENCIAL = @PRF_SEQUENCIAL"; }
                }

                public static string QueryExcluirPorCodigoLoja
                {
                    get { return "DELETE FROM tbAcessosLojaPerfil WHERE LOJ_CODIGO = @LOJ_CODIGO"; }
                }

                /// <summary>
                /// Goes from the user to the user's profiles through tbPerfisDoUsuario, then from
                /// the profiles to their store links, and returns only the link columns. There is
                /// no DISTINCT, so a user with two profiles that share store 5 gets that link
                /// twice. Unlike the getters above, this property has a setter, so assigning it
                /// changes the text for every later caller.
                /// </summary>
                public static string QueryConsultaPorUsuario { get; set; } = "SELECT tbAcessosLojaPerfil.* FROM tbPerfilUsuario INNER JOIN tbPerfisDoUsuario ON tbPerfilUsuario.PRF_SEQUENCIAL = tbPerfisDoUsuario.PRF_SEQUENCIAL INNER JOIN tbAcessosLojaPerfil ON tbPerfilUsuario.PRF_SEQUENCIAL = tbAcessosLojaPerfil.PRF_SEQUENCIAL WHERE tbPerfisDoUsuario.USR_SEQUENCIAL = @USR_SEQUENCIAL";

                public struct CAMPOS
                {
                    public const string CMP_ALP_SEQUENCIAL = "ALP_SEQUENCIAL";
                    public const string CMP_PRF_SEQUENCIAL = "PRF_SEQUENCIAL";
                    public const string CMP_LOJ_CODIGO = "LOJ_CODIGO";
                    public const string CMP_ALP_DATA = "ALP_DATA";
                }
            }
        }
    }
}
