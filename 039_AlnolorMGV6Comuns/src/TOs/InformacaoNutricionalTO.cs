/*
 * Carries amounts for Carboidrato, Proteina, the Gordura values, FibraAlimentar, Sodio and
 * ValorEnergetico, along with integer portion fields, and splits them between transmitted and
 * local values. The amounts and portion integers are [DataMember] and go through the data
 * contract. Every NaoContem flag, every VD value, ValorEnergeticokJ, Data and
 * DescricaoCompletaPorcao are [IgnoreDataMember], so a receiver must fill those in again. No
 * member checks or derives another; the class only stores what callers set.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable()]
    [DataContract]
    public class InformacaoNutricionalTO : AbstractTO
	{
		private string FObservacao = string.Empty;

        [DataMember]
        public string Observacao
		{
			set { FObservacao = value; }
			get { return FObservacao; }
		}

		/// <summary>
		/// The portion fields default to 0 and accept any int, including negatives, because nothing
		/// here validates them.
		/// </summary>
		private int FQtdPorcao = 0; 

        [DataMember]
        public int QtdPorcao
		{
			set { FQtdPorcao = value; }
			get { return FQtdPorcao; }
		}

		private int FUnidadePorcao = 0;

        [DataMember]
        public int UnidadePorcao
		{
			set { FUnidadePorcao = value; }
			get { return FUnidadePorcao; }
		}

		private int FMedidaCaseira = 0;

        [DataMember]
        public int MedidaCaseira
		{
			set { FMedidaCaseira = value; }
			get { return FMedidaCaseira; }
		}


		private int FFracaoMedidaCaseira = 0;

        [DataMember]
        public int FracaoMedidaCaseira
		{
			set { FFracaoMedidaCaseira = value; }
			get { return FFracaoMedidaCaseira; }
		}

		private int FDescricaoMedidaCaseira = 0;

        [DataMember]
        public int DescricaoMedidaCaseira
		{
			set { FDescricaoMedidaCaseira = value; }
			get { return FDescricaoMedidaCaseira; }
		}

        /// <summary>
        /// Each NaoContem flag is paired by name with an amount but is not linked to it: setting
        /// the flag to true leaves the amount unchanged. On deserialization the flag is false
        /// whatever the sender had.
        /// </summary>
        [NonSerialized] 
        private bool FNaoContemValEnergetico = false;

		/// <summary>
		/// The nullable amounts start at 0 rather than null. A contract payload that omits the
		/// member leaves it null, because field initializers do not run on deserialization.
		/// </summary>
		private System.Nullable<int> FValorEnergetico = 0; 

        [IgnoreDataMember]
        public bool NaoContemValEnergetico
		{
			set { FNaoContemValEnergetico = value; }
			get { return FNaoContemValEnergetico; }
		}

        [DataMember]
        public System.Nullable<int> ValorEnergetico
		{
			set { FValorEnergetico = value; }
			get { return FValorEnergetico; }
		}

        [NonSerialized] 
        private int FValorEnergeticoVD;

        [IgnoreDataMember]
        public int ValorEnergeticoVD
        {
            set { FValorEnergeticoVD = value; }
            get { return FValorEnergeticoVD; }
        }

		/// <summary>
		/// This field has no [NonSerialized], so [Serializable] formatting keeps the kJ value while
		/// the data contract drops it.
		/// </summary>
		private int _ValorEnergeticokJ;

        [IgnoreDataMember]
        public int ValorEnergeticokJ
		{
			set { _ValorEnergeticokJ = value; }
			get { return _ValorEnergeticokJ; }
		}

        [NonSerialized] 
        private bool FNaoContemCarboidrato = false;

        private System.Nullable<decimal> FCarboidrato = 0.0m; 

        [IgnoreDataMember]
        public bool NaoContemCarboidrato
		{
			set { FNaoContemCarboidrato = value; }
			get { return FNaoContemCarboidrato; }
		}

        [DataMember]
        public System.Nullable<decimal> Carboidrato
		{
			set { FCarboidrato = value; }
			get { return FCarboidrato; }
		}

        /// <summary>
        /// CarboidratoVD has the same split as _ValorEnergeticokJ: it survives [Serializable]
        /// formatting but not the data contract.
        /// </summary>
        private int FCarboidratoVD = 0;

        [IgnoreDataMember]
        public int CarboidratoVD
		{
			set { FCarboidratoVD = value; }
			get { return FCarboidratoVD; }
		}

        [NonSerialized] 
        private bool FNaoContemProteina = false;

        private System.Nullable<decimal> FProteina = 0.0m; 

        [IgnoreDataMember]
        public bool NaoContemProteina
		{
			set { FNaoContemProteina = value; }
			get { return FNaoContemProteina; }
		}

        [DataMember]
        public System.Nullable<decimal> Proteina
		{
			set { FProteina = value; }
			get { return FProteina; }
		}

        [NonSerialized] 
        private int FProteinaVD;

        [IgnoreDataMember]
        public int ProteinaVD
        {
            set { FProteinaVD = value; }
            get { return FProteinaVD; }
        }

        [NonSerialized] 
        private bool FNaoContemGorduraTotal = false;

        private System.Nullable<decimal> FGorduraTotal = 0.0m; 

        [IgnoreDataMember]
        public bool NaoContemGorduraTotal
		{
			set { FNaoContemGorduraTotal = value; }
			get { return FNaoContemGorduraTotal; }
		}

        [DataMember]
        public System.Nullable<decimal> GorduraTotal
		{
			set { FGorduraTotal = value; }
			get { return FGorduraTotal; }
		}

        [NonSerialized] 
        private int FGorduraTotalVD;

        [IgnoreDataMember]
        public int GorduraTotalVD
        {
            set { FGorduraTotalVD = value; }
            get { return FGorduraTotalVD; }
        }
        
        /// <summary>
        /// Unlike every other NaoContem field, this one lacks [NonSerialized], so it is the only
        /// flag that survives [Serializable] formatting.
        /// </summary>
        private bool FNaoContemGorduraSaturada = false;

        private System.Nullable<decimal> FGorduraSaturada = 0.0m; 

        [IgnoreDataMember]
        public bool NaoContemGorduraSaturada
		{
			set { FNaoContemGorduraSaturada = value; }
			get { return FNaoContemGorduraSaturada; }
		}

        [DataMember]
        public System.Nullable<decimal> GorduraSaturada
		{
			set { FGorduraSaturada = value; }
			get { return FGorduraSaturada; }
		}

        [NonSerialized] 
        private int FGorduraSaturadaVD;

        [IgnoreDataMember]
        public int GorduraSaturadaVD
        {
            set { FGorduraSaturadaVD = value; }
            get { return FGorduraSaturadaVD; }
        }

        [NonSerialized] 
        private bool FNaoContemGorduraTrans = false;

        /// <summary>
        /// GorduraTrans has no VD counterpart, unlike the other amounts.
        /// </summary>
        private System.Nullable<decimal> FGorduraTrans = 0.0m; 
        
        [IgnoreDataMember]
        public bool NaoContemGorduraTrans
		{
			set { FNaoContemGorduraTrans = value; }
			get { return FNaoContemGorduraTrans; }
		}

        [DataMember]
        public System.Nullable<decimal> GorduraTrans
		{
			set { FGorduraTrans = value; }
			get { return FGorduraTrans; }
		}

        [NonSerialized] 
        private bool FNaoContemFibraAlimentar = false;

        private System.Nullable<decimal> FFibraAlimentar = 0.0m; 

        [IgnoreDataMember]
        public bool NaoContemFibraAlimentar
		{
			set { FNaoContemFibraAlimentar = value; }
			get { return FNaoContemFibraAlimentar; }
		}

        [DataMember]
        public System.Nullable<decimal> FibraAlimentar
		{
			set { FFibraAlimentar = value; }
			get { return FFibraAlimentar; }
		}

        [NonSerialized] 
        private int FFibraAlimentarVD;

        [IgnoreDataMember]
        public int FibraAlimentarVD
        {
            set { FFibraAlimentarVD = value; }
            get { return FFibraAlimentarVD; }
        }

        [NonSerialized] 
        private bool FNaoContemSodio = false;

        private System.Nullable<decimal> FSodio = 0.0m; 

        [IgnoreDataMember]
        public bool NaoContemSodio
		{
			set { FNaoContemSodio = value; }
			get { return FNaoContemSodio; }
		}

        [DataMember]
        public System.Nullable<decimal> Sodio
		{
			set { FSodio = value; }
			get { return FSodio; }
		}

        [NonSerialized] 
        private int FSodioVD;

        [IgnoreDataMember]
        public int SodioVD
        {
            set { FSodioVD = value; }
            get { return FSodioVD; }
        }

        /// <summary>
        /// Stamped with the construction time and transmitted by neither serializer, so a received
        /// copy holds DateTime.MinValue.
        /// </summary>
        [NonSerialized] 
        private DateTime FData = DateTime.Now;

        [IgnoreDataMember]
        public DateTime Data
		{
			set { FData = value; }
			get { return FData; }
		}

        /// <summary>
        /// Has no initializer, so it stays null until a caller fills it, and it is never
        /// transmitted.
        /// </summary>
        [NonSerialized] 
        private string FDescricaoCompletaPorcao;

        [IgnoreDataMember]
        public string DescricaoCompletaPorcao
        {
            set { FDescricaoCompletaPorcao = value; }
            get { return FDescricaoCompletaPorcao; }
        }

        /// <summary>
        /// Returns the base Codigo, so DescricaoTO shows the code rather than any text held here.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
		{
			get { return Codigo;}
		}
    }
}
