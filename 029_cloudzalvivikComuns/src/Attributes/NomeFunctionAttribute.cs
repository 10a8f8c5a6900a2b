using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Nome da function que atende o item.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class NomeFunctionAttribute : Attribute
    {
        public NomeFunctionAttribute(string nome)
        {
            Nome = nome;
        }

        public string Nome { get; }
    }
}
