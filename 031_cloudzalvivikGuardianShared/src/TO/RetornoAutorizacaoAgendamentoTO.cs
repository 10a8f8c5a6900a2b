/*
 * Result of a scheduling authorization. It covers whether a scheduling was found, the
 * pre-registration protocol content, the tolerance action and situation, the scheduling and
 * protocol states, description texts, a time difference, an error text and a nested list of
 * further matches. Each property reads and writes its field directly. Enum fields default to their
 * zero member and reference fields to null.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using cloud.zalvivik.Guardian.Shared.VO;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class RetornoAutorizacaoAgendamentoTO
    {
        /// <summary>
        /// Defaults to false, so a fresh instance reports that no scheduling was found.
        /// </summary>
        private bool agendamentoEncontradoField;
        /// <summary>
        /// Null until assigned, since the class sets no default.
        /// </summary>
        private ConteudoFeedbackPreCadastroOnline protocoloField;
        private EnumAcaoToleranciaAgendamento acaoTomadaField;
        private EnumEstadoAgendamento estadoAgendamentoField;
        private EnumEstadoProtocoloPreCadastroOnline estadoProtocoloField;
        private EnumSituacaoToleranciaAgendamento situacaoToleranciaField;

        private string descricaoAgendaField;
        private string descricaoDataAgendadaField;
        private string descricaoDataChegadaField;
        /// <summary>
        /// A long holding the time difference. DescricaoTempo is stored separately and is not
        /// derived from it.
        /// </summary>
        private long diferencaTempoField;
        private string descricaoTempoField;
        /// <summary>
        /// A plain string that stays null unless a caller sets it.
        /// </summary>
        private string descricaoErroField;

        /// <summary>
        /// Holds more results of this same type, so results can nest. It is null by default, not
        /// empty.
        /// </summary>
        private List<RetornoAutorizacaoAgendamentoTO> listaAgendamentosEncontradosField;

        #region Propriedades
        public bool AgendamentoEncontrado
        {
            get => agendamentoEncontradoField;
            set => agendamentoEncontradoField = value;
        }
        public ConteudoFeedbackPreCadastroOnline Protocolo
        {
            get => protocoloField;
            set => protocoloField = value;
        }
        public EnumAcaoToleranciaAgendamento AcaoTomada
        {
            get => acaoTomadaField;
            set => acaoTomadaField = value;
        }
        public EnumEstadoAgendamento EstadoAgendamento
        {
            get => estadoAgendamentoField;
            set => estadoAgendamentoField = value;
        }
        public EnumEstadoProtocoloPreCadastroOnline EstadoProtocolo
        {
            get => estadoProtocoloField;
            set => estadoProtocoloField = value;
        }
        public EnumSituacaoToleranciaAgendamento SituacaoTolerancia
        {
            get => situacaoToleranciaField;
            set => situacaoToleranciaField = value;
        }
        public string DescricaoAgenda
        {
            get => descricaoAgendaField;
            set => descricaoAgendaField = value;
        }
        public string DescricaoDataAgendada
        {
            get => descricaoDataAgendadaField;
            set => descricaoDataAgendadaField = value;
        }
        public string DescricaoDataChegada
        {
            get => descricaoDataChegadaField;
            set => descricaoDataChegadaField = value;
        }
        public long DiferencaTempo
        {
            get => diferencaTempoField;
            set => diferencaTempoField = value;
        }
        public string DescricaoTempo
        {
            get => descricaoTempoField;
            set => descricaoTempoField = value;
        }
        public string DescricaoErro
        {
            get => descricaoErroField;
            set => descricaoErroField = value;
        }
        public List<RetornoAutorizacaoAgendamentoTO> ListaAgendamentosEncontrados
        {
            get => listaAgendamentosEncontradosField;
            set => listaAgendamentosEncontradosField = value;
        }
        #endregion Propriedades

    }
}
