namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Memória RAM aceita por um tipo de balança (tbRamTipoBalanca); DescricaoRam vem do cadastro
    /// de memórias.
    /// </summary>
    public class RamTipoBalancaTO : AbstractTO
    {
        public int CodTipoBalanca { get; set; }

        public int CodRam { get; set; }

        public string DescricaoRam { get; set; } = string.Empty;

        public override string DescricaoTO
        {
            get { return this.DescricaoRam; }
        }
    }
}
