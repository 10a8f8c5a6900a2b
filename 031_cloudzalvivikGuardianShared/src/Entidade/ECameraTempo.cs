/*
 * Pairs a camera id kept as text with a time value whose unit nothing here fixes.
 */
namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ECameraTempo
    {
        string idCamera;
        double tempo;

        public ECameraTempo() { }

        public string IdCamera { get => idCamera; set => idCamera = value; }
        public double Tempo { get => tempo; set => tempo = value; }
    }
}
