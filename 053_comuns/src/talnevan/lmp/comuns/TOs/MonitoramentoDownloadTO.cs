/*
 * Tracks download monitoring for one product, built on EBase. It records when the product was last
 * checked, which version was last downloaded, the monitoring type and status, and when monitoring
 * was requested. It also holds DMP data, subscription, store and store scale address, the version
 * the cloud says to download, the request message, a cloud status and a relevant-DMP string. The
 * nullable ints start null except TipoMonitoramento, and both dates are filled at construction.
 */
using System;
using Alnolor.Componentes;
using priralix.iot.cloud.prix.core.Enums;

namespace talnevan.lmp.comuns.TOs
{
    public class MonitoramentoDownloadTO : EBase
    {
        private EnumProdutoTALNEVAN produto;

        public EnumProdutoTALNEVAN Produto
        {
            get { return produto; }
            set { produto = value; }
        }

        /// <summary>
        /// Starts at the local time of construction.
        /// </summary>
        private DateTime dataUltimaVefificacao = DateTime.Now;

        public DateTime DataUltimaVefificacao
        {
            get { return dataUltimaVefificacao; }
            set { dataUltimaVefificacao = value; }
        }

        private string ultimaVersaoDownload;

        public string UltimaVersaoDownload
        {
            get { return ultimaVersaoDownload; }
            set { ultimaVersaoDownload = value; }
        }

        /// <summary>
        /// Starts at 1 rather than null, so an untouched instance already reports a monitoring
        /// type.
        /// </summary>
        private Nullable<int> tipoMonitoramento = 1;

        public Nullable<int> TipoMonitoramento
        {
            get { return tipoMonitoramento; }
            set { tipoMonitoramento = value; }
        }

        /// <summary>
        /// Null until set; this class defines no allowed values for it.
        /// </summary>
        private Nullable<int> statusMonitoramento;

        public Nullable<int> StatusMonitoramento
        {
            get { return statusMonitoramento; }
            set { statusMonitoramento = value; }
        }

        /// <summary>
        /// Starts at the UTC time of construction, while DataUltimaVefificacao starts in local
        /// time; on a machine at UTC-3, 10:00 local appears here as 13:00.
        /// </summary>
        private Nullable<DateTime> dataSolicitacaoMonitoramento = DateTime.UtcNow;
        public Nullable<DateTime> DataSolicitacaoMonitoramento
        {
            get { return dataSolicitacaoMonitoramento; }
            set { dataSolicitacaoMonitoramento = value; }
        }

        private string dadosDMP;
        public string DadosDMP
        {
            get { return dadosDMP; }
            set { dadosDMP = value; }
        }

        private Nullable<int> assinatura;
        public Nullable<int> Assinatura
        {
            get { return assinatura; }
            set { assinatura = value; }
        }
        private Nullable<int> loja;

        public Nullable<int> Loja
        {
            get { return loja; }
            set { loja = value; }
        }

        private string versaoVerificadaPelaCloud;
        /// <summary>
        /// Quando analisa os dados do DMP envia para a vigilância e na resposta
        /// o Watchfull informa aqui a versão que o LMP deve fazer download
        /// </summary>
        public string VersaoVerificadaPelaCloud
        {
            get { return versaoVerificadaPelaCloud; }
            set { versaoVerificadaPelaCloud = value; }
        }

        private Nullable<int> enderecoBalancaLoja;
        public Nullable<int> EnderecoBalancaLoja
        {
            get { return enderecoBalancaLoja; }
            set { enderecoBalancaLoja = value; }
        }

        private string requisicaoMsg;
        /// <summary>
        /// Armazena alguma msg que o LMP Download recebde como solicitação de
        /// monitoramento
        /// </summary>
        public string RequisicaoMsg
        {
            get { return requisicaoMsg; }
            set { requisicaoMsg = value; }
        }

        /// <summary>
        /// Null until set, like the other nullable ints here except TipoMonitoramento.
        /// </summary>
        private Nullable<int> statusCloud;

        public Nullable<int> StatusCloud
        {
            get { return statusCloud; }
            set { statusCloud = value; }
        }

        /// <summary>
        /// Kept apart from DadosDMP; nothing here copies or derives one from the other.
        /// </summary>
        private string dMPrelevante;

        public string DMPrelevante
        {
            get { return dMPrelevante; }
            set { dMPrelevante = value; }
        }
        
    }
}
