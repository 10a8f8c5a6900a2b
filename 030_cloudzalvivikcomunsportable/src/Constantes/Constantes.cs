namespace cloud.zalvivik.comuns.portable.Constantes
{
    /// <summary>
    /// Endereços e ambientes dos portais do ZALVIVIK Cloud, compartilhados pelos clientes das API's.
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Ambiente selecionado e endereço dos portais desse ambiente.
        /// </summary>
        public static class Portais
        {
            public enum EnumAmbiente
            {
                None,
                Desenvolvimento,
                Homologacao,
                Producao
            }

            /// <summary>
            /// Valores de ambiente gravados nas configurações (AmbienteIoT).
            /// </summary>
            public const string AMBIENTE_DEV = "DEV";
            public const string AMBIENTE_HOMOLOG = "HOMOLOG";
            public const string AMBIENTE_OFICIAL = "OFICIAL";

            public const string Protocolo = "https";

            public static EnumAmbiente AmbienteSelecionado { get; private set; } = EnumAmbiente.None;

            /// <summary>
            /// Permite escolher o ambiente fora de produção (tela de login).
            /// </summary>
            public static bool ModoDebugPermitido { get; set; } = true;

            public static void DefineAmbiente(EnumAmbiente ambiente)
            {
                AmbienteSelecionado = ambiente;
            }

            /// <summary>
            /// Define o ambiente a partir do valor gravado (DEV, HOMOLOG, OFICIAL); outro valor seleciona produção.
            /// </summary>
            public static void DefineAmbiente(string ambiente)
            {
                switch ((ambiente ?? string.Empty).Trim().ToUpper())
                {
                    case AMBIENTE_DEV:
                        DefineAmbiente(EnumAmbiente.Desenvolvimento);
                        break;
                    case AMBIENTE_HOMOLOG:
                        DefineAmbiente(EnumAmbiente.Homologacao);
                        break;
                    default:
                        DefineAmbiente(EnumAmbiente.Producao);
                        break;
                }
            }

            /// <summary>
            /// Valor gravado do ambiente selecionado; sem seleção, produção.
            /// </summary>
            public static string GetAmbiente()
            {
                switch (AmbienteSelecionado)
                {
                    case EnumAmbiente.Desenvolvimento:
                        return AMBIENTE_DEV;
                    case EnumAmbiente.Homologacao:
                        return AMBIENTE_HOMOLOG;
                    default:
                        return AMBIENTE_OFICIAL;
                }
            }

            /// <summary>
            /// Host do portal FenleLor do ambiente informado (sem protocolo).
            /// </summary>
            public static string GetHostPortalFenleLor(string ambiente)
            {
                switch (ambiente)
                {
                    case AMBIENTE_DEV:
                        return UrlPortais.HostPortalFenleLor_Dev;
                    case AMBIENTE_HOMOLOG:
                        return UrlPortais.HostPortalFenleLor_Homolog;
                    default:
                        return UrlPortais.HostPortalFenleLor_Oficial;
                }
            }

            public static string HostPortalFenleLor => GetHostPortalFenleLor(GetAmbiente());

            /// <summary>
            /// Endereço do portal MGV: o portal configurado, ou, sem configuração, o portal do ambiente selecionado.
            /// </summary>
            public static string GetPortalMGV(string portal)
            {
                return string.IsNullOrWhiteSpace(portal) ? Protocolo + "://" + HostPortalFenleLor : portal.Trim();
            }
        }

        public static class UrlPortais
        {
            public const string HostPortalFenleLor_Dev = "dev.servico.example";
            public const string HostPortalFenleLor_Homolog = "homologacao.servico.example";
            public const string HostPortalFenleLor_Oficial = "app.servico.example";

            public const string UrlPortalFenleLor_FUNCTIONS_Dev = "https://functions-dev.servicos.example/api";
            public const string UrlPortalFenleLor_FUNCTIONS_Homolog = "https://functions-homolog.servicos.example/api";
            public const string UrlPortalFenleLor_FUNCTIONS_Oficial = "https://functions.servicos.example/api";
        }

        /// <summary>
        /// Rotas do portal LMP (somadas ao PortalFenleLor).
        /// </summary>
        public static class UrlPortaisLMP
        {
            public const string BUSCA_ASSINATURAS = "/api/v1/assinatura/buscaAssinaturas";
            public const string BUSCA_ASSINATURAS_ESPEFICIA = "/api/v1/assinatura/buscaAssinaturaEspecifica";
            public const string BUSCA_IDENTIFICACAO_DISPOSITIVO = "/api/v1/dispositivo/buscaIdentificacao";
            public const string VALIDA_CREDITO_ATIVACACAO = "/api/v1/license/validaCreditoAtivacao";
            public const string BANCO_DADOS = "/api/v1/license/bancoDados";
            public const string ENVIA_LOG = "/api/v1/license/enviaLog";
            public const string EXTERNAL_LOGIN = "/api/v1/login/externalLogin";
            public const string ESQUECEU_SENHA = "/api/v1/login/esqueceuSenha";
            public const string VERIFICA_AUTENTICACAO = "/api/v1/login/verificaAutenticacao";
            public const string VERIFICA_MFACODE = "/api/v1/login/verificaMfaCode";
            public const string SAIR = "/api/v1/login/sair";
        }

        /// <summary>
        /// Métodos das Functions (MontaLink).
        /// </summary>
        public static class MetodosFunctions
        {
            public const string OBTEM_CONFIGURACOES = "ObtemConfiguracoes";
        }

        /// <summary>
        /// Marcadores comparados com endereços em maiúsculas.
        /// </summary>
        public static class Generica
        {
            public const string HTTP = "HTTP";
            public const string HTTPS = "HTTPS";

            public const string AMB_DEV = "DEV";
            public const string AMB_UAT = "HOMOLOG";
            public const string AMB_PROD = "APP";

            public const string AMB_DEV_S = "dev";
            public const string AMB_TEST_S = "homolog";
            public const string AMB_PROD_S = "prod";
        }
    }
}
