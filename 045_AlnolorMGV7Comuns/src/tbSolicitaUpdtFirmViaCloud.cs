/*
 * Describes tbSolicitaUpdtFirmViaCloud for TabelaBase with SUF_CODIGO as key. Its SQL texts list
 * requests, filter them by situation or by SFU_NUMERO_PEDIDO_MGV7, insert one and update one.
 * Callers fill the {0}-style placeholders by string formatting, so the values become literal SQL
 * text.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbSolicitaUpdtFirmViaCloud
    /// </summary>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbSolicitaUpdtFirmViaCloud
            /// </summary>
            public class tbSolicitaUpdtFirmViaCloud : TabelaBase
            {
                public const string QUERY_SELECT_SOLICITACOES = "SELECT * FROM tbSolicitaUpdtFirmViaCloud";
                public const string QUERY_SELECT_SITUACAO_SOLICITACOES = "SELECT * FROM tbSolicitaUpdtFirmViaCloud WHERE SUF_SITUACAO = {0}";
                public const string QUERY_SELECT_NUMERO_PEDIDO_MGV7 = "SELECT * FROM tbSolicitaUpdtFirmViaCloud WHERE SFU_NUMERO_PEDIDO_MGV7 = {0}";
                /// <summary>
                /// Only {0} is quoted, so SUF_BALANCAS goes in as a string literal while {1} and
                /// {2} must format as numbers. SUF_DATA_SOLICITACAO is not listed, so this
                /// statement does not set it.
                /// </summary>
                public const string QUERY_INSERT_SOLICITACAO = "INSERT INTO tbSolicitaUpdtFirmViaCloud (SUF_BALANCAS,SUF_SITUACAO,SFU_NUMERO_PEDIDO_MGV7) VALUES ('{0}',{1},{2})";
                /// <summary>
                /// {3} is the SUF_CODIGO of the row to change, and the other three columns are
                /// overwritten together.
                /// </summary>
                public const string QUERY_UPDATE_SOLICITACAO = "UPDATE tbSolicitaUpdtFirmViaCloud SET SUF_BALANCAS = '{0}', SUF_SITUACAO = {1}, SFU_NUMERO_PEDIDO_MGV7 = {2} WHERE SUF_CODIGO = {3}";

                public tbSolicitaUpdtFirmViaCloud()
                {
                    this.Nome = "tbSolicitaUpdtFirmViaCloud";
                    this.Identity = "SUF_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }
                public struct CAMPOS
                {
                    public const string SUF_CODIGO = "SUF_CODIGO";
                    public const string SUF_DATA_SOLICITACAO = "SUF_DATA_SOLICITACAO";
                    public const string SUF_BALANCAS = "SUF_BALANCAS";
                    public const string SUF_SITUACAO = "SUF_SITUACAO";
                    public const string SFU_NUMERO_PEDIDO_MGV7 = "SFU_NUMERO_PEDIDO_MGV7";
                }
            }
        }
    }
}
