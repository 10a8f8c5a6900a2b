using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Alnolor.Componentes;
using cloud.zalvivik.LMP.Shared.API;
using cloud.zalvivik.comuns.TO;
using cloud.zalvivik.comuns.portable.Enums;
using cloud.zalvivik.comuns.portable.EventArgsShared;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using priralix.iot.cloud.prix.core.API;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.TOs;

namespace LMPService.Controllers
{
    /// <summary>
    /// Consulta periodicamente a cloud: versão mais nova do serviço (baixa o pacote na pasta Update e avisa OnInicioUpdate),
    /// pedidos de reset de ambiente (OnExecutarResetAmbiente) e pedidos de backup manual das licenças (OnPedidoBackupManual).
    /// </summary>
    public class UpdateServiceController
    {
        private const int IntervaloVerificacaoMs = 3_600_000;

        private static readonly UpdateServiceController _instancia = new UpdateServiceController();

        private EnumTipoServicoUpdt _tipoServico;
        private Thread _thread;
        private bool _rodando;

        public static UpdateServiceController Instancia
        {
            get { return _instancia; }
        }

        public event EventHandler OnInicioUpdate;
        public event EventHandler OnPedidoBackupManual;
        public event EventHandler OnExecutarResetAmbiente;
        public event EventHandler<ErroEventArgs> OnGeraLog;

        public List<DadoLicencaLMP> LicencasComPedidoBackupManualSolicitado { get; private set; } = new List<DadoLicencaLMP>();

        public List<DadoLicencaLMP> LicencasParaRealizarReset { get; private set; } = new List<DadoLicencaLMP>();

        public void Inicializa(EnumTipoServicoUpdt tipoServico, string portalAdministrativo)
        {
            _tipoServico = tipoServico;
            ApiCallAdministrativo.PortalAdministrativo = portalAdministrativo;
            if (_rodando)
            {
                return;
            }
            _rodando = true;
            _thread = new Thread(new ThreadStart(Verifica));
            _thread.Name = "UpdateServiceController";
            _thread.IsBackground = true;
            _thread.Start();
        }

        public void Encerra()
        {
            _rodando = false;
        }

        private void Verifica()
        {
            while (_rodando)
            {
                try
                {
                    ConfiguracaoLMP config = new ConfiguracaoLMP();
                    config.Le();
                    ProxySettingsTO proxySettings = HelperLMP.MontaProxySettingsLMP();

                    LicencasComPedidoBackupManualSolicitado = config.DadosLicencaLMP.Where(d => d.PedidoBackupManual).ToList();
                    if (LicencasComPedidoBackupManualSolicitado.Count > 0)
                    {
                        OnPedidoBackupManual?.Invoke(this, EventArgs.Empty);
                    }

                    VerificaResetAmbiente(config, proxySettings);
                    VerificaAtualizacao(proxySettings);
                }
                catch (Exception err)
                {
                    OnGeraLog?.Invoke(this, new ErroEventArgs(err));
                }
                MetodosShared.Wait(IntervaloVerificacaoMs, ref _rodando);
            }
        }

        /// <summary>
        /// A cloud devolve, dentre os ids de cliente das licenças, os que têm reset de ambiente pendente.
        /// </summary>
        private void VerificaResetAmbiente(ConfiguracaoLMP config, ProxySettingsTO proxySettings)
        {
            Dictionary<int, DadoLicencaLMP> licencas = new Dictionary<int, DadoLicencaLMP>();
            foreach (DadoLicencaLMP d in config.DadosLicencaLMP)
            {
                licencas[Convert.ToInt32(d.Id.Substring(4, 8))] = d;
            }
            if (licencas.Count == 0)
            {
                return;
            }
            ResultCallApi ret = LMPApiCall.ExecutaApiVerificaResetAmbienteLMP(licencas.Keys.ToList(), proxySettings, null);
            if (!ret.Sucesso || !(ret.RetornoObj is List<int> pendentes) || pendentes.Count == 0)
            {
                return;
            }
            LicencasParaRealizarReset = pendentes.Where(licencas.ContainsKey).Select(id => licencas[id]).ToList();
            OnExecutarResetAmbiente?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Baixa a versão mais nova do atualizador do serviço para a pasta Update, quando a da cloud é maior que a local.
        /// </summary>
        private void VerificaAtualizacao(ProxySettingsTO proxySettings)
        {
            ApiCallAdministrativo api = new ApiCallAdministrativo(proxySettings, LMPIni.GeraLogDebug);
            InfoVersaoSoftwareTO local = new InfoVersaoSoftwareTO();
            local.Produto = EnumProdutoTALNEVAN.LMPUpdate;
            local.VersaoLocal = VersaoLMP.VERSAO_LMP;
            DadosRetornoAPI retorno = api.ExecutaConsultaVersaoSoftwareMaisNova(new List<InfoVersaoSoftwareTO> { local });
            if (!retorno.Sucesso || !(retorno.RetornoObj is List<InfoVersaoSoftwareTO> versoes))
            {
                return;
            }
            InfoVersaoSoftwareTO nuvem = versoes.FirstOrDefault(v => v.Produto == local.Produto && v.VersaoSoftwareId > 0);
            Version versaoNuvem;
            if (nuvem == null || !Version.TryParse(nuvem.VersaoCloud, out versaoNuvem) || versaoNuvem <= new Version(local.VersaoLocal))
            {
                return;
            }
            DadosRetornoAPI download = api.ExecutaDownloadVersaoSoftwareZ(nuvem.VersaoSoftwareId);
            if (!download.Sucesso || !(download.RetornoObj is FileBase64ContainerTO arquivo))
            {
                return;
            }
            string pasta = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "Update");
            Directory.CreateDirectory(pasta);
            File.WriteAllBytes(Path.Combine(pasta, arquivo.FileName), Convert.FromBase64String(arquivo.FileContent));
            OnGeraLog?.Invoke(this, new ErroEventArgs(string.Format("Versão {0} do {1} baixada para atualização", nuvem.VersaoCloud, _tipoServico)));
            OnInicioUpdate?.Invoke(this, EventArgs.Empty);
        }
    }
}
