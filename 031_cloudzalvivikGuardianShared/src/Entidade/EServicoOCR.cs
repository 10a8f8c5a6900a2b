/*
 * Reports one OCR service, its controller status and the name of its machine. It has no base class
 * and no serialization attributes.
 */
using cloud.zalvivik.comuns;
using cloud.zalvivik.Guardian.Shared.Enums;


namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EServicoOCR
    {

        public EServicoOCR()
        {

        }

        public EnumServicosOCR Servico { get; set; }
        public EnumServiceControllerStatus Estado { get; set; }
        public string NomeMaquina { get; set; }

    }


}
