/*
 * A ConteudoFeedbackMGV reply for a label download. It carries the EtiquetaTO itself, its field
 * list, the scale-type compatibility entries, an image as raw bytes and a success flag. Every
 * reference is null until set.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackDownloadEtiquetaCloudTO : ConteudoFeedbackMGV
    {
        public FeedbackDownloadEtiquetaCloudTO()
        {
        }

        public EtiquetaTO EtiquetaCloud
        {
            get
            {
                return _etiquetaCloud;
            }
            set
            {
                _etiquetaCloud = value;
            }
        }

        /// <summary>
        /// This list is separate from EtiquetaCloud.CamposEtiqueta, and nothing here keeps the two
        /// in step.
        /// </summary>
        public List<ConfCampoEtiquetaTO> Campos
        {
            get
            {
                return _campos;
            }
            set
            {
                _campos = value;
            }
        }

        public List<CompatEtiqMGVTipoBalTO> CompatBalancas
        {
            get
            {
                return _compatBalancas;
            }
            set
            {
                _compatBalancas = value;
            }
        }

        /// <summary>
        /// The array is stored and returned by reference, so changing its bytes after assignment
        /// changes this object's image.
        /// </summary>
        public byte[] Imagem
        {
            get
            {
                return _imagem;
            }
            set
            {
                _imagem = value;
            }
        }

        public bool Sucesso
        {
            get
            {
                return _sucesso;
            }
            set
            {
                _sucesso = value;
            }
        }

        private EtiquetaTO _etiquetaCloud;
        private List<ConfCampoEtiquetaTO> _campos;
        private List<CompatEtiqMGVTipoBalTO> _compatBalancas;
        private byte[] _imagem;
        private bool _sucesso;
    }
}
