/*
 * Holds a single int, idAssinatura, defaulting to 0. LastTransaction keeps one as its metadata.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class Metadata
    {
        private int _idAssinatura;
        public int idAssinatura
        {
            get { return _idAssinatura; }
            set { _idAssinatura = value; }
        }
    }
}
