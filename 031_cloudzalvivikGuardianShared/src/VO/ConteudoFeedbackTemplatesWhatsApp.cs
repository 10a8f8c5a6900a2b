/*
 * Feedback content carrying ETemplateWhatsAppCloud templates; as with the agenda feedback, the
 * list field has no initializer, so it stays null until a caller assigns one.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackTemplatesWhatsApp : ConteudoFeedbackGuardian
    {
        #region [ Atributos ]
        private List<ETemplateWhatsAppCloud> _templatesWhatsApp;
        #endregion

        #region [ Propriedades ]
        public List<ETemplateWhatsAppCloud> TemplatesWhatsApp { get => _templatesWhatsApp; set => _templatesWhatsApp = value; }
        #endregion
    }
}
