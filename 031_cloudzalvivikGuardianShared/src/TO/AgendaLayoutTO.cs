/*
 * Base data contract holding a month as text and a year as int. AgendaDiariaTO and AgendaSemanalTO
 * inherit it, and both members are virtual so subclasses may override them.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class AgendaLayoutTO
    {
        private string mesField;

        private int anoField;
 
        [System.Runtime.Serialization.DataMember()]
        public virtual string Mes
        {
            get
            {
                return this.mesField;
            }
            set
            {
                this.mesField = value;
            }
        }
        [System.Runtime.Serialization.DataMember()]
        public virtual int Ano
        {
            get
            {
                return this.anoField;
            }
            set
            {
                this.anoField = value;
            }
        }
    }
}
