/*
 * Pairs a file id with a return string; the only constructor requires both values.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class RetornaUrlMidiaTO
    {
        #region Propriedades

        public int idArquivo { get; set; }

        public string retorno { get; set; }

        #endregion

        #region Constructors

        public RetornaUrlMidiaTO(int idArquivo, string retorno)
        {
            // this. is required because the parameters share the property names.
            this.retorno = retorno;
            this.idArquivo = idArquivo;
        }

        #endregion
    }
}
