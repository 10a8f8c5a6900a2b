/*
 * Parameters for a vacancy query on a schedule. DeviceId identifies the caller, Agenda is a long,
 * Emissor is a string, and DataValidacao is the date. DataValidacao is not nullable, so an unset
 * value reads as DateTime.MinValue rather than null.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class ParametrosConsultaVagasAgendamentoTO
    {
        private string deviceIdField;

        /// <summary>
        /// A long, matching the type of AgendaTO.SequencialCloud.
        /// </summary>
        private long agendaField;

        private string emissorField;

        private DateTime dataValidacaoField;

        public string DeviceId
        {
            get
            {
                return this.deviceIdField;
            }
            set
            {
                this.deviceIdField = value;
            }
        }

        public long Agenda
        {
            get
            {
                return this.agendaField;
            }
            set
            {
                this.agendaField = value;
            }
        }

        public string Emissor
        {
            get
            {
                return this.emissorField;
            }
            set
            {
                this.emissorField = value;
            }
        }

        public DateTime DataValidacao
        {
            get
            {
                return this.dataValidacaoField;
            }
            set
            {
                this.dataValidacaoField = value;
            }
        }
    }
}
