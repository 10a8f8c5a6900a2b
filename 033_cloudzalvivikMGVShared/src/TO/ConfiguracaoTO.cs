/*
 * Holds one settings record as plain mutable properties: enum-typed modes, on/off flags, two code
 * strings, integer timings and counts, two owner ids and a change timestamp. No property checks
 * its value, so any int, any enum value and a null string are accepted.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConfiguracaoTO
    {
        public int Id { get; set; }
        public EnumControleSenha ControleSenha { get; set; }
        public EnumQuantidadeDigitos QuantidadeDigitos { get; set; }
        public EnumDelay Delay { get; set; }
        public EnumTipoUrl TipoUrl { get; set; }
        public bool AtivaSenhaPreferencial { get; set; }
        public bool AtivaSenhaMais { get; set; }
        public string CodigoSenhaNormal { get; set; }
        public string CodigoSenhaPref { get; set; }
        public bool AtivaBotaoDesistir { get; set; }
        public bool AtivaBotaoAtrasar { get; set; }
        /// <summary>
        /// Plain int with no range check. Zero and negative values are stored as given.
        /// </summary>
        public int TempoEspera { get; set; }
        public string PalavraChave { get; set; }
        public int TempoAtualizacao { get; set; }
        public EnumTipoAtraso TipoAtraso { get; set; }
        /// <summary>
        /// Lower-case names as declared. A serializer that maps names exactly will use these
        /// spellings.
        /// </summary>
        public int idAssinatura { get; set; }
        public int idLoja { get; set; }
        public int QtdSenhaNormal { get; set; }
        public int QtdSenhaPreferencial { get; set; }
        public int QtdSenhaPreferencialMais { get; set; }
        public EnumModoPriorizacao ModoPriorizacao { get; set; }
        /// <summary>
        /// If never assigned, this is DateTime.MinValue.
        /// </summary>
        public DateTime DataAlteracao { get; set; }
    }
}
