namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumTipoAgendamento
    {
        TODOS_DIAS,
        DATA_ESPECIFICA,
        DIA_ESPECIFICO,
        DiasEspecificos
    }
}
