/*
 * Holds monitor settings, including an IoT integration configuration stored as JSON text in
 * CfgIntegracaoIoT. Two read-only properties turn that text into objects with Json.NET on each
 * read: CfgIntegracaoIoTObj parses the whole string, and CfgIotOpcoesIntegracaoObj parses it again
 * and then parses the nested OpcoesIntegracao text.
 */
using System;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;

namespace Alnolor.MGV7.Comuns.TOs {
    public class ConfiguracaoMonitorTO : AbstractTO {
        public ConfiguracaoMonitorTO() {
        }

        private int _IntervaloRefresh;
        private int _TempoAlertaServicos;

        public override string DescricaoTO {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool Ativo { get; set; }
        public bool TocarSom { get; set; }
        public bool ExibirErroServico { get; set; }
        public bool AbrirMonitor { get; set; }
        public bool ExibirErroLoja { get; set; }
        public string DeviceId { get; set; }
        public string SharedKey { get; set; }
        public bool CfgIoTAtiva { get; set; }
        public string CfgIntegracaoIoT { get; set; }
        public string ComputadorResponsavelIoT { get; set; }
        public string AmbienteIoT { get; set; }

        /// <summary>
        /// Each read runs two deserializations and returns new objects, and malformed JSON at
        /// either level makes Json.NET throw here.
        /// </summary>
        public OpcoesIntegracaoTO CfgIotOpcoesIntegracaoObj {
            get {
                var lCfgIoT = CfgIntegracaoIoTObj;
                if (lCfgIoT != null) {
                    return JsonConvert.DeserializeObject<OpcoesIntegracaoTO>(lCfgIoT.OpcoesIntegracao);
                }

                return null;
            }
        }

        public ConfiguracaoIntegracaoTO CfgIntegracaoIoTObj {
            get {
                // A null or empty CfgIntegracaoIoT returns null without calling the deserializer.
                if (!string.IsNullOrEmpty(CfgIntegracaoIoT)) {
                    return JsonConvert.DeserializeObject<ConfiguracaoIntegracaoTO>(CfgIntegracaoIoT);
                }
                return null;
            }
        }


        public string ArquivoSom { get; set; }

        public int IntervaloRefresh {
            get { return _IntervaloRefresh; }
            set { _IntervaloRefresh = value; }
        }

        public int TempoAlertaServicos {
            get { return _TempoAlertaServicos; }
            set { _TempoAlertaServicos = value; }
        }
    }
}
