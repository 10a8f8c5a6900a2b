/*
 * Holds whether a message limit has been reached and a message text, on the AbstractSerializavel
 * base. The setters store a value only when it differs.
 */
using cloud.zalvivik.comuns.Interfaces;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace cloud.zalvivik.comuns.Implementation
{
    public class LimiteMensagens : AbstractSerializavel<LimiteMensagens>
    {
        public LimiteMensagens()
        {

        }

        private bool limiteAtingido;
        /// <summary>
        /// The public property names atingiuLimite and mensagem are lowercase and differ from their
        /// fields limiteAtingido and textoMensagem. Code that uses these properties must match
        /// those exact names.
        /// </summary>
        public bool atingiuLimite
        {
            get
            {
                return this.limiteAtingido;
            }
            set
            {
                if (this.limiteAtingido != value)
                {
                    this.limiteAtingido = value;
                }
            }
        }

        private string textoMensagem;
        public string mensagem
        {
            get
            {
                return this.textoMensagem;
            }
            set
            {
                if (this.textoMensagem != value)
                {
                    this.textoMensagem = value;
                }
            }
        }
    }
}
