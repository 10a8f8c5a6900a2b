/*
 * Wraps one string value in an AbstractTO subclass; the property reads and writes a private field
 * that starts null.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class PcolZalvenexTO : AbstractTO
    {
        #region Propriedades

        private string FValorLinha;

        public string ValorLinha
        {
            get => FValorLinha;
            set => FValorLinha = value;
        }

        #endregion //Propriedades
    }
}
