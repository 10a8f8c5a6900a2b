using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Atributo aplicado em enums de corpo de e-mail para indicar se, ao enviar o e-mail,
    /// o serviço também deve criar um registro na tabela ALERTA.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CriacaoAlertaAssinaturaAttribute : Attribute
    {
        /// <summary>
        /// Default is to create the alert with type code 200 unless the enum value says otherwise.
        /// </summary>
        public CriacaoAlertaAssinaturaAttribute(bool criaAlertaNaAssinatura = true, int tipoAlertaReferencia = 200)
        {
            CriaAlertaNaAssinatura = criaAlertaNaAssinatura;
            TipoAlertaReferencia = tipoAlertaReferencia;
        }
        /// <summary>
        /// Indica se o envio do e-mail deve, em paralelo, criar um registro em ALERTA.
        /// Default = true porque a maior parte dos e-mails de fluxo também precisa ser exibida no histórico de notificações do painel.
        /// </summary>
        public bool CriaAlertaNaAssinatura { get; set; }
        /// <summary>
        /// Código do tipo de alerta usado na coluna id_tipo_alerta.
        /// </summary>
        public int TipoAlertaReferencia { get; set; }

        /// <summary>
        /// A null result means the enum value has no attribute, not that no alert is wanted; the
        /// caller decides the default.
        /// </summary>
        public static CriacaoAlertaAssinaturaAttribute? RecuperaAttribute(Enum enumValue)
        {
            // Undefined or combined enum values have no matching member and fall through to null.
            var membro = enumValue.GetType().GetMember(enumValue.ToString());
            if (membro.Length > 0)
            {
                var atributo = membro[0].GetCustomAttributes(typeof(CriacaoAlertaAssinaturaAttribute), false);
                if (atributo.Length > 0)
                {
                    return (CriacaoAlertaAssinaturaAttribute)atributo[0];
                }
            }
            return null;
        }
    }
}
