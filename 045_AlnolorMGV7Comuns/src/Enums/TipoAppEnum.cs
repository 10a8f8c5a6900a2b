/*
 * Names the kinds of application run: ModoCentral, ModoCentralLoja and ModoLoja have fixed values
 * 0 to 2, and every later member takes the next integer in declaration order.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// ModoCentralLoja, 1, sits between the central-only and store-only modes.
    /// </summary>
    public enum TipoAppEnum : int
    {
        ModoCentral = 0,
        ModoCentralLoja = 1,
        ModoLoja = 2,
        /// <summary>
        /// TDI is 3 and SERVIDOR, the last member, is 36. Servidor and SERVIDOR differ only by case
        /// but are separate members with values 4 and 36.
        /// </summary>
        TDI,
        Servidor,
        Central,
        Loja,
        Caixa,
        MGVGlobalServer,
        TLM,
        MGVAlnolorUnidadeMatriz,
        AppPlayerComFarejador,
        Agente,
        Desenvolvimento,
        MGVLojaServer,
        MGVLojaClient,
        Cliente,
        TipoApp_NULL,
        MGVAlnolorUnidadeNegocio,
        MGVAlnolorAssistenteInstalacao,
        MGVFlex,
        BalancaTeste,
        Balanca,
        AppPlayerTeste,
        Configuracao,
        Comunicacao,
        FrenteDeCaixaMGV,
        MGVWizardTescoPOS,
        MgvPremiumU,
        MGV,
        CentralEntidade,
        Pdv,
        PainelControle,
        PremiumComClienteDual,
        PontoDeVenda,
        POS,
        SERVIDOR,
    }
}
