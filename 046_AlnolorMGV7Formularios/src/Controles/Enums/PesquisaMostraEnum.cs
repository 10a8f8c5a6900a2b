/*
 * Chooses whether a field is searched and shown, or only shown.
 */
namespace Alnolor.MGV7.Formularios.Controles.Enums
{
    public enum PesquisaMostraEnum
    {
        PesquisaEMostra = 0,
        ApenasMostra = 1,
    }
}
