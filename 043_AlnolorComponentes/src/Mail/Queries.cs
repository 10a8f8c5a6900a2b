namespace Alnolor.Componentes.Mail
{
    public partial class EFilaMail
    {
        /// <summary>Colunas da fila de e-mails (tbFilaMail).</summary>
        public static class Campos
        {
            public const string sequencial = "FML_SEQUENCIAL";
            public const string smtpServer = "FML_SMTP_SERVER";
            public const string smtpServerPort = "FML_SMTP_SERVER_PORT";
            public const string smtpServerUser = "FML_SMTP_SERVER_USER";
            public const string smtpServerPassword = "FML_SMTP_SERVER_PASSWORD";
            public const string smtpServerDomain = "FML_SMTP_SERVER_DOMAIN";
            public const string smtpAuthentication = "FML_SMTP_AUTHENTICATION";
            public const string smtpUserDefaultCredentials = "FML_SMTP_USER_DEFAULT_CREDENTIALS";
            public const string smtpSsl = "FML_SMTP_SSL";
            public const string from = "FML_FROM";
            public const string to = "FML_TO";
            public const string subject = "FML_SUBJECT";
            public const string body = "FML_BODY";
            public const string status = "FML_STATUS";
            public const string date = "FML_DATE";
            public const string notificaEntrega = "FML_NOTIFICA_ENTREGA";
            public const string mensagemErro = "FML_MENSAGEM_ERRO";
        }
    }

    public partial class EAnexoMail
    {
        /// <summary>Colunas dos anexos da fila de e-mails (tbAnexoMail); cada anexo guarda também FML_SEQUENCIAL.</summary>
        public static class Campos
        {
            public const string sequencial = "ANM_SEQUENCIAL";
            public const string arquivo = "ANM_ARQUIVO";
            public const string nomeArquivo = "ANM_NOME_ARQUIVO";
        }
    }
}

namespace Alnolor.Componentes.Mail.Queries
{
    /// <summary>
    /// Tabela da fila de e-mails e os comandos dos anexos e da limpeza.
    /// </summary>
    public class cr : TabelaBase
    {
        public const string DELETE_EANEXOMAIL = "DELETE FROM tbAnexoMail WHERE FML_SEQUENCIAL = @FML_SEQUENCIAL";
        public const string INSERT_EANEXOMAIL = "INSERT INTO tbAnexoMail (FML_SEQUENCIAL, ANM_ARQUIVO, ANM_NOME_ARQUIVO) VALUES (@FML_SEQUENCIAL, @ANM_ARQUIVO, @ANM_NOME_ARQUIVO)";
        /// <summary>Apaga os e-mails (e seus anexos) com 30 dias ou mais.</summary>
        public const string DELETE_EMAILSANTIGOS =
            "DELETE FROM tbAnexoMail WHERE FML_SEQUENCIAL IN (SELECT FML_SEQUENCIAL FROM tbFilaMail WHERE DATEDIFF(day, FML_DATE, GETDATE()) >= 30); " +
            "DELETE FROM tbFilaMail WHERE DATEDIFF(day, FML_DATE, GETDATE()) >= 30";

        public struct Dado
        {
            public const string sequencial = EFilaMail.Campos.sequencial;
            public const string smtpServer = EFilaMail.Campos.smtpServer;
            public const string smtpServerPort = EFilaMail.Campos.smtpServerPort;
            public const string smtpServerUser = EFilaMail.Campos.smtpServerUser;
            public const string smtpServerPassword = EFilaMail.Campos.smtpServerPassword;
            public const string smtpServerDomain = EFilaMail.Campos.smtpServerDomain;
            public const string smtpAuthentication = EFilaMail.Campos.smtpAuthentication;
            public const string smtpUserDefaultCredentials = EFilaMail.Campos.smtpUserDefaultCredentials;
            public const string smtpSsl = EFilaMail.Campos.smtpSsl;
            public const string from = EFilaMail.Campos.from;
            public const string to = EFilaMail.Campos.to;
            public const string subject = EFilaMail.Campos.subject;
            public const string body = EFilaMail.Campos.body;
            public const string status = EFilaMail.Campos.status;
            public const string date = EFilaMail.Campos.date;
            public const string notificaEntrega = EFilaMail.Campos.notificaEntrega;
            public const string mensagemErro = EFilaMail.Campos.mensagemErro;
        }

        public cr()
        {
            Nome = "tbFilaMail";
            Identity = EFilaMail.Campos.sequencial;
            CampoCodigoTabela = Identity;
            ChaveIdentity = true;
        }
    }

    /// <summary>
    /// Tabela dos anexos da fila de e-mails.
    /// </summary>
    public class cu : TabelaBase
    {
        public struct Dado
        {
            public const string sequencial = EAnexoMail.Campos.sequencial;
            public const string filaMail = EFilaMail.Campos.sequencial;
            public const string arquivo = EAnexoMail.Campos.arquivo;
            public const string nomeArquivo = EAnexoMail.Campos.nomeArquivo;
        }

        public cu()
        {
            Nome = "tbAnexoMail";
            Identity = EAnexoMail.Campos.sequencial;
            CampoCodigoTabela = Identity;
            ChaveIdentity = true;
        }
    }
}
