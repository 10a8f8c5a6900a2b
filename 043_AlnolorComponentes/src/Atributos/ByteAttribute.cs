/*
 * Attribute for any target that carries a byte array; LeitorAtributo.RecuperaByteAttribute reads
 * it back from enum members.
 */
using System;

namespace Alnolor.Componentes.Atributos
{
    [AttributeUsage(AttributeTargets.All)]
    public class ByteAttribute : Attribute
    {
        private byte[] _dados;

        public ByteAttribute(params byte[] dados)
        {
            Dados = dados;
        }

        public byte[] Dados
        {
            get { return _dados; }
            set { _dados = value; }
        }
    }
}
