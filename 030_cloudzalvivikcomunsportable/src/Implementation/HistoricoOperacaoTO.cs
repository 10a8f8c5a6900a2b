/*
 * Holds one entry of an operation history as get/set properties over private fields, with no logic
 * of its own. Each property only reads or writes its backing field. After the parameterless
 * constructor runs, numeric fields read 0 and string fields read null, so a consumer sees 0 or
 * null for anything never assigned. The date and all three weights are kept as strings, so any
 * parsing, or any arithmetic between gross, tare and net weight, happens outside this class.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class HistoricoOperacaoTO
    {
        private int id;
        private int assinaturaGuardianSequencial;
        private int caminhoneiroSequencial;
        /// <summary>
        /// Vehicle, ticket and plant identifiers are long, while the other sequence numbers are
        /// int. Copying these values into an int-typed property, such as the one in
        /// VeiculoExcluirTO, needs an explicit narrowing cast.
        /// </summary>
        private long veiculoSequencial;
        private long ticketSequencial;
        private string data;
        private string organizacao;
        private long plantaSequencial;
        private string plantaDescricao;
        private string operacao;
        /// <summary>
        /// Gross weight, tare and net weight are held as text. Nothing here checks that they are
        /// numeric, or that net equals gross minus tare.
        /// </summary>
        private string pesoBruto;
        private string tara;
        private string pesoLiquido;
        private string placaVeiculo;
        private string placaCarreta;

        public HistoricoOperacaoTO() { }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int AssinaturaGuardianSequencial
        {
            get { return assinaturaGuardianSequencial; }
            set { assinaturaGuardianSequencial = value; }
        }
        public int CaminhoneiroSequencial
        {
            get { return caminhoneiroSequencial; }
            set { caminhoneiroSequencial = value; }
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

        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        public string Organizacao
        {
            get { return organizacao; }
            set { organizacao = value; }
        }

        public long PlantaSequencial
        {
            get { return plantaSequencial; }
            set { plantaSequencial = value; }
        }

        public string PlantaDescricao
        {
            get { return plantaDescricao; }
            set { plantaDescricao = value; }
        }

        public string Operacao
        {
            get { return operacao; }
            set { operacao = value; }
        }

        public string PesoBruto
        {
            get { return pesoBruto; }
            set { pesoBruto = value; }
        }

        public string Tara
        {
            get { return tara; }
            set { tara = value; }
        }
        public string PesoLiquido
        {
            get { return pesoLiquido; }
            set { pesoLiquido = value; }
        }

        public string PlacaVeiculo
        {
            get { return placaVeiculo; }
            set { placaVeiculo = value; }
        }

        public string PlacaCarreta
        {
            get { return placaCarreta; }
            set { placaCarreta = value; }
        }

    }
}
