namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// A communication state of tbEstadoComunicacao (code and description).
    /// </summary>
    public class EstadoComunicacaoTO : AbstractTO
    {
        public string Descricao { get; set; }

        public override string DescricaoTO
        {
            get { return Descricao; }
        }
    }
}
