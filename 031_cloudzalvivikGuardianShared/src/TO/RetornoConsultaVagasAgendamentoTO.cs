/*
 * Result of a vacancy query: a Sucesso flag, an int DetalheErro and a DetalheCloud text. Sucesso
 * defaults to false and DetalheErro to 0, and none of the setters checks the values it gets.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class RetornoConsultaVagasAgendamentoTO
    {
        private bool sucessoField;

        private int detalheErroField;

        private string detalheCloudField;

        public bool Sucesso
        {
            get
            {
                return this.sucessoField;
            }
            set
            {
                this.sucessoField = value;
            }
        }

        public int DetalheErro
        {
            get
            {
                return this.detalheErroField;
            }
            set
            {
                this.detalheErroField = value;
            }
        }

        public string DetalheCloud
        {
            get
            {
                return this.detalheCloudField;
            }
            set
            {
                this.detalheCloudField = value;
            }
        }
    }
}
