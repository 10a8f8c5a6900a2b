namespace Alnolor.Componentes
{
    /// <summary>
    /// Dados do protocolo ARM 
    /// </summary>
    public struct DadosProtocoloARM
    {
        private byte[] _dados;
        private int _qtBytes;
        private string _opcode;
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
        /// opcode de dado pronto 
        /// </summary>
        public string Opcode
        {
            get { return _opcode; }
            set { _opcode = value; }
        }

    }// fim da estrutura dados protocolo arm 

} // namespace alnolor componentes 
