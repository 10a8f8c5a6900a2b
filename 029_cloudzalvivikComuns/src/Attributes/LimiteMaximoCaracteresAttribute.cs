using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Quantidade máxima de caracteres do código.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LimiteMaximoCaracteresAttribute : Attribute
    {
        public LimiteMaximoCaracteresAttribute(int limite)
        {
            Limite = limite;
        }

        public int Limite { get; }
    }
}
