/*
 * Defines a message on top of MessageImagemT_V0 that sets fixed version, type and opcode strings
 * for storing an OCR image result. It puts the serialized form of the caller's data object into
 * the payload, and ConstroiObjetoDados supplies an empty DadosMessageImagem_V0 as the data type.
 */
using System;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.Messages;
using priralix.iot.cloud.prix.core.MessagesData;

namespace cloud.zalvivik.Guardian.Shared.IoT
{
    [Serializable]
    public class MessageFotoResultadoOcr_V0 : MessageImagemT_V0
    {
        public MessageFotoResultadoOcr_V0() : base()
        { }

        /// <summary>
        /// Sets the inherited header fields from the arguments and constants before serializing
        /// dados. A null dados therefore throws only after the device id, version, application,
        /// type and opcode are already overwritten.
        /// </summary>
        public override void DefineConteudo(String id, String aplicacao, IDadosMessageIoT dados)
        {
            this.deviceid = id;
            this.versao = "1.0.0";
            this.aplicacao = aplicacao;
            this.tipo = "requestSaveReceiveOCR_IMAGEM";
            this.opcode = "ARMAZENAR_RESULTADO_OCR_IMAGEM";
            this.dados = dados.GeraDadosSerializados();
        }

        /// <summary>
        /// Returns a new, empty instance on each call, so no data object is shared between
        /// messages.
        /// </summary>
        public override IDadosMessageIoT ConstroiObjetoDados()
        {
            return new DadosMessageImagem_V0();
        }
    }
}
