/*
 * Holds an error message string, MensagemErro, which stays null until a caller sets it.
 */
namespace Alnolor.Componentes
{
    public class DadosErroImpressoraHitachiArgs
    {
        public DadosErroImpressoraHitachiArgs()
        {
        
        }

        string _mensagemErro;

        public string MensagemErro
        {
            get { return _mensagemErro; }
            set { _mensagemErro = value; }
        }

    
    }
}
