/*
 * Groups a ticket's identifiers with a position. The identifiers are the numbers for the vehicle
 * at the plant, the driver, the signature, the vehicle, the ticket, the organization and the
 * plant. The position part is a queue description plus coordinates. All members are plain get/set
 * properties, and nothing links or validates them against each other. Numbers read 0 and strings
 * read null when unassigned.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class TicketConsultaTO
    {
        private int veiculoPlantaSequencial;
        private int caminhoneiroSequencial;
        private int assinaturaSequencial;
        private long veiculoSequencial;
        private long ticketSequencial;
        private string filaDescricao;
        /// <summary>
        /// Longitude and latitude are strings, so no range check or numeric parsing happens here.
        /// The caller must convert them and decide which decimal separator to expect.
        /// </summary>
        private string longitude;
        private string latitude;
        /// <summary>
        /// OrganizacaoId is numeric, while HistoricoOperacaoTO stores Organizacao as a string, so
        /// the two cannot be copied into each other directly.
        /// </summary>
        private int organizacaoId;
        private long plantaSequencial;

        public TicketConsultaTO() { }
        public int VeiculoPlantaSequencial {
            get { return veiculoPlantaSequencial; }
            set { veiculoPlantaSequencial = value; }
        }
        public int CaminhoneiroSequencial
        {
            get { return caminhoneiroSequencial; }
            set { caminhoneiroSequencial = value; }
        }
        public int AssinaturaSequencial
        {
            get { return assinaturaSequencial; }
            set { assinaturaSequencial = value; }
        }
        public long VeiculoSequencial
        {
            get { return veiculoSequencial; }
            set { veiculoSequencial = value; }
        }
        public long TicketSequencial
        {
            get { return ticketSequencial; }
            set { ticketSequencial = value; }
        }

        public string FilaDescricao
        {
            get { return filaDescricao; }
            set { filaDescricao = value; }
        }

        public string Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        public string Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        public int OrganizacaoId
        {
            get { return organizacaoId; }
            set { organizacaoId = value; }
        }

        public long PlantaSequencial
        {
            get { return plantaSequencial; }
            set { plantaSequencial = value; }
        }
    }
}
