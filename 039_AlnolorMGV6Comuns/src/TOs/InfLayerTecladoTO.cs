/*
 * Describes one keyboard layer, including its media, its key count and its key list, for display
 * and configuration. MontaDescricaoTeclado builds the label shown for a keyboard number.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade que representa os dados de um teclado e suas teclas
    /// para visualização e configuração.
    /// </summary>
    [DataContract]
    [Serializable]
    public class InfLayerTecladoTO : AbstractTO
    {
        #region Propriedades

        [DataMember]
        public Int32 CodigoTeclado { get; set; }

        [DataMember]
        public Int32 NumeroLayerTeclado { get; set; }

        [DataMember]
        public String Descricao { get; set; }

        [DataMember]
        public Boolean MaisVendidos { get; set; }

        /// <summary>
        /// Null when the layer has no media associated.
        /// </summary>
        [DataMember]
        public Int32? CodigoMidia { get; set; }

        [DataMember]
        public Int32 QtdeTeclas { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Descricao; }
        }

        #endregion

        public static String MontaDescricaoTeclado(Int32 numeroTeclado)
        {
            // Joins the cached translation of tag 1039, an empty string and the number with a
            // space between them. For number 3 the result is the translated text followed by " 3".
            return TraducaoAlnolor.TraduzTagCache(1039, "") + " " + numeroTeclado.ToString();
        }

        /// <summary>
        /// Has no initializer, so it is null until it is assigned or deserialized.
        /// </summary>
        [DataMember]
        public List<TeclaTecladoTO> ListaTeclas { get; set; }
    }
}
