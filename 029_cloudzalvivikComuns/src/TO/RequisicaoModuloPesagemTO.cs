/*
 * Request to a weighing module: record id, manager and module codes, request type and status, and
 * signature and store ids, all as plain integers.
 */
namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Requisição enviada a um módulo de pesagem
    /// </summary>
    public class RequisicaoModuloPesagemTO
    {
        public int Id { get; set; }
        public int CodigoGerenciadorModulo { get; set; }
        public int CodigoModulo { get; set; }
        public int TipoRequisicao { get; set; }
        public int StatusSolicitacao { get; set; }
        public int idAssinatura { get; set; }
        public int idLoja { get; set; }

    }
}
