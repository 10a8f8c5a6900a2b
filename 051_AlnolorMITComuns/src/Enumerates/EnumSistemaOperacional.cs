namespace Alnolor.MIT.Comuns.Enumerates {

    /// <summary>
    /// Sistemas Operacionais possíveis de serem executados pelo MIT Play.
    /// Esta enumeração está ligada ao MIT Play.
    /// </summary>
    public enum EnumSistemaOperacional {

        /// <summary>
        /// Desconhecido is 0, so an unset value reads as unknown. Android is 1 and Windows is 2.
        /// </summary>
        Desconhecido = 0,
        Android,
        Windows
    }
}
