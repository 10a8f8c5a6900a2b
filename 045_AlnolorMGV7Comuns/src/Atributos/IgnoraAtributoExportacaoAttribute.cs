/*
 * Marker attribute for properties and fields that holds no data, so code that checks for it can
 * only test whether it is present.
 */
using System;

namespace Alnolor.MGV7.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field)]
    public class IgnoraAtributoExportacaoAttribute : Attribute
    {
        #region Construtores

        /// <summary>
        /// Construtor sem parametro.
        /// </summary>
        public IgnoraAtributoExportacaoAttribute()
        {   }

        #endregion
    }
}
