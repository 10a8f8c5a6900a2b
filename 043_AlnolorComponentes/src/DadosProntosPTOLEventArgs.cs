using System.Text;

namespace Alnolor.Componentes
{
    /// <summary>
    /// estrutura PTOL que encapsula o protocolo PTOL 
    /// </summary>
    public struct DadosProntosPTOLEventArgs
    {
        /// <summary>
        /// Null in a default instance. Only the first QtdBytes bytes are meaningful.
        /// </summary>
        private byte[] _dados;
        private int _qtBytes;
        private string _opcode;
        private string _enderecoEmissor;
        private int _handleRemetente;
        private byte[] _dadoOriginal;

        /// <summary>
        /// dado pronto 
        /// </summary>
        public byte[] DadoPronto
        {
            get { return _dados; }
            set { _dados = value; }
        }

        /// <summary>
        /// quantidade de bytes cujo buffer foi preenchido 
        /// </summary>
        public int QtdBytes
        {
            get { return _qtBytes; }
            set { _qtBytes = value; }
        }

        /// <summary>
        /// dado pronto em formato string 
        /// </summary>
        public string DadoProntoAsString
        {
            get 
            {
                System.Text.StringBuilder sb = new StringBuilder();
                for (int m=0; m<this.QtdBytes; m++)
                {
                    sb.Append((char)this.DadoPronto[m]);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// opcode de dado pronto 
        /// </summary>
        public string Opcode
        {
            get { return _opcode; }
            set { _opcode = value; }
        }
        /// <summary>
        /// origem do dado pronto - ip 
        /// </summary>
        public string EnderecoRemetente
        {
            get { return _enderecoEmissor; }
            set { _enderecoEmissor = value; }
        }
        /// <summary>
        /// handle da origem do dado pronto - identificador de socket 
        /// </summary>
        public int HandleRemetente
        {
            get { return _handleRemetente; }
            set { _handleRemetente = value; }
        }

        /// <summary>
        /// Set independently of DadoPronto. It is null unless assigned.
        /// </summary>
        public byte[] DadoOriginal
        {
            get { return _dadoOriginal; }
            set { _dadoOriginal = value; }
        }
    }// FIM DA ESTRUTURA DADOS PRONTOS PTOLEVENTARGS 
} // namespace alnolor componentes 
