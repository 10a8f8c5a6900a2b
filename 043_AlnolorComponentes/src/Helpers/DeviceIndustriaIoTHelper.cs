/*
 * Builds the payloads and framed messages exchanged with an IoT device. Fixed-layout payloads are
 * built from strings and integers. MontaMensagemPorOpcode encrypts a payload and frames it under
 * an opcode, and RetiraCriptografiaByteArray decrypts a received slice with the same key.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Alnolor.Componentes.Helpers
{
    public static class DeviceIndustriaIoTHelper
    {
        #region DeviceMessageHandlerHelper
        /// <summary>
        /// The payload is encrypted, wrapped with the opcode in a PPrixDataEnvio, and returned as
        /// the list of byte arrays PPrix.PreparaMensagem produces. If encryption fails, an
        /// exception is thrown instead.
        /// </summary>
        public static List<byte[]> MontaMensagemPorOpcode(Char opcode, Byte[] msg)
        {
            Criptografia cripto = new Criptografia();
            cripto.Chave = "PLACEHOLDER_CHAVE";
            cripto.DadoOperacao = msg;

            if (cripto.Criptografa())
            {
                PPrixDataEnvio mensagem = new PPrixDataEnvio();
                PPrix prix = new PPrix();
                mensagem.AdicionaEmMensagem(cripto.ResultadoOperacao);
                mensagem.Opcode = (byte)opcode;
                return prix.PreparaMensagem(mensagem);
            }
            else
                throw new Exception("Erro na criptografia");
        }
        public static byte[] MontaMensagemConfiguracao(string deviceId, string sharedKey, string deviceIdPai)
        {
            // The layout is 131 bytes: parent id at offset 0, device id at 33, shared key at 66.
            // Null or empty fields leave their slot zeroed. Each converted string must fit its
            // slot, because nothing truncates it.
            byte[] retorno = new byte[33 + 33 + 65]; // deviceIdPai + deviceId + SharedKey
            int indice = 0;

            if (!String.IsNullOrEmpty(deviceIdPai))
            {
                byte[] listaBytes = Metodos.ConvertStringToByteList(deviceIdPai);
                Buffer.BlockCopy(listaBytes, 0, retorno, indice, listaBytes.Length);
            }
            indice += 33;

            if (!String.IsNullOrEmpty(deviceId))
            {
                byte[] listaBytes = Metodos.ConvertStringToByteList(deviceId);
                Buffer.BlockCopy(listaBytes, 0, retorno, indice, listaBytes.Length);
            }
            indice += 33;

            if (!String.IsNullOrEmpty(sharedKey))
            {
                byte[] listaBytes = Metodos.ConvertStringToByteList(sharedKey);
                Buffer.BlockCopy(listaBytes, 0, retorno, indice, listaBytes.Length);
            }

            return retorno;
        }
        public static byte[] MontaMensagemAtivacaoIoT(string parametrosAtivacaoMsgIoT)
        {
            byte[] retorno = new byte[parametrosAtivacaoMsgIoT.Length];
            int indice = 0;

            foreach (var simbolo in parametrosAtivacaoMsgIoT)
            {
                // Each character is shifted down by '0', so "102" becomes {1,0,2}. Non-digits
                // still produce a byte, for example 'A' gives 0x11. A null argument throws.
                retorno[indice] = (byte)(simbolo - 0x30); // 0x30 = '0'
                indice++;
            }
            return retorno;
        }
        public static byte[] MontaMensagemTempos(int intervaloEntreEnvioPeso, int intervaloPesoRealTime, int invervaloPesoEstavel, int maxTempoKeepAlive)
        {
            byte[] retorno = new byte[16]; 
            int indice = 0;

            // The four values sit at offsets 0, 4, 8 and 12 in BitConverter's native byte order.
            // On a little-endian machine, 1000 becomes E8 03 00 00.
            Buffer.BlockCopy(BitConverter.GetBytes(intervaloEntreEnvioPeso), 0, retorno, indice, 4);
            indice += 4;

            Buffer.BlockCopy(BitConverter.GetBytes(intervaloPesoRealTime), 0, retorno, indice, 4);
            indice += 4;

            Buffer.BlockCopy(BitConverter.GetBytes(invervaloPesoEstavel), 0, retorno, indice, 4);
            indice += 4;

            Buffer.BlockCopy(BitConverter.GetBytes(maxTempoKeepAlive), 0, retorno, indice, 4);

            return retorno;
        }
        public static byte[] MontaMensagemPedidoDeAcao(int idAlvo, int idPedido)
        {
            byte[] retorno = new byte[8];
            int indice = 0;

            // The target id goes at offset 0 and the request id at offset 4, in native byte order.
            Buffer.BlockCopy(BitConverter.GetBytes(idAlvo), 0, retorno, indice, 4);
            indice += 4;

            Buffer.BlockCopy(BitConverter.GetBytes(idPedido), 0, retorno, indice, 4);

            return retorno;
        }
        public static Byte[] RetiraCriptografiaByteArray(byte[] dado, int indice, int tamanho)
        {
            Criptografia mensagemRadio = new Criptografia();
            mensagemRadio.Chave = "PLACEHOLDER_CHAVE";
            mensagemRadio.DadoOperacao = new byte[tamanho];
            // Copies tamanho bytes starting at indice, so indice + tamanho must not exceed
            // dado.Length. The decrypted result is returned without checking Descriptografa's
            // outcome.
            Buffer.BlockCopy(dado, indice, mensagemRadio.DadoOperacao, 0, tamanho);
            mensagemRadio.Descriptografa();
            return mensagemRadio.ResultadoOperacao;
        }

        #endregion
    }
}
