/*
 * Holds one buffered scale record: the scale number it came from and its message content, both of
 * them mutable.
 */
namespace Alnolor.MGV7.WM
{
    internal class DadosRecebidosWM
    {
        public int Balanca { get; set; }
        public string Mensagem { get; set; }

        public DadosRecebidosWM(int balanca, string mensagem)
        {
            this.Balanca = balanca;
            this.Mensagem = mensagem;
        }
    }
}
