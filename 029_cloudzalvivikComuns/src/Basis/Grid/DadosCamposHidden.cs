/*
 * Holds one name/value pair for a hidden form field, kept in PesquisaViewModel.ListaCamposHidden.
 * The setters store values unchanged, so null names or values pass through without a check.
 */
namespace cloud.zalvivik.comuns.Basis.Grid
{
    public class DadosCamposHidden
    {
        private string _nomeDoCampo;
        private string _valorCampo;

        public DadosCamposHidden()
        {
            
        }
        public DadosCamposHidden(string nomeCampo, string valorCampo)
        {
            NomeDoCampo = nomeCampo;
            ValorCampo = valorCampo;
        }
        public string NomeDoCampo
        {
            get { return _nomeDoCampo; }
            set { _nomeDoCampo = value; }
        }

        public string ValorCampo
        {
            get { return _valorCampo; }
            set { _valorCampo = value; }
        }
    }
}
