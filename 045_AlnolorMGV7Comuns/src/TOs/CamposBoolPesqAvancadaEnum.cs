/*
 * Option values for yes/no/indifferent and active/inactive advanced-search filters.
 */
namespace Alnolor.MGV7.Comuns.TOs {
    public enum CamposBoolPesqAvancadaEnum {
        indiferente,

        sim,

        nao,
        Sim,
        NaoContem,
        Ativo,
        Desativo,
    }
}
