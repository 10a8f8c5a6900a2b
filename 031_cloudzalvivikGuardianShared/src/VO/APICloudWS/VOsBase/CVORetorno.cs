using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsBase
{
    /// <summary>
    /// Base reply with an error code and description. Both are virtual so a derived reply can
    /// override them.
    /// </summary>
    public class CVORetorno
    {
        private int _Erro;
        private string _Descricao;

        public CVORetorno() { }

        /// <summary>
        /// Representa o código da exceção. 
        /// </summary>
        [DataMember]
        public virtual int Erro
        {
            get { return _Erro; }
            set { _Erro = value; }
        }

        /// <summary>
        /// Quando houver exceção, está será a descrição da mesma. 
        /// </summary>
        [DataMember]
        public virtual string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

    }
}
