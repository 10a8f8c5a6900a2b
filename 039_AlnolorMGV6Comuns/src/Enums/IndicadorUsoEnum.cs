namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Which register wrote a scale-parameter row (PBL_INDICADOR_USO); the MGV7 twin of the
    /// parameter class writes 9 for its own register.
    /// </summary>
    public enum IndicadorUsoEnum : int
    {
        CadastroParametroBalanca = 9
    }
}
