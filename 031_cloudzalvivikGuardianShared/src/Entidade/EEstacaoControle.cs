/*
 * Adds nothing to EBase; it only gives the base a distinct type.
 */
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EEstacaoControle : EBase
    {

        #region Construtores

        #endregion
    }
}
