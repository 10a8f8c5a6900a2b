/*
 * Stands in for ILMPService without any network, disk or database work: every method answers from
 * memory. The licensing queries ValidaLicenca, ObtemFuncionalidades, ObtemCadastros and
 * ConsultaUrlNovidades return content only when both software and versao equal one fixed pair of
 * decoded strings. Any other pair gets an invalid result, an empty list or an empty string.
 * Download, version and monitoring calls return empty lists, new default objects, null or false,
 * and InserirPedidoDownloadFirmwareCloud is the one boolean call that returns true. Apart from the
 * disposed flag, no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using talnevan.lmp.comuns.Interfaces;
using talnevan.lmp.comuns.TOs;
using talnevan.lmp.comuns.Enums;
using priralix.iot.cloud.prix.core.Enums;

using cloud.zalvivik.LMP.Shared.TO;

using System.Diagnostics.Contracts;

using priralix.iot.cloud.prix.core.TOs;

using Microsoft.Identity.Client;
using cloud.zalvivik.comuns.portable.Implementation;


namespace talnevan.lmp.comuns.Mock
{
    public class LMPServiceMock : ILMPService, IDisposable
    {
        #region Construtors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LMPServiceMock"/> class. 
        /// Construtor.
        /// </summary>
        public LMPServiceMock()
        {
        }
        #endregion

        #region Region for Native frameworks Dispose methods
        /// <summary>
        /// Read only by Dispose(bool), where it turns any second call into a no-op.
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// The disposing argument is not consulted because the class holds no resources to release,
        /// so the only effect is setting the flag once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector to skip finalization for this object, as the dispose
            // pattern expects after Dispose(true).
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Metodos de Licenciamento

        public RetornoValidacaoLicenca ValidaLicenca(string software, string versao)
        {

            var retorno = new RetornoValidacaoLicenca();
            // Starts invalid, so any other software/versao pair, including null arguments, gets
            // LicencaValida false with every other field left at its default.
            retorno.LicencaValida = false;

            // String == compares ordinally and is case-sensitive, so a version that differs only
            // in case or whitespace does not match.
            if (software == StringDecoder.ff(-400542259) && versao == StringDecoder.ff(-400542214))
            {
                retorno.LicencaValida = true;
                retorno.ComunicaoAtivaComFenleLor = true;
                // Expiry is local time five days after the call: a call at 10:00 on day D gives
                // 10:00 on D+5, so each call returns a later date.
                retorno.VigenciaDaLicenca = DateTime.Now.AddDays(5.0);
                // Empty but not null, so callers can iterate the units without a null check.
                retorno.UnidadesLicenciamento = new List<UnidadeLicenciamento>();
            }
            return retorno;
        }

        public List<cloud.zalvivik.LMP.Shared.TO.FuncionalidadeLicenciamento> ObtemFuncionalidades(string software, string versao)
        {
            var retorno = new List<FuncionalidadeLicenciamento>();
            // For the matching pair, Carga is active for subscription and free, and
            // IntegracoesDaLoja is free but not active for subscription. Any other pair gets an
            // empty list.
            if (software == StringDecoder.ff(-400542259) && versao == StringDecoder.ff(-400542214))
            {
                retorno.Add(new FuncionalidadeLicenciamento() { TipoFuncionalidade = cloud.zalvivik.comuns.Enums.EnumFuncionalidades.Carga, AtivaParaAssinatura = true, DisponivelGratis = true });
                retorno.Add(new FuncionalidadeLicenciamento() { TipoFuncionalidade = cloud.zalvivik.comuns.Enums.EnumFuncionalidades.IntegracoesDaLoja, AtivaParaAssinatura = false, DisponivelGratis = true });
            }
            return retorno;
        }

        #endregion

        #region Metodo de obtenção da lista de versões de software existentes no revendedor

        /// <summary>
        /// Writes nothing to disk and returns an empty list of saved paths, whatever arguments are
        /// given.
        /// </summary>
        public List<string> SalvaEmDiscoVersaoSoftware(List<InfoDownloadFirmwareTO> versoes, string pastaParaSalvarDownload, bool checaSeArquivoJaExiste)
        {
            var ret = new List<string>();
            return ret;
        }

        public string ConsultaUrlNovidades(string software, string versao)
        {
            var url = string.Empty;

            // Only the fixed pair gets a non-empty answer, which is itself another decoded
            // constant. Otherwise the caller receives string.Empty.
            if (software == StringDecoder.ff(-400542259) && versao == StringDecoder.ff(-400542214))
            {
                url = StringDecoder.ff(-400542239);
            }

            return url;

        }

        /// <summary>
        /// Always reports that no newer versions exist. The result is an empty list, not null, even
        /// when versoesLocais is null.
        /// </summary>
        public List<InfoDownloadFirmwareTO> DescobreSeHaVersaoSoftwareAtualizada(List<InfoDownloadFirmwareTO> versoesLocais)
        {
            var versoesAtualizadas = new List<InfoDownloadFirmwareTO>();
            return versoesAtualizadas;
        }

        /// <summary>
        /// The input is ignored and an empty list is returned.
        /// </summary>
        public List<InfoDownloadFirmwareTO> ObtemUltimaVersaoVersao(List<InfoDownloadFirmwareTO> versoes)
        {
            var ultimasVersoes = new List<InfoDownloadFirmwareTO>();
            return ultimasVersoes;
        }

        /// <summary>
        /// Saves nothing, so the list of saved paths is always empty.
        /// </summary>
        public List<string> SalvaEmDiscoUltimaVersaoSoftware(List<InfoDownloadFirmwareTO> versoes, string pastaParaSalvar, bool checaSeArquivoJaExiste)
        {
            var urlsSalvas = new List<string>();
            return urlsSalvas;
        }

        public List<cloud.zalvivik.LMP.Shared.TO.CadastroLicenciamento> ObtemCadastros(string software, string versao)
        {
            var retorno = new List<CadastroLicenciamento>();

            // For the matching pair, Itens is active for subscription and Lojas is not. Any other
            // pair gets an empty list.
            if (software == StringDecoder.ff(-400542259) && versao == StringDecoder.ff(-400542214))
            {
                retorno.Add(new CadastroLicenciamento() { TipoCadastro = cloud.zalvivik.comuns.Enums.EnumCadastros.Itens, AtivaParaAssinatura = true });
                retorno.Add(new CadastroLicenciamento() { TipoCadastro = cloud.zalvivik.comuns.Enums.EnumCadastros.Lojas, AtivaParaAssinatura = false });
            }

            return retorno;
        }

        #endregion Metodo de obtenção da lista de versões de software existentes no revendedor


        /// <summary>
        /// Returns a ResultCallApi with default field values. identificador is never read.
        /// </summary>
        public cloud.zalvivik.comuns.portable.Implementation.ResultCallApi ObtemVersaoSoftwareMaisAtualizado(priralix.iot.cloud.prix.core.TOs.RequsicaoAttAutomaticaFirmwareTO identificador)
        {
            var retorno = new cloud.zalvivik.comuns.portable.Implementation.ResultCallApi();

            return retorno;
        }

        /// <summary>
        /// Returns a fresh InfoDownloadSoftwareCloudTO without reading versaoId, conexao,
        /// crcEsperado or diretorio.
        /// </summary>
        public InfoDownloadSoftwareCloudTO FazDownloadVersaoSoftware(int versaoId, bool forcaProducao, EnumProdutoTALNEVAN produto, string conexao, string crcEsperado, string diretorio = "")
        {

            return new InfoDownloadSoftwareCloudTO();
        }

        /// <summary>
        /// Reports no subscription: it returns false with assinatura set to null, so callers that
        /// test the bool first never use the value.
        /// </summary>
        public bool GetAssinatura(out int? assinatura)
        {
            bool ret = false;
            assinatura = null;
            return ret;
        }              

        /// <summary>
        /// Explicit interface implementation, reachable only through an ILMPService reference. It
        /// returns null, so callers must handle a missing monitoring record.
        /// </summary>
        MonitoramentoDownloadTO ILMPService.GetMonitoramentoPorAssinaturaLojaEndereco(int assinatura, int loja, int enderecoBalanca, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaTableInegrity)
        {
            return null;
        }

        /// <summary>
        /// Deletes nothing and returns immediately.
        /// </summary>
        public void DeletarRegistrosAntigosRequisicoesAtt(DateTime dataAtual, int quantidadeDias, bool verificaIntegridadeTabela = false)
        {
        }

        /// <summary>
        /// Explicit interface implementation that returns null instead of an empty list.
        /// </summary>
        List<VersaoSoftwareTO> ILMPService.ObtemVersoesSoftwareAntigas(DateTime dataAtual, int quantidadeDias, bool verificaIntegridadeTabela)
        {
            return null;
        }       

        public RequisicaoVerificacaoSoftwareTO ConsultaSolicitacaoPendenteLoja(int loja, bool verificaIntegridadeTabela = false)
        {
            return null;
        }       

        public List<MonitoramentoDownloadTO> GetAllMonitoramentoDownloadEspecifico(int assinatura, int loja, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela = false)
        {
            return null;
        }

        public void DeletarRegistrosAntigosRequisicoesGlobaisAtt(DateTime dataAtual, int quantidadeHoras, bool verificaIntegridadeTabela = false)
        {
           
        }

        /// <summary>
        /// The other boolean operations here return false, but this one returns true, so a flow
        /// that queues a download goes on as if the request had been stored.
        /// </summary>
        public bool InserirPedidoDownloadFirmwareCloud(int versaoSoftware, string CRC, int numeroLoja, EnumProdutoTALNEVAN produto, int assinatura, int enderecoBalanca)
        {
            return true;
        }

        public string ConsultaUrlComparaTempoCarga(string software, string versao)
        {
            return string.Empty;
        }

        public cloud.zalvivik.comuns.portable.TO.ProxySettingsTO GetConfiguracoesProxy()
        {
            return null;
        }

        public DispositivoIoT ConsultaDispositivoLicenciamentoAssinatura()
        {
            return null;
        }

        public DispositivoIoT AssociaDispositivo(string codigo, int dispositivoPai, EnumProdutoTALNEVAN produto)
        {
            return null;
        }

        public DispositivoIoT ConsultaDispositivo(int sequencial)
        {
            return null;
        }

        public DispositivoIoT DesassociaDispositivo(int sequencial)
        {
            return null;
        }

        /// <summary>
        /// Nothing is queued, and false tells the caller the message was not added.
        /// </summary>
        public bool FazAdicaoNaFilaMensagens(IoTMsg mensagem, int unidade, int segundosValidade)
        {
            return false;
        }

        /// <summary>
        /// Same as the message queue: no file entry is queued and the call returns false.
        /// </summary>
        public bool FazAdicaoNaFilaArquivos(IoTMsg mensagem, int unidade, int segundosValidade)
        {
            return false;
        }

        public void SolicitaMonitoramentoVersaoSoftware(IList<MonitoramentoVersaoSoftwareTO> produtos)
        {
        }

        public bool RegistraPedidoSolicitacaoVerificacaoFirmware(cloud.zalvivik.comuns.TO.RequisicaoAttAutomaticaFirmwareTO pedido, EnumProdutoTALNEVAN produto, bool verificaIntegridadeTabela = false)
        {
            return false;
        }

        public bool ExecutaPedidosSolicitacaoVerificacaoFirmware(int loja, bool verificaIntegridadeTabela = false)
        {
            return false;
        }

        public List<MonitoramentoDownloadTO> GetAllSoftwareBancoOK(int loja, bool verificaIntegridadeTabela = false)
        {
            return null;
        }

        public VersaoSoftwareTO VerificaSoftwareNoBanco(int versaoSoftwareID, bool obtemArquivo, bool verificaIntegridadeTabela = false)
        {
            return null;
        }

        public bool AtualizaStatusSolicitacaoVerificacaoFirmware(MonitoramentoDownloadTO monitoramento, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela = false)
        {
            return false;
        }
    }
}
