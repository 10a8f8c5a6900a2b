/*
 * Holds customer and subscription codes, plan and contract text, start and end DateTimes, an
 * Inventario sequence of EvidenciaDeUsoItemTO lines, a material code, a responsible party, a
 * decimal sale value and three lists: PeriodosContrato as strings, and Cobrancas and
 * CobrancasTotal as decimals. Every property is a plain get/set. Inventario starts null, but the
 * three lists are created empty at construction, so callers can Add to them at once. A setter can
 * still replace any list with null.
 */
namespace cloud.zalvivik.comuns.portable.TO {

    using System;
    using System.Collections.Generic;
    
    
    public class EvidenciaDeUsoTO {
        
        private int codOrganizacaoField;
        
        private string codClienteField;
        
        private int codAssinaturaField;
        
        private string razaoSocialClienteField;
        
        private string planoField;
        
        private string contratoField;
        
        private System.DateTime dataInicioField;
        
        private System.DateTime dataFimField;
        
        /// <summary>
        /// Inventario is typed as IEnumerable, so a caller can assign a lazy query; each
        /// enumeration of the value the getter returns re-runs that query, and nothing here
        /// materializes or counts it.
        /// </summary>
        private System.Collections.Generic.IEnumerable<EvidenciaDeUsoItemTO> inventarioField;
        
        private string codMaterialSapField;
        
        private string responsavelField;
        
        /// <summary>
        /// decimal keeps base-10 values exactly, so 0.1 + 0.2 sums to exactly 0.3, unlike double.
        /// </summary>
        private decimal valorVendaField;
        
        /// <summary>
        /// The field initializer runs before the constructor body, so each new instance gets its
        /// own empty list rather than null.
        /// </summary>
        private System.Collections.Generic.List<string> periodosContratoField = new System.Collections.Generic.List<string>();
        
        /// <summary>
        /// Cobrancas and CobrancasTotal have no enforced link to PeriodosContrato, and nothing
        /// checks that the three lists have matching counts.
        /// </summary>
        private System.Collections.Generic.List<decimal> cobrancasField = new System.Collections.Generic.List<decimal>();
        
        private System.Collections.Generic.List<decimal> cobrancasTotalField = new System.Collections.Generic.List<decimal>();
        
        public EvidenciaDeUsoTO() {
        }
        
        public int CodOrganizacao {
            get {
                return this.codOrganizacaoField;
            }
            set {
                this.codOrganizacaoField = value;
            }
        }
        
        public string CodCliente {
            get {
                return this.codClienteField;
            }
            set {
                this.codClienteField = value;
            }
        }
        
        public int CodAssinatura {
            get {
                return this.codAssinaturaField;
            }
            set {
                this.codAssinaturaField = value;
            }
        }
        
        public string RazaoSocialCliente {
            get {
                return this.razaoSocialClienteField;
            }
            set {
                this.razaoSocialClienteField = value;
            }
        }
        
        public string Plano {
            get {
                return this.planoField;
            }
            set {
                this.planoField = value;
            }
        }
        
        public string Contrato {
            get {
                return this.contratoField;
            }
            set {
                this.contratoField = value;
            }
        }
        
        /// <summary>
        /// DataInicio and DataFim are set independently, and no check keeps DataFim at or after
        /// DataInicio.
        /// </summary>
        public System.DateTime DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
            }
        }
        
        public System.DateTime DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
            }
        }
        
        public System.Collections.Generic.IEnumerable<EvidenciaDeUsoItemTO> Inventario {
            get {
                return this.inventarioField;
            }
            set {
                this.inventarioField = value;
            }
        }
        
        public string CodMaterialSap {
            get {
                return this.codMaterialSapField;
            }
            set {
                this.codMaterialSapField = value;
            }
        }
        
        public string Responsavel {
            get {
                return this.responsavelField;
            }
            set {
                this.responsavelField = value;
            }
        }
        
        public decimal ValorVenda {
            get {
                return this.valorVendaField;
            }
            set {
                this.valorVendaField = value;
            }
        }
        
        /// <summary>
        /// The getter returns the live list, so Add calls made through it change this object; if a
        /// setter replaces the list with null, later Add calls through the getter throw.
        /// </summary>
        public System.Collections.Generic.List<string> PeriodosContrato {
            get {
                return this.periodosContratoField;
            }
            set {
                this.periodosContratoField = value;
            }
        }
        
        public System.Collections.Generic.List<decimal> Cobrancas {
            get {
                return this.cobrancasField;
            }
            set {
                this.cobrancasField = value;
            }
        }
        
        public System.Collections.Generic.List<decimal> CobrancasTotal {
            get {
                return this.cobrancasTotalField;
            }
            set {
                this.cobrancasTotalField = value;
            }
        }
    }
}
