namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Named numbers and flags that the MGV6 data classes compare and initialise with.
    /// </summary>
    public static class NumerosConstantes
    {
        public const int INT_0 = 0;
        public const int INT_21 = 21;
        public const int INT_190 = 190;
        public const int INT_234 = 234;
        public const int INT_235 = 235;
        public const bool BOOL_FALSE = false;
    }
}
