using System;
using System.Reflection;

namespace cloud.zalvivik.MGV.Shared.Attributes
{
    /// <summary>
    /// Define se determinado Padrão da Informação Nutricional (IN) segue ou não o Padrão Internacional
    /// de Informação Nutricional definido na Resolução GMC RES. Nº 46/03.R
    /// </summary>
    public class PadraoInternacionalINAttribute : Attribute
    {
        /// <summary>
        /// Indica se o padrão segue o Padrão Internacional de Informação Nutricional.
        /// </summary>
        public bool _PadraoInternacionalIN { get; set; }

        /// <summary>
        /// Construtor do atributo.
        /// </summary>
        /// <param name="PadraoInternacionalIN"></param>
        public PadraoInternacionalINAttribute(bool PadraoInternacionalIN)
        {
            _PadraoInternacionalIN = PadraoInternacionalIN;
        }
        public static bool RecuperaAtributo(System.Enum valor)
        {
            PadraoInternacionalINAttribute[] attributes = new PadraoInternacionalINAttribute[0];

            // Values outside the enum, such as 0 here in the nutrition layouts, have no matching
            // field and fall through to false.
            FieldInfo fi = valor.GetType().GetField(valor.ToString());
            if (fi != null)
            {
                attributes = (PadraoInternacionalINAttribute[])fi.GetCustomAttributes(typeof(PadraoInternacionalINAttribute), false);
            }

            if (attributes.Length == 0)
                return false;

            // Absence of the attribute returns false, so a new layout member left unmarked is
            // treated as not following the international standard.
            return attributes[0]._PadraoInternacionalIN;
        }
    }
}
