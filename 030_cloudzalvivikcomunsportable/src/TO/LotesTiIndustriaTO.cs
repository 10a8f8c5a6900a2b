/*
 * Maps one lot record to and from JSON through Newtonsoft.Json. Each property is bound to the
 * short key given in its JsonProperty attribute rather than its C# name, for example CodLote to
 * clote and Nummen to vclasse.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class LotesTiIndustriaTO
    {
        private int _sequencialNoBanco;
        [JsonProperty(PropertyName = "sequencialNoBanco")]
        public int SequencialNoBanco
        {
            get { return _sequencialNoBanco; }
            set { _sequencialNoBanco = value; }
        }

        private int _codLote;
        [JsonProperty(PropertyName = "clote")]
        public int CodLote
        {
            get { return _codLote; }
            set { _codLote = value; }
        }

        private string _descricao;
        [JsonProperty(PropertyName = "dlote")]
        public string Descricao
        {
            // The getter turns a null field into string.Empty. A missing or null dlote key
            // therefore reads as "", and because Newtonsoft serializes through the getter, it is
            // written back as "" rather than null. Infgen below does the same.
            get { return _descricao ?? string.Empty; }
            set { _descricao = value; }
        }

        private string _infgen;
        [JsonProperty(PropertyName = "infgen")]
        public string Infgen
        {
            get { return _infgen ?? string.Empty; }
            set { _infgen = value; }
        }

        /// <summary>
        /// Itverde and ItAmarelo are plain ints and stay 0 when their keys are absent from the
        /// JSON.
        /// </summary>
        private int _itverde;
        [JsonProperty(PropertyName = "itvd")]
        public int Itverde
        {
            get { return _itverde; }
            set { _itverde = value; }
        }
        private int _itAmarelo;
        [JsonProperty(PropertyName = "itam")]
        public int ItAmarelo
        {
            get { return _itAmarelo; }
            set { _itAmarelo = value; }
        }

        private int _nummen;
        [JsonProperty(PropertyName = "vclasse")]
        public int Nummen
        {
            get { return _nummen; }
            set { _nummen = value; }
        }
    }
}
