/*
 * Tags enum members with ObrigatorioAttribute and answers, through an extension method on Enum,
 * whether a value carries it, by reflecting on the field named by the value's ToString.
 */
using System;
using System.Reflection;

namespace Alnolor.MGV7.Comunicacao.RedeFast {

    class ObrigatorioAttribute : System.Attribute {
        public static bool RecuperaAtributo(Enum valor) {
            ObrigatorioAttribute[] obrigatorioAtrib = new ObrigatorioAttribute[0];

            // Values with no single matching field, such as undefined numbers or combined flags,
            // give null here and so return false.
            FieldInfo infoTipo = valor.GetType().GetField(valor.ToString());
            if (infoTipo != null)
                obrigatorioAtrib = ((ObrigatorioAttribute[])infoTipo.GetCustomAttributes(typeof(ObrigatorioAttribute), false));

            return (obrigatorioAtrib.Length > 0);
        }
    }

    /// <summary>Whether a row of the RDC 429 nutrition table is marked Obrigatorio.</summary>
    static class ObrigatorioExtensoes {
        public static bool ehInformacaoObrigatoria(this Enum valor) {
            return ObrigatorioAttribute.RecuperaAtributo(valor);
        }
    }
}
