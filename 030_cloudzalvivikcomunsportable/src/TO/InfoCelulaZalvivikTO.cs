/*
 * Holds raw cell readings in narrow types: a byte address, a short temperature, unsigned cell and
 * board temperatures and a non-nullable lot.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class InfoCelulaZalvivikTO
    {
        /// <summary>
        /// A byte holds 0 to 255, so an int address from InfoCelulaTO must be cast explicitly, and
        /// in an unchecked context 256 becomes 0.
        /// </summary>
        private byte _endereco;
        private string _versao;
        private System.DateTime _ultimaAtualizacao;
        private int _counts;
        private string _numeroSerie;
        private short _temperatura;
        private uint _temperaturaCelula;
        private uint _temperaturaPlaca;
        /// <summary>
        /// Lote is not nullable, so an absent lot can only show up as the default 0.
        /// </summary>
        private long _lote;

        public InfoCelulaZalvivikTO() { }
        
        public byte Endereco { get { return _endereco; } set { _endereco = value; } }
        public string Versao { get { return _versao; } set { _versao = value; } }
        public System.DateTime UltimaAtualizacao { get { return _ultimaAtualizacao; } set { _ultimaAtualizacao = value; } }
        public int Counts { get { return _counts; } set { _counts = value; } }
        public string NumeroSerie { get { return _numeroSerie; } set { _numeroSerie = value; } }
        public short Temperatura { get { return _temperatura; } set { _temperatura = value; } }
        public uint TemperaturaCelula { get { return _temperaturaCelula; } set { _temperaturaCelula = value; } }
        public uint TemperaturaPlaca { get { return _temperaturaPlaca; } set { _temperaturaPlaca = value; } }
        public long Lote { get { return _lote; } set { _lote = value; } }
    }
}
