/*
 * Holds one numbered entry with a measured Peso, a PesoOrigem, a timestamp and two optional
 * differences. Diferenca is stored as supplied and is not derived from Peso and PesoOrigem in this
 * class.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOEixoOperacao
    {
        #region [ Atributos ]
        private int _numero;
        private decimal _peso;
        private decimal _pesoOrigem;
        private DateTime _data;
        /// <summary>
        /// Nullable, so an absent difference stays null and can be told apart from a real
        /// difference of 0.
        /// </summary>
        private decimal? _diferenca;
        /// <summary>
        /// Also nullable; nothing here compares Diferenca against this limit.
        /// </summary>
        private decimal? _diferencaMaximaPermitida;
        #endregion

        #region [ Construtores ]
        public CVOEixoOperacao()
        {
        }
        #endregion


        #region [ Propriedades ]

        [DataMember]
        public int Numero
        {
            set { _numero = value; }
            get { return _numero; }
        }

        [DataMember]
        public decimal Peso
        {
            set { _peso = value; }
            get { return _peso; }
        }

        [DataMember]
        public decimal PesoOrigem
        {
            set { _pesoOrigem = value; }
            get { return _pesoOrigem; }
        }

        [DataMember]
        public DateTime Data
        {
            set { _data = value; }
            get { return _data; }
        }

        [DataMember]
        public decimal? Diferenca
        {
            set { _diferenca = value; }
            get { return _diferenca; }
        }

        [DataMember]
        public decimal? DiferencaMaximaPermitida
        {
            set { _diferencaMaximaPermitida = value; }
            get { return _diferencaMaximaPermitida; }
        }

        #endregion
    }
}
