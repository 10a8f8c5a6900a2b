/*
 * Holds two counters, RegistrosProcessados and RegistrosProcessadosCiclo. Both start at 0, are set
 * freely by callers, and have no relation checked between them.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class RegistrosProcessadosTO
    {
        private int _registrosProcessados;

        private int _registrosProcessadosCiclo;

        public RegistrosProcessadosTO()
        {
        }
        public int RegistrosProcessados { get => _registrosProcessados; set => _registrosProcessados = value; }
        public int RegistrosProcessadosCiclo { get => _registrosProcessadosCiclo; set => _registrosProcessadosCiclo = value; }
    }
}
