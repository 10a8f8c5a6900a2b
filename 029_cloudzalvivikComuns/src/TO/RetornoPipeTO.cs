using System;

namespace cloud.zalvivik.comuns.TO
{
    public class RetornoPipeTO
    {
        /// <summary>
        /// The opcode tells the receiver how to read RetornoObjeto.
        /// </summary>
        public Enums.EnumOpcodePipeline OpcodeMensagem { get; set; }
        public int Assinatura { get; set; }
        /// <summary>
        /// Typed as object, so its concrete type is lost after serialization.
        /// </summary>
        public object RetornoObjeto { get; set; }
        /// <summary>
        /// Hash is a fresh Guid per message and is unrelated to the content.
        /// </summary>
        public Guid Hash { get; set; }

        /// <summary>
        /// Método estático responsável por criar uma instância de RetornoPipeTO que contém informações de opcode, assinatura e objeto retornado.
        /// </summary>
        public static RetornoPipeTO MontaObjeto(Enums.EnumOpcodePipeline opcodeMensagem, int assinatura, object retornoObjeto)
        {
            // Every call gets a new Guid, so two messages with equal content still differ.
            Guid hash = Guid.NewGuid();
            return new RetornoPipeTO
            {
                Assinatura = assinatura,
                OpcodeMensagem = opcodeMensagem,
                RetornoObjeto = retornoObjeto,
                Hash = hash
            };
        }
    }
}
