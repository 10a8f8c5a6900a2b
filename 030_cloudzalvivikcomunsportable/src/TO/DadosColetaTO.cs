/*
 * Carries one collection entry: integer keys and sequence numbers, creation and last-change
 * timestamps, and string fields for the collected payload, a vehicle plate and an email address.
 * Every property passes straight through to its backing field, with no validation, trimming or
 * format check, so whatever a caller or deserializer puts in comes back unchanged. After the
 * parameterless constructor, ints read 0, DateTimes read DateTime.MinValue and strings read null.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    using System;
    
    
    public class DadosColetaTO {
        
        private int idField;
        
        private string codigoTimeStampColetaField;
        
        private int sequencialField;
        
        /// <summary>
        /// The field and property are spelled FomularioColeta as they stand, so any name-based
        /// mapping must use that exact spelling.
        /// </summary>
        private int fomularioColetaSequencialField;
        
        private int assinaturaSequencialField;
        
        private System.DateTime dataCriacaoField;
        
        private System.DateTime dataUltimaAlteracaoField;
        
        /// <summary>
        /// DadosColeta is held as one opaque string; nothing here parses it or gives it structure.
        /// </summary>
        private string dadosColetaField;
        
        private string placaVeiculoField;
        
        private string emailNoteiroField;
        
        public DadosColetaTO() {
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// The timestamp code is kept as a string, not a DateTime, so setting it involves no date
        /// parsing.
        /// </summary>
        public string CodigoTimeStampColeta {
            get {
                return this.codigoTimeStampColetaField;
            }
            set {
                this.codigoTimeStampColetaField = value;
            }
        }
        
        public int Sequencial {
            get {
                return this.sequencialField;
            }
            set {
                this.sequencialField = value;
            }
        }
        
        public int FomularioColetaSequencial {
            get {
                return this.fomularioColetaSequencialField;
            }
            set {
                this.fomularioColetaSequencialField = value;
            }
        }
        
        public int AssinaturaSequencial {
            get {
                return this.assinaturaSequencialField;
            }
            set {
                this.assinaturaSequencialField = value;
            }
        }
        
        /// <summary>
        /// The two setters are independent, so nothing keeps DataUltimaAlteracao from being earlier
        /// than DataCriacao.
        /// </summary>
        public System.DateTime DataCriacao {
            get {
                return this.dataCriacaoField;
            }
            set {
                this.dataCriacaoField = value;
            }
        }
        
        public System.DateTime DataUltimaAlteracao {
            get {
                return this.dataUltimaAlteracaoField;
            }
            set {
                this.dataUltimaAlteracaoField = value;
            }
        }
        
        public string DadosColeta {
            get {
                return this.dadosColetaField;
            }
            set {
                this.dadosColetaField = value;
            }
        }
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public string EmailNoteiro {
            get {
                return this.emailNoteiroField;
            }
            set {
                this.emailNoteiroField = value;
            }
        }
    }
}
