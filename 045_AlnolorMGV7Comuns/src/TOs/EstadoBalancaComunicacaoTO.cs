namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Estado de uma balança de uma comunicação, como exibido: versão, números de carga,
    /// código do estado e o texto traduzido.
    /// </summary>
    public class EstadoBalancaComunicacaoTO : AbstractTO
    {
        public override string DescricaoTO { get { return Codigo; } }

        public string CodigoBalanca { get; set; }

        public string VersaoBalanca { get; set; }

        public string NCargaBalanca { get; set; }

        public string NCargaPrograma { get; set; }

        public string EstadoBalanca { get; set; }

        public string Status { get; set; }
    }
}
