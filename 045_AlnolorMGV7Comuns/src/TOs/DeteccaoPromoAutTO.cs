/*
 * Settings record for automatic promotion detection, serialized through its [DataMember]
 * properties, each backed by a private field that carries a starting value.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class DeteccaoPromoAutTO : AbstractTO
    {
        /// <summary>
        /// These defaults give a new instance a usable configuration without any setter call. The
        /// description is empty and the change date is stamped with local time at construction. The
        /// minimum percentage, the maximum period and the maximum item count are each 1, with the
        /// period measured in minutes.
        /// </summary>
        private string FDescricao = string.Empty;
        private DateTime FDataAlteracao = DateTime.Now;
        private int FPercentualMinimo = 1;
        private EnumGranularidadeConfPromoAutomatica FGranularidadePeriodoMaximo = EnumGranularidadeConfPromoAutomatica.Minuto;
        private int FPeriodoMaximo = 1;
        private int FQtdMaximaItens = 1;

        /// <summary>
        /// Returns the base class Codigo and is kept out of the data contract, so
        /// DataContractSerializer never writes or reads it.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return this.Codigo;
            }
        }

        [DataMember]
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        [DataMember]
        public DateTime DataAlteracao
        {
            get { return FDataAlteracao; }
            set { FDataAlteracao = value; }
        }

        [DataMember]
        public int PercentualMinimo
        {
            get { return FPercentualMinimo; }
            set { FPercentualMinimo = value; }
        }

        [DataMember]
        public EnumGranularidadeConfPromoAutomatica GranularidadePeriodoMaximo
        {
            get { return FGranularidadePeriodoMaximo; }
            set { FGranularidadePeriodoMaximo = value; }
        }

        [DataMember]
        public int PeriodoMaximo
        {
            get { return FPeriodoMaximo; }
            set { FPeriodoMaximo = value; }
        }

        [DataMember]
        public int QtdMaximaItens
        {
            get { return FQtdMaximaItens; }
            set { FQtdMaximaItens = value; }
        }
    }
}
