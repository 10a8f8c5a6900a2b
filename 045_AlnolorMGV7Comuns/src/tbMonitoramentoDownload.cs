/*
 * Describes tbMonitoramentoDownload for TabelaBase with MVS_CODIGO as key and names its fifteen
 * columns in CAMPOS. It offers two SQL texts: one returns all rows, the other returns the rows
 * with MVS_TIPO_MONITORAMENTO = 2 ordered by last verification. Neither text needs parameters.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbMonitoramentoDownload
    /// </summary>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbMonitoramentoDownload
            /// </summary>
            public class tbMonitoramentoDownload : TabelaBase
            {
                public tbMonitoramentoDownload()
                {
                    this.Nome = "tbMonitoramentoDownload";
                    this.Identity = "MVS_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }
                /// <summary>
                /// Each constant must match its column text exactly, so renaming a column means
                /// changing both the table and this value.
                /// </summary>
                public struct CAMPOS
                {
                    public const string MVS_CODIGO = "MVS_CODIGO";
                    public const string MVS_PRODUTO_ID = "MVS_PRODUTO_ID";
                    public const string MVS_DATA_ULTIMA_VERIFICACAO = "MVS_DATA_ULTIMA_VERIFICACAO";
                    public const string MVS_ULTIMA_VERSAO_DOWNLOAD = "MVS_ULTIMA_VERSAO_DOWNLOAD";
                    public const string MVS_TIPO_MONITORAMENTO = "MVS_TIPO_MONITORAMENTO";
                    public const string MVS_STATUS_MONITORAMENTO = "MVS_STATUS_MONITORAMENTO";
                    public const string MVS_DATA_SOLICITACAO_MONITORAMENTO = "MVS_DATA_SOLICITACAO_MONITORAMENTO";
                    public const string MVS_DADOS_DMP = "MVS_DADOS_DMP";
                    public const string MVS_ASSINATURA = "MVS_ASSINATURA";
                    public const string MVS_LOJA = "MVS_LOJA";
                    public const string MVS_RESPOSTA_CLOUD = "MVS_RESPOSTA_CLOUD";
                    public const string MVS_ENDERECO_BALANCA_LOJA = "MVS_ENDERECO_BALANCA_LOJA";
                    public const string MVS_REQUISICAO_MSG = "MVS_REQUISICAO_MSG";
                    public const string MVS_STATUS_CLOUD = "MVS_STATUS_CLOUD";
                    public const string MVS_DMP_RELEVANTE = "MVS_DMP_RELEVANTE";
                }
                /// <summary>
                /// Solicitacoes
                /// </summary>
                public const string QUERY_SELECT_SOLICITACOES = "SELECT * FROM tbMonitoramentoDownload";
                /// <summary>
                /// Solicitacoes ordenadas.
                /// </summary>
                public const string QUERY_SELECT_SOLICITACOES_ATT_AUTOMATICA = "SELECT * FROM tbMonitoramentoDownload WHERE MVS_TIPO_MONITORAMENTO=2 order by MVS_DATA_ULTIMA_VERIFICACAO desc";
            }
        }
    }
}
