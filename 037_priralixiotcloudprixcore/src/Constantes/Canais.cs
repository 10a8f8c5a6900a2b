
namespace priralix.iot.cloud.prix.core.Constantes
{
    /// <summary>
    /// Endereços dos portais por ambiente (valor gravado em AmbienteIoT: DEV, HOMOLOG, OFICIAL; outro valor é produção).
    /// </summary>
    public static class Canais
    {
        private static string Portal(string ambiente)
        {
            return global::cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.Protocolo + "://" + global::cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetHostPortalFenleLor(ambiente);
        }

        /// <summary>
        /// Portal LMP (base das rotas /api/v1/...).
        /// </summary>
        public static string CanalFenleLor(string ambiente) => Portal(ambiente) + "/appLMP";

        public static string CanalAdministrativo(string ambiente) => Portal(ambiente) + "/admin";

        public static string CanalMGV(string ambiente) => Portal(ambiente) + "/MGV";

        public static string CanalMonitor(string ambiente) => Portal(ambiente) + "/monitor";

        public static string CanalUrlIoTAPI(string ambiente) => Portal(ambiente) + "/iot/api/messages";
    }
}
