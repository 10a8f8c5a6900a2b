/*
 * Field attribute holding one boolean, set by its constructor and still writable afterwards
 * through the public setter.
 */
using System;


namespace	Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class EnvioNaConfiguracao : Attribute
    {
        public bool EnviadoNaConfiguracao { get; set; }

        public EnvioNaConfiguracao(bool valor)
        {
            EnviadoNaConfiguracao = valor;
        }
    }
 
}
