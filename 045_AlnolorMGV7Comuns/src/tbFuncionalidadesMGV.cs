/*
 * Describes tbFuncionalidadesMGV, whose FCD_CODIGO rows carry an FCD_ATIVA flag. Its SQL texts
 * list entries from the internationalization view split by FCD_TIPO, switch one entry's flag, and
 * count whether a code is active. Most texts use named parameters; the activity check uses a {0}
 * placeholder filled by string formatting.
 */
using System;
using System.Linq;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbFuncionalidadesMGV
    /// </summary>
    /// <remarks>Tabela que representa os códigos com os nomes das funcionalidades habilitadas no Master</remarks>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbFuncionalidadesMGV
            /// </summary>
            public class tbFuncionalidadesMGV : TabelaBase
            {
                public const string FUNCIONALIDADE_DESCRICAO_TRADUZIDA = "FUNCIONALIDADE_DESCRICAO_TRADUZIDA";

                public tbFuncionalidadesMGV()
                {
                    this.Nome = "tbFuncionalidadesMGV";
                    this.Identity = "FCD_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "Não foi implementado";
                }
                public static string QueryInternacionalizadaFuncionalidades
                {
                    // Filters the view on FCD_TIPO = 'F', and QueryInternacionalizadaCadastros is
                    // the same text with 'C'. The nolock hint reads without shared locks, so
                    // uncommitted rows can appear.
                    get { return "select * from vw_InternacionalizacaoFuncionalidades with (nolock) where FCD_TIPO = 'F' "; }
                }

                public static string QueryInternacionalizadaCadastros
                {
                    get { return "select * from vw_InternacionalizacaoFuncionalidades with (nolock) where FCD_TIPO = 'C' "; }
                }

                public static string UpdateSituacao
                {
                    // FCD_ATIVA is bound as a parameter, so the same text both enables and
                    // disables one code.
                    get { return "Update tbFuncionalidadesMGV set FCD_ATIVA = @FCD_ATIVA where FCD_CODIGO = @FCD_CODIGO "; }
                }

                public static String QuerySelecionaFuncionalidadeAtiva
                {
                    // Returns a count rather than a row, and the count is above zero only when the
                    // code has fcd_Ativa = 1. For code 12, the caller formats the text so the
                    // WHERE clause reads fcd_codigo = 12.
                    get { return "select count(*) from tbFuncionalidadesMGV with (nolock) where fcd_codigo = {0} and fcd_Ativa  = 1"; }
                }

                public partial struct CAMPOS
                {
                    public const string FCD_CODIGO = "FCD_CODIGO";
                    public const string FCD_COD_TRAD = "FCD_COD_TRAD";
                    public const string FCD_DESCRICAO = "FCD_DESCRICAO";
                    public const string FCD_TIPO = "FCD_TIPO";
                    public const string FCD_ATIVA = "FCD_ATIVA";
                    public const string FCD_COD_TRAD_HELP = "FCD_COD_TRAD_HELP";
                    public const string FCD_COD_FENLELOR = "FCD_COD_FENLELOR";
                }
            }
        }
    }
}
