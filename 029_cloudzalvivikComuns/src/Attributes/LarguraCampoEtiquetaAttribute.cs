using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Descreve a largura máxima (em pixels) que o campo pode ocupar em uma etiqueta.
    /// </summary>
    public class LarguraCampoEtiquetaAttribute : Attribute
    {
        /// <summary>
        /// Largura do campo em pixels.
        /// </summary>
        public int _Largura { get; set; }

        /// <summary>
        /// Construtor do atributo.
        /// </summary>
        /// <param name="Largura">Largura máxima que o campo ocupará.</param>
        public LarguraCampoEtiquetaAttribute(int Largura)
        {
            _Largura = Largura;
        }

        public static int RecuperaAtributo(Enum valor)
        {
            LarguraCampoEtiquetaAttribute[] attributes = new LarguraCampoEtiquetaAttribute[0];

            // Lookup is by the member name from ToString(), so two members sharing one numeric
            // value resolve to whichever name ToString() returns.
            FieldInfo fi = valor.GetType().GetField(valor.ToString());
            if (fi != null)
            {
                attributes = (LarguraCampoEtiquetaAttribute[])fi.GetCustomAttributes(typeof(LarguraCampoEtiquetaAttribute), false);
            }

            if (attributes.Length == 0)
                return 0;

            // Undefined enum values and members without this attribute both return 0, so callers
            // cannot tell "width 0" from "no width declared".
            return attributes[0]._Largura;
        }
    }
}
