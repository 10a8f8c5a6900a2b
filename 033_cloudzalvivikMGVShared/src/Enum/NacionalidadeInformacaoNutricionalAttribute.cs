/*
 * Tags enum members with a nationality and reads it back by reflection, so code holding an enum
 * value can learn its nationality, falling back to Brasileiro.
 */
using System;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public class NacionalidadeInformacaoNutricionalAttribute : Attribute
    {

        public NacionalidadeInformacaoNutricionalAttribute(EnumNacionalidadeInformacaoNutricional nacionalidade)
        {
            this.Nacionalidade = nacionalidade;
        }

        private EnumNacionalidadeInformacaoNutricional _nacionalidade;
        public EnumNacionalidadeInformacaoNutricional Nacionalidade { get { return _nacionalidade; } set { _nacionalidade = value; } }

        /// <summary>
        /// Returns the first matching attribute on the value's field. An untagged member yields an
        /// empty array, and a value with no named field (flags combination or undefined number)
        /// keeps the seeded array, so both cases return Brasileiro.
        /// </summary>
        public static EnumNacionalidadeInformacaoNutricional RecuperaAtributo(System.Enum valor)
        {
            var atributoArray = new[] { new NacionalidadeInformacaoNutricionalAttribute(EnumNacionalidadeInformacaoNutricional.Brasileiro) };

            var fi = valor.GetType().GetField(valor.ToString());
            if (fi != null)
                atributoArray = (NacionalidadeInformacaoNutricionalAttribute[])fi.GetCustomAttributes(typeof(NacionalidadeInformacaoNutricionalAttribute), false);

            if (atributoArray.Length == 0)
                return EnumNacionalidadeInformacaoNutricional.Brasileiro;
            else
                return atributoArray[0].Nacionalidade;
        }
    }
}
