using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Valor diário de referência do nutriente, base do %VD da informação nutricional.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class INValorDiarioAttribute : Attribute
    {
        public INValorDiarioAttribute(double valorDiario)
        {
            ValorDiario = valorDiario;
        }

        public double ValorDiario { get; }

        /// <summary>
        /// Valor diário declarado no membro do enum; -1 quando não há atributo.
        /// </summary>
        public static double RecuperaAtributo(Enum valor)
        {
            FieldInfo campo = valor.GetType().GetField(valor.ToString());
            var atributo = campo?.GetCustomAttribute<INValorDiarioAttribute>(false);
            return atributo?.ValorDiario ?? -1;
        }
    }
}
