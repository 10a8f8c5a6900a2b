/*
 * Holds three string identifiers over plain backing fields, each marked Required and given a
 * Description. The attributes are metadata only, so the setters still accept null or empty text.
 * The requirement is checked only when something such as Validator.TryValidateObject or model
 * binding inspects the object.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class DadosSolicitacaoTokenDispositivo
    {
        
        private string _IdDispositivo;
        
        private string _ChaveDispositivo;
        
        private string _IdAssinatura;

        public DadosSolicitacaoTokenDispositivo()
        {
        }

        /// <summary>
        /// When validation runs, RequiredAttribute by default rejects null, empty and
        /// whitespace-only strings.
        /// </summary>
        [Required]
        [Description("Id do dispositivo na Cloud Zalvivik.")]
        public string IdDispositivo
        {
            get
            {
                return this._IdDispositivo;
            }
            set
            {
                this._IdDispositivo = value;
            }
        }

        [Required]
        [Description("Chave do dispositivo na Cloud Zalvivik.")]
        public string ChaveDispositivo
        {
            get
            {
                return this._ChaveDispositivo;
            }
            set
            {
                this._ChaveDispositivo = value;
            }
        }

        /// <summary>
        /// IdAssinatura is a string here, unlike the int AssinaturaSequencial used by other types
        /// in this namespace.
        /// </summary>
        [Required]
        [Description("Id da assinatura na Cloud Zalvivik.")]
        public string IdAssinatura
        {
            get
            {
                return this._IdAssinatura;
            }
            set
            {
                this._IdAssinatura = value;
            }
        }
    }
}
