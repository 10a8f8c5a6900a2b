/*
 * Routes log requests to a single delegate that the host program installs in MetodoSolicitacaoLog.
 * Both GeraLog overloads forward their arguments to it and do nothing while it is unset.
 */
using System;

namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
    public class LogIntegracao
    {
        public delegate void SolicitacaoLog(EnumCategoriaLogAplicacao categoria, Exception erro, string classe, string metodo, int usuario, int assinatura, int loja);

        public static SolicitacaoLog MetodoSolicitacaoLog { get; set; }

        public static int CodigoUsuarioCorrente { get; set; }

        public static void GeraLog(EnumCategoriaLogAplicacao categoria, Exception erro, string classe, string metodo, int usuario, int assinatura, int loja)
        {
            MetodoSolicitacaoLog?.Invoke(categoria, erro, classe, metodo, usuario, assinatura, loja);
        }

        public static void GeraLog(EnumCategoriaLogAplicacao categoria, string  msg, string classe, string metodo, int usuario, int assinatura, int loja)
        {
            // The message is wrapped in an exception that is never thrown, so the handler receives
            // it with no stack trace.
            Exception erro = new Exception(msg);
            MetodoSolicitacaoLog?.Invoke(categoria, erro, classe, metodo, usuario, assinatura, loja);
        }
    }
}
