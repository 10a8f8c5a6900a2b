namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumTarefaServico
    {
        NA,
        Nenhuma,
        CargaAutomaticaRecepcao,
        AutoManager,
        CargaAutomaticaEnvio,
        BackupServidor
    }
}
