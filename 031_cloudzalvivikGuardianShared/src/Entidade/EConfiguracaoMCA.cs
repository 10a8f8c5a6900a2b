namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Classe de configuração do Módulo do Controle de Acesso.
    /// </summary>
    public class EConfiguracaoMCA : EBase
    {
    }
}
