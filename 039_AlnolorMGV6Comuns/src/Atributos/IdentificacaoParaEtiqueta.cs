/*
 * Attribute, usable on any target, that tags it with one identifying character passed to the
 * constructor.
 */
using System;

namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.All)]
    public class IdentificacaoParaEtiqueta : Attribute
    {
        public char Identificacao { get; set; }

        public IdentificacaoParaEtiqueta(char identificacao)
        {
            Identificacao = identificacao;
        }
    }
}
