namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum OpcaoImpressaoImagemEnum
    {
        nao_utilizar,
        ImagensPadrao = 3,
        ImagensAlnolor,
        ImagensParticulares,
        ApenasSeUsadaNaPLU = 7,
        Sempre,
        SomenteNoPrimeiro
    }
}
