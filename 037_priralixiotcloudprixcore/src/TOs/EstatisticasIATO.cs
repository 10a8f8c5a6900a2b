/*
 * Carries usage statistics for one item: a quantity, two hit counts, a date and a model version
 * string. The properties only store and return their fields.
 */
using System;

namespace priralix.iot.cloud.prix.core.TOs
{
    /// <summary>
    /// Obejeto usado para comunicar o uso da inteligência artificial
    /// </summary>
    public class EstatisticasIATO
    {
        #region Fields

        private string item;

        /// <summary>
        /// Nothing ties the two hit counts to Quantidade. A rate such as AcertosComIA over
        /// Quantidade must guard against a Quantidade of 0 and avoid integer division, since 45 /
        /// 50 in int arithmetic gives 0 rather than 0.9.
        /// </summary>
        private int quantidade;

        private int acertosComIA;

        private int acertosComCorrelato;

        /// <summary>
        /// Data defaults to DateTime.MinValue when never set, and its Kind is whatever the caller
        /// assigned.
        /// </summary>
        private DateTime data;

        private string versaoModelo;

        #endregion Fields

        #region Constructors

        public EstatisticasIATO()
        { }

        #endregion Constructors

        #region Properties

        public string Item
        {
            get
            {
                return item;
            }

            set
            {
                item = value;
            }
        }

        public int Quantidade
        {
            get
            {
                return quantidade;
            }

            set
            {
                quantidade = value;
            }
        }

        public int AcertosComIA
        {
            get
            {
                return acertosComIA;
            }

            set
            {
                acertosComIA = value;
            }
        }

        public int AcertosComCorrelato
        {
            get
            {
                return acertosComCorrelato;
            }

            set
            {
                acertosComCorrelato = value;
            }
        }

        public DateTime Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        public string VersaoModelo
        {
            get
            {
                return versaoModelo;
            }

            set
            {
                versaoModelo = value;
            }
        }

        #endregion Properties
    }
}
