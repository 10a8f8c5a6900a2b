/*
 * Records a client connection's sender address, handle and removal reason, each a plain settable
 * property.
 */
namespace Alnolor.Componentes
{
    /// <summary>
    /// As a struct it is copied on assignment, so edits to a copy don't reach the original;
    /// defaults are null strings and a zero handle.
    /// </summary>
    public struct DadosConexaoEventArgs
    {
        private string _enderecoEmissorCliente;
        private int _handleRemetente;        
        private string _motivoRemocaoCliente;

        public string EnderecoRemetente
        {
            get { return _enderecoEmissorCliente; }
            set { _enderecoEmissorCliente = value; }
        }

        public int HandleRemetente
        {
            get { return _handleRemetente; }
            set { _handleRemetente = value; }
        }

        public string MotivoRemocaoCliente
        {
            get { return _motivoRemocaoCliente; }
            set { _motivoRemocaoCliente = value; }
        }
    } // estrutura dados conexao evt args 
} // namespace alnolor componentes 
