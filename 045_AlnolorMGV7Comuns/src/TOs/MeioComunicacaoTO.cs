namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Meio de comunicação com a balança (tbMeioComunicacao).
    /// </summary>
    public class MeioComunicacaoTO : AbstractTO
    {
        public string Descricao { get; set; } = string.Empty;

        public override string DescricaoTO
        {
            get { return this.Descricao; }
        }
    }
}
