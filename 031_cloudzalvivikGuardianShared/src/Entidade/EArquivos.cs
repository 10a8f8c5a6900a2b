/*
 * Holds one stored file as a data object: its content as raw bytes beside a path, a name and a
 * date, plus two optional links and a required PessoaSequencial link. Each property only reads or
 * writes its own private field, with no checks or copying. Codigo, Descricao and Sequencial come
 * from EBase.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EArquivos : EBase
    {
        private string caminho;
        /// <summary>
        /// Arquivo keeps the same array reference it is given, so later changes to that array show
        /// through this property. It reads null until assigned.
        /// </summary>
        private byte[] arquivo;
        private string nome;
        private DateTime data;
        /// <summary>
        /// The two nullable links read null until set, unlike PessoaSequencial, which reads 0 when
        /// never assigned.
        /// </summary>
        private int? motoristaSequencial;
        private int? formatoMensagemDetalheSequencial;
        private int pessoaSequencial;
                      
        public EArquivos() { }
        [System.Runtime.Serialization.DataMember]
        public string Caminho
        {
            get
            {
                return caminho;
            }
            set
            {
                caminho = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public byte[] Arquivo
        {
            get
            {
                return arquivo;
            }
            set
            {
                arquivo = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string Nome
        {
            get
            {
                return nome;
            }
            set
            {
                nome = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int? MotoristaSequenical
        {
            get { return motoristaSequencial; }
            set { motoristaSequencial = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int? FormatoMensagemDetalheSequencial
        {
            get { return formatoMensagemDetalheSequencial; }
            set { formatoMensagemDetalheSequencial = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int PessoaSequencial
        {
            get { return pessoaSequencial; }
            set { pessoaSequencial = value; }
        }
    }
}
