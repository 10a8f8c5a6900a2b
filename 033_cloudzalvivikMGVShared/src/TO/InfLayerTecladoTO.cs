using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InfLayerTecladoTO : AbstractTO
    {
        public int NumeroLayerTeclado { get; set; }
        public string Descricao { get; set; }
        public int QtdeTeclas { get; set; }
        public bool MaisVendidos { get; set; }
        public int? CodigoMidia { get; set; }

        /// <summary>
        /// Description of a keyboard layer in the export files; the translated word for keyboard
        /// (tag 1039) lives in the desktop program, so only the layer number is written here.
        /// </summary>
        public static string MontaDescricaoTeclado(int numeroTeclado)
        {
            return numeroTeclado.ToString();
        }
    }
}
