namespace Alnolor.MGV7.Formularios
{
    /// <summary>
    /// Tags de tradução das mensagens comuns das telas.
    /// </summary>
    public static class Mensagens
    {
        public static class eMensagem
        {
            public const int InformeOsCampos = 19501;
            public const int FalhaAbrirPasta = 110052;
        }
    }

    /// <summary>
    /// Tags de tradução dos textos globais (títulos e avisos) das mensagens.
    /// </summary>
    public static class GlobalMensagemEnum
    {
        public const int Sucesso = 1051;
        public const int Alterado = 1183;
    }
}
