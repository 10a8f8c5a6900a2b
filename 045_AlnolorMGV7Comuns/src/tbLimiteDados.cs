/*
 * Describes tbLimiteDados, whose rows tie a data type (TPD_CODIGO) and a scale type (TPB_CODIGO)
 * to limit values and a calculation form. The SQL texts read those rows by data type, by scale
 * type or by both. One text hands the lookup to the database function fcConsultaCapacidade with a
 * data type and a BAL_CODIGO; the others query the table directly, some of them sorted for
 * listing. Callers bind the named parameters, and the constructor gives TabelaBase LMD_CODIGO as
 * key and XMLLimiteDados.xml as search definition.
 */
using System;
using System.Linq;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbLimiteDados
    /// </summary>
    /// <remarks>Tabela criada para identificar os tipos de balanças que estão associadas ao software.</remarks>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbLimiteDados
            /// </summary>
            public class tbLimiteDados : TabelaBase
            {


                /// <summary>
                /// top 1 limits the function result to one row, so the caller gets one capacity
                /// record for the given data type and BAL_CODIGO, or none.
                /// </summary>
                public const String QueryConsultaLimiteDadosPorTipoDadoEBalanca = "select top 1 * from dbo.fcConsultaCapacidade(@TPD_CODIGO,@BAL_CODIGO)";

                public static String QueryConsultaPorTipoDadoECodTipoBalanca
                {
                    get
                    {
                        return "SELECT * FROM tbLimiteDados WHERE TPD_CODIGO = @TPD_CODIGO AND TPB_CODIGO = @TPB_CODIGO";
                    }
                }
                public static String QueryConsultaTipoDadoPorFormaCalculo2ou3
                {
                    get
                    {
                        // DISTINCT returns each data type once even when it has rows with both
                        // form 2 and form 3. For a scale type with rows (data type 5, form 2), (5,
                        // 3) and (7, 2), the result is 5 and 7.
                        return "SELECT DISTINCT TPD_CODIGO FROM tbLimiteDados WHERE (TPB_CODIGO = @TPB_CODIGO) AND (LMD_FORMA_CALCULO IN (2, 3))";


                    }
                }
                public static String QueryConsultaPorTipoDadoEBalancasMGVIII
                {
                    get
                    {
                        // Takes one data type and five scale type parameters, and the caller must
                        // bind all five.
                        return "SELECT * FROM TBLIMITEDADOS WHERE TPD_CODIGO = @TPD_CODIGO AND TPB_CODIGO IN (@TPB_CODIGO_PRIX_I, @TPB_CODIGO_PRIX_II, @TPB_CODIGO_2090, @TPB_CODIGO_2124, @TPB_CODIGO_2180) ";
                    }
                }
                public static String QueryConsultaOrdenadoTipoDadoEBalancasMGVIII
                {
                    get
                    {
                        // Like the query above, but the five type codes are written into the text
                        // and there is no data type filter; the result is sorted by TPD_CODIGO.
                        return "SELECT * FROM TBLIMITEDADOS WHERE TPB_CODIGO IN (10, 11, 12 , 13, 14) order by TPD_CODIGO ";
                    }
                }


                public static String QueryConsultaTipoDadoPorTipoBalanca
                {
                    get
                    {
                        // DISTINCT gives one row per data type for the given scale type, however
                        // many limit rows it has.
                        return "select DISTINCT(TPD_CODIGO) from tbLimiteDados where TPB_CODIGO = @TPB_CODIGO ";
                    }

                }

                public static String QueryConsultaOrdenadaTipoDadoPorTipoBalanca
                {
                    get
                    {
                        // Each data type appears once, ordered by the lowest scale type that uses
                        // it. If type 3 is on scale types 2 and 5 and type 1 only on 4, the order
                        // is 3 then 1.
                        return "Select TPD_CODIGO from tbLimiteDados group by TPD_CODIGO order by MIN(TPB_CODIGO) ";
                    }

                }


                public static String QueryConsultaOrdenadaTipoDadoECodTipoBalanca
                {
                    get
                    {
                        return "SELECT * FROM tbLimiteDados order by TPD_CODIGO, TPB_CODIGO";
                    }
                }

                public tbLimiteDados()
                {
                    this.Nome = "tbLimiteDados";
                    this.Identity = "LMD_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "XMLLimiteDados.xml";
                }
                public partial struct CAMPOS
                {
                    public const string LMD_CODIGO = "LMD_CODIGO";
                    public const string TPD_CODIGO = "TPD_CODIGO";
                    public const string LMD_LIMITE = "LMD_LIMITE";
                    public const string LMD_LINHAS_DESCRITIVO = "LMD_LINHAS_DESCRITIVO";
                    public const string LMD_ACUMULADOS = "LMD_ACUMULADOS";
                    public const string LMD_FORNECEDOR = "LMD_FORNECEDOR";
                    public const string ETQ_CODIGO = "ETQ_CODIGO";
                    public const string RAM_CODIGO = "RAM_CODIGO";
                    public const string TPB_CODIGO = "TPB_CODIGO";
                    public const string CTS_CODIGO = "CTS_CODIGO";
                    public const string LMD_FORMA_CALCULO = "LMD_FORMA_CALCULO";
                    public const string LMD_NUM_MAX_LINHAS = "LMD_NUM_MAX_LINHAS";
                    public const string LMD_OBSERVACAO = "LMD_OBSERVACAO";
                    public const string LMD_DATA = "LMD_DATA";
                }

            }
        }
    }
}
