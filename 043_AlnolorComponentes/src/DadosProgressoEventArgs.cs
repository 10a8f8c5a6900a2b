namespace Alnolor.Componentes
{
    /// <summary>
    /// armazena os dados relacionados ao progresso de uma transferencia via serial 
    /// </summary>
    public struct DadosProgressoEventArgs
    {
        private int _progresso;
        private int _total;
        private string _mensagem;
        private int _tentativa;

        /// <summary>
        /// progresso atual de uma transferencia (de 0 até total) 100 % 
        /// </summary>
        public int Progresso
        {
            get { return _progresso; }
            set { _progresso = value; }
        }
        /// <summary>
        /// total da transferencia (numero de trunks / primitivas)
        /// </summary>
        public int Total
        {
            get { return _total; }
            set { _total = value; }
        }
        /// <summary>
        /// referente ao passo da transferencia (pacote x trunk x )
        /// </summary>
        public string MensagemStatus
        {
            get { return _mensagem; }
            set { _mensagem = value; }
        }
        /// <summary>
        /// identificando o numero da tentativa da transferencia  
        /// </summary>
        public int Tentativa
        {
            get { return _tentativa; }
            set { _tentativa = value; }
        }
    }// fim da estrutura de progresso
} // fim do namespace alnolor toolbox 
