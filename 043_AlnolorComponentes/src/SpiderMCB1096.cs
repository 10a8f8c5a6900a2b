/*
 * Wraps a byte payload as SOH, STX, 0x01, 0x82, length, data, ETX and a checksum built the same
 * way as in SpiderBase; GeraMensagem is left to Protocolo.
 */
using System;

namespace Alnolor.Componentes
{
    public class SpiderMCB1096 : Protocolo
    {
        #region Construtores
        public SpiderMCB1096()
            : base()
        {
        }

        #endregion
        /// <summary>
        /// Retorno is exactly Mensagem.Length + 7 bytes and the return value equals that length;
        /// for example, a 3-byte payload gives 10 bytes.
        /// </summary>
        public Int32 MontaDados(Byte[] Mensagem, out Byte[] Retorno)
        {
            Int32 tam = 0;
            Retorno = new Byte[Mensagem.Length + 7];

            Retorno[tam] = 0x01;
            tam += 0x01;

            Retorno[tam] = 0x02;
            tam += 0x01;

            Retorno[tam] = 0x01;
            tam += 0x01;

            Retorno[tam] = 0x82;
            tam += 0x01;

            // Convert.ToByte throws OverflowException above 255, so a payload can hold at most 255
            // bytes.
            Retorno[tam] = Convert.ToByte(Mensagem.Length);
            tam += 0x01;

            Buffer.BlockCopy(Mensagem, 0, Retorno, tam, Mensagem.Length);
            tam += Mensagem.Length;

            Retorno[tam] = 0x03;
            tam += 0x01;

            // The checksum slot is still zero here. The loop stops at the first 0x03, which is the
            // ETX just written unless the payload itself holds a 0x03.
            Retorno[tam] = CalculaBCC(Retorno);
            tam += 0x01;

            return tam;
        }

        #region Métodos Privados

        private Byte CalculaBCC(Byte[] mensagem)
        {
            Int32 valBCSSssC = 0x00;

            for (Int32 i = 0x01; i < mensagem.Length; i++)
            {
                valBCSSssC = ((mensagem[i] ^ valBCSSssC) << 1) & 0xff;

                if (mensagem[i].Equals(0x03))
                    break;
            }
            return (Byte)valBCSSssC;
        }

        #endregion

        #region Implementações de Métodos

        public override Int32 GeraMensagem(Byte[] Mensagem, out Byte[] Retorno)
        {
            return base.GeraMensagem(Mensagem, out Retorno);
        }

        #endregion
    }
}
