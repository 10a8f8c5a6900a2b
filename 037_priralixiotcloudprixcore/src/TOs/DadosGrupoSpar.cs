/*
 * Record identified by IdPassagemPesagem and NumeroPesagem that holds decimal Grupo, Peso and
 * Limite values. Its properties only store and return their fields.
 */
namespace priralix.iot.cloud.prix.core.TOs
{
    public class DadosGrupoSpar
    {
        #region Fields

        private int idPassagemPesagem;

        private int numeroPesagem;

        private decimal grupo;

        private decimal peso;

        /// <summary>
        /// Nothing here compares Peso with Limite, so any limit test belongs to the caller. Both
        /// default to 0, which means an untouched instance has Peso equal to Limite.
        /// </summary>
        private decimal limite;

        #endregion Fields

        #region Constructors

        public DadosGrupoSpar()
        { }

        #endregion Constructors

        #region Properties

        public int IdPassagemPesagem
        {
            get
            {
                return idPassagemPesagem;
            }

            set
            {
                idPassagemPesagem = value;
            }
        }

        public int NumeroPesagem
        {
            get
            {
                return numeroPesagem;
            }

            set
            {
                numeroPesagem = value;
            }
        }

        public decimal Grupo
        {
            get
            {
                return grupo;
            }

            set
            {
                grupo = value;
            }
        }

        public decimal Peso
        {
            get
            {
                return peso;
            }

            set
            {
                peso = value;
            }
        }

        public decimal Limite
        {
            get
            {
                return limite;
            }

            set
            {
                limite = value;
            }
        }

        #endregion Properties
    }
}
