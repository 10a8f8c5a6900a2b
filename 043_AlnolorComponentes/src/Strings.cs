namespace Alnolor.Componentes
{
    /// <summary>
    /// Indicadores em texto usados pelos protocolos de balança: sim "1", não "0", e o dígito zero.
    /// </summary>
    internal static class Strings
    {
        public const string Sim = "1";
        public const string Nao = "0";
        public const string Zero = "0";
    }
}
