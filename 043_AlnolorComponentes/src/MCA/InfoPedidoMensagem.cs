/*
 * Describes a request to show a message: the sender, the target display chosen by a LadoRetorno
 * value, the text, how long to present it and what to do afterwards. Presentation time and
 * follow-up action are kept as strings, so nothing here parses or range-checks them.
 */
namespace Alnolor.Componentes.MCA
{
    public struct InfoPedidoMensagem
    {
        private string remetente;
        private LadoRetorno display;
        private string mensagem;
        private string tempoApresentacao;
        private string acaoPosMensagem;

        public string TempoApresentacao
        {
            get { return tempoApresentacao; }
            set { tempoApresentacao = value; }
        }

        public string AcaoPosMensagem
        {
            get { return acaoPosMensagem; }
            set { acaoPosMensagem = value; }
        }

        public string Mensagem
        {
            get { return mensagem; }
            set { mensagem = value; }
        }

        public LadoRetorno Display
        {
            get { return display; }
            set { display = value; }
        }

        public string Remetente
        {
            get { return remetente; }
            set { remetente = value; }
        }
    }
}
