/*
 * Links a label id to a scale type id, one pair per instance with its own Id, as plain integer
 * properties.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class CompatEtiqMGVTipoBalTO
    {
        private int _Id;
        private int _EtiquetaId;
        private int _TipoBalancaId;

        public CompatEtiqMGVTipoBalTO() { }

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Nothing checks that these ids match existing records; each defaults to 0.
        /// </summary>
        public int EtiquetaId
        {
            get { return _EtiquetaId; }
            set { _EtiquetaId = value; }
        }
        public int TipoBalancaId
        {
            get { return _TipoBalancaId; }
            set { _TipoBalancaId = value; }
        }
    }
}
