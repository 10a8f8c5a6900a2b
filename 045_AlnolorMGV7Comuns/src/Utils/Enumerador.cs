using System;
using System.ComponentModel;
using System.Reflection;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Leitura dos atributos dos enumeradores (Description e TraducaoTag).
    /// </summary>
    public static class Enumerador
    {
        /// <summary>
        /// Texto do DescriptionAttribute do valor; vazio quando não há.
        /// </summary>
        public static string RecuperaDescricao(Enum valor)
        {
            FieldInfo campo = valor.GetType().GetField(valor.ToString());
            if (campo == null)
            {
                return string.Empty;
            }

            DescriptionAttribute[] atributo = (DescriptionAttribute[])campo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return atributo.Length == 0 ? string.Empty : atributo[0].Description ?? string.Empty;
        }

        /// <summary>
        /// Tag de tradução (TraducaoTagAttribute) do valor, ou null quando não há.
        /// </summary>
        public static int? RecuperaTraducaoTagAttribute(this Enum valor)
        {
            object tag = LeitorAtributo.RecuperaTraducaoTagAttribute(valor);
            return tag == null ? (int?)null : System.Convert.ToInt32(tag);
        }

        /// <summary>
        /// Valor do enumerador cuja tag de tradução é a informada; default(T) quando nenhum tem.
        /// </summary>
        public static T RecuperaEnumeradorPelaTag<T>(int tag) where T : struct
        {
            foreach (T valor in Enum.GetValues(typeof(T)))
            {
                object tagValor = LeitorAtributo.RecuperaTraducaoTagAttribute((Enum)(object)valor);
                if (tagValor != null && Convert.ToInt32(tagValor) == tag)
                {
                    return valor;
                }
            }
            return default(T);
        }
    }
}
