/*
 * Records a code, a date, a transmission type as a raw int, and a list of DatalheComunicacaoTO
 * entries.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    #region

    using System;
    using System.Collections.Generic;

    #endregion

    public class RetornoComunicacaoTO
    {
        #region Propriedades

        public int Codigo { get; set; }

        public DateTime Data { get; set; }

        public int TipoDeTransmissao { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public List<DatalheComunicacaoTO> ListaBalancas { get; set; }

        #endregion
    }
}
