namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Estado de comunicação de balança (tbEstadoComunicacaoBalanca).
    /// </summary>
    public class EstadoComunicacaoBalancaTO : AbstractTO
    {
        public string Descricao { get; set; } = string.Empty;

        public override string DescricaoTO
        {
            get { return this.Descricao; }
        }
    }
}
