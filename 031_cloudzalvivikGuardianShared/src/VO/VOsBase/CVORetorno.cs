/*
 * Base return value with an integer error code, zero by default, and a description. Both are
 * virtual, so derived return types can override how they are read or stored.
 */
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.VOsBase
{
    public class CVORetorno
    {
        private int erro;
        private string descricao;

        [DataMember]
        public virtual int Erro
        {
            get { return erro; }
            set { erro = value; }
        }

        [DataMember]
        public virtual string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }
    }
}
