
namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// No members of its own. All of its data comes from EBase.
    /// </summary>
    public class EPaisOrigem : EBase
    {
        /// <summary>
        /// Instancia um novo elemento de EPaisOrigem.
        /// </summary>
        public EPaisOrigem()
        {
            
        }
    }
}
