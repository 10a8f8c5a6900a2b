/*
 * Carries the data of one completed access as a mutable value type: the sender, the trailer and
 * vehicle plates, the ticket received as text, a 64-bit operation sequence, the equipment side,
 * the control station operation ID, the axle count and the weighing peak. Each property only reads
 * or writes its own private field with no checks, so null plates, zero counts or a negative peak
 * pass through unchanged. As a struct it is copied on assignment and when passed by value, so
 * setting a property on a copy leaves the original untouched.
 */
using System.Xml.Serialization;

namespace Alnolor.Componentes.MCA
{
    public struct InfoAcessoRealizado
    {
        private string remetente;
        private string placaCarreta;
        private string placaVeiculo;
        private string ticketRecebido;
        /// <summary>
        /// Held as long, unlike the int control station sequence below, so copying this value into
        /// an int needs an explicit narrowing cast.
        /// </summary>
        private long sequencialOperacao;
        private LadoRetorno ladoEquipamento;
        private int sequencialOperacaoEstacaoControle;
        private int qtdEixosIdentificados;
        private double picoPesagem;

        public string PlacaCarreta
        {
            get { return placaCarreta; }
            set { placaCarreta = value; }
        }
        public string PlacaVeiculo
        {
            get { return placaVeiculo; }
            set { placaVeiculo = value; }
        }
        public string Remetente
        {
            get { return remetente; }
            set { remetente = value; }
        }

        public string TicketRecebido
        {
            get { return ticketRecebido; }
            set { ticketRecebido = value; }
        }
        public long SequencialOperacao
        {
            get { return sequencialOperacao; }
            set { sequencialOperacao = value; }
        }

        public LadoRetorno LadoEquipamento
        {
            get { return ladoEquipamento; }
            set { ladoEquipamento = value; }
        }

        /// <summary>
        /// ID para identificar a operação realizada na estação de controle.
        /// </summary>
        public int SequencialOperacaoEstacaoControle
        {
            get { return sequencialOperacaoEstacaoControle; }
            set { sequencialOperacaoEstacaoControle = value; }
        }

        /// <summary>
        /// Quantidade de eixos identificados no processo, quantidade de eixo serão registrados dentro do cliente PC-MCA.
        /// </summary>
        public int QtdEixosIdentificados
        {
            get { return qtdEixosIdentificados; }
            set { qtdEixosIdentificados = value; }
        }

        /// <summary>
        /// Maior valor de peso registrado nos eixos do veículo.
        /// </summary>
        public double PicoPesagem
        {
            get { return picoPesagem; }
            set { picoPesagem = value; }
        }
    }
}
