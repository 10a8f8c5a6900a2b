using cloud.zalvivik.comuns.TO;
using System;

namespace talnevan.lmp.comuns.TOs
{
    /// <summary>
    /// Just pairs an update request with its download monitoring record; both are null until
    /// assigned.
    /// </summary>
    [Serializable]
    public class SolicitacaoAttFirmwareTO
    {
        public SolicitacaoAttFirmwareTO()
        {
        }

        private RequisicaoAttAutomaticaFirmwareTO _Requisicao;
        public RequisicaoAttAutomaticaFirmwareTO Requisicao
        {
            get { return _Requisicao; }
            set { _Requisicao = value; }
        }

        private MonitoramentoDownloadTO _PedidoMonitoramento;
        public MonitoramentoDownloadTO PedidoMonitoramento
        {
            get { return _PedidoMonitoramento; }
            set { _PedidoMonitoramento = value; }
        }
    }
}
