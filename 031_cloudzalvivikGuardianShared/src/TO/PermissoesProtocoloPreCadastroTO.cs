/*
 * Holds five separate boolean permission flags, all false after construction. The class sets no
 * link between them, so each is read and written on its own.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class PermissoesProtocoloPreCadastroTO
    {
        private bool _visualizacaoGeral = false;
        private bool _visualizacaoTransportadora = false;
        private bool _visualizacaoEmissor = false;
        private bool _visualizacaoUsuario = false;
        /// <summary>
        /// This flag is stored apart from the four visibility flags, and setting it leaves them
        /// unchanged.
        /// </summary>
        private bool _semPermissoes = false;

        public PermissoesProtocoloPreCadastroTO() { }

        public bool VisualizacaoGeral { get => _visualizacaoGeral; set => _visualizacaoGeral = value; }
        public bool VisualizacaoTransportadora { get => _visualizacaoTransportadora; set => _visualizacaoTransportadora = value; }
        public bool VisualizacaoEmissor { get => _visualizacaoEmissor; set => _visualizacaoEmissor = value; }
        public bool VisualizacaoUsuario { get => _visualizacaoUsuario; set => _visualizacaoUsuario = value; }
        public bool SemPermissoes { get => _semPermissoes; set => _semPermissoes = value; }
    }
}
