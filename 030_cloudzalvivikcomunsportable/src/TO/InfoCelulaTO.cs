/*
 * Carries the state of one cell as plain get/set properties: decimal temperatures, a nullable type
 * and lot number, and boolean flags marking which identifying values changed. The class runs no
 * logic. Setting a value never touches its flag, so whoever fills the object must set
 * NumeroSerieAlterou, EnderecoAlterou, VersaoAlterou, TipoAlterou, NumeroLoteAlterou and
 * EnderecoAnterior together with the values they describe.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class InfoCelulaTO
    {
        private long _id;
        private string _numeroSerie;
        private long _idPeriferico;
        private int _endereco;
        private string _versao;
        /// <summary>
        /// Decimal temperatures can hold fractions that the short and uint fields of
        /// InfoCelulaZalvivikTO cannot.
        /// </summary>
        private decimal _temperatura;
        private decimal _temperaturaCelula;
        private decimal _temperaturaPlaca;
        private int _counts;
        private DateTime _ultimaAtualizacao;
        /// <summary>
        /// Tipo and NumeroLote are nullable, so null stays distinct from 0; readers must check
        /// HasValue before using .Value, which throws on null.
        /// </summary>
        private int? _tipo;
        private long? _numeroLote;
        private string _alerta;
        /// <summary>
        /// Each flag defaults to false and is independent of its value field, so a reused instance
        /// keeps old flags until they are reset.
        /// </summary>
        private bool _numeroSerieAlterou;
        private bool _enderecoAlterou;
        private bool _versaoAlterou;
        private bool _tipoAlterou;
        private bool _numeroLoteAlterou;
        /// <summary>
        /// EnderecoAnterior defaults to 0, which cannot be told apart from a real previous address
        /// of 0 unless EnderecoAlterou is also checked.
        /// </summary>
        private int _enderecoAnterior;
        public InfoCelulaTO() { }
        
        public long Id { get { return _id; } set { _id = value; } }
        public string NumeroSerie { get { return _numeroSerie; } set { _numeroSerie = value; } }
        public long IdPeriferico { get { return _idPeriferico; } set { _idPeriferico = value; } }
        public int Endereco { get { return _endereco; } set { _endereco = value; } }
        public string Versao { get { return _versao; } set { _versao = value; } }
        public decimal Temperatura { get { return _temperatura; } set { _temperatura = value; } }
        public decimal TemperaturaCelula { get { return _temperaturaCelula; } set { _temperaturaCelula = value; } }
        public decimal TemperaturaPlaca { get { return _temperaturaPlaca; } set { _temperaturaPlaca = value; } }
        public int Counts { get { return _counts; } set { _counts = value; } }
        public System.DateTime UltimaAtualizacao { get { return _ultimaAtualizacao; } set { _ultimaAtualizacao = value; } }
        public int? Tipo { get { return _tipo; } set { _tipo = value; } }
        public long? NumeroLote { get { return _numeroLote; } set { _numeroLote = value; } }
        public string Alerta { get { return _alerta; } set { _alerta = value; } }
        public bool NumeroSerieAlterou { get { return _numeroSerieAlterou; } set { _numeroSerieAlterou = value; } }
        public bool EnderecoAlterou { get { return _enderecoAlterou; } set { _enderecoAlterou = value; } }
        public bool VersaoAlterou { get { return _versaoAlterou; } set { _versaoAlterou = value; } }
        public bool TipoAlterou { get { return _tipoAlterou; } set { _tipoAlterou = value; } }
        public bool NumeroLoteAlterou { get { return _numeroLoteAlterou; } set { _numeroLoteAlterou = value; } }
        public int EnderecoAnterior { get { return _enderecoAnterior; } set { _enderecoAnterior = value; } }
    }
}
