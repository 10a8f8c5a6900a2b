/*
 * Stores a file name on a type and returns it, or null when the type lacks the attribute.
 */
using System;

namespace cloud.zalvivik.comuns.Attributes
{
    public class ArquivoAssociadoAttribute : Attribute
    {
        public ArquivoAssociadoAttribute(string nome)
        {
            Nome = nome;
        }

        public string Nome { get; set; }

        public static string RecuperaAttribute(Type tipo)
        {
            // This overload also searches base classes, so a derived type inherits its ancestor's
            // file name unless it declares its own.
            var atributo = (ArquivoAssociadoAttribute)GetCustomAttribute(tipo, typeof(ArquivoAssociadoAttribute));
            if (atributo == null)
            {
                return null;
            }
            return atributo.Nome;
        }
    }
}
