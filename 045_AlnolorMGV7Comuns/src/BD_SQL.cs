/*
 * Describes the tbRequisicaoVerificarAtualizacaoFirmware table. The constructor fills the
 * inherited TabelaBase metadata, CAMPOS names its four columns, and one SQL text lists every
 * request with the newest first. The class only holds text and settings, and callers run the
 * query.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbRequisicaoVerificarAtualizacaoFirmware
    /// </summary>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbRequisicaoVerificarAtualizacaoFirmware
            /// </summary>
            public class tbRequisicaoVerificarAtualizacaoFirmware : TabelaBase
            {
                /// <summary>
                /// Sorting RAF_DATA_SOLICITACAO in descending order puts the most recent request in
                /// the first row. There is no filter, so both attended and pending requests come
                /// back.
                /// </summary>
                public const string QUERY_VERIFICA_SOLICITACOES_PARA_LMP = "SELECT * FROM tbRequisicaoVerificarAtualizacaoFirmware order by RAF_DATA_SOLICITACAO desc";

                public tbRequisicaoVerificarAtualizacaoFirmware()
                {
                    this.Nome = "tbRequisicaoVerificarAtualizacaoFirmware";
                    this.Identity = "RAF_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }
                public struct CAMPOS
                {
                    public const string RAF_SEQUENCIAL = "RAF_SEQUENCIAL";
                    public const string RAF_DATA_SOLICITACAO = "RAF_DATA_SOLICITACAO";
                    public const string RAF_SOLICITACAO_ATENDIDA = "RAF_SOLICITACAO_ATENDIDA";
                    public const string RAF_SOLICITACAO_LOJA = "RAF_SOLICITACAO_LOJA";
                }
            }
        }
    }
}
