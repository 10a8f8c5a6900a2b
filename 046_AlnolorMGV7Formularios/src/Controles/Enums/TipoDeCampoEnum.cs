/*
 * Kinds of field input: open text, date, time, both, options, query.
 */
namespace Alnolor.MGV7.Formularios.Controles.Enums
{
    public enum TipoDeCampoEnum
    {
        CampoAberto = 0,
        DataEHora = 1,
        ListaOpcoes = 2,
        Data = 3,
        Hora = 4,
        Consulta = 5,
    }
}
