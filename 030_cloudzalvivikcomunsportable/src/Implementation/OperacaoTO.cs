/*
 * Auto-properties for the ticket state, the vehicle's situation at the plant, the three weights as
 * text, the operation type and a tag. ProximoPonto is an integer that reads 0 when unset.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class OperacaoTO
    {
        public OperacaoTO() { }
        public string EstadoTicket { get; set; }
        public string SituacaoVeiculoPlanta { get; set; }
        public string PesoBruto { get; set; }
        public string Tara { get; set; }
        public string PesoLiquido { get; set; }
        public string TipoOperacao { get; set; }
        public int ProximoPonto { get; set; }
        public string Tag { get; set; }
    }
}
