/*
 * Attribute for any target that carries a code string, which RecuperaCodigoInformaAttribute reads
 * back from an enum member.
 */
using System;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.All)]
    public class CodigoInformaAttribute : Attribute
    {
        public string CodigoInformativa { get { return codigoInformativa; } }
        /// <summary>
        /// Starts empty, but the only constructor always overwrites it with the argument, null
        /// included.
        /// </summary>
        string codigoInformativa = string.Empty; 

        public CodigoInformaAttribute (string codigoInformativa) 
        {
            this.codigoInformativa = codigoInformativa;
        }

    }
}
