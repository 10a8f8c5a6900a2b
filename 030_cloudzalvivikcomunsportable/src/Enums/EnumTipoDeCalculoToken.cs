/*
 * Thirty token calculation types with implicit values, so each member's number equals its suffix.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumTipoDeCalculoToken
    {
        /// <summary>
        /// TokenTipo0 is 0 and TokenTipo29 is 29. Inserting or reordering members shifts every
        /// later value.
        /// </summary>
        TokenTipo0,
        TokenTipo1,
        TokenTipo2,
        TokenTipo3,
        TokenTipo4,
        TokenTipo5,
        TokenTipo6,
        TokenTipo7,
        TokenTipo8,
        TokenTipo9,
        TokenTipo10,
        TokenTipo11,
        TokenTipo12,
        TokenTipo13,
        TokenTipo14,
        TokenTipo15,
        TokenTipo16,
        TokenTipo17,
        TokenTipo18,
        TokenTipo19,
        TokenTipo20,
        TokenTipo21,
        TokenTipo22,
        TokenTipo23,
        TokenTipo24,
        TokenTipo25,
        TokenTipo26,
        TokenTipo27,
        TokenTipo28,
        TokenTipo29
    }
}
