namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum OpcaoImpressaoImagemEnum
    {
        nao_utilizar,
        NaoImprimir,
        Sem_Impressao,
        ImagensPadrao,
        ImagensAlnolor,
        ImagensParticulares,
        NaoImprime,
        ApenasSeUsadaNaPLU,
        Sempre,
        SomenteNoPrimeiro,
        NAO
    }
}
