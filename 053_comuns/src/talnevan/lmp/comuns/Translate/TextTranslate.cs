/*
 * One entry of a language file. Translate.loadTextsTranslate deserializes the JSON array into
 * these entries, and TraduzTag returns TID_TEXTO from the first entry whose TID_CODIGO equals the
 * requested tag. Translate never reads TID_NUM, TID_REF or IDM_CODIGO.
 */
namespace talnevan.lmp.comuns.Translate
{
    public class TextTranslate
    {        
        private long _TID_CODIGO;
        public long TID_CODIGO
        {
            get { return _TID_CODIGO; }
            set { _TID_CODIGO = value; }
        }

        private string _TID_TEXTO;
        public string TID_TEXTO
        {
            get { return _TID_TEXTO; }
            set { _TID_TEXTO = value; }
        }

        private int _TID_NUM;
        public int TID_NUM
        {
            get { return _TID_NUM; }
            set { _TID_NUM = value; }
        }

        private int _TID_REF;
        public int TID_REF
        {
            get { return _TID_REF; }
            set { _TID_REF = value; }
        }

        private long _IDM_CODIGO;
        public long IDM_CODIGO
        {
            get { return _IDM_CODIGO; }
            set { _IDM_CODIGO = value; }
        }
    }
}
