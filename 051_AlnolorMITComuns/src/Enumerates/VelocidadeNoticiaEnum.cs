namespace Alnolor.MIT.Comuns.Enumerates
{
    /// <summary>
    /// Values drop from Lento 300 to Rapido 100; zero is unnamed.
    /// </summary>
    public enum VelocidadeNoticiaEnum
    {
        Lento = 300,
        Normal = 200,
        Rapido = 100
    }
}
