using System.Linq;
using System.Net.Mail;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Controller
{
    /// <summary>
    /// Sends a notification through one of the e-mail accounts of tbContaEmail (the account's
    /// sender, recipients and SMTP settings), as frEnviaEmailTeste sends its test message.
    /// </summary>
    public static class EnvioEMailController
    {
        public static void FazEnvioEmail(int codigoContaEmail, string assunto, string corpo)
        {
            using (ContaEmailNegocio negocio = new ContaEmailNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                ContaEmailTO conta = negocio.SelecionaTOs().OfType<ContaEmailTO>().FirstOrDefault(c => c.Codigo == codigoContaEmail.ToString());
                if (conta == null)
                {
                    return;
                }

                using (MailMessage mensagem = Email.PreparaEmail(conta.EmailRemetente, conta.EmailDestinatario, assunto, corpo, false))
                {
                    Email.EnviaEmail(mensagem, conta.ServidorEmail, conta.ContaUsuario, conta.SenhaUsuario, conta.Dominio, conta.CredenciaisUsuario, conta.SSL, conta.NotificaEntrega, conta.PortaSMTP);
                }
            }
        }
    }
}
