/*
 * Carries a single CaminhoneiroSequencial integer. An instance that is never assigned holds 0.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class VeiculoConsultaTO
    {
        private int caminhoneiroSequencial;

        public VeiculoConsultaTO() { }
        public int CaminhoneiroSequencial
        {
            get { return caminhoneiroSequencial; }
            set { caminhoneiroSequencial = value; }
        }
    }
}
