// Stand-ins for the missing resource classes Hyperkey, Archives, Application and Languages: no resource text, only the format placeholders and plain names the code needs.
namespace talnevan.lmp.comuns
{
    internal static class Hyperkey
    {
        public const string ErroInesperado = "{0}";
        public const string Terminal = "{0}";
        public const string Cliente_t_ip = "{0}:{1}";
    }

    /// <summary>
    /// Licence that scale connections take (the scale licence of the hardkey).
    /// </summary>
    internal static class InicializacaoLicenca
    {
        public const string Codigo = Constantes.CODIGO_EASYLINK;
        public const string Software = Constantes.SOFTWARE_EASYLINK;
    }

    internal static class Archives
    {
        public const string LinguagemBrasil = "LinguagemBrasil.json";
        public const string LinguagemInglesa = "LinguagemInglesa.json";
        public const string LinguagemEspanhola = "LinguagemEspanhola.json";
        public const string LinguagemDefault = "LinguagemDefault.json";
        public const string ParameterSaveJM = "Configuracao.json";
        public const string FileRestartAplicacao = "PedidoStart.json";
        public const string ApplicationServiceName = "LMPService";
        public const string LMPServiceName = "LMPService";
        public const string ApplicationTray = "LMPStatus.exe";
    }

    /// <summary>
    /// Lookup of the principal device record of the licence (the one ConfiguracaoLMP writes).
    /// </summary>
    internal static class UsuarioAppDispositivo
    {
        public const string Campos = "Codigo;DeviceId";
        public const string Principal = "1;1";
    }

    /// <summary>
    /// Environment names of the cloud as the licence data carries them.
    /// </summary>
    internal static class EnumAmbienteNuvemPrix
    {
        public const string Homologacao = cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AMBIENTE_HOMOLOG;
        public const string Producao = cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AMBIENTE_OFICIAL;
    }

    internal static class Application
    {
        public const string Tray = "Tray";
    }

    internal static class Languages
    {
        public const string PortuguesBR = "PortuguesBR";
        public const string Ingles = "Ingles";
        public const string Espanhol = "Espanhol";
    }
}
