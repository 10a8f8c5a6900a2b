/*
 * Carries one boolean, LocalizacaoColetaObrigatoria. It reads false unless the code that builds
 * the object sets it to true.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ResultadoConsultaAssinaturaTO
    {
        private bool localizacaoColetaObrigatoria;

        public ResultadoConsultaAssinaturaTO() { }

        public bool LocalizacaoColetaObrigatoria
        {
            get { return localizacaoColetaObrigatoria; }
            set { localizacaoColetaObrigatoria = value; }
        }
    }
}
