namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumTipoEmailComunicao
    {
        AlertaRelatorios,
        EmitirAlerta,
        Comunicacao,
        Alerta,
        MANUAL,
        Intranet,
        COMUNICACAO,
        SMTP
    }
}
