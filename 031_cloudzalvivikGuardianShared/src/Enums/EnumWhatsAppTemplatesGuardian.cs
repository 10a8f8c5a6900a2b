/*
 * Message templates whose Description holds composite format text with numbered placeholders. The
 * caller must supply one argument per placeholder index: three for GUARDIAN_CLOUD_ALERTAS_GERAIS
 * ({0} to {2}), five for the ticket awaiting release template ({0} to {4}), and one for the
 * identification template ({0}).
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
	/// <summary>
	/// Templates.
	/// </summary>
	public enum EnumWhatsAppTemplatesGuardian
	{
		[Description(@"Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O alerta {1} foi disparado no ponto de controle {2}.")]
		GUARDIAN_CLOUD_ALERTAS_GERAIS = 1,

		[Description(@"Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O ticket {1} da placa {2} se encontra no estado {3}. Favor tomar ação para sua liberação. Mais informações acesse {4}")]
		GUARDIAN_CLOUD_ALERTAS_RECEBIMENTO_TICKET_AGUARDANDO_LIBERACAO = 2,

		[Description(@"Esse é um alerta da Alnolor do Brasil - Guardian Cloud. Foi gerado um ticket para sua identificação ao chegar à empresa. Utilize o link {0} para fazer o download do(s) arquivo(s) enviado(s).")]
		GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_IDENTIFICACAO = 3
	}
}
