/*
 * Declares the contract for a licensing service. It covers license validation and lookups of
 * features and registrations by software and version, and association and lookup of IoT devices.
 * It also covers adding messages and files to queues, finding and saving firmware versions to
 * disk, and tracking firmware verification requests by store, subscription and scale address.
 * Because the interface extends IDisposable, whoever holds an implementation should dispose it
 * when done.
 */
using cloud.zalvivik.comuns.TO;
using cloud.zalvivik.LMP.Shared.TO;
using System;
using System.Collections.Generic;
using priralix.iot.cloud.prix.core;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;

namespace talnevan.lmp.comuns.Interfaces
{
    public interface ILMPService : IDisposable
    {
        RetornoValidacaoLicenca ValidaLicenca(string software, string versao);

        List<FuncionalidadeLicenciamento> ObtemFuncionalidades(string software, string versao);

        List<CadastroLicenciamento> ObtemCadastros(string software, string versao);

        DispositivoIoT ConsultaDispositivoLicenciamentoAssinatura();

        DispositivoIoT AssociaDispositivo(string codigo, int dispositivoPai, EnumProdutoTALNEVAN produto);

        DispositivoIoT ConsultaDispositivo(int sequencial);

        DispositivoIoT DesassociaDispositivo(int sequencial);

        /// <summary>
        /// Both queue methods take the same arguments: the message, a unit number and a validity
        /// period in seconds. Each reports its outcome only as a bool.
        /// </summary>
        bool FazAdicaoNaFilaMensagens(IoTMsg mensagem, int unidade, int segundosValidade);
        bool FazAdicaoNaFilaArquivos(IoTMsg mensagem, int unidade, int segundosValidade);

        List<string> SalvaEmDiscoVersaoSoftware(List<InfoDownloadFirmwareTO> versoes, string pastaParaSalvarDownload, bool checaSeArquivoJaExiste);

        List<string> SalvaEmDiscoUltimaVersaoSoftware(List<InfoDownloadFirmwareTO> versoes, string pastaParaSalvar, bool checaSeArquivoJaExiste);
        /// <summary>
        /// Takes the caller's locally known versions and returns results in the same
        /// InfoDownloadFirmwareTO shape.
        /// </summary>
        List<InfoDownloadFirmwareTO> DescobreSeHaVersaoSoftwareAtualizada(List<InfoDownloadFirmwareTO> versoesLocais);

        List<InfoDownloadFirmwareTO> ObtemUltimaVersaoVersao(List<InfoDownloadFirmwareTO> versoes);

        bool InserirPedidoDownloadFirmwareCloud(int versaoSoftware, string CRC, int numeroLoja, EnumProdutoTALNEVAN produto, int assinatura, int enderecoBalanca);

        void SolicitaMonitoramentoVersaoSoftware(IList<MonitoramentoVersaoSoftwareTO> produtos);

        string ConsultaUrlNovidades(string software, string versao);

        string ConsultaUrlComparaTempoCarga(string software, string versao);

        cloud.zalvivik.comuns.portable.TO.ProxySettingsTO GetConfiguracoesProxy();

        /// <summary>
        /// From here on, most methods take an optional verificaIntegridadeTabela flag that defaults
        /// to false. Callers that omit it always pass false.
        /// </summary>
        bool RegistraPedidoSolicitacaoVerificacaoFirmware(RequisicaoAttAutomaticaFirmwareTO pedido, EnumProdutoTALNEVAN produto, bool verificaIntegridadeTabela = false);

        bool ExecutaPedidosSolicitacaoVerificacaoFirmware(int loja, bool verificaIntegridadeTabela = false);

        List<MonitoramentoDownloadTO> GetAllSoftwareBancoOK(int loja, bool verificaIntegridadeTabela = false);

        VersaoSoftwareTO VerificaSoftwareNoBanco(int versaoSoftwareID, bool obtemArquivo, bool verificaIntegridadeTabela = false);

        bool AtualizaStatusSolicitacaoVerificacaoFirmware(MonitoramentoDownloadTO monitoramento, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela = false);

        /// <summary>
        /// The bool return and the nullable out value are separate results. A caller must handle an
        /// out value of null even when reading the return.
        /// </summary>
        bool GetAssinatura(out int? assinatura);

        MonitoramentoDownloadTO GetMonitoramentoPorAssinaturaLojaEndereco(int loja, int assinatura, int enderecoBalanca, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela = false);

        /// <summary>
        /// The age window here is in days, while the global variant below uses hours. Both are
        /// measured against the dataAtual passed in rather than read inside the call.
        /// </summary>
        void DeletarRegistrosAntigosRequisicoesAtt(DateTime dataAtual, int quantidadeDias, bool verificaIntegridadeTabela = false);

        List<VersaoSoftwareTO> ObtemVersoesSoftwareAntigas(DateTime dataAtual, int quantidadeDias, bool verificaIntegridadeTabela = false);

        void DeletarRegistrosAntigosRequisicoesGlobaisAtt(DateTime dataAtual, int quantidadeHoras, bool verificaIntegridadeTabela = false);

        RequisicaoVerificacaoSoftwareTO ConsultaSolicitacaoPendenteLoja(int loja, bool verificaIntegridadeTabela = false);

        List<MonitoramentoDownloadTO> GetAllMonitoramentoDownloadEspecifico(int assinatura, int loja, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela = false);
    }
}
