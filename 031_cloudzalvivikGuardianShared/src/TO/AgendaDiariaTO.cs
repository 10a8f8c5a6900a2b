/*
 * Data contract for one agenda day. It adds a weekday name, a day number and that day's
 * HorariosDiariosTO entries to the Mes and Ano inherited from AgendaLayoutTO.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class AgendaDiariaTO : AgendaLayoutTO
    {
        private string nomeSemanaField;

        private int diaField;

        [System.Runtime.Serialization.DataMember()]
        public string NomeSemana
        {
            get
            {
                return this.nomeSemanaField;
            }
            set
            {
                this.nomeSemanaField = value;
            }
        }

        [System.Runtime.Serialization.DataMember()]
        public int Dia
        {
            get
            {
                return this.diaField;
            }
            set
            {
                this.diaField = value;
            }
        }

        /// <summary>
        /// A public field that starts as an empty list, so a new instance can be filled without a
        /// null check until someone assigns null.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public List<HorariosDiariosTO> HorariosDiarios = new List<HorariosDiariosTO>();
    }
}
