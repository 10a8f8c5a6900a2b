namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum ModoAtualizacaoPrecoEnum
    {
        SomenteQuandoChamadosPelaBalanca,
        Tipo_1,
        AtualizaArquivoUnico,
        Todos,
        VerificacaoPeriodica
    }
}
