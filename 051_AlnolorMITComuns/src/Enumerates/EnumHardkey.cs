namespace Alnolor.MIT.Comuns.Enumerates
{
	/// <summary>
	/// Tipos de Chave do MIT
	/// </summary>
	public enum EnumHardkey
	{
        /// <summary>
        /// NaoDetectada is 0, so an unset value reads as no key detected.
        /// </summary>
        NaoDetectada = 0,
        ModeloAte1_3 = 1,
        Loja = 2,
        Global = 3,
        Atualizadora = 4
    }
}
