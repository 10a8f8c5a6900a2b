/*
 * Carries a file for integration calls: its path, raw bytes and name, plus two string codes, each
 * as a plain settable property. The Arquivo setter keeps the array reference it is given, so later
 * changes to that array by the caller show through this object.
 */
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOArquivosIntegracao
    {
        #region [ Atributos ]        
        private string _caminho;            
        /// <summary>
        /// Null until assigned; an empty file and an unset file differ only by null versus a
        /// zero-length array.
        /// </summary>
        private byte[] _arquivo;
        private string _nome;
        private string _pessoaCodigo;
        private string _formatoEmailCodigo;
        #endregion

        #region [ Construtores ]
        public CVOArquivosIntegracao()
        {
        }
        #endregion

        #region [ Propriedades ]

        [DataMember]
        public string Caminho
        {
            set { _caminho = value; }
            get { return _caminho; }
        }

        [DataMember]
        public byte[] Arquivo
        {
            set { _arquivo = value; }
            get { return _arquivo; }
        }

        [DataMember]
        public string Nome
        {
            set { _nome = value; }
            get { return _nome; }
        }

        /// <summary>
        /// Unlike the other properties here, this one carries no DataMember attribute.
        /// </summary>
        public string PessoaCodigo
        {
            set { _pessoaCodigo = value; }
            get { return _pessoaCodigo; }
        }

        [DataMember]
        public string FormatoEmailCodigo
        {
            set { _formatoEmailCodigo = value; }
            get { return _formatoEmailCodigo; }
        }
        #endregion
    }
}
