namespace Alnolor.Componentes
{
    /// <summary>
    /// Uma mensagem da caixa POP3: número, tamanho em bytes, se já foi baixada e o texto baixado.
    /// </summary>
    public class POP3Message
    {
        public int number;
        public int bytes;
        public bool retrieved;
        public string message = string.Empty;
    }
}
