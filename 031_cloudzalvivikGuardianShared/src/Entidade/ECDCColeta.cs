/*
 * Carries one coleta record: sender and driver emails, the vehicle and trailer plates,
 * coordinates, a ticket link, a status code, the raw collected data and its history entries.
 * Sequencial and Codigo override EBase and are stored in this class's own fields, so reading them
 * through an EBase reference still reaches these values. The caller supplies the history list as a
 * whole; the class never fills or trims it.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [System.Runtime.Serialization.DataContract]
    public class ECDCColeta : EBase
    {
        /// <summary>
        /// These fields back the Sequencial and Codigo overrides below, so the base class's fields
        /// of the same names stay empty for this type.
        /// </summary>
        private long sequencial;
        private string codigo;
        private DateTime data;
        private DateTime dataUltimaAtualizacao;
        private string dados;
        private string noteiroEmail;
        private string motoristaEmail;
        private int noteiroSequencial;
        private string placaCarreta;
        private string placaVeiculo;
        /// <summary>
        /// TicketSequencial is nullable and reads null until set. CodigoTicket is a separate string
        /// that nothing here keeps in step with it.
        /// </summary>
        private long? ticketSequencial;
        /// <summary>
        /// Latitude and Longitude are kept as strings, so no numeric range or format is checked
        /// here.
        /// </summary>
        private string latitude;
        private string longitude;
        /// <summary>
        /// Status starts at this fixed code on any instance built through the constructor. A
        /// serializer that skips constructors, as DataContractSerializer does, leaves it at 0 when
        /// the payload omits it.
        /// </summary>
        private int status = 313061;
        private int formularioColetaSequencial;
        private int? caminhoneiroSequencial;
        /// <summary>
        /// Left null until assigned, so callers must create the list before adding history entries.
        /// </summary>
        private List<ECDCHistoricoColeta> listaCDCHistoricoColeta;
        private string codigoTicket;


        public ECDCColeta() { }

        [System.Runtime.Serialization.DataMember]
        public override long Sequencial { get => sequencial; set => sequencial = value; }
        [System.Runtime.Serialization.DataMember]
        public override string Codigo { get => codigo; set => codigo = value; }
        [System.Runtime.Serialization.DataMember]
        public int FomularioColetaSequencial { get => formularioColetaSequencial; set => formularioColetaSequencial = value; }
        [System.Runtime.Serialization.DataMember]
        public int? CaminhoneiroSequencial { get => caminhoneiroSequencial; set => caminhoneiroSequencial = value; }
        [System.Runtime.Serialization.DataMember]
        public List<ECDCHistoricoColeta> ListaCDCHistoricoColeta { get => listaCDCHistoricoColeta; set => listaCDCHistoricoColeta = value; }

        [System.Runtime.Serialization.DataMember]
        public DateTime Data { get => data; set => data = value; }
        [System.Runtime.Serialization.DataMember]
        public DateTime DataUltimaAtualizacao { get => dataUltimaAtualizacao; set => dataUltimaAtualizacao = value; }
        [System.Runtime.Serialization.DataMember]
        public string Dados { get => dados; set => dados = value; }
        [System.Runtime.Serialization.DataMember]
        public string NoteiroEmail { get => noteiroEmail; set => noteiroEmail = value; }
        [System.Runtime.Serialization.DataMember]
        public string MotoristaEmail { get => motoristaEmail; set => motoristaEmail = value; }
        [System.Runtime.Serialization.DataMember]
        public int NoteiroSequencial { get => noteiroSequencial; set => noteiroSequencial = value; }
        [System.Runtime.Serialization.DataMember]
        public string PlacaCarreta { get => placaCarreta; set => placaCarreta = value; }
        [System.Runtime.Serialization.DataMember]
        public string PlacaVeiculo { get => placaVeiculo; set => placaVeiculo = value; }
        [System.Runtime.Serialization.DataMember]
        public long? TicketSequencial { get => ticketSequencial; set => ticketSequencial = value; }
        [System.Runtime.Serialization.DataMember]
        public string Latitude { get => latitude; set => latitude = value; }
        [System.Runtime.Serialization.DataMember]
        public string Longitude { get => longitude; set => longitude = value; }
        [System.Runtime.Serialization.DataMember]
        public int Status { get => status; set => status = value; }
        [System.Runtime.Serialization.DataMember]
        public string CodigoTicket { get => codigoTicket; set => codigoTicket = value; }
    }
}
