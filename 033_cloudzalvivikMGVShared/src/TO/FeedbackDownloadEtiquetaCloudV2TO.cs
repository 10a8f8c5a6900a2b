/*
 * Carries the result of a label download as a feedback payload. It holds the label, its field
 * configurations, its compatible scale types, a success flag and an image URL. Each is a plain
 * settable property with no checks.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackDownloadEtiquetaCloudV2TO : ConteudoFeedbackMGV
    {
        EtiquetaTO FEtiquetaCloud;
        List<ConfCampoEtiquetaTO> FCampos;
        List<CompatEtiqMGVTipoBalTO> FCompatBalancas;
        /// <summary>
        /// Starts false, so a new instance reports failure until Sucesso is set to true.
        /// </summary>
        bool FSucesso = false;
        String fUrlImagem;

        public FeedbackDownloadEtiquetaCloudV2TO()
        {
        }

        public EtiquetaTO EtiquetaCloud
        {
            get => FEtiquetaCloud;

            set => FEtiquetaCloud = value;
        }

        public List<ConfCampoEtiquetaTO> Campos
        {
            get => FCampos;

            set => FCampos = value;
        }

        public List<CompatEtiqMGVTipoBalTO> CompatBalancas
        {
            get => FCompatBalancas;

            set => FCompatBalancas = value;
        }

        public bool Sucesso
        {
            get => FSucesso;

            set => FSucesso = value;
        }

        public string UrlImagem
        {
            get => fUrlImagem; set => fUrlImagem = value;
        }
    }
}
