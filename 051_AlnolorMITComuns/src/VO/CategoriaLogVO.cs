/*
 * Stores a CategoriaLogVO as plain settable values on PadraoVO. The field initializers give a new
 * instance an empty Descricao, TagDescricao 0, ExibeMsg true and QtdeDiasAntesApagar 30.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class CategoriaLogVO : PadraoVO
    {
        private string FDescricao = string.Empty;
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        private int FTagDescricao = 0;
        public int TagDescricao
        {
            get { return FTagDescricao; }
            set { FTagDescricao = value; }
        }

        private bool FExibeMsg = true;
        public bool ExibeMsg
        {
            get { return FExibeMsg; }
            set { FExibeMsg = value; }
        }

        /// <summary>
        /// The 30 is only a starting value; the setter takes any int, including zero or a negative
        /// number, unchanged.
        /// </summary>
        private int FQtdeDiasAntesApagar = 30;
        public int QtdeDiasAntesApagar
        {
            get { return FQtdeDiasAntesApagar; }
            set { FQtdeDiasAntesApagar = value; }
        }
    }
}
