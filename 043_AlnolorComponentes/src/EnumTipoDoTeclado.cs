/*
 * Five keyboard modes numbered 0 to 4 in declaration order.
 */
namespace Alnolor.Componentes;

public enum EnumTipoDoTeclado
{
    tfcFuncoes,
    tfcAlfabeticoMinuscolo,
    tfcAlfabeticoMaiusculo,
    tfcNumerico,
    tfcDesligado
}
