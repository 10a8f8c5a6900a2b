/*
 * Lists the task kinds 0 to 35 with explicit, gapless numbers and no attributes. Because every
 * number is explicit, declaration order can change freely, but a new member needs the next unused
 * number, 36. Many database kinds appear as Criar and Atualiza pairs.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTarefa
    {
        CriarBancoMGVGlobalPremium = 0,
        CriarBancoMGVGlobalGenerico = 1,
        CriarBancoMGVLoja = 2,
        EnviarEmail = 3,
        AtualizaBancoMGV = 4,
        CriarBancoGuardian = 5,
        AtualizarBancoGuardian = 6,
        CopiarDadosLoja = 7,
        CancelarTransacaoMGV = 8,
        CriarBancoIndustria40 = 9,
        AtualizaBancoIndustria = 10,
        CriarBancoSpar = 11,
        AtualizaBancoSpar = 12,
        AtualizaAcumuladoDownUp = 13,
        EnviarSMS = 14,
        EnviarWhatsApp = 15,
        AtualizaInformacoesBalancaMGV = 16,
        SalvaBackup = 17,
        EnviarPushNotification = 18,
        EspelhaLoja = 19,
        CriarBancoGIP = 20,
        EnviarPushNotificationGuardianFacil = 21,
        CriarBancoMWS = 22,
        AtualizaBancoGIP = 23,
        AtualizaTreinamentoPersonalizado = 24,
        AtualizaBancoMWS = 25,
        EnviarEmailDireto = 26,
        ScanAndGoExecutaComando = 27,
        AtualizacaoSaldoTransacaoMGV = 28,
        CriarBancoOrganizacoes = 29,
        AtualizarBancoOrganizacoes = 30,
        /// <summary>
        /// CriaBackupMGV 31 and RestauraBackupMGV 33 sit apart, with CriarBancoSPF 32 between them;
        /// the numbers, not the grouping, identify each task.
        /// </summary>
        CriaBackupMGV = 31,
        CriarBancoSPF = 32,
        RestauraBackupMGV = 33,
        AdicionarDadosOrganizacao = 34,
        ReducaoLoja = 35
    }
}
