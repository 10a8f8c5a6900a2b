/*
 * Pairs a text with a value as an extra printable field; both are stored as object, but the
 * constructor takes the text as a string.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class CamposAdicionaisTraduzidoImpressorTO
    {
        private object FTexto;
        private object FValor;
        
        public object Texto
        {
            get { return FTexto; }
            set { FTexto = value; }
        }
        
        public object Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }
        
        public CamposAdicionaisTraduzidoImpressorTO(string texto, object valor)
        {
            this.Texto = texto;
            this.Valor = valor;
        }
    }
}
