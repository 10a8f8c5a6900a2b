/*
 * Holds scheduling options as plain get/set properties over private fields. They record whether a
 * start and an end are set, their date-time values as long, and two flags for unlinking or
 * deleting content. The class never validates or relates these values, for instance the end
 * against the start.
 */
namespace cloud.zalvivik.MGV.Shared.Comuns
{
    public class OpcoesAgendamento
    {
        private bool possuiInicioDeterminado;
        private long dataHoraInicio;
        private bool possuiFimDeterminado;
        private long dataHoraFim;
        private bool desassociaConteudo;
        private bool excluirConteudo;

        public OpcoesAgendamento()
        { }


        public bool PossuiInicioDeterminado
        {
            get { return this.possuiInicioDeterminado; }
            set { this.possuiInicioDeterminado = value; }
        }

        public long DataHoraInicio
        {
            get { return this.dataHoraInicio; }
            set { this.dataHoraInicio = value; }
        }

        /// <summary>
        /// Backed by the field possuiFimDeterminado; the Termino names and the Fim fields refer to
        /// the same end value.
        /// </summary>
        public bool PossuiTerminoDeterminado
        {
            get { return this.possuiFimDeterminado; }
            set { this.possuiFimDeterminado = value; }
        }

        public long DataHoraTermino
        {
            get { return this.dataHoraFim; }
            set { this.dataHoraFim = value; }
        }

        public bool DesassociaConteudo
        {
            get { return this.desassociaConteudo; }
            set { this.desassociaConteudo = value; }
        }

        public bool ExcluirConteudo
        {
            get { return this.excluirConteudo; }
            set { this.excluirConteudo = value; }
        }
    }
}
