/*
 * Holds simulator state: a barrier status number that defaults to 4, plus flags and a start time
 * for waiting on the cart to leave.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoDadosSimuladorTO
    {
        public Int32 StatusCancelaSimulador { get; set; } = 4;

        public Boolean EmProcessoDeFinalizacao { get; set; }

        public Boolean AguardandoCarrinhoSair { get; set; }

        /// <summary>
        /// Holds DateTime's default value, MinValue, until it is assigned.
        /// </summary>
        public DateTime TempoInicioAguardandoCarrinhoSair { get; set; }

        public Boolean TempoAguardandoCarrinhoSairConcluido { get; set; }

    }
}
