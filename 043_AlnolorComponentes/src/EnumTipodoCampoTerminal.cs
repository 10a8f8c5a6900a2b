/*
 * Five terminal field types numbered 0 to 4; tcCaractere is the default.
 */
namespace Alnolor.Componentes;

public enum EnumTipodoCampoTerminal
{
    tcCaractere,
    tcInteiro,
    tcData,
    tcPontoFlutuante,
    tcSenha
}
