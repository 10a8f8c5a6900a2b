/*
 * Summary of one weekday for the weekly agenda. It holds the weekday name, the day number, the
 * time strings, a vacancy description and a scheduling count, and it derives a display text from
 * that count.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class DiasSemanaTO
    {
        private string nomeSemanaField;

        private int diaField;

        private string textoDescricaoVagasField;

        private int quantidadeAgendamentosField;

        /// <summary>
        /// Has no setter. It is rebuilt from QuantidadeAgendamentos on every read, so 3 gives "3
        /// agendamentos".
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string TextoQuantidadeAgendamentos
        {
            get { return string.Format("{0} agendamentos", QuantidadeAgendamentos); }
        }

        /// <summary>
        /// A public field that starts as an empty list of time strings. Nothing parses or sorts
        /// them here.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public List<string> Horarios = new List<string>();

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
        /// Free text set by the caller. It is not derived from Horarios or the count.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string TextoDescricaoVagas
        {
            get
            {
                return this.textoDescricaoVagasField;
            }
            set
            {
                this.textoDescricaoVagasField = value;
            }
        }

        /// <summary>
        /// Setting this immediately changes what TextoQuantidadeAgendamentos returns.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int QuantidadeAgendamentos
        {
            get
            {
                return this.quantidadeAgendamentosField;
            }
            set
            {
                this.quantidadeAgendamentosField = value;
            }
        }
    }
}
