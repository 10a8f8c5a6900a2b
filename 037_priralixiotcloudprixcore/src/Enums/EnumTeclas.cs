/*
 * Key codes for a keypad, numbered upward from 61.
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumTeclas
    {
        /// <summary>
        /// Starting at 61 makes n1 equal 72 and n0 equal 81, not their digit values.
        /// </summary>
        funcao = 61,
        modoProg,
        liga,
        avanca,
        senha,
        lote,
        data,
        zera,
        limpa,
        unidade,
        fixa,
        n1,
        n2,
        n3,
        n4,
        n5,
        n6,
        n7,
        n8,
        n9,
        n0,
        entra,
        imprime
    }

}
