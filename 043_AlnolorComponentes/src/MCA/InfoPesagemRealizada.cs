/*
 * Carries the result of one completed weighing: sender, plates, collected weight and tare, several
 * ticket and sequence identifiers, equipment side, TAG identifier and axle count. Each property is
 * a direct accessor over its own field, so no relation between weight and tare or between tickets
 * is enforced here. As a struct it is copied on assignment, so changes must be made on the
 * instance that is kept, not on a copy.
 */
using System;
using System.Xml.Serialization;

namespace Alnolor.Componentes.MCA
{
	/// <summary>
	/// [Serializable] lets runtime formatters persist the private fields by name, so renaming a
	/// field changes the serialized form even when the property name stays the same.
	/// </summary>
	[Serializable]
	public struct InfoPesagemRealizada
	{
        private string remetente;
        private string placaCarreta;
        private string placaVeiculo;
        private double pesoColetado;
        private double taraColetada;
        /// <summary>
        /// Tickets mix types: the weighing and previous tickets are ints, the received ticket is a
        /// string and the operation sequence is a long, so moving values between them may need
        /// parsing or casts.
        /// </summary>
        private int ticketPesagem;
        private int ticketAnterior;
        private string ticketRecebido;
        private long sequencialOperacao;
        private LadoRetorno ladoEquipamento;
        private string identificadorTAG;
        private int sequencialOperacaoEstacaoControle;
        /// <summary>
        /// Exposed through the property QtdEixosIdentificador, whose name differs from this
        /// field's; formatters that serialize by field use this name.
        /// </summary>
        private int quantidadeEixosIdentificados;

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

        public double PesoColetado
        {
            get { return pesoColetado; }
            set { pesoColetado = value; }
        }

        public double TaraColetada
        {
            get { return taraColetada; }
            set { taraColetada = value; }
        }

        public string Remetente
        {
            get { return remetente; }
            set { remetente = value; }
        }

        public int TicketPesagem
        {
            get { return ticketPesagem; }
            set { ticketPesagem = value; }
        }
        public int TicketAnterior
        {
            get { return ticketAnterior; }
            set { ticketAnterior = value; }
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
        /// Identificador de TAG a ser registrado.
        /// </summary>
        public string IdentificadorTAG
        {
            get { return identificadorTAG; }
            set { identificadorTAG = value; }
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
        /// Número de eixos identificados no processo de identificação.
        /// </summary>
        public int QtdEixosIdentificador {
            get { return quantidadeEixosIdentificados; }
            set { quantidadeEixosIdentificados = value; }
        }
    }
}
