/*
 * Printer model code: 0 means off, 1 and 2 select the two listed models.
 */
namespace Alnolor.Componentes.MCA
{
    public enum ModeloImpressor
    {
        Desligado = 0,
        Bematech = 1,
        Imp451 = 2
    }
}
