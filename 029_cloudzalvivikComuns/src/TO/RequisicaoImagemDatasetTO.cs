/*
 * Request naming a photo by file name, tagged with a MAC address.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class RequisicaoImagemDatasetTO
    {
        public string MacAddres { get; set; }
        public string NomeFoto { get; set; }
    }
}
