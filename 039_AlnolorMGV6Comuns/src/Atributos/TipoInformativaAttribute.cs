/*
 * Tags a field with a TipoInformativaEnum value, kept in a private backing field behind a public
 * read-write property.
 */
using System;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class TipoInformativaAttribute : Attribute
    {
        private TipoInformativaEnum tipoInformativa;

        public TipoInformativaEnum TipoInformativa
        {
            get { return tipoInformativa; }
            set { tipoInformativa = value; }
        }

        public TipoInformativaAttribute(TipoInformativaEnum tipoInformativa)
        {
            // Assigns through the setter, so construction and later writes share one path.
            TipoInformativa = tipoInformativa;
        }
    }
}
