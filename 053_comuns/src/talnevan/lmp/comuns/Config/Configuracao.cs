/*
 * Holds a default language value in a plain get/set property that starts as an empty string and is
 * never validated.
 */
namespace talnevan.lmp.comuns.Config
{
    public class Configuracao
    {
        private string linguagemDefault = string.Empty;

        /// <summary>Construtor
        /// 
        /// </summary>
        public Configuracao()
        {
        }

        public string LinguagemDefault
        {
            get { return linguagemDefault; }
            set { linguagemDefault = value; }
        }
    }
}
