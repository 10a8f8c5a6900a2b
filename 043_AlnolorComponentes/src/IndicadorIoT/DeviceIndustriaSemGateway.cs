/*
 * Builds base64 payloads for the IoT device and decodes its base64 replies. Outgoing content comes
 * from DeviceIndustriaIoTHelper under a one-character opcode, and the resulting byte arrays are
 * concatenated and encoded. Incoming text is base64-decoded, framed by PPrix, decrypted, expanded
 * by a caller-supplied delegate and deserialized as IoTMsg.
 */
namespace Alnolor.Componentes.IndicadorIoT
{
    using System;
    using System.Linq;
    using Helpers;
    using Newtonsoft.Json;

    public static class DeviceIndustriaSemGateway
    {
        #region Methods

        /// <summary>
        /// Receives the decrypted bytes and the size parsed from the reply's first five characters,
        /// and returns the JSON text to deserialize.
        /// </summary>
        public delegate string ObtemMensagemDescompactadaDelegate(byte[] mensagem, UInt64 tamanho);

        public static string PreparaEnvioAtivacaoIoT(string parametrosAtivacao)
        {
            var parametrosParaEnvio = DeviceIndustriaIoTHelper.MontaMensagemPorOpcode('L', DeviceIndustriaIoTHelper.MontaMensagemAtivacaoIoT(parametrosAtivacao));

            // SelectMany joins the arrays in order into one buffer before encoding.
            return Convert.ToBase64String(parametrosParaEnvio.SelectMany(p => p).ToArray());
        }

        public static string PreparaEnvioTempos(int intervaloEntreEnvioPeso, int intervaloPesoRealTime, int invervaloPesoEstavel, int maxTempoKeepAlive)
        {
            var parametrosParaEnvio = DeviceIndustriaIoTHelper.MontaMensagemPorOpcode('T', DeviceIndustriaIoTHelper.MontaMensagemTempos(intervaloEntreEnvioPeso, intervaloPesoRealTime, invervaloPesoEstavel, maxTempoKeepAlive));

            return Convert.ToBase64String(parametrosParaEnvio.SelectMany(p => p).ToArray());
        }

        public static IoTMsg DecriptografaBase64PPrix(string msgCriptografada, ObtemMensagemDescompactadaDelegate obtemMensagemDescompactada)
        {
            var preProcessamento = new PPrix();
            var paramsDecode = Convert.FromBase64String(msgCriptografada);
            var confirmacao = preProcessamento.TrataDadosSemGateway(paramsDecode);
            var msgConfirmacao = confirmacao.DadoProntoAsString;

            // The layout is five digit characters, then a 4-byte CRC read with BitConverter in
            // machine byte order, then the encrypted body. With Tamanho 100, the body starts at
            // offset 9 and is 91 bytes long.
            var index = 0;
            string digitosConversao = msgConfirmacao.Substring(index, 5);
            index += 5;

            int crcRecebido = BitConverter.ToInt32(confirmacao.Mensagem, index);
            index += 4;

            var msgDescriptografada = DeviceIndustriaIoTHelper.RetiraCriptografiaByteArray(confirmacao.Mensagem, index, confirmacao.Tamanho - index);

            // Non-digit characters in the first five throw a FormatException from
            // Convert.ToUInt64.
            return JsonConvert.DeserializeObject<IoTMsg>(obtemMensagemDescompactada(msgDescriptografada, Convert.ToUInt64(digitosConversao)));
        }

        #endregion Methods
    }
}
