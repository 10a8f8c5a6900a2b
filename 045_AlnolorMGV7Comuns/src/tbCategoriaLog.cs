/*
 * Describes the tbCategoriaLog table for the inherited TabelaBase logic, including its search
 * definition file, and exposes a query over vw_InternacionalizacaoCategoriaLog along with the
 * table's column names.
 */
using System.Linq;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbCategoriaLog
    /// </summary>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbCategoriaLog
            /// </summary>
            public class tbCategoriaLog : TabelaBase
            {
                public tbCategoriaLog()
                {
                    this.Nome = "tbCategoriaLog";
                    this.Identity = "CLG_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "XMLCategoriaLog.XML";
                }
                /// <summary>
                /// This constant is not in CAMPOS, where every constant carries the CLG_ prefix of
                /// this table's columns.
                /// </summary>
                public const string CATEG_DESCRICAO_TRADUZIDA = "CATEG_DESCRICAO_TRADUZIDA";
                public static string QueryInternacionalizada
                {
                    // Returns every row and column of the view with no filter and no ORDER BY, so
                    // the row order is whatever the server returns.
                    get { return "select * from vw_InternacionalizacaoCategoriaLog "; }
                }
                public partial struct CAMPOS
                {
                    public const string CLG_SEQUENCIAL = "CLG_SEQUENCIAL";
                    public const string CLG_COD_TRAD_DESCRICAO = "CLG_COD_TRAD_DESCRICAO";
                    public const string CLG_DESCRICAO = "CLG_DESCRICAO";
                    public const string CLG_EXIBE_MSG = "CLG_EXIBE_MSG";
                    public const string CLG_QTDE_DIAS_ANTES_APAGAR = "CLG_QTDE_DIAS_ANTES_APAGAR";
                }
            }
        }
    }
}
