namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Every field is a string, including opcode and tipo, so numeric codes such as 1 travel as
    /// text. dados carries the payload and is ignored on handshake messages.
    /// </summary>
    public class MensagemIoT
    {
        /// <summary>
        /// Identificador Global Único do aplicativo. Sempre SAT.MIT.IoT
        /// </summary>
        public string aplicacao { get; set; }

        /// <summary>
        /// Conteúdo da mensagem. Este campo deve ser ignorado quando o opcode for 1 (Handshake)
        /// Caso a mensagem contenha alguma formatação especial, o JSON deve ser enviado criptografado.
        /// </summary>
        public string dados { get; set; }

        /// <summary>
        /// TAG contendo o código de identificação da SAT.
        /// </summary>
        public string deviceid { get; set; }

        /// <summary>
        /// Tipo da mensagem sendo enviada. Padrão para MIT - 1
        /// </summary>
        public string opcode { get; set; }

        /// <summary>
        /// Tipo de informação contida na mensagem: 1 – Comando, 2 -Log.
        /// </summary>
        public string tipo { get; set; }

        /// <summary>
        /// Versao da mensagem.
        /// </summary>
        public string versao { get; set; }
    }
}
