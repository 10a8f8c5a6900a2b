/*
 * Progress update for communication with one scale: its number and configuration string, the
 * communication state, a percentage, the attempt count, and the bytes moved and milliseconds
 * spent, the last two stored as long.
 */
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class AtualizacaoComunicacao
    {
        public AtualizacaoComunicacao()
        {
        }

        int tb;
        public int Balanca
        {
            get { return this.tb; }
            set { this.tb = value; }
        }
        string tc;
        public string ConfiguracaoBalanca
        {
            get { return this.tc; }
            set { this.tc = value; }
        }
        EstadoComunicacaoBalancaEnumTemp td;
        public EstadoComunicacaoBalancaEnumTemp Estado
        {
            get { return this.td; }
            set { this.td = value; }
        }
        /// <summary>
        /// A plain int; nothing in this class limits it to the range 0 through 100.
        /// </summary>
        int te;
        public int Porcentagem
        {
            get { return this.te; }
            set { this.te = value; }
        }
        int tf;
        public int Tentativa
        {
            get { return this.tf; }
            set { this.tf = value; }
        }
        /// <summary>
        /// Stored as long so that byte and millisecond totals can go past the int range.
        /// </summary>
        long tg;
        public long QuantidadeBytes
        {
            get { return this.tg; }
            set { this.tg = value; }
        }
        long th;
        public long QuantidadeMilissegundos
        {
            get { return this.th; }
            set { this.th = value; }
        }
    }
}
