/*
 * Device kinds numbered 1 to 18, with a separate unknown value.
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumTipoDispositivo
    {
        Aplicativo = 1,
        BalancaSemNumeroSerie,
        Placa,
        NumeroSerie,
        Impressor,
        Leitor,
        Camera,
        Display,
        IO,
        ModuloControle,
        Cancelas,
        Semaforo,
        Sensor,
        CelulaDigital,
        GMP,
        MP,
        SLD,
        MIT,
        /// <summary>
        /// Set at 999, apart from the 1 to 18 run; no member is 0, so a default value matches none.
        /// </summary>
        Desconhecido = 999
    }
}
