/*
 * Records a transfer measurement for one scale code: elapsed milliseconds, bytes and characters
 * per second. CaracteresSeg is stored as given, not computed from the other two.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class TaxaTransmissaoBalancaTO: AbstractTO
    {
        
        public int CodBalanca { get; set; }
        public long Milissegundos { get; set; }
        public long Bytes { get; set; }
        public long CaracteresSeg { get; set; }
       
        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
