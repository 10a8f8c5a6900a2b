/*
 * Plain mutable holder that pairs a set of numeric keys with a DadosPontoControleVO. The
 * parameterless constructor assigns nothing, so every key starts at 0 and PontoControle starts
 * null until a caller sets it. No setter validates or cross-checks the values it receives.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class PontoStatusTO
    {
        private int mDispositivoSequencial;
        private int mOrganizacaoSequencial;
        private int mAssinaturaSequencial;
        /// <summary>
        /// PlantaSequencial and PontoControleSequencial are long while the other keys are int.
        /// SinoticoBalancaTO in this document keeps PontoControleSequencial as int, so copying the
        /// value from here to there needs an explicit cast, and any value above int.MaxValue would
        /// not fit.
        /// </summary>
        private long mPlantaSequencial;
        private long mPontoControleSequencial;

        private DadosPontoControleVO mPontoControle;

        public PontoStatusTO()
        {
        }

        public int DispositivoSequencial
        {
            get
            {
                return mDispositivoSequencial;
            }
            set
            {
                mDispositivoSequencial = value;
            }
        }

        public int OrganizacaoSequencial
        {
            get
            {
                return mOrganizacaoSequencial;
            }
            set
            {
                mOrganizacaoSequencial = value; 
            }
        }

        public int AssinaturaSequencial
        {
            get
            {
                return mAssinaturaSequencial;
            }
            set
            {
                mAssinaturaSequencial = value;
            }
        }

        public long PlantaSequencial
        {
            get
            {
                return mPlantaSequencial;
            }
            set
            {
                mPlantaSequencial = value;
            }
        }

        public long PontoControleSequencial
        {
            get
            {
                return mPontoControleSequencial;
            }
            set
            {
                mPontoControleSequencial = value;
            }
        }

        public DadosPontoControleVO PontoControle
        {
            get
            {
                return mPontoControle;
            }
            set
            {
                mPontoControle = value;
            }
        }
    }
}
