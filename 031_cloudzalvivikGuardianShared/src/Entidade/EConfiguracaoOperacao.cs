/*
 * Gathers the settings of one operation: when OCR validation runs, the scale type, which plate
 * formats are accepted, a default OCR error reason, how scheduling slots are handled, a default
 * agenda and the list of mandatory-field rules. All values are plain fields behind getters and
 * setters. Any rule between them, such as which plate flags may be on together, is left to the
 * code that reads them.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [System.Runtime.Serialization.DataContract]
    public class EConfiguracaoOperacao : EBase
    {
        /// <summary>
        /// MomentoValidacaoOCR and TipoBalanca are raw ints whose codes this class does not define.
        /// </summary>
        private int momentoValidacaoOCR;
        private bool colocaTracoPlacaRodoviaria;
        private int tipoBalanca;
        /// <summary>
        /// The three plate flags are independent booleans, so all, some or none may be true at
        /// once.
        /// </summary>
        private bool placaPadraoBrasileiro;
        private bool placaPadraoMercosulSomenteBrasil;
        private bool placaPadraoMercosulTodosPaises;
        /// <summary>
        /// Null means no default reason is set, as distinct from any numeric id.
        /// </summary>
        private int? motivoErroOCRDefault;
        /// <summary>
        /// Null until assigned; its entries are ECfgOperacaoObrigatoriedade rules.
        /// </summary>
        private List<ECfgOperacaoObrigatoriedade> listaConfiguracaoOperacaoObrigatoriedade;
        private bool debitoVagasAgendamento;
        private bool validarVagasAgendamento;
        /// <summary>
        /// ObrigaUsarAgendaPadrao and AgendaPadrao are not tied together here: the flag can be true
        /// while AgendaPadrao still reads 0.
        /// </summary>
        private bool obrigaUsarAgendaPadrao;
        private long agendaPadrao;
        /// <summary>
        /// This nullable bool has three states: true, false, or null when never set.
        /// </summary>
        private bool? oCRValidaPlacasCarretaPrincipalOuSecundarias;
        /// <summary>
        /// Stays null until a synchronization time is stored.
        /// </summary>
        private DateTime? dataSincronizacaoFenleLor;

        public EConfiguracaoOperacao() { }

        [System.Runtime.Serialization.DataMember]
        public int MomentoValidacaoOCR { get => momentoValidacaoOCR; set => momentoValidacaoOCR = value; }
        [System.Runtime.Serialization.DataMember]
        public bool ColocaTracoPlacaRodoviaria { get => colocaTracoPlacaRodoviaria; set => colocaTracoPlacaRodoviaria = value; }
        [System.Runtime.Serialization.DataMember]
        public int TipoBalanca { get => tipoBalanca; set => tipoBalanca = value; }
        [System.Runtime.Serialization.DataMember]
        public bool PlacaPadraoBrasileiro { get => placaPadraoBrasileiro; set => placaPadraoBrasileiro = value; }
        [System.Runtime.Serialization.DataMember]
        public bool PlacaPadraoMercosulSomenteBrasil { get => placaPadraoMercosulSomenteBrasil; set => placaPadraoMercosulSomenteBrasil = value; }
        [System.Runtime.Serialization.DataMember]
        public bool PlacaPadraoMercosulTodosPaises { get => placaPadraoMercosulTodosPaises; set => placaPadraoMercosulTodosPaises = value; }
        [System.Runtime.Serialization.DataMember]
        public int? MotivoErroOCRDefault { get => motivoErroOCRDefault; set => motivoErroOCRDefault = value; }
        [System.Runtime.Serialization.DataMember]
        public List<ECfgOperacaoObrigatoriedade> ListaConfiguracaoOperacaoObrigatoriedade { get => listaConfiguracaoOperacaoObrigatoriedade; set => listaConfiguracaoOperacaoObrigatoriedade = value; }
        [System.Runtime.Serialization.DataMember]
        public bool DebitoVagasAgendamento { get => debitoVagasAgendamento; set => debitoVagasAgendamento = value; }
        [System.Runtime.Serialization.DataMember]
        public bool ValidarVagasAgendamento { get => validarVagasAgendamento; set => validarVagasAgendamento = value; }
        [System.Runtime.Serialization.DataMember]
        public bool ObrigaUsarAgendaPadrao { get => obrigaUsarAgendaPadrao; set => obrigaUsarAgendaPadrao = value; }
        [System.Runtime.Serialization.DataMember]
        public long AgendaPadrao { get => agendaPadrao; set => agendaPadrao = value; }
        [System.Runtime.Serialization.DataMember]
        public bool? OCRValidaPlacasCarretaPrincipalOuSecundarias { get => oCRValidaPlacasCarretaPrincipalOuSecundarias; set => oCRValidaPlacasCarretaPrincipalOuSecundarias = value; }
        [System.Runtime.Serialization.DataMember]
        public DateTime? DataSincronizacaoFenleLor { get => dataSincronizacaoFenleLor; set => dataSincronizacaoFenleLor = value; }
    }
}
