/*
 * Guardian registration screens in the 2000 block. Each value from 2000 to 2023 is used exactly
 * once.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCadastrosGuardian
    {
        PontoControle = 2000,
        PreCadastro = 2001,
        CadastroSLD = 2002,
        Configuracao = 2003,
        ParametrizacaoAlerta = 2004,
        Patio = 2005,
        Coletas = 2006,
        SlotsAgendamento = 2007,
        Agendamento = 2008,
        IntegracaoWSAPIRest = 2009,
        PontosCamerasOCR = 2010,
        APIProtocoloPreCadastro = 2011,
        APIItem = 2012,
        APIEmissor = 2013,
        APIPessoa = 2014,
        APITransportadora = 2015,
        Cenario = 2016,
        Periferico = 2017,
        PontoControleOCR = 2018,
        PontoPeriferico = 2019,
        /// <summary>
        /// ConfiguracaoMCA (2021) is declared before EstacaoControle (2020). The numbers, not the
        /// order, identify them.
        /// </summary>
        ConfiguracaoMCA = 2021,
        EstacaoControle = 2020,
        EventoAcao = 2022,
        Operacao = 2023,
    }
}
