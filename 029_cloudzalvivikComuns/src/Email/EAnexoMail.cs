namespace cloud.zalvivik.comuns.Email
{
    /// <summary>
    /// Anexo de um e-mail (EmailData.Anexo).
    /// </summary>
    public class EAnexoMail
    {

    }
}
