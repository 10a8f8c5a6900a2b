using System;

namespace Alnolor.Componentes
{
    public class SpiderMultilinhas : Protocolo
    {
        #region Construtores
        public SpiderMultilinhas()
            : base()
        {
        }
        #endregion

        #region Implementações de Métodos

        /// <summary>
        /// Frame: SOH, STX, six fixed header bytes, text, ETX, then the CRC16 high byte followed by
        /// the low byte. The result is Mensagem.Length + 10 bytes.
        /// </summary>
        public override Int32 GeraMensagem(Byte[] Mensagem, out Byte[] Retorno)
        {
            Int32 tam = 0;

            Retorno = new byte[Mensagem.Length + 10];

            Retorno[tam] = 0x01;
            tam += 1;

            
            Retorno[tam] = 0x02;
            tam += 1;

            
            Retorno[tam] = 0x50;
            tam += 1;

            
            Retorno[tam] = 0x01;
            tam += 1;

            
            Retorno[tam] = 0x01;
            tam += 1;
            
            
            Retorno[tam] = 0xAA;
            tam += 1;

            Retorno[tam] = 0x01;
            tam += 1;

            Buffer.BlockCopy(Mensagem, 0, Retorno, tam, Mensagem.Length);
            tam += Mensagem.Length;

            Retorno[tam] = 0x03;
            tam += 1;

            CRCAlnolor crc = new CRCAlnolor();
            // The CRC covers bytes 0 through the ETX (tam bytes). On little-endian .NET,
            // BitConverter puts the low byte at index 0, so writing CRC[1] first sends the CRC
            // high byte first.
            Byte[] CRC = BitConverter.GetBytes(crc.CalculaCRC16(Retorno, tam));

            //faz a inversão do crc para poder gerar o CRC final
            Retorno[tam] = CRC[1 ];
            tam += 1;

            

            Retorno[tam] = CRC[0];
            tam += 1;

            return tam;
        }
        #endregion
    }
}
