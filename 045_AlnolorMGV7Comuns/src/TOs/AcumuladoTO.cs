/*
 * Holds accumulated figures for one item in a department: item code, unit price and quantity, plus
 * daily and monthly transaction counts, prices and weights. Only members marked DataMember,
 * together with the inherited Codigo, go through data-contract serialization. The scale, item,
 * weight, price, transaction count, date, entry and exit values are kept out of both data-contract
 * and binary serialization, so a deserialized copy holds their default values and must be refilled
 * by the caller.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class AcumuladoTO: AbstractTO
    {
        [DataMember]
        public int CodigoDepartamento { get; set; }
        
        [DataMember]                
        public int CodigoItem { get; set; }
        [DataMember]
        public double PrecoUnitarioItem { get; set; }

        /// <summary>
        /// CodigoBalanca is excluded only from data-contract output; as an auto-property without
        /// NonSerialized, binary serialization of this Serializable class still carries its value.
        /// </summary>
        [IgnoreDataMember]
        public int CodigoBalanca { get; set; }

        /// <summary>
        /// NonSerialized on the field and IgnoreDataMember on the property together keep Balanca
        /// out of both serializers; the same pairing repeats for the members below that are not
        /// data members.
        /// </summary>
        [NonSerialized]
        private BalancaTO FBalanca;
        [IgnoreDataMember]
        public BalancaTO Balanca
        {
            get { return FBalanca; }
            set { FBalanca = value; }
        }

        [NonSerialized]
        private ItemTO FItem;
        [IgnoreDataMember]
        public ItemTO Item
        {
            get { return FItem; }
            set { FItem = value; }
        }

        /// <summary>
        /// No NonSerialized here, so Quantidade travels in both binary and data-contract
        /// serialization.
        /// </summary>
        private int FQuantidade;
        [DataMember]
        public int Quantidade
        {
            get { return FQuantidade; }
            set { FQuantidade = value; }
        }

        [NonSerialized]
        private decimal FPeso;
        [IgnoreDataMember]
        public decimal Peso
        {
            get { return FPeso; }
            set { FPeso = value; }
        }

        [NonSerialized]
        private int FTransacoes;
        [IgnoreDataMember]
        public int Transacoes
        {
            get { return FTransacoes; }
            set { FTransacoes = value; }
        }

        [NonSerialized]
        private decimal FPreco;
        [IgnoreDataMember]
        public decimal Preco
        {
            get { return FPreco; }
            set { FPreco = value; }
        }

        [NonSerialized]
        private DateTime FData;
        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        [NonSerialized]
        private decimal FEntrada;
        [IgnoreDataMember]
        public decimal Entrada
        {
            get { return FEntrada; }
            set { FEntrada = value; }
        }

        [NonSerialized]
        private decimal FSaida;
        [IgnoreDataMember]
        public decimal Saida
        {
            get { return FSaida; }
            set { FSaida = value; }
        }

        /// <summary>
        /// The daily and monthly counters, prices and weights from here on carry both attributes'
        /// defaults, so they survive either serializer.
        /// </summary>
        private int FTransacoesDiario;
        [DataMember]
        public int TransacoesDiario
        {
            get { return FTransacoesDiario; }
            set { FTransacoesDiario = value; }
        }

        private int FTransacoesMensal;
        [DataMember]
        public int TransacoesMensal
        {
            get { return FTransacoesMensal; }
            set { FTransacoesMensal = value; }
        }

        private decimal FPrecoDiario;
        [DataMember]
        public decimal PrecoDiario
        {
            get { return FPrecoDiario; }
            set { FPrecoDiario = value; }
        }

        private decimal FPrecoMensal;
        [DataMember]
        public decimal PrecoMensal
        {
            get { return FPrecoMensal; }
            set { FPrecoMensal = value; }
        }

        private decimal FPesoDiario;
        [DataMember]
        public decimal PesoDiario
        {
            get { return FPesoDiario; }
            set { FPesoDiario = value; }
        }

        private decimal FPesoMensal;
        [DataMember]
        public decimal PesoMensal
        {
            get { return FPesoMensal; }
            set { FPesoMensal = value; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO     {  get {throw new Exception("The method or operation is not implemented.");}   }
    }
}
