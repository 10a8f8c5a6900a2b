/*
 * Holds the navigation-button kinds (first, previous, next and last record) as a nested enum whose
 * Description attributes give their display text and which is marked with a default of Proximo.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Formularios.Controles.Enums
{
    public class TipoBotaoNavegacao
    {
        [DefaultValueAttribute(TipoBotaoNavegacaoEnum.Proximo)]
        public enum TipoBotaoNavegacaoEnum
        {
            [Description("Primeiro registro")]
            Primeiro = 0,

            [Description("Volta um registro")]
            Voltar = 1,

            [Description("Proximo registro")]
            Proximo = 2,

            [Description("Último registro")]
            Ultimo = 3
        }
    }
}
