/*
 * Holds one cell's readings: a byte Endereco, a Versao string, an UltimaAtualizacao DateTime, a
 * serial number string, int counts with their initial value, temperatures in three integer types
 * with an initial value, and int Status and ErroADC codes. Each property is a plain get/set, so
 * the allowed ranges come only from the field types.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    using System;
    
    
    public class InfoCelulaBurnInTO {
        
        /// <summary>
        /// byte limits Endereco to 0 through 255; code assigning an int must cast, and in an
        /// unchecked context 256 wraps to 0.
        /// </summary>
        private byte enderecoField;
        
        private string versaoField;
        
        private System.DateTime ultimaAtualizacaoField;
        
        /// <summary>
        /// Counts and CountsInicial share the int type, so they can be compared or subtracted
        /// directly; both read 0 until set.
        /// </summary>
        private int countsField;
        
        private string numeroSerieField;
        
        /// <summary>
        /// Temperatura and TemperaturaInicial are signed shorts spanning -32768 to 32767;
        /// subtracting one from the other promotes the result to int, so 300 minus -300 gives 600
        /// without overflow.
        /// </summary>
        private short temperaturaField;
        
        /// <summary>
        /// TemperaturaCelula and TemperaturaPlaca are uint, so they cannot hold negatives; an
        /// unchecked cast of -1 stores 4294967295.
        /// </summary>
        private uint temperaturaCelulaField;
        
        private uint temperaturaPlacaField;
        
        private int countsInicialField;
        
        private short temperaturaInicialField;
        
        private int statusField;
        
        private int erroADCField;
        
        public InfoCelulaBurnInTO() {
        }
        
        public byte Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        public string Versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
        
        public System.DateTime UltimaAtualizacao {
            get {
                return this.ultimaAtualizacaoField;
            }
            set {
                this.ultimaAtualizacaoField = value;
            }
        }
        
        public int Counts {
            get {
                return this.countsField;
            }
            set {
                this.countsField = value;
            }
        }
        
        public string NumeroSerie {
            get {
                return this.numeroSerieField;
            }
            set {
                this.numeroSerieField = value;
            }
        }
        
        public short Temperatura {
            get {
                return this.temperaturaField;
            }
            set {
                this.temperaturaField = value;
            }
        }
        
        public uint TemperaturaCelula {
            get {
                return this.temperaturaCelulaField;
            }
            set {
                this.temperaturaCelulaField = value;
            }
        }
        
        public uint TemperaturaPlaca {
            get {
                return this.temperaturaPlacaField;
            }
            set {
                this.temperaturaPlacaField = value;
            }
        }
        
        public int CountsInicial {
            get {
                return this.countsInicialField;
            }
            set {
                this.countsInicialField = value;
            }
        }
        
        public short TemperaturaInicial {
            get {
                return this.temperaturaInicialField;
            }
            set {
                this.temperaturaInicialField = value;
            }
        }
        
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public int ErroADC {
            get {
                return this.erroADCField;
            }
            set {
                this.erroADCField = value;
            }
        }
    }
}
