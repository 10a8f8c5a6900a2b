/*
 * Status codes for monitoring a software download, covering request, download, disk and database
 * checks, integrity results and scheduling; values run from one to fourteen, so zero matches none.
 */
namespace talnevan.lmp.comuns.Enums
{
    public enum EnumStatusMonitoramentoDonwloadSoftware
    {
        Solicitado = 1,
        EmAndamento = 2,
        VersaoVerificada = 3,
        Baixando = 4,
        SoftwareNoBancoOK = 5,
        Erro = 6,
        Cancelado = 7,
        SoftwareEmDiscoOK = 8,
        Finalizado = 9,
        IntegridadeValida = 10,
        IntegridadeInvalida = 11,
        Verificando = 12,
        Agendado = 13,
        CopiadoParaConfigLocal = 14
    }
}
