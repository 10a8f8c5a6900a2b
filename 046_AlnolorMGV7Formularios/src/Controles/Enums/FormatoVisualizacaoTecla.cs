/*
 * Lists the two key shapes, square and circle, with explicit values.
 */
namespace Alnolor.MGV7.Formularios.Controles.Enums
{
    public enum FormatoVisualizacaoTecla
    {
        Quadrado = 0,
        Circulo = 1,
    }
}
