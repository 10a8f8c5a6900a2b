using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    /// <summary>
    /// Classe de transferência de dados para envio de alertas genéricos.
    /// </summary>
    public class DadosAlertaGenericoTO
    {
        /// <summary>
        /// TipoAlerta tells the receiver how to read DadosSerializados.
        /// </summary>
        private EnumTipoAlerta _TipoAlerta;

        /// <summary>
        /// Carries an already serialized payload as text; its format must match TipoAlerta on both
        /// sides.
        /// </summary>
        private string _DadosSerializados;

        public EnumTipoAlerta TipoAlerta
        {
            get { return _TipoAlerta; }
            set { _TipoAlerta = value; }
        }

        public string DadosSerializados
        {
            get { return _DadosSerializados; }
            set { _DadosSerializados = value; }
        }
    }
}
