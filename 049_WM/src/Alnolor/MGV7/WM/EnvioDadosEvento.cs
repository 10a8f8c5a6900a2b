using System;

namespace Alnolor.MGV7.WM
{
    /// <summary>
    /// Resposta a enviar pelo servidor TCP ao cliente de EnderecoIp.
    /// </summary>
    public class EnvioDadosEvento : EventArgs
    {
        public EnvioDadosEvento(string enderecoIp, byte[] dados)
        {
            EnderecoIp = enderecoIp;
            Dados = dados;
        }

        public string EnderecoIp { get; private set; }

        public byte[] Dados { get; private set; }
    }
}
