/*
 * Holds accumulated sales figures for one department and item, split between values that travel
 * with the object and values that stay local. Members marked DataMember go through
 * DataContractSerializer. Members with IgnoreDataMember are skipped by it, and their explicit
 * backing fields also carry NonSerialized, so binary serialization drops them too. After either
 * kind of deserialization, Balanca, Item, Peso, Transacoes, Preco, Data, Entrada and Saida come
 * back as null, zero or DateTime.MinValue. The daily and monthly totals, Quantidade,
 * CodigoDepartamento, CodigoItem and PrecoUnitarioItem survive.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable()]
    [DataContractAttribute()]
    public class AcumuladoTO : AbstractTO
    {
        [DataMemberAttribute()]
        public int CodigoDepartamento { get; set; }

        [DataMemberAttribute()]
        public int CodigoItem { get; set; }

        [DataMemberAttribute()]
        public double PrecoUnitarioItem { get; set; }

        /// <summary>
        /// Having no explicit field, this value cannot be marked NonSerialized: data-contract
        /// serialization skips it, yet binary serialization still carries it.
        /// </summary>
        [IgnoreDataMemberAttribute()]
        public int CodigoBalanca { get; set; }

        /// <summary>
        /// The linked scale object is left out of both serializers, so a receiver always gets null
        /// here and must find the scale again by its code.
        /// </summary>
        [NonSerialized()]
        BalancaTO FBalanca;
        [IgnoreDataMemberAttribute()]
        public BalancaTO Balanca
        {
            get { return FBalanca; }
            set { FBalanca = value; }
        }

        [NonSerialized()]
        ItemTO FItem;
        [IgnoreDataMemberAttribute()]
        public ItemTO Item
        {
            get { return FItem; }
            set { FItem = value; }
        }

        /// <summary>
        /// Unlike the fields around it, this one is not NonSerialized, so Quantidade survives both
        /// binary and data-contract serialization.
        /// </summary>
        int FQuantidade;
        [DataMemberAttribute()]
        public int Quantidade
        {
            get { return FQuantidade; }
            set { FQuantidade = value; }
        }

        [NonSerialized()]
        decimal FPeso;
        [IgnoreDataMemberAttribute()]
        public decimal Peso
        {
            get { return FPeso; }
            set { FPeso = value; }
        }

        [NonSerialized()]
        int FTransacoes;
        [IgnoreDataMemberAttribute()]
        public int Transacoes
        {
            get { return FTransacoes; }
            set { FTransacoes = value; }
        }

        [NonSerialized()]
        decimal FPreco;
        [IgnoreDataMemberAttribute()]
        public decimal Preco
        {
            get { return FPreco; }
            set { FPreco = value; }
        }

        [NonSerialized()]
        DateTime FData;
        [IgnoreDataMemberAttribute()]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        [NonSerialized()]
        decimal FEntrada;
        [IgnoreDataMemberAttribute()]
        public decimal Entrada
        {
            get { return FEntrada; }
            set { FEntrada = value; }
        }

        [NonSerialized()]
        decimal FSaida;
        [IgnoreDataMemberAttribute()]
        public decimal Saida
        {
            get { return FSaida; }
            set { FSaida = value; }
        }

        /// <summary>
        /// The daily and monthly counters, prices and weights from here down are the totals that
        /// travel; their per-record counterparts above (Transacoes, Preco, Peso) do not.
        /// </summary>
        int FTransacoesDiario;
        [DataMemberAttribute()]
        public int TransacoesDiario
        {
            get { return FTransacoesDiario; }
            set { FTransacoesDiario = value; }
        }

        int FTransacoesMensal;
        [DataMemberAttribute()]
        public int TransacoesMensal
        {
            get { return FTransacoesMensal; }
            set { FTransacoesMensal = value; }
        }

        decimal FPrecoDiario;
        [DataMemberAttribute()]
        public decimal PrecoDiario
        {
            get { return FPrecoDiario; }
            set { FPrecoDiario = value; }
        }

        decimal FPrecoMensal;
        [DataMemberAttribute()]
        public decimal PrecoMensal
        {
            get { return FPrecoMensal; }
            set { FPrecoMensal = value; }
        }

        decimal FPesoDiario;
        [DataMemberAttribute()]
        public decimal PesoDiario
        {
            get { return FPesoDiario; }
            set { FPesoDiario = value; }
        }

        decimal FPesoMensal;
        [DataMemberAttribute()]
        public decimal PesoMensal
        {
            get { return FPesoMensal; }
            set { FPesoMensal = value; }
        }

        [IgnoreDataMemberAttribute()]
        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
