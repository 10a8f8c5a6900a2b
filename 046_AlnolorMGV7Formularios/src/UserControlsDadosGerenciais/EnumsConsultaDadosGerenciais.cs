namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    // Validar returns 0 when the filters are valid, otherwise the tag of the message to show.
    public enum EnumErrosGeral
    {
        MGV_SEM_ERRO = 0
    }

    public enum StatusConsultaEnum
    {
        Ok = 0,
        Validacoes = 20000
    }

    // The grouped scale entries of the scale combo; AcumuladosNegocio picks its query by them.
    public enum BalancaNegocioIdEnum
    {
        ApenasMGVIII = -2,
        ApenasPrix = -1
    }

    public enum TagMensagem
    {
        MensagemErroPeriodoInvalido = 114500,
        LimparPesquisasRelatorioTags = 114625
    }

    // Positions of the three report header titles.
    public enum CabecalhoPrincipal
    {
        Esquerda = 0,
        Direita = 1,
        Central = 2
    }

    public static class Mensagens
    {
        public enum MensagensMGV
        {
            // a filter code that matches no scale or department
            AvisoOpcaoNaoSelecionada = -1,
            AvisoCamposObrigatorios = 20000
        }
    }
}
