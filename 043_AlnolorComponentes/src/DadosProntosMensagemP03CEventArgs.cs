namespace Alnolor.Componentes
{
    /// <summary>
    /// mensagem pronta 
    /// </summary>
    public struct DadosProntosMensagemP03CEventArgs
    {
        private string _mensagem;

        /// <summary>
        /// mensagem recebida do sistema ERP 
        /// </summary>
        public string Mensagem
        {
            get { return _mensagem; }
            set { _mensagem = value; }
        }

    } // fim estrutura mensagem p03c
} // namespace alnolor componentes 
