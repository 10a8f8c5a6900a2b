/*
 * Flags an enum field with a boolean. RecuperaAtributo returns that boolean for a given enum
 * value, and returns false when the value has no named field or carries no attribute.
 */
using System;

namespace Alnolor.MGV7.Comuns.Atributos
{
    public class PadraoInternacionalINAttribute : Attribute
    {
        #region GET's & SET's


        public bool _PadraoInternacionalIN { set; get; }
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe que inicializa seus atributos.
        /// </summary>
        /// <param name="PadraoInternacionalIN">.</param>
        public PadraoInternacionalINAttribute(bool PadraoInternacionalIN)
        {
            _PadraoInternacionalIN = PadraoInternacionalIN;
        }
        #endregion
        public static bool RecuperaAtributo(Enum valor)
        {
            // Seeded with a false entry so the final read still answers false when GetField
            // returns null, for example for an undefined numeric enum value.
            var retorno = new PadraoInternacionalINAttribute[] { new PadraoInternacionalINAttribute(false) };

            var info = valor.GetType().GetField(valor.ToString());

            if (info != null)
                retorno = (PadraoInternacionalINAttribute[])info.GetCustomAttributes(typeof(PadraoInternacionalINAttribute), false);

            if (retorno.Length == 0)
                return false;

            return retorno[0]._PadraoInternacionalIN;
        }
    }
}
