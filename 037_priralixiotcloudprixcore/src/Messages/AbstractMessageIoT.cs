using System;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.Messages
{
    /// <summary>
    /// Classe base que referencia as informações básicas da mensagem para pull/push na fila de mensagens
    /// </summary>
    [Serializable]
    public abstract class AbstractMessageIoT
    {
        //--> {"deviceid":"99999","versao":"V0","aplicacao":"TBGUARDIAN"
        //, "tipo":"NOTIFICACAO","opcode":"", "dados":"{\"codigo\":555,\"mensagem\":\"ERRO\"}"}

        public string aplicacao { get; set; } = string.Empty;

        /// <summary>
        /// Holds the payload already serialized by the data object, so it travels as a JSON string
        /// inside the message.
        /// </summary>
        public string dados { get; set; } = string.Empty;

        public string deviceid { get; set; } = string.Empty;

        public string opcode { get; set; } = string.Empty;

        public string tipo { get; set; } = string.Empty;

        public string versao { get; set; } = string.Empty;

        /// <summary>
        /// Impede que a classe seja instanciada diretamente. De forma que para isto será obrigatória a herança de forma a deixar o Code mais limpo para evitar inconsistência nos cadastros.
        /// </summary>
        protected AbstractMessageIoT()
        {
        }

        /// <summary>
        /// Each subclass fixes versao, tipo and opcode here; the queue consumer routes on these, so
        /// they must stay unchanged for existing message kinds.
        /// </summary>
        public abstract void DefineConteudo(string id, string aplicacao, IDadosMessageIoT dados);

        /// <summary>
        /// Returns an empty payload object of the type matching this message, for filling on the
        /// receiving side.
        /// </summary>
        public abstract IDadosMessageIoT ConstroiObjetoDados();
    }
}
