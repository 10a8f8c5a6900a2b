using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Quantidade de caracteres que o campo ocupa no código.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class QuantidadeCaracteresAttribute : Attribute
    {
        public QuantidadeCaracteresAttribute(int quantidade)
        {
            Quantidade = quantidade;
        }

        public int Quantidade { get; }

        /// <summary>
        /// Quantidade declarada no membro do enum; 0 quando não há atributo.
        /// </summary>
        public static int RecuperaAtributo(Enum valor)
        {
            FieldInfo campo = valor.GetType().GetField(valor.ToString());
            var atributo = campo?.GetCustomAttribute<QuantidadeCaracteresAttribute>(false);
            return atributo?.Quantidade ?? 0;
        }
    }
}
