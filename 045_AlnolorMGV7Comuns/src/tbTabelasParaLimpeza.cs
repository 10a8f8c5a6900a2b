/*
 * Describes tbTabelasParaLimpeza, whose rows are keyed by TBL_CODIGO and carry a TBL_NOME and a
 * TBL_QTD_DIAS_ANTES_APAGAR day count. Its SQL reads and changes that count by TBL_NOME and lists
 * the view vw_InternacionalizacaoTabelasLimpeza ordered by Tid_Texto.
 */
using System.Linq;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbTabelasParaLimpeza
    /// </summary>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Estrutura das tabelas que são limpas automaticamente
            /// </summary>
            public class tbTabelasParaLimpeza : TabelaBase
            {
                public tbTabelasParaLimpeza()
                {
                    this.Nome = "tbTabelasParaLimpeza";
                    this.Identity = "TBL_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não Há";
                }

                public struct CAMPOS
                {
                    public const string TBL_CODIGO = "TBL_CODIGO";
                    public const string TBL_NOME = "TBL_NOME";
                    public const string TBL_TAG = "TBL_TAG";
                    public const string TBL_CODIGO_EVENTO = "TBL_CODIGO_EVENTO";
                    public const string TBL_CONDICAO_LIMPEZA = "TBL_CONDICAO_LIMPEZA";
                    public const string TBL_QTD_DIAS_ANTES_APAGAR = "TBL_QTD_DIAS_ANTES_APAGAR";
                }

                public partial struct COMANDOS 
	            {
		            /// <summary>
		            /// Matches on TBL_NOME instead of the TBL_CODIGO key. Every row with that name
		            /// gets the new count, and an unknown name updates nothing.
		            /// </summary>
		            public const string AtulizaLimpezaAutomaticaTransacoes = "UPDATE tbTabelasParaLimpeza SET TBL_QTD_DIAS_ANTES_APAGAR = @TBL_QTD_DIAS_ANTES_APAGAR WHERE TBL_NOME = @TBL_NOME";
		            /// <summary>
		            /// Returns only the count column, and the result is empty when no row has the
		            /// name, so the caller must handle that case.
		            /// </summary>
		            public const string ConsultaLimpezaAutomaticaTransacoes = "SELECT TBL_QTD_DIAS_ANTES_APAGAR FROM tbTabelasParaLimpeza WHERE TBL_NOME = @TBL_NOME";
		            public const string QueryInternacionalizada = "select * from vw_InternacionalizacaoTabelasLimpeza order by Tid_Texto";

	            }
            }
        }
    }
}
