using System;
using System.Collections.Generic;
using cloud.zalvivik.comuns.portable.EventArgsShared;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.comuns.TO;
using priralix.iot.cloud.prix.core.TOs;
using Newtonsoft.Json;

namespace priralix.iot.cloud.prix.core.API
{
    /// <summary>
    /// Client of the administrative portal for software versions: asks which versions are newer
    /// than the local ones and downloads a version. The portal is static and must be set first.
    /// </summary>
    public class ApiCallAdministrativo
    {
        public static string PortalAdministrativo { get; set; } = string.Empty;

        private readonly ProxySettingsTO _proxySettings;

        public event EventHandler<LogEventArgs> OnGeraLog;

        public ApiCallAdministrativo(ProxySettingsTO proxySettings, bool debug)
        {
            _proxySettings = proxySettings;
        }

        /// <summary>
        /// RetornoObj holds a List of InfoVersaoSoftwareTO with the cloud version of each product.
        /// </summary>
        public DadosRetornoAPI ExecutaConsultaVersaoSoftwareMaisNova(List<InfoVersaoSoftwareTO> versoesLocais)
        {
            DadosRetornoAPI retorno = Executa("/api/v1/versaoSoftware/maisNova", versoesLocais);
            if (retorno.Sucesso)
                retorno.RetornoObj = MetodosShared.UnzipObjFromBase64<List<InfoVersaoSoftwareTO>>(retorno.RetornoString);
            return retorno;
        }

        /// <summary>
        /// RetornoObj holds the FileBase64ContainerTO of the version.
        /// </summary>
        public DadosRetornoAPI ExecutaDownloadVersaoSoftwareZ(int versaoSoftwareId, bool forcaProducao = false)
        {
            DadosRetornoAPI retorno = Executa("/api/v1/versaoSoftware/download", new { VersaoSoftwareId = versaoSoftwareId, ForcaProducao = forcaProducao });
            if (retorno.Sucesso)
                retorno.RetornoObj = MetodosShared.UnzipObjFromBase64<FileBase64ContainerTO>(retorno.RetornoString);
            return retorno;
        }

        private DadosRetornoAPI Executa(string caminho, object parametros)
        {
            DadosRetornoAPI retorno = new DadosRetornoAPI();
            try
            {
                DadosSolicitacaoAPI solicitacao = new DadosSolicitacaoAPI();
                solicitacao.Parametros = MetodosShared.ZipObjToBase64(parametros);
                ResultCallApi result = MetodosShared.ExecPostAPI(PortalAdministrativo + caminho, solicitacao, proxySettings: _proxySettings);
                if (result.IsSuccessStatusCode && !string.IsNullOrEmpty(result.Retorno))
                {
                    retorno = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);
                }
                else
                {
                    retorno.MsgErro = result.MsgErro;
                    retorno.Erro = result.Erro;
                    OnGeraLog?.Invoke(this, new LogEventArgs(string.Format("{0} {1} {2}", caminho, result.StatusCode, result.MsgErro), erro: result.Erro));
                }
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.Erro = ex;
                retorno.MsgErro = ex.Message;
                OnGeraLog?.Invoke(this, new LogEventArgs(ex));
            }
            return retorno;
        }
    }
}
