using System;
using priralix.iot.cloud.prix.core.Constantes;
using talnevan.lmp.comuns;

namespace UpdateLmpService
{
    /// <summary>
    /// Ambiente da cloud em que o LMP está registrado (valor "ambienteCloud" gravado pela configuração do LMP) e seus endereços.
    /// </summary>
    public static class DetectorAmbiente
    {
        public enum TipoAmbiente
        {
            DEV,
            HOMOLOG,
            OFICIAL
        }

        /// <summary>
        /// Um ambiente não gravado ou desconhecido é o de produção.
        /// </summary>
        public static TipoAmbiente CarregaAmbienteAtual(out String urlAmbiente)
        {
            ConfiguracaoLMP config = new ConfiguracaoLMP();
            config.Le();
            TipoAmbiente ambiente;
            if (!Enum.TryParse(config.AmbienteIoT, out ambiente))
            {
                ambiente = TipoAmbiente.OFICIAL;
            }
            urlAmbiente = Canais.CanalFenleLor(ambiente.ToString());
            return ambiente;
        }

        public static Uri ObtemURLMonitor(TipoAmbiente ambiente)
        {
            return new Uri(Canais.CanalMonitor(ambiente.ToString()));
        }
    }
}
