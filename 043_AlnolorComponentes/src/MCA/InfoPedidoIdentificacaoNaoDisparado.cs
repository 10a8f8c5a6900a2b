/*
 * Reports an identification request that was not triggered: sender, code read, equipment side and
 * reason. Setters are internal, so only this assembly fills it; outside code can only read it, and
 * a default instance has null strings.
 */
namespace Alnolor.Componentes.MCA
{
    public struct InfoPedidoIdentificacaoNaoDisparado
    {
        private string remetente;
        private string codigoLido;
        private LadoRetorno ladoEquipamento;
        private string motivo;

        public string Remetente
        {
            get { return remetente; }
            internal set { remetente = value; }
        }

        public string CodigoLido
        {
            get { return codigoLido; }
            internal set { codigoLido = value; }
        }

        public LadoRetorno LadoEquipamento
        {
            get { return ladoEquipamento; }
            internal set { ladoEquipamento = value; }
        }

        public string Motivo
        {
            get { return motivo; }
            internal set { motivo = value; }
        }
    }
}
