/*
 * Extends RequiredDataForToken with three integer fields: subscription, store and feature. Each
 * field carries a DataAnnotations Required attribute, whose message is reported when validation
 * fails, and a Description attribute holding its label.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// The parameterless constructor only calls the base one, so any setup the base class does
    /// still runs.
    /// </summary>
    public class RequiredDataForTokenESL : RequiredDataForToken
    {
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public RequiredDataForTokenESL()
            : base()
        {
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "A assinatura do usuário da Cloud Zalvivik é obrigatória.")]
        [System.ComponentModel.Description("Assinatura do Usuário da Cloud Zalvivik.")]
        public int AssinaturaUsuario { get; set; }


        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Loja do Usuário da Cloud Zalvivik é obrigatória.")]
        [System.ComponentModel.Description("Loja do Usuário da Cloud Zalvivik.")]
        public int LojaUsuario { get; set; }


        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "A funcionalidade é obrigatória.")]
        [System.ComponentModel.Description("Funcionalidade da CLoud Zalvivik")]
        public int Funcionalidade { get; set; }
    }
}
