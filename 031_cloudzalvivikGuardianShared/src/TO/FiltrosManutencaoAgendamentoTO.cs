/*
 * Filters for scheduling maintenance: an int Estado and an optional Data. Because Data is
 * nullable, a missing date stays null instead of DateTime.MinValue, so readers can tell absence
 * from a value.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class FiltrosManutencaoAgendamentoTO
    {
        private int estadoField;

        private DateTime? dataField;

        public int Estado
        {
            get
            {
                return this.estadoField;
            }
            set
            {
                this.estadoField = value;
            }
        }

        public DateTime? Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }
}
