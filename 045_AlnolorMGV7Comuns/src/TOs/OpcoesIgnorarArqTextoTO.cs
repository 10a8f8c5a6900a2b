/*
 * Pairs a TipoDadoEnum value with an Ignorar flag, and shows the translated name of that data type
 * as its text.
 */
using System;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using System.Runtime.Serialization;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable, DataContract]
    public class OpcoesIgnorarArqTextoTO : AbstractTO
    {
        public TipoDadoEnum TipoDado { get; set; }

        public override string DescricaoTO
        {
            get { return this.TipoDado.ToString(); }
        }

        public bool Ignorar { get; set; }

        /// <summary>
        /// The translation tag attached to TipoDado is turned into text and then into an integer,
        /// and that integer is looked up in the cached translations. Convert.ToInt32 throws if the
        /// tag text is not numeric.
        /// </summary>
        public override string ToString()
        {
            return TraducaoAlnolor.TraduzTagCache((Convert.ToInt32(this.TipoDado.RecuperaTraducaoTagAttribute().ToString())));
        }
    }
}
