/*
 * Describes tbVersaoSoftware for TabelaBase with VSF_ID as key. It offers two reads of all
 * versions: one names every CAMPOS column except VSF_ARQUIVO, and one uses SELECT * and so
 * includes it.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbVersaoSoftware
    /// </summary>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbVersaoSoftware
            /// </summary>
            public class tbVersaoSoftware : TabelaBase
            {
                /// <summary>
                /// Naming the columns keeps VSF_ARQUIVO out of the result, so listing versions does
                /// not transfer that column's data. A column added to the table will not appear
                /// here until it is added to this list.
                /// </summary>
                public const string QUERY_SELECT_VERSOES_SOFTWARE_SEM_ARQUIVO = "SELECT VSF_ID,VSF_VERSAO,VSF_VERSAO_ID,VSF_DATA,VSF_CRC,VSF_PRODUTO_ID,VSF_NOME_ARQUIVO,VSF_DATA_IMPLANTACAO,VSF_DEPENDENCIA_CRC,VSF_DEPENDENCIA_JSON FROM tbVersaoSoftware";
                /// <summary>
                /// Also returns VSF_ARQUIVO, along with every other column the table has.
                /// </summary>
                public const string QUERY_SELECT_VERSOES_SOFTWARE_COM_ARQUIVO = "SELECT * FROM tbVersaoSoftware";

                public tbVersaoSoftware()
                {
                    this.Nome = "tbVersaoSoftware";
                    this.Identity = "VSF_ID";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }
                public struct CAMPOS
                {
                    public const string VSF_ID = "VSF_ID";
                    public const string VSF_ARQUIVO = "VSF_ARQUIVO";
                    public const string VSF_VERSAO = "VSF_VERSAO";
                    public const string VSF_VERSAO_ID = "VSF_VERSAO_ID";
                    public const string VSF_DATA = "VSF_DATA";
                    public const string VSF_CRC = "VSF_CRC";
                    public const string VSF_PRODUTO_ID = "VSF_PRODUTO_ID";
                    public const string VSF_NOME_ARQUIVO = "VSF_NOME_ARQUIVO";
                    public const string VSF_DATA_IMPLANTACAO = "VSF_DATA_IMPLANTACAO";
                    public const string VSF_DEPENDENCIA_CRC = "VSF_DEPENDENCIA_CRC";
                    public const string VSF_DEPENDENCIA_JSON = "VSF_DEPENDENCIA_JSON";
                }
            }
        }
    }
}
