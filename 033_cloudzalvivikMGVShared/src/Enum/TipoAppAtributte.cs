using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Classe utilizada ára definir os tipoapp validos para uma informação
    /// </summary>
    public class TipoAppAtributte : System.Attribute
    {
        /// <summary>
        /// Holds a single mode; a member valid in more than one mode cannot say so, since the
        /// attribute is not declared AllowMultiple.
        /// </summary>
        public EnumTipoApp ModoMGV { get; private set; }

        /// <summary>
        /// Método que define em qual tipoapp a informação é válida
        /// </summary>
        /// <param name="valor"></param>
        public TipoAppAtributte(EnumTipoApp valor)
        {
            // Set only here; the private setter keeps the mode fixed once the attribute is built.
            ModoMGV = valor;
        }
    }
}
