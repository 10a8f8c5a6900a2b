/*
 * Flat record of int identifiers, decimal measurements and two strings for one NumeroEixo entry
 * under an IdPassagemPesagem. Each value is exposed through a property that stores and returns it
 * with no validation.
 */
namespace priralix.iot.cloud.prix.core.TOs
{
    public class DadosEixoSpar
    {
        #region Fields

        /// <summary>
        /// IdPassagemPesagem appears on DadosGrupoSpar with the same type; apart from Peso, it is
        /// the only property name the two classes share.
        /// </summary>
        private int idPassagemPesagem;

        private int numeroEixo;

        /// <summary>
        /// Eixo is a decimal and NumeroEixo is an int. They are separate values, and neither is
        /// derived from the other here.
        /// </summary>
        private decimal eixo;

        /// <summary>
        /// Measurements use decimal, which stores base-10 fractions exactly (0.1 + 0.2 is exactly
        /// 0.3). This differs from the float PesoBruto in DadosPassagemPesagem, and converting
        /// between the two needs an explicit cast.
        /// </summary>
        private decimal peso;

        private decimal velocidade;

        private decimal acel;

        /// <summary>
        /// The two signature strings are independent of each other, and both are null on a new
        /// instance.
        /// </summary>
        private string assinatura1;

        private string assinatura2;

        private decimal fatores;

        private int pista;

        private int distancia;

        #endregion Fields

        #region Constructors

        public DadosEixoSpar()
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

        public int NumeroEixo
        {
            get
            {
                return numeroEixo;
            }

            set
            {
                numeroEixo = value;
            }
        }

        public decimal Eixo
        {
            get
            {
                return eixo;
            }

            set
            {
                eixo = value;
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

        public decimal Velocidade
        {
            get
            {
                return velocidade;
            }

            set
            {
                velocidade = value;
            }
        }

        public decimal Acel
        {
            get
            {
                return acel;
            }

            set
            {
                acel = value;
            }
        }

        public string Assinatura1
        {
            get
            {
                return assinatura1;
            }

            set
            {
                assinatura1 = value;
            }
        }

        public string Assinatura2
        {
            get
            {
                return assinatura2;
            }

            set
            {
                assinatura2 = value;
            }
        }

        public decimal Fatores
        {
            get
            {
                return fatores;
            }

            set
            {
                fatores = value;
            }
        }

        public int Pista
        {
            get
            {
                return pista;
            }

            set
            {
                pista = value;
            }
        }

        public int Distancia
        {
            get
            {
                return distancia;
            }

            set
            {
                distancia = value;
            }
        }

        #endregion Properties
    }
}
