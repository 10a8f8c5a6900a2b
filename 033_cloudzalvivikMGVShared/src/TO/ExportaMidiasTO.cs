/*
 * Minimal pair of integers, an Id and a Tipo, describing one media entry for export; both default
 * to 0 and are not validated.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ExportaMidiasTO
    {
        public ExportaMidiasTO()
        {
        }

        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public int Tipo
        {
            get
            {
                return _tipo;
            }

            set
            {
                _tipo = value;
            }
        }

        private int _id;

        private int _tipo;
    }
}
