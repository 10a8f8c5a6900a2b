/*
 * Maps an enum member to an EnumTipoCampoEtiqueta value. The value is held privately and exposed
 * only through the static lookup, which returns null for unmarked members.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class CampoEquivalenteAttribute : Attribute
    {
        private cloud.zalvivik.MGV.Shared.Enum.EnumTipoCampoEtiqueta _campoEquivalente;

        public CampoEquivalenteAttribute(cloud.zalvivik.MGV.Shared.Enum.EnumTipoCampoEtiqueta campoEquivalente)
        {
            DefineCampoEquivalente(campoEquivalente);
        }

        private cloud.zalvivik.MGV.Shared.Enum.EnumTipoCampoEtiqueta ObtemCampoEquivalente()
        {
            return _campoEquivalente;
        }

        private void DefineCampoEquivalente(cloud.zalvivik.MGV.Shared.Enum.EnumTipoCampoEtiqueta campoEquivalente)
        {
            _campoEquivalente = campoEquivalente;
        }

        /// <summary>
        /// GetField feeds straight into GetCustomAttribute with no null check on the field, so
        /// valor must be a declared member. An unmarked member gives a null attribute, which the ?.
        /// turns into a null result.
        /// </summary>
        public static EnumTipoCampoEtiqueta? RecuperaAtributo(System.Enum valor)
        {
            var atributo = valor.GetType()
                .GetField(valor.ToString())
                .GetCustomAttribute<CampoEquivalenteAttribute>();

            return atributo?.ObtemCampoEquivalente();
        }
    }
}
