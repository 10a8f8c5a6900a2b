/*
 * Data contract for one layer of a keyboard, holding its identifiers, display data and list of
 * keys. A static helper builds a caption for a keyboard from a translated tag plus the keyboard
 * number.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Utils;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class InfLayerTecladoTO : AbstractTO
    {
        [DataMember]
        public int CodigoTeclado { get; set; }

        [DataMember]
        public int NumeroLayerTeclado { get; set; }

        [DataMember]
        public string Descricao { get; set; }

        [DataMember]
        public bool MaisVendidos { get; set; }

        /// <summary>
        /// Nullable, so a layer without media serializes as null instead of 0.
        /// </summary>
        [DataMember]
        public int? CodigoMidia { get; set; }

        [DataMember]
        public int QtdeTeclas { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return this.Descricao; }
        }

        public static string MontaDescricaoTeclado(int numeroTeclado)
        {
            // Joins the translated text, a space and the number; for numeroTeclado 3 this gives
            // the translation followed by " 3".
            return TraducaoAlnolor.TraduzTagCache(1039, string.Empty) + " " + numeroTeclado.ToString();
        }

        /// <summary>
        /// No initializer, so the list is null until a caller assigns it.
        /// </summary>
        [DataMember]
        public List<TeclaTecladoTO> ListaTeclas { get; set; }      
    } 
}
