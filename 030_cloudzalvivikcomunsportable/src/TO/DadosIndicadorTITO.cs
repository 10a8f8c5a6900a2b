/*
 * Groups one indicator reading: bruto, tara and liquido as strings, a set of int status values,
 * the string monit and a list of DadosCelulaTITO entries. Each property only reads or writes its
 * backing field, so no conversion links the string readings to each other or to the ints, and a
 * caller that needs arithmetic must parse the strings itself. Most property names are lower camel
 * case, while RstCellIndic, NumErrCel and ErrCountNegCel start upper case; a name-based serializer
 * writes each name exactly as declared.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    
    
    public class DadosIndicadorTITO {
        
        /// <summary>
        /// bruto, tara and liquido are strings, so a value like "12.5" is kept as text with
        /// whatever decimal separator the source used; null and an empty string stay distinct.
        /// </summary>
        private string brutoField;
        
        private string taraField;
        
        private string liquidoField;
        
        /// <summary>
        /// These ints read 0 when never set, so a zero cannot be told apart from a value that was
        /// never supplied.
        /// </summary>
        private int sobrecField;
        
        private int capIniField;
        
        private int expField;
        
        private int tarMField;
        
        private int netfField;
        
        private int motionField;
        
        private int lMinorsIncField;
        
        private int lAzrPwrField;
        
        private int lAzrField;
        
        private string monitField;
        
        private int rstCellIndicField;
        
        private int tpErrCelField;
        
        private int numErrCelField;
        
        private int errCountNegCelField;
        
        /// <summary>
        /// The constructor creates no list, so this starts null; code that iterates Celulas must
        /// check for null or assign a list first.
        /// </summary>
        private System.Collections.Generic.List<DadosCelulaTITO> celulasField;

        public DadosIndicadorTITO() {
        }
        
        public string bruto {
            get {
                return this.brutoField;
            }
            set {
                this.brutoField = value;
            }
        }
        
        public string tara {
            get {
                return this.taraField;
            }
            set {
                this.taraField = value;
            }
        }
        
        public string liquido {
            get {
                return this.liquidoField;
            }
            set {
                this.liquidoField = value;
            }
        }
        
        public int sobrec {
            get {
                return this.sobrecField;
            }
            set {
                this.sobrecField = value;
            }
        }
        
        public int capIni {
            get {
                return this.capIniField;
            }
            set {
                this.capIniField = value;
            }
        }
        
        public int exp {
            get {
                return this.expField;
            }
            set {
                this.expField = value;
            }
        }
        
        public int tarM {
            get {
                return this.tarMField;
            }
            set {
                this.tarMField = value;
            }
        }
        
        public int netf {
            get {
                return this.netfField;
            }
            set {
                this.netfField = value;
            }
        }
        
        public int motion {
            get {
                return this.motionField;
            }
            set {
                this.motionField = value;
            }
        }
        
        public int lMinorsInc {
            get {
                return this.lMinorsIncField;
            }
            set {
                this.lMinorsIncField = value;
            }
        }
        
        public int lAzrPwr {
            get {
                return this.lAzrPwrField;
            }
            set {
                this.lAzrPwrField = value;
            }
        }
        
        public int lAzr {
            get {
                return this.lAzrField;
            }
            set {
                this.lAzrField = value;
            }
        }
        
        public string monit {
            get {
                return this.monitField;
            }
            set {
                this.monitField = value;
            }
        }
        
        /// <summary>
        /// This capitalised name differs from the lower-case members above it; renaming it changes
        /// the key any name-based serializer writes.
        /// </summary>
        public int RstCellIndic {
            get {
                return this.rstCellIndicField;
            }
            set {
                this.rstCellIndicField = value;
            }
        }
        
        public int tpErrCel {
            get {
                return this.tpErrCelField;
            }
            set {
                this.tpErrCelField = value;
            }
        }
        
        public int NumErrCel {
            get {
                return this.numErrCelField;
            }
            set {
                this.numErrCelField = value;
            }
        }
        
        public int ErrCountNegCel {
            get {
                return this.errCountNegCelField;
            }
            set {
                this.errCountNegCelField = value;
            }
        }
        
        /// <summary>
        /// The getter returns the same list instance that was set, so the caller and this object
        /// share it, and changes made through either are visible to both.
        /// </summary>
        public System.Collections.Generic.List<DadosCelulaTITO> Celulas {
            get {
                return this.celulasField;
            }
            set {
                this.celulasField = value;
            }
        }
    }
}
