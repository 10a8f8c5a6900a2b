/*
 * Holds a simulated terminal snapshot: Peso, Tara and PesoLiquido as strings, five Boolean Flag
 * properties, the StatusCancela, StatusLed and StatusLedCancela strings, and
 * DesativarSimPesoStatus.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoSimuladorTO
    {
        public string IdTerminal { get; set; }

        /// <summary>
        /// Peso, Tara and PesoLiquido are strings, so this type neither parses them as numbers nor
        /// validates them.
        /// </summary>
        public String Peso { get; set; }

        public String Tara { get; set; }

        public String PesoLiquido { get; set; }

        public Boolean FlagNegativo { get; set; }

        public Boolean FlagSobrecarga { get; set; }

        public Boolean FlagPesoEstavel { get; set; }

        public Boolean FlagZero { get; set; }

        public Boolean FlagTaraM { get; set; }

        public String StatusCancela { get; set; }

        public String StatusLed { get; set; }

        public String StatusLedCancela { get; set; }

        public Boolean DesativarSimPesoStatus { get; set; }
    }
}
