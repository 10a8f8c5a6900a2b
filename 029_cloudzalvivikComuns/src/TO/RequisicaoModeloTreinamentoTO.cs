/*
 * Request for a software model by id, tagged with a MAC address.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class RequisicaoModeloTreinamentoTO
    {
        public string MacAddres { get; set; }
        public int IdSoftwareModelo { get; set; }
    }
}
